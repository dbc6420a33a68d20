using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Helpers.Modules.Sales;

/// <summary>
/// Metadata for customer addresses, kept in RM00102 with one row per customer and address code.
/// </summary>
public static class CustomerAddress
{
    /// <summary>
    /// No SmartList field numbers are held for customer addresses, so every number is unknown and
    /// gives null, as unknown numbers do in the other modules.
    /// </summary>
    public static Tuple<string, string> GetFieldName(int fieldNumber)
    {
        return null;
    }

    /// <summary>
    /// The customer master supplies the customer name; the email table is keyed on the customer and
    /// the address code, so each address reads its own email address.
    /// </summary>
    public static List<TableMetadata> GetTables()
    {
        return new List<TableMetadata>
        {
            new TableMetadata("RM00102"),
            // Left joins, so an address with no email row still appears.
            new TableMetadata("RM00101", "RM00102", JoinMethod.Left, "CUSTNMBR", "CUSTNMBR"),
            new TableMetadata("select * from SY01200 with (NOLOCK) where Master_Type = 'CUS'", "Email", "RM00102", JoinMethod.Left, "Master_ID", "CUSTNMBR", "ADRSCODE", "ADRSCODE")
        };
    }

    /// <summary>
    /// CUSTNMBR and ADRSCODE together are the key of an address.
    /// </summary>
    public static FieldMetadataResponse GetFields()
    {
        var fields = new List<FieldMetadata>
        {
            new FieldMetadata("RM00102", "CUSTNMBR", "Customer ID", FieldType.String, 1, true),
            new FieldMetadata("RM00102", "ADRSCODE", "Address code", FieldType.String, 2, true),
            new FieldMetadata("RM00101", "CUSTNAME", "Customer name", FieldType.String, true),
            new FieldMetadata("RM00102", "CNTCPRSN", "Contact person", FieldType.String, true),
            new FieldMetadata("RM00102", "ADDRESS1", "Address 1", FieldType.String, true),
            new FieldMetadata("RM00102", "ADDRESS2", "Address 2", FieldType.String, false),
            new FieldMetadata("RM00102", "ADDRESS3", "Address 3", FieldType.String, false),
            new FieldMetadata("RM00102", "CITY", "City", FieldType.String, true),
            new FieldMetadata("RM00102", "STATE", "State", FieldType.String, true),
            new FieldMetadata("RM00102", "ZIP", "Zip", FieldType.String, true),
            new FieldMetadata("RM00102", "COUNTRY", "Country", FieldType.String, false),
            new FieldMetadata("RM00102", "CCode", "Country code", FieldType.String, false),
            new FieldMetadata("RM00102", "PHONE1", "Phone 1", FieldType.Phone, true),
            new FieldMetadata("RM00102", "PHONE2", "Phone 2", FieldType.Phone, false),
            new FieldMetadata("RM00102", "PHONE3", "Phone 3", FieldType.Phone, false),
            new FieldMetadata("RM00102", "FAX", "Fax", FieldType.String, false),
            new FieldMetadata("Email", "INET1", "Email address", FieldType.Email, false),
            new FieldMetadata("RM00102", "ShipToName", "Ship to name", FieldType.String, false),
            new FieldMetadata("RM00102", "SLPRSNID", "Salesperson ID", FieldType.String, false),
            new FieldMetadata("RM00102", "SALSTERR", "Sales territory ID", FieldType.String, false),
            new FieldMetadata("RM00102", "UPSZONE", "UPS zone", FieldType.String, false),
            new FieldMetadata("RM00102", "SHIPMTHD", "Shipping method", FieldType.String, false),
            new FieldMetadata("RM00102", "TAXSCHID", "Tax schedule ID", FieldType.String, false),
            new FieldMetadata("RM00102", "LOCNCODE", "Site ID", FieldType.String, false),
            new FieldMetadata("RM00102", "USERDEF1", "User defined 1", FieldType.String, false),
            new FieldMetadata("RM00102", "USERDEF2", "User defined 2", FieldType.String, false),
            new FieldMetadata("RM00102", "CREATDDT", "Created date", FieldType.Date, false),
            new FieldMetadata("RM00102", "MODIFDT", "Modified date", FieldType.Date, false)
        };

        return new FieldMetadataResponse
        {
            Fields = fields
        };
    }
}
