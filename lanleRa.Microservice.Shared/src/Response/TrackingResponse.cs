/*
 * Tracking result holding a status, the provider and service, an optional message and a list of
 * dated events with location and icon.
 */
using System;
using System.Collections.Generic;

namespace lanleRa.Microservice.Shared.Response
{
	public class TrackingDetailResponse
	{
		public DateTime? Timestamp { get; set; }
		public string Event { get; set; }
		public string Location { get; set; }
		public string Icon { get; set; }
	}

	public class TrackingResponse
	{
		public TrackingResponse()
		{
		}

		/// <summary>
		/// Starts with an empty Details list that events can be added to.
		/// </summary>
		public TrackingResponse(TrackingStatus status, string provider, string icon, string service = null)
		{
			Status = status;
			Provider = provider;
			ProviderIcon = icon;
			Service = service;
			Details = new List<TrackingDetailResponse>();
		}

		/// <summary>
		/// Leaves ProviderIcon, Service and Details null.
		/// </summary>
		public TrackingResponse(TrackingStatus status, string provider, string message = null)
		{
			Status = status;
			Provider = provider;
			Message = message;
		}

		public TrackingStatus Status { get; set; }
		public string Provider { get; set; }
		public string ProviderIcon { get; set; }
		public string Service { get; set; }
		public List<TrackingDetailResponse> Details { get; set; }
		public string Message { get; set; }
	}
}
