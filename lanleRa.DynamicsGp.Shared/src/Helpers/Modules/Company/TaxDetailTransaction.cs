using System.Data.Common;
using lanleRa.ConnectorLib.Filters;

namespace lanleRa.DynamicsGp.Shared.Helpers.Modules.Company;

/// <summary>
/// Posted tax detail lines in TX30000, exposed as the "cmp-tax-detail-trx" entity, with the tax
/// detail master TX00201 joined on.
/// </summary>
public static class TaxDetailTransaction
{
    /// <summary>
    /// No field numbers are held for tax detail transactions, so every number returns null.
    /// </summary>
    public static Tuple<string, string> GetFieldName(int fieldNumber)
    {
        return null;
    }

    //Tables

    public static List<TableMetadata> GetTables()
    {
        // A left join keeps lines whose tax detail is no longer in TX00201.
        return
        [
            new TableMetadata("TX30000"),
            new TableMetadata("TX00201", "TX30000", JoinMethod.Left, "TAXDTLID", "TAXDTLID")
        ];
    }

    //Fields

    public static FieldMetadataResponse GetFields()
    {
        var fields = new List<FieldMetadata>
        {
            //TX30000
            new FieldMetadata("TX30000", "DOCNUMBR", "Document number", FieldType.String, 1, true),
            new FieldMetadata("TX30000", "SERIES", "Series", FieldType.List, true) { ListItems = new List<FieldListItemMetadata>
            {
                new FieldListItemMetadata(3, "Sales"),
                new FieldListItemMetadata(4, "Purchasing")
            }},
            new FieldMetadata("TX30000", "DOCTYPE", "Document type", FieldType.Int, true),
            new FieldMetadata("TX30000", "DOCDATE", "Document date", FieldType.DateTime, true),
            new FieldMetadata("TX30000", "TAXDTLID", "Tax detail ID", FieldType.String, 2, true),
            new FieldMetadata("TX30000", "CUSTVNDR", "Customer/vendor ID", FieldType.String, true),
            new FieldMetadata("TX30000", "CUSTNAME", "Customer/vendor name", FieldType.String, true),
            new FieldMetadata("TX30000", "Taxable_Amount", "Taxable amount", FieldType.Currency, true),
            new FieldMetadata("TX30000", "TAXAMNT", "Tax amount", FieldType.Currency, true),
            new FieldMetadata("TX30000", "DOCAMNT", "Document amount", FieldType.Currency, false),
            new FieldMetadata("TX30000", "Orig_Taxable_Amount", "Originating taxable amount", FieldType.Currency, false),
            new FieldMetadata("TX30000", "ORTAXAMT", "Originating tax amount", FieldType.Currency, false),
            new FieldMetadata("TX30000", "ORDOCAMT", "Originating document amount", FieldType.Currency, false),
            new FieldMetadata("TX30000", "CURNCYID", "Currency ID", FieldType.String, false),
            new FieldMetadata("TX30000", "Tax_Date", "Tax date", FieldType.DateTime, false),
            new FieldMetadata("TX30000", "VOIDSTTS", "Voided", FieldType.Bool, false),
            new FieldMetadata("TX30000", "TRXSORCE", "Transaction source", FieldType.String, false),
            new FieldMetadata("TX30000", "ACTINDX", "Account index", FieldType.Int, false) { SummaryMethod = Enum.GetName(SummaryMethod.Count) },
            new FieldMetadata("", "Account number", FieldType.String, false)
            {
                Script = "isnull((select top 1 rtrim(ACTNUMST) from GL00105 where ACTINDX = TX30000.ACTINDX),'')",
                ScriptLanguage = Enum.GetName(ScriptLanguage.SQL)
            },
            //TX00201
            new FieldMetadata("TX00201", "TXDTLDSC", "Tax detail description", FieldType.String, false)
        };

        return new FieldMetadataResponse { Fields = fields };
    }

    //Split

    /// <summary>
    /// One restriction per calendar month from the earliest to the latest DOCDATE in TX30000; null
    /// when the table gives no dates.
    /// </summary>
    public static async Task<List<QueryRestrictionModel>> GetSplitQueryRestrictions(DbConnection db)
    {
        var dates = await QueryHelper.GetStartEndDates(db, "TX30000", "DOCDATE");
        if (dates == null) { return null; }

        return SplitRestrictionHelper.GetMonthRestrictions(dates.Item1, dates.Item2, "DOCDATE", "TX30000");
    }
}
