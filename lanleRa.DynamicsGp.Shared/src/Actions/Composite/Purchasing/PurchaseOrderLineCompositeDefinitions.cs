/*
 * Builds the action definitions and field metadata used to add or update purchase order lines
 * through the "taPoLine" action. The two definition methods share that action name and differ only
 * in the update one carrying a constant default that sets UpdateIfExists to true. Each field
 * method builds a fixed, ordered list of FieldMetadata, adds a Print_Phone_NumberGB field at the
 * end unless the version string is exactly "2013", and wraps the list in a FieldMetadataResponse.
 * The class holds no state, and every call builds new objects, so no order of calls is needed.
 */
using lanleRa.DynamicsGp.Shared.Helpers;
using lanleRa.DynamicsGp.Shared.Models;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.Composite.Purchasing
{
    /// <summary>
    /// Has no fields or caches. Because each method builds its result on every call, a caller can
    /// change a returned definition or field list without affecting what later calls return.
    /// </summary>
    internal static class PurchaseOrderLineCompositeDefinitions
    {
        /// <summary>
        /// Carries no default values, so in the add path UpdateIfExists is set only if the caller
        /// supplies it. The add field list below offers UpdateIfExists for that purpose.
        /// </summary>
        public static ActionDefinition GetAddActionDefinition() => new("taPoLine");

        /// <summary>
        /// Uses the same action name as the add definition and adds only a single default.
        /// UpdateIfExists is given as a Constant of true. The update field list below leaves
        /// UpdateIfExists out, so within this file this default is the only place the update path
        /// gives that flag a value.
        /// </summary>
        public static ActionDefinition GetUpdateActionDefinition() => new("taPoLine")
        {
            DefaultValues =
            [
                new ActionDefinitionDefaultValue
                (
                    "UpdateIfExists",
                    ActionDefinitionDefaultValue.ActionDefinitionDefaultValueType.Constant,
                    true
                )
            ]
        };

        /// <summary>
        /// The version argument affects only whether Print_Phone_NumberGB is appended; every other
        /// entry is the same for any version. Of all the entries, only PONUMBER is marked Required
        /// here, which is a looser rule than the update list applies.
        /// </summary>
        public static FieldMetadataResponse GetAddActionFields(string version)
        {
            // The order of the entries in this initializer is the order of Fields in the response.
            // Any field added conditionally below goes after LineNumber and UpdateIfExists. When
            // changing this list, compare it with the update list, which repeats most of these
            // entries separately instead of sharing them.
            var fields = new List<FieldMetadata>
            {
                new("POTYPE", "PO type", FieldType.NumericList, false)
                {
                    // Each FieldListItemMetadata pairs a stored number with a display label. For
                    // POTYPE the numbers run from 1 to 4, with no item for 0.
                    ListItems =
                    [
                        new FieldListItemMetadata(1, "Standard"),
                        new FieldListItemMetadata(2, "Drop-ship"),
                        new FieldListItemMetadata(3, "Blanket"),
                        new FieldListItemMetadata(4, "Drop-ship blanket"),
                    ]
                },
                new("PONUMBER", "PO number", FieldType.String, false) { Required = true },
                new("DOCDATE", "Document date", FieldType.Date, false),
                new("VENDORID", "Vendor ID", FieldType.String, false),
                new("LOCNCODE", "Location code", FieldType.String, false),
                new("VNDITNUM", "Vendor item number", FieldType.String, false),
                new("ITEMNMBR", "Item number", FieldType.String, false),
                new("QUANTITY", "Quantity", FieldType.Money, false),
                new("QTYCANCE", "Quantity canceled", FieldType.Money, false),
                new("FREEONBOARD", "Free on board from vendor master", FieldType.NumericList, false)
                {
                    ListItems =
                    [
                        new FieldListItemMetadata(1, "None"),
                        new FieldListItemMetadata(2, "Origin"),
                        new FieldListItemMetadata(3, "Destination"),
                    ]
                },
                new("REQSTDBY", "Requested by", FieldType.String, false),
                new("COMMNTID", "Comment ID", FieldType.String, false),
                new("COMMENT_1", "Comment 1", FieldType.String, false),
                new("COMMENT_2", "Comment 2", FieldType.String, false),
                new("COMMENT_3", "Comment 3", FieldType.String, false),
                new("COMMENT_4", "Comment 4", FieldType.String, false),
                new("REQDATE", "Required date", FieldType.Date, false),
                new("RELEASEBYDATE", "Release by date", FieldType.Date, false),
                new("PRMDATE", "Promised date", FieldType.Date, false),
                new("PRMSHPDTE", "Promised ship date", FieldType.Date, false),
                new("NONINVEN", "Non IV", FieldType.Boolean, false),
                new("IVIVINDX", "Inventory account index", FieldType.Integer, false),
                new("InventoryAccount", "Inventory account", FieldType.String, false),
                new("ITEMDESC", "Item description", FieldType.String, false),
                new("UNITCOST", "Unit cost", FieldType.Currency, false),
                new("VNDITDSC", "Vendor item description", FieldType.String, false),
                new("UOFM", "U of M", FieldType.String, false),
                new("Purchase_IV_Item_Taxable", "Purchase IV item taxable", FieldType.NumericList, false)
                {
                    ListItems =
                    [
                        new FieldListItemMetadata(1, "Taxable"),
                        new FieldListItemMetadata(2, "Nontaxable"),
                        new FieldListItemMetadata(3, "Base on customers"),
                    ]
                },
                new("Purchase_Item_Tax_Schedu", "Purchase item tax schedule ID", FieldType.String, false),
                new("Purchase_Site_Tax_Schedu", "Purchase site tax schedule ID", FieldType.String, false),
                new("BSIVCTTL", "Based on invoice total", FieldType.Boolean, false),
                new("TAXAMNT", "Tax amount", FieldType.Currency, false),
                new("BCKTXAMT", "Backout tax amount", FieldType.Currency, false),
                new("Landed_Cost_Group_ID", "Laded cost group ID", FieldType.String, false),
                new("PLNNDSPPLID", "Planned supply ID", FieldType.Integer, false),
                new("SHIPMTHD", "Shipping method", FieldType.String, false),
                new("BackoutTradeDiscTax", "Backout trade discount tax amount", FieldType.Currency, false),
                new("POLNESTA", "PO line status", FieldType.NumericList, false)
                {
                    ListItems =
                    [
                        new FieldListItemMetadata(1, "New"),
                        new FieldListItemMetadata(2, "Released"),
                        new FieldListItemMetadata(3, "Change order"),
                        new FieldListItemMetadata(4, "Received"),
                        new FieldListItemMetadata(5, "Closed"),
                        new FieldListItemMetadata(6, "Canceled"),
                    ]
                },
                new("CMMTTEXT", "Comment text", FieldType.Blob, false),
                new("ORD", "Ord", FieldType.Integer, false),
                new("CUSTNMBR", "Customer ID", FieldType.String, false),
                new("ADRSCODE", "Address code", FieldType.String, false),
                new("CMPNYNAM", "Company name", FieldType.String, false),
                new("CONTACT", "Contact", FieldType.String, false),
                new("ADDRESS1", "Address 1", FieldType.String, false),
                new("ADDRESS2", "Address 2", FieldType.String, false),
                new("ADDRESS3", "Address 3", FieldType.String, false),
                new("CITY", "City", FieldType.String, false),
                new("STATE", "State", FieldType.String, false),
                new("ZIPCODE", "ZIP code", FieldType.String, false),
                new("CCode", "Country code", FieldType.String, false),
                new("COUNTRY", "Country", FieldType.String, false),
                new("PHONE1", "Phone 1", FieldType.String, false),
                new("PHONE2", "Phone 2", FieldType.String, false),
                new("PHONE3", "Phone 3", FieldType.String, false),
                new("FAX", "Fax number", FieldType.String, false),
                new("CURNCYID", "Currency ID", FieldType.String, false),
                new("ProjNum", "Project number", FieldType.String, false),
                new("CostCatID", "Cost category ID", FieldType.String, false),
                new("LineNumber", "Line number", FieldType.Integer, false),
                new("UpdateIfExists", "Update if exists", FieldType.Boolean, false),
            };

            // This is a plain string inequality, not a version comparison, so only the exact value
            // "2013" leaves the field out. For example, "2015" adds the field, and so do "2013 "
            // with a trailing space, an empty string and null, because null != "2013" is true in
            // C#.
            if (version != "2013")
            {
                // This list starts at 0 for "Do not print", while the other numeric lists in this
                // file start at 1. A value of 0 is therefore a meaningful choice here rather than
                // an unset one.
                fields.Add(new FieldMetadata("Print_Phone_NumberGB", "Print phone/fax number", FieldType.NumericList, false)
                {
                    ListItems =
                    [
                        new FieldListItemMetadata(0, "Do not print"),
                        new FieldListItemMetadata(1, "Phone 1"),
                        new FieldListItemMetadata(2, "Phone 2"),
                        new FieldListItemMetadata(3, "Phone 3"),
                        new FieldListItemMetadata(4, "Fax"),
                    ]
                });
            }

            // Fields is assigned the list built above without copying it. Any change a caller
            // makes to Fields changes that same list object.
            return new FieldMetadataResponse
            {
                Fields = fields
            };
        }

        /// <summary>
        /// Builds the update field list in the same way as the add list, with three differences in
        /// its rules. POTYPE, PONUMBER, ITEMNMBR and ORD are all Required, compared with only
        /// PONUMBER for add. ORD and ITEMNMBR are moved up directly after PONUMBER. UpdateIfExists
        /// is left out because the update definition supplies it as a default.
        /// </summary>
        public static FieldMetadataResponse GetUpdateActionFields(string version)
        {
            // Apart from the required flags and the new positions of ITEMNMBR and ORD, the entries
            // copy the add list one by one. A new column must therefore be added to both lists, in
            // matching places, if the two lists are to stay in step.
            var fields = new List<FieldMetadata>
            {
                new("POTYPE", "PO type", FieldType.NumericList, false)
                {
                    // Required and ListItems are set together in one object initializer. This is
                    // the only numeric list field in the file that is also required, so a caller
                    // must choose one of the four PO type numbers before an update.
                    Required = true,
                    ListItems =
                    [
                        new FieldListItemMetadata(1, "Standard"),
                        new FieldListItemMetadata(2, "Drop-ship"),
                        new FieldListItemMetadata(3, "Blanket"),
                        new FieldListItemMetadata(4, "Drop-ship blanket"),
                    ]
                },
                new("PONUMBER", "PO number", FieldType.String, false) { Required = true },
                new("ITEMNMBR", "Item number", FieldType.String, false) { Required = true },
                new("ORD", "Ord", FieldType.Integer, false) { Required = true },
                new("DOCDATE", "Document date", FieldType.Date, false),
                new("VENDORID", "Vendor ID", FieldType.String, false),
                new("LOCNCODE", "Location code", FieldType.String, false),
                new("VNDITNUM", "Vendor item number", FieldType.String, false),
                new("QUANTITY", "Quantity", FieldType.Money, false),
                new("QTYCANCE", "Quantity canceled", FieldType.Money, false),
                new("FREEONBOARD", "Free on board from vendor master", FieldType.NumericList, false)
                {
                    ListItems =
                    [
                        new FieldListItemMetadata(1, "None"),
                        new FieldListItemMetadata(2, "Origin"),
                        new FieldListItemMetadata(3, "Destination"),
                    ]
                },
                new("REQSTDBY", "Requested by", FieldType.String, false),
                new("COMMNTID", "Comment ID", FieldType.String, false),
                new("COMMENT_1", "Comment 1", FieldType.String, false),
                new("COMMENT_2", "Comment 2", FieldType.String, false),
                new("COMMENT_3", "Comment 3", FieldType.String, false),
                new("COMMENT_4", "Comment 4", FieldType.String, false),
                new("REQDATE", "Requested date", FieldType.Date, false),
                new("RELEASEBYDATE", "Release by date", FieldType.Date, false),
                new("PRMDATE", "Promised date", FieldType.Date, false),
                new("PRMSHPDTE", "Promised ship date", FieldType.Date, false),
                new("NONINVEN", "Non IV", FieldType.Boolean, false),
                new("IVIVINDX", "Inventory account index", FieldType.Integer, false),
                new("InventoryAccount", "Inventory account", FieldType.String, false),
                new("ITEMDESC", "Item description", FieldType.String, false),
                new("UNITCOST", "Unit cost", FieldType.Currency, false),
                new("VNDITDSC", "Vendor item description", FieldType.String, false),
                new("UOFM", "U of M", FieldType.String, false),
                new("Purchase_IV_Item_Taxable", "Purchase IV item taxable", FieldType.NumericList, false)
                {
                    ListItems =
                    [
                        new FieldListItemMetadata(1, "Taxable"),
                        new FieldListItemMetadata(2, "Nontaxable"),
                        new FieldListItemMetadata(3, "Base on customers"),
                    ]
                },
                new("Purchase_Item_Tax_Schedu", "Purchase item tax schedule ID", FieldType.String, false),
                new("Purchase_Site_Tax_Schedu", "Purchase site tax schedule ID", FieldType.String, false),
                new("BSIVCTTL", "Based on invoice total", FieldType.Boolean, false),
                new("TAXAMNT", "Tax amount", FieldType.Currency, false),
                new("BCKTXAMT", "Backout tax amount", FieldType.Currency, false),
                new("Landed_Cost_Group_ID", "Laded cost group ID", FieldType.String, false),
                new("PLNNDSPPLID", "Planned supply ID", FieldType.Integer, false),
                new("SHIPMTHD", "Shipping method", FieldType.String, false),
                new("BackoutTradeDiscTax", "Backout trade discount tax amount", FieldType.Currency, false),
                new("POLNESTA", "PO line status", FieldType.NumericList, false)
                {
                    ListItems =
                    [
                        new FieldListItemMetadata(1, "New"),
                        new FieldListItemMetadata(2, "Released"),
                        new FieldListItemMetadata(3, "Change order"),
                        new FieldListItemMetadata(4, "Received"),
                        new FieldListItemMetadata(5, "Closed"),
                        new FieldListItemMetadata(6, "Canceled"),
                    ]
                },
                new("CMMTTEXT", "Comment text", FieldType.Blob, false),
                new("CUSTNMBR", "Customer ID", FieldType.String, false),
                new("ADRSCODE", "Address code", FieldType.String, false),
                new("CMPNYNAM", "Company name", FieldType.String, false),
                new("CONTACT", "Contact", FieldType.String, false),
                new("ADDRESS1", "Address 1", FieldType.String, false),
                new("ADDRESS2", "Address 2", FieldType.String, false),
                new("ADDRESS3", "Address 3", FieldType.String, false),
                new("CITY", "City", FieldType.String, false),
                new("STATE", "State", FieldType.String, false),
                new("ZIPCODE", "ZIP code", FieldType.String, false),
                new("CCode", "Country code", FieldType.String, false),
                new("COUNTRY", "Country", FieldType.String, false),
                new("PHONE1", "Phone 1", FieldType.String, false),
                new("PHONE2", "Phone 2", FieldType.String, false),
                new("PHONE3", "Phone 3", FieldType.String, false),
                new("FAX", "Fax number", FieldType.String, false),
                new("CURNCYID", "Currency ID", FieldType.String, false),
                new("ProjNum", "Project number", FieldType.String, false),
                new("CostCatID", "Cost category ID", FieldType.String, false),
                new("LineNumber", "Line number", FieldType.Integer, false),
            };

            VersionHelper.GreaterThan(version, "11.00.1247");

            // Uses the same exact string test as the add list. An update field list for any
            // version string other than "2013", null and empty included, ends with
            // Print_Phone_NumberGB.
            if (version != "2013")
            {
                // This entry is built fresh and is separate from the object created in
                // GetAddActionFields. A change to its list items must be made in both methods for
                // the add and update lists to offer the same choices.
                fields.Add(new FieldMetadata("Print_Phone_NumberGB", "Print phone/fax number", FieldType.NumericList, false)
                {
                    ListItems =
                    [
                        new FieldListItemMetadata(0, "Do not print"),
                        new FieldListItemMetadata(1, "Phone 1"),
                        new FieldListItemMetadata(2, "Phone 2"),
                        new FieldListItemMetadata(3, "Phone 3"),
                        new FieldListItemMetadata(4, "Fax"),
                    ]
                });
            }

            // As in the add method, the response wraps the list built here directly. For version
            // "2013" the last field is LineNumber. For other versions it is Print_Phone_NumberGB.
            return new FieldMetadataResponse
            {
                Fields = fields
            };
        }
    }
}
