/*
 * Describes a create operation on the "fa-book" entity under the key "taCreateBookID" and its ten
 * fields. These are the book ID and description, a depreciation period choice, the current fiscal
 * year, an auto-add checkbox and five user-defined texts. Each call builds the same content
 * synchronously.
 */
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace lanleRa.DynamicsGp.Shared.Actions.FixedAssets
{
    /// <summary>
    /// The key and entity strings in the attribute match those returned by GetActionMetadata and
    /// should change together.
    /// </summary>
    [EntityAction("taCreateBookID", "fa-book")]
    public class CreateBookAction : GpBaseAction
    {
        public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
        {
            // The method awaits nothing, so it completes before returning and its task is already
            // finished.
            return new ActionMetadata("taCreateBookID", "Create book", ActionType.Create, "fa-book");
        }

        public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
        {
            // A new list is built per call. The depreciation period list pairs "1" with Periodic
            // and "2" with Daily and, like the lease type list, has no "0" entry. The fiscal year
            // is an Integer field, so a four-digit year fits its declared type but text does not.
            return new List<FieldMetadata>()
            {
                new FieldMetadata("I_vBOOKID", "Book ID", FieldType.Text),
                new FieldMetadata("I_vBOOKDESC", "Book ID description", FieldType.Text),
                new FieldMetadata("I_vDEPRPERIOD", "Depreciation period", FieldType.List)
                {
                    ListItems = new System.Collections.Generic.List<FieldListItemMetadata>()
                    {
                        new FieldListItemMetadata("1", "Periodic"),
                        new FieldListItemMetadata("2", "Daily")
                    }
                },
                new FieldMetadata("I_vCURRFISCALYR", "Current fiscal year", FieldType.Integer),
                new FieldMetadata("I_vAuto_Add_Book_Info", "Auto add book information", FieldType.Checkbox),
                new FieldMetadata("I_vUSRDEFND1", "User-defined field 1", FieldType.Text),
                new FieldMetadata("I_vUSRDEFND2", "User-defined field 2", FieldType.Text),
                new FieldMetadata("I_vUSRDEFND3", "User-defined field 3", FieldType.Text),
                new FieldMetadata("I_vUSRDEFND4", "User-defined field 4", FieldType.Text),
                new FieldMetadata("I_vUSRDEFND5", "User-defined field 5", FieldType.Text)
            };
        }
    }
}
