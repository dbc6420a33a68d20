using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Helpers.Modules.Purchasing
{
    /// <summary>
    /// GP Vendor Address helper: PM00300, one row per vendor and address code.
    /// </summary>
    public static class VendorAddress
    {
        /// <summary>
        /// No SmartList field numbers are held for vendor addresses, so every number is unknown and
        /// gives null, as unknown numbers do in the other modules.
        /// </summary>
        public static Tuple<string, string> GetFieldName(int fieldNumber)
        {
            return null;
        }

        /// <summary>
        /// Returns the vendor address tables. The vendor master supplies the vendor name; the email
        /// table is keyed on the vendor and the address code, so each address reads its own email.
        /// </summary>
        /// <returns>List of Table Metadata.</returns>
        public static List<TableMetadata> GetTables()
        {
            return new List<TableMetadata>
            {
                new TableMetadata("PM00300"),
                // Left joins, so an address with no email row still appears.
                new TableMetadata("PM00200", "PM00300", JoinMethod.Left, "VENDORID", "VENDORID"),
                new TableMetadata("select * from SY01200 with (NOLOCK) where Master_Type = 'VEN'", "Email", "PM00300", JoinMethod.Left, "Master_ID", "VENDORID", "ADRSCODE", "ADRSCODE")
            };
        }

        /// <summary>
        /// Returns the vendor address fields. VENDORID and ADRSCODE together are the key.
        /// </summary>
        /// <returns>Vendor Address Field Metadata.</returns>
        public static FieldMetadataResponse GetFields()
        {
            List<FieldMetadata> fields = new List<FieldMetadata>
            {
                new FieldMetadata("PM00300", "VENDORID", "Vendor ID", FieldType.String, 1, true),
                new FieldMetadata("PM00300", "ADRSCODE", "Address code", FieldType.String, 2, true),
                new FieldMetadata("PM00200", "VENDNAME", "Vendor name", FieldType.String, true),
                new FieldMetadata("PM00300", "VNDCNTCT", "Contact", FieldType.String, true),
                new FieldMetadata("PM00300", "ADDRESS1", "Address 1", FieldType.String, true),
                new FieldMetadata("PM00300", "ADDRESS2", "Address 2", FieldType.String, false),
                new FieldMetadata("PM00300", "ADDRESS3", "Address 3", FieldType.String, false),
                new FieldMetadata("PM00300", "CITY", "City", FieldType.String, true),
                new FieldMetadata("PM00300", "STATE", "State", FieldType.String, true),
                new FieldMetadata("PM00300", "ZIPCODE", "Zip code", FieldType.String, true),
                new FieldMetadata("PM00300", "COUNTRY", "Country", FieldType.String, false),
                new FieldMetadata("PM00300", "PHNUMBR1", "Phone number 1", FieldType.Phone, true),
                new FieldMetadata("PM00300", "PHNUMBR2", "Phone number 2", FieldType.Phone, false),
                new FieldMetadata("PM00300", "PHONE3", "Phone 3", FieldType.Phone, false),
                new FieldMetadata("PM00300", "FAXNUMBR", "Fax number", FieldType.String, false),
                new FieldMetadata("Email", "INET1", "Email address", FieldType.Email, false),
                new FieldMetadata("PM00300", "UPSZONE", "UPS zone", FieldType.String, false),
                new FieldMetadata("PM00300", "SHIPMTHD", "Shipping method", FieldType.String, false),
                new FieldMetadata("PM00300", "TAXSCHID", "Tax schedule ID", FieldType.String, false)
            };

            return new FieldMetadataResponse
            {
                Fields = fields
            };
        }
    }
}
