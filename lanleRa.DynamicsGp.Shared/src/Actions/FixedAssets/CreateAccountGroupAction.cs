/*
 * Describes a create action for the "account-group" entity. Metadata names the action key, a
 * display label, the Create type and the entity, and the field method returns a fixed list of
 * seventeen input descriptors. Neither method reads its request argument, so every caller gets the
 * same answer.
 */
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.FixedAssets
{
    /// <summary>
    /// The key and entity given here are repeated verbatim in GetActionMetadata, so renaming one
    /// without the other leaves the two out of step.
    /// </summary>
    [EntityAction("taCreateAccountGroup", "account-group")]
    public class CreateAccountGroupAction : GpBaseAction
    {
        /// <summary>
        /// A new ActionMetadata is built on each call with a target-typed constructor; the request
        /// is ignored.
        /// </summary>
        public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request) =>
            new("taCreateAccountGroup", "Create account group", ActionType.Create, "account-group");

        /// <summary>
        /// Each call builds a new list, so a caller that edits it cannot affect later calls.
        /// Sixteen fields are String; only I_vLASTMNTDDATE, labelled "Create date", is typed Date.
        /// Every entry passes false as its last argument.
        /// </summary>
        public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request) =>
            new List<FieldMetadata>
            {
                new ("I_vACCTGRPID",              "Account group ID",               FieldType.String,  false),
                new ("I_vACCTGRPDESC",            "Account group description",      FieldType.String,  false),
                new ("I_vDEPREXPACCT",            "Depreciation expense account",   FieldType.String,  false),
                new ("I_vDEPRRESACCT",            "Depreciation reserve account",   FieldType.String,  false),
                new ("I_vPRIORYRDEPRACCT",        "Prior year depreciation account",FieldType.String,  false),
                new ("I_vASSETCOSTACCT",          "Asset cost account",             FieldType.String,  false),
                new ("I_vPROCEEDSACCT",           "Proceeds account",               FieldType.String,  false),
                new ("I_vRECOGGAINLOSSACCT",      "Recognized gain/loss account",   FieldType.String,  false),
                new ("I_vNONRECOGGAINLOSSACCT",   "Non-recognized gain/loss account",FieldType.String, false),
                new ("I_vCLEARINGACCT",           "Clearing account",               FieldType.String,  false),
                new ("I_vLASTMNTDDATE",           "Create date",                    FieldType.Date,    false),
                new ("I_vLASTMNTDUSERID",         "User ID",                        FieldType.String,  false),
                new ("I_vUSRDEFND1",              "User-defined field 1",           FieldType.String,  false),
                new ("I_vUSRDEFND2",              "User-defined field 2",           FieldType.String,  false),
                new ("I_vUSRDEFND3",              "User-defined field 3",           FieldType.String,  false),
                new ("I_vUSRDEFND4",              "User-defined field 4",           FieldType.String,  false),
                new ("I_vUSRDEFND5",              "User-defined field 5",           FieldType.String,  false),
            };
    }
}
