/*
 * Response listing users and teams. Status is set to "ok" on construction, while both lists start
 * null.
 */
using System.Collections.Generic;

namespace lanleRa.Microservice.Shared.Response
{
	public class UserMetadata
	{
		public string UserId { get; set; }
		public string Name { get; set; }
	}

	public class UserMetadataResponse : BaseResponse
	{
		public UserMetadataResponse()
		{
			Status = "ok";
		}

		public List<UserMetadata> Users { get; set; }
		public List<TeamMetadata> Teams { get; set; }
    }
}
