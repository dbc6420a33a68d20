/*
 * Describes the service status lookup for the query layer: GetTables exposes SVC00913 under its
 * own name, and GetFields lists its two columns, with SRVSTAT as key 1.
 */
using System.Collections.Generic;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Helpers.Modules.FieldService
{
	public static class FieldServiceStatus
	{
		public static List<TableMetadata> GetTables()
		{
			var result = new List<TableMetadata>
			{
				new TableMetadata("SVC00913"),
			};

			return result;
		}

		public static FieldMetadataResponse GetFields()
		{
			// Each field's table name must match the SVC00913 name given in GetTables.
			var FieldMetaData = new List<FieldMetadata>
			{
				new FieldMetadata("SVC00913", "SRVSTAT", "Status", Microservice.Shared.Enums.FieldType.Text, keyNumber: 1, defaultField: true),
				new FieldMetadata("SVC00913", "STSDESCR", "Description", Microservice.Shared.Enums.FieldType.Text, defaultField: true),
			};

			var result = new FieldMetadataResponse()
			{
				Fields = FieldMetaData,
			};

			return result;
		}

	}
}
