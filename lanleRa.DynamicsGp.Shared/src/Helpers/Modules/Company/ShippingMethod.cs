/*
 * Describes the shipping method entity stored in SY03000 through three parts: its table, its field
 * metadata and one form for editing notes. The field list mixes stored columns, a coded list and a
 * computed note column. The computed column reads text from the note table SY03900 by NOTEINDX.
 * The key passed to the form builder matches the key Company uses to route shipping method
 * requests here.
 */
using lanleRa.Microservice.Shared.Enums;

namespace lanleRa.DynamicsGp.Shared.Helpers.Modules.Company;

public static class ShippingMethod
{
    //Tables

    public static List<TableMetadata> GetTables()
    {
        return [new TableMetadata("SY03000")];
    }

    //Fields

    public static FieldMetadataResponse GetFields()
    {
        var fields = new List<FieldMetadata>
        {
            //SY03000
            new FieldMetadata("SY03000", "SHIPMTHD", "Shipping method", FieldType.String, 1, true),
            new FieldMetadata("SY03000", "SHMTHDSC", "Description", FieldType.String, true),
            new FieldMetadata("SY03000", "SHIPTYPE", "Shipping type", FieldType.List, true) { ListItems = new List<FieldListItemMetadata>
            {
                new FieldListItemMetadata(0, "Pickup"),
                new FieldListItemMetadata(1, "Delivery")
            }},
            new FieldMetadata("SY03000", "CARRIER", "Carrier", FieldType.String, true),
            new FieldMetadata("SY03000", "CARRACCT", "Carrier account", FieldType.String, true),
            new FieldMetadata("SY03000", "CONTACT", "Contact", FieldType.String, true),
            new FieldMetadata("SY03000", "PHONNAME", "Phone number", FieldType.Phone, true),
            new FieldMetadata("SY03000", "CREATDDT", "Created date", FieldType.DateTime, false),
            new FieldMetadata("SY03000", "LSTUSRED", "Last user ID", FieldType.String, false),
            new FieldMetadata("SY03000", "MODIFDT", "Modified date", FieldType.DateTime, false),
            new FieldMetadata("SY03000", "NOTEINDX", "Note index", FieldType.Decimal, false) { DecimalPlaces = 0, SummaryMethod = Enum.GetName(SummaryMethod.Sum) },
            new FieldMetadata("", "Note", FieldType.NVarChar, false)
            {
                Script = "isnull((select top 1 TXTFIELD from SY03900 where NOTEINDX = SY03000.NOTEINDX),'')",
                ScriptLanguage = Enum.GetName(ScriptLanguage.SQL)
            }
        };

        return new FieldMetadataResponse { Fields = fields };
    }

    //Forms

    public static List<FormMetadata> GetForms()
    {
        // The second argument must stay equal to the "cmp-shipping-method" key that Company
        // matches.
        return [ModuleHelper.GetEditNoteForm("Edit shipping method note", "cmp-shipping-method", "cmp-shipping-method-note")];
    }
}
