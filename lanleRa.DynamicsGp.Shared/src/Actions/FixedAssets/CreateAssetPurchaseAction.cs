/*
 * Describes a create operation on the "fa-asset" entity under the key "taCreateAssetPurchase" and
 * the fields it accepts: asset and purchase-line identifiers, document and vendor details,
 * currency and exchange-rate settings, a mode for existing records and five user-defined texts.
 * Five of the fields are fixed-choice lists whose entries pair a string key with a label. Both
 * methods finish synchronously and produce the same content on every call.
 */
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace lanleRa.DynamicsGp.Shared.Actions.FixedAssets
{
    /// <summary>
    /// The key and entity strings here match the ones GetActionMetadata returns, so a change to one
    /// should be made in both places.
    /// </summary>
    [EntityAction("taCreateAssetPurchase", "fa-asset")]
    public class CreateAssetPurchaseAction : GpBaseAction
    {
        public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
        {
            // "fa-asset" is also the entity string of the lease and user-data actions, so several
            // create operations sit under one entity and are told apart only by their keys.
            return new ActionMetadata("taCreateAssetPurchase", "Create asset purchase", ActionType.Create, "fa-asset");
        }

        /// <summary>
        /// The list is rebuilt on every call. Its entries keep the order in which they are written,
        /// so moving a field changes the order a caller receives.
        /// </summary>
        public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
        {
            // Each list field takes its allowed values through ListItems, set in an object
            // initializer after the constructor has run. For example, in the rate calculation list
            // "0" pairs with Multiply and "1" with Divide, while the exchange rate itself is a
            // separate Decimal field. The date limits list pairs "0" with Unlimited and "1" with
            // Limited, and the previous days limit sits beside it as its own Integer field. The
            // update mode pairs "0" with Create only, "1" with Update if exists and "2" with
            // Create, do not update. All keys are strings.
            return new List<FieldMetadata>()
            {
                new FieldMetadata("I_vASSETID", "Asset ID", FieldType.Text),
                new FieldMetadata("I_vASSETIDSUF", "Asset suffix ID", FieldType.Integer),
                new FieldMetadata("I_vPURCHLINESEQ", "Purchase line sequence number", FieldType.Integer),
                new FieldMetadata("I_vPURCHDESC", "Purchase description", FieldType.Text),
                new FieldMetadata("I_vAcquisition_Cost", "Acquisition cost", FieldType.Decimal),
                new FieldMetadata("I_vVENDORID", "Vendor ID", FieldType.Text),
                new FieldMetadata("I_vDOCNUMBR", "Document number", FieldType.Text),
                new FieldMetadata("I_vDOCDATE", "Document date", FieldType.Date),
                new FieldMetadata("I_vTRXSORCE", "Trx source", FieldType.Text),
                new FieldMetadata("I_vORCTRNUM", "Originating control number", FieldType.Text),
                new FieldMetadata("I_vPORDNMBR", "Purchase order number", FieldType.Text),
                new FieldMetadata("I_vCURNCYID", "Currency ID", FieldType.Text),
                new FieldMetadata("I_vXCHGRATE", "Exchange rate", FieldType.Decimal),
                new FieldMetadata("I_vRATETPID", "Rate type ID", FieldType.Text),
                new FieldMetadata("I_vEXPNDATE", "Expiration date", FieldType.Date),
                new FieldMetadata("I_vEXCHDATE", "Exchange date", FieldType.Date),
                new FieldMetadata("I_vEXGTBDSC", "Exchange table description", FieldType.Text),
                new FieldMetadata("I_vEXTBLSRC", "Exchange table source", FieldType.Text),
                new FieldMetadata("I_vRATEEXPR", "Rate expiration", FieldType.List)
                {
                    ListItems = new List<FieldListItemMetadata>()
                    {
                        new FieldListItemMetadata("0", "None"),
                        new FieldListItemMetadata("1", "Daily"),
                        new FieldListItemMetadata("2", "Weekly"),
                        new FieldListItemMetadata("3", "Biweekly"),
                        new FieldListItemMetadata("4", "Semimonthly"),
                        new FieldListItemMetadata("5", "Monthly"),
                        new FieldListItemMetadata("6", "Quarterly"),
                        new FieldListItemMetadata("7", "Annually"),
                        new FieldListItemMetadata("8", "Miscellaneous"),
                        new FieldListItemMetadata("9", "None")
                    }
                },
                new FieldMetadata("I_vDYSTINCR", "Days to increment", FieldType.Integer),
                new FieldMetadata("I_vRATEVARC", "Rate variance", FieldType.Decimal),
                new FieldMetadata("I_vTRXDTDEF", "Transaction date default", FieldType.List)
                {
                    ListItems = new List<FieldListItemMetadata>()
                    {
                        new FieldListItemMetadata("0", "Exact date"),
                        new FieldListItemMetadata("1", "Next date"),
                        new FieldListItemMetadata("2", "Previous date")
                    }
                },
                new FieldMetadata("I_vRTCLCMTD", "Rate calculation method", FieldType.List)
                {
                    ListItems = new List<FieldListItemMetadata>()
                    {
                        new FieldListItemMetadata("0", "Multiply"),
                        new FieldListItemMetadata("1", "Divide")
                    }
                },
                new FieldMetadata("I_vPRVDSLMT", "Previous days limit", FieldType.Integer),
                new FieldMetadata("I_vDATELMTS", "Date limits", FieldType.List)
                {
                    ListItems = new List<FieldListItemMetadata>()
                    {
                        new FieldListItemMetadata("0", "Unlimited"),
                        new FieldListItemMetadata("1", "Limited")
                    }
                },
                new FieldMetadata("I_vTIME1", "Time", FieldType.Date),
                new FieldMetadata("I_vUSERID", "User ID", FieldType.Text),
                new FieldMetadata("I_vUpdateIfExists", "Update if exists", FieldType.List)
                {
                    ListItems = new List<FieldListItemMetadata>()
                    {
                        new FieldListItemMetadata("0", "Create only"),
                        new FieldListItemMetadata("1", "Update if exists"),
                        new FieldListItemMetadata("2", "Create, do not update")
                    }
                },
                new FieldMetadata("I_vUSRDEFND1", "User-defined field 1", FieldType.Text),
                new FieldMetadata("I_vUSRDEFND2", "User-defined field 2", FieldType.Text),
                new FieldMetadata("I_vUSRDEFND3", "User-defined field 3", FieldType.Text),
                new FieldMetadata("I_vUSRDEFND4", "User-defined field 4", FieldType.Text),
                new FieldMetadata("I_vUSRDEFND5", "User-defined field 5", FieldType.Text)
            };
        }
    }
}
