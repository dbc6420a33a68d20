/*
 * Item and value string pair, held in QueryFieldModel.ListItems.
 */
namespace lanleRa.Microservice.Shared.Query
{
	public class QueryFieldListItemModel
	{
		public string Item { get; set; }
		public string Value { get; set; }
	}
}
