namespace lanleRa.Microservice.Shared.Response
{
	public class DimensionMetadata
	{
		public string DimensionId{ get; set; }
		public string Name{ get; set; }
		public string Description{ get; set; }
		public bool Checked { get; set; }
		#region Restrictions
		public System.Collections.Generic.List<EntityRestriction> ListItemRestrictions { get; set; }
		#endregion
	}

	public class DimensionMetadataResponse : BaseResponse
	{
		public DimensionMetadataResponse()
		{
			Status = "ok";
		}
		#region Dimensions


		public System.Collections.Generic.List<DimensionMetadata> Dimensions { get; set; }
		#endregion

		/// <summary>
		/// Null rather than zero when Dimensions was never set, so the count is left out only if
		/// the list is missing, not when it is empty.
		/// </summary>
		public int? Count => Dimensions?.Count;

		//If there are too many dimension items to just load in a single shot, you can use the properties below to retrieve a list of values
		//Only needed if not all results are included in the Dimensions List
		#region List Items
		public string ListItemEntity { get; set; }

		/// <summary>
		/// Field on ListItemEntity whose value identifies a dimension item when values are fetched
		/// separately.
		/// </summary>
		public string ListItemValueField { get; set; }

		public string ListItemDescriptionField { get; set; }
		#endregion
	}
}
