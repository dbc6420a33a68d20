/*
 * Describes the single table OSRC1300 the same way Picklist describes EXPV1003. GetFieldName maps
 * a field number to a (table, column) pair or null, GetTables lists OSRC1300, and GetFields
 * returns labels, types and list choices for its 17 columns. The methods share no state and can be
 * called in any order.
 */
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Helpers.Modules.Manufacturing
{
    public static class RecordedOutsourcingShipment
    {
        /// <summary>
        /// Returns a new (table, column) tuple for the 17 known numbers and null for all others;
        /// for example, 27509 gives ("OSRC1300", "QTYSHPPD"). Some numbers match Picklist with the
        /// same column, such as 8057 to UOFM, but 18942 maps here to USERDEF1. A number is
        /// therefore only meaningful together with the class it is looked up in.
        /// </summary>
        public static Tuple<string, string> GetFieldName(int fieldNumber)
        {
            // Every column named here also appears in GetFields, though in a different order, so
            // both must change together.
            return fieldNumber switch
            {
                8033 => new Tuple<string, string>("OSRC1300", "ITEMNMBR"),
                12874 => new Tuple<string, string>("OSRC1300", "ITEMDESC"),
                27509 => new Tuple<string, string>("OSRC1300", "QTYSHPPD"),
                8057 => new Tuple<string, string>("OSRC1300", "UOFM"),
                27310 => new Tuple<string, string>("OSRC1300", "Ship_Date"),
                27510 => new Tuple<string, string>("OSRC1300", "RETUDATE"),
                12500 => new Tuple<string, string>("OSRC1300", "VENDORID"),
                22861 => new Tuple<string, string>("OSRC1300", "MANUFACTUREORDER_I"),
                24256 => new Tuple<string, string>("OSRC1300", "RTSEQNUM_I"),
                32614 => new Tuple<string, string>("OSRC1300", "OSRC_Item_Type"),
                17679 => new Tuple<string, string>("OSRC1300", "VOIDED"),
                27512 => new Tuple<string, string>("OSRC1300", "VOIDDATE"),
                27513 => new Tuple<string, string>("OSRC1300", "VOIDEDBY"),
                27514 => new Tuple<string, string>("OSRC1300", "Ship_By_Date"),
                27515 => new Tuple<string, string>("OSRC1300", "USERID"),
                14065 => new Tuple<string, string>("OSRC1300", "SHIPMTHD"),
                18942 => new Tuple<string, string>("OSRC1300", "USERDEF1"),
                _ => null
            };
        }

        /// <summary>
        /// Returns a new one-element list naming OSRC1300.
        /// </summary>
        public static List<TableMetadata> GetTables()
        {
            var tables = new List<TableMetadata>
            {
                new("OSRC1300")
            };
            return tables;
        }

        /// <summary>
        /// Lists the same 17 columns as GetFieldName, with the fields passing a trailing true,
        /// ITEMNMBR through USERDEF1, ahead of those that omit it. ITEMDESC sits among the later
        /// ones here although it is second in the switch. As in Picklist, only MANUFACTUREORDER_I
        /// passes the extra integer 1. OSRC_Item_Type is the one list field, pairing values 1 to 4
        /// with labels, so value 2 pairs with "Lot tracked".
        /// </summary>
        public static FieldMetadataResponse GetFields()
        {
            List<FieldMetadata> fields =
            [
                new("OSRC1300", "ITEMNMBR", "Item number", FieldType.Text, true),
                new("OSRC1300", "QTYSHPPD", "Quantity shipped", FieldType.Decimal, true),
                new("OSRC1300", "UOFM", "U of M", FieldType.Text, true),
                new("OSRC1300", "Ship_Date", "Ship date", FieldType.DateTime, true),
                new("OSRC1300", "RETUDATE", "Return date", FieldType.DateTime, true),
                new("OSRC1300", "VENDORID", "Vendor ID", FieldType.Text, true),
                new("OSRC1300", "MANUFACTUREORDER_I", "Manufacturing order", FieldType.Text, 1,true),
                new("OSRC1300", "RTSEQNUM_I", "Routing sequence", FieldType.Text, true),
                new("OSRC1300", "OSRC_Item_Type", "Item tracking option", FieldType.List, true)
                {
                    ListItems =
                    [
                        new FieldListItemMetadata(1, "None"),
                        new FieldListItemMetadata(2, "Lot tracked"),
                        new FieldListItemMetadata(3, "Serial tracked"),
                        new FieldListItemMetadata(4, "WIP material")
                    ]
                },
                new("OSRC1300", "VOIDED", "Voided", FieldType.Boolean, true),
                new("OSRC1300", "USERDEF1", "User defined 1", FieldType.Text, true),
                new("OSRC1300", "ITEMDESC", "Item description", FieldType.Text),
                new("OSRC1300", "VOIDDATE", "Voided date", FieldType.DateTime),
                new("OSRC1300", "VOIDEDBY", "Voided by", FieldType.Text),
                new("OSRC1300", "Ship_By_Date", "Ship by date", FieldType.DateTime),
                new("OSRC1300", "USERID", "Shipped by", FieldType.Text),
                new("OSRC1300", "SHIPMTHD", "Shipping method", FieldType.Text)
            ];

            return new FieldMetadataResponse
            {
                Fields = fields
            };
        }
    }

}
