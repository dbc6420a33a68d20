/*
 * Declares four actions on the "gl-account" entity: one create and three updates. Each class pairs
 * fixed metadata with a static field list, and none reads its request argument or shares state
 * with the others. The create and update variable-allocation actions use the same key base, told
 * apart only by the "-create" and "-update" suffixes, and their field lists are identical.
 * UpdateAccountAction carries by far the largest list, with many choice fields whose stored codes
 * are strings.
 */
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.GeneralLedger
{
    /// <summary>
    /// The "-create" suffix is all that separates this key from the one on
    /// UpdateVariableAllocationAccountAction, so the suffix must stay. The same string appears
    /// again in GetActionMetadata.
    /// </summary>
    [EntityAction("taCreateVariableAllocationAccountRcd-create", "gl-account")]
    public class CreateVariableAllocationAccountAction : GpBaseAction
    {
        #region Action Metadata
        /// <summary>
        /// ActionType.Create is what marks this as a create. The key text alone does not do that.
        /// </summary>
        public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request) =>
            new("taCreateVariableAllocationAccountRcd-create", "Create variable allocation account", ActionType.Create, "gl-account");
        #endregion

        #region Action fields
        /// <summary>
        /// Ten fields, matching UpdateVariableAllocationAccountAction entry for entry, so a change
        /// here usually belongs there too. Each I_vUpdateIfExists item pairs a code with a label.
        /// For example, picking "Create, do not update" yields the code "2", and "Create only"
        /// yields "0".
        /// </summary>
        public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request) =>
            new List<FieldMetadata> {
                new ("I_vACTNUMST", "Account number string", FieldType.String,false),
                new ("I_vDISTACTNUMST", "Distribution account string", FieldType.String,false),
                new ("I_vBREAKACTNUMST", "Breakdown account string", FieldType.String,false),
                new ("I_vUpdateIfExists", "Update if exists", FieldType.List,false) { ListItems = new List<FieldListItemMetadata>
                                {
                                    new("0","Create only"),
                                    new("1","Update if exists"),
                                    new("2","Create, do not update"),
                                }},
                new ("I_vRequesterTrx", "Requester transaction", FieldType.Boolean,false),
                new ("I_vUSRDEFND1", "User-defined field 1", FieldType.String,false),
                new ("I_vUSRDEFND2", "User-defined field 2", FieldType.String,false),
                new ("I_vUSRDEFND3", "User-defined field 3", FieldType.String,false),
                new ("I_vUSRDEFND4", "User-defined field 4", FieldType.String,false),
                new ("I_vUSRDEFND5", "User-defined field 5", FieldType.String,false),
            };
        #endregion
    }

    /// <summary>
    /// The attribute key "taUpdateCreateAccountRcd-update" must match the key returned by
    /// GetActionMetadata below.
    /// </summary>
    [EntityAction("taUpdateCreateAccountRcd-update", "gl-account")]
    public class UpdateAccountAction : GpBaseAction
    {
        #region Action Metadata
        /// <summary>
        /// Declared as ActionType.Update. The entity is the same "gl-account" used by the other
        /// three actions.
        /// </summary>
        public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request) =>
            new("taUpdateCreateAccountRcd-update", "Update account", ActionType.Update, "gl-account");
        #endregion

        #region Action fields
        /// <summary>
        /// Thirty-two fields, eleven of them choice lists. Their codes do not share a base.
        /// I_vPSTNGTYP, I_vACTIVE, I_vTPCLBLNC, I_vBALFRCLC and I_vUpdateIfExists start at "0",
        /// while I_vACCTTYPE, I_vFXDORVAR and the four Post*In lists start at "1". So "Summary" is
        /// "2" and "Inactive" is "0". I_vACTIVE is a list even though the lookup flags
        /// (I_vDSPLKUPS*) are Boolean. Decimal places is Integer. There are three separate
        /// user-field families, USERDEF1-2, USRDEFS1-2 and USRDEFND1-5, and each is its own input
        /// name.
        /// </summary>
        public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request) =>
            new List<FieldMetadata> {
                new ("I_vACTNUMST", "Account number string", FieldType.String,false),
                new ("I_vACTALIAS", "Account alias", FieldType.String,false),
                new ("I_vACCTTYPE", "Account type", FieldType.List,false) { ListItems = new List<FieldListItemMetadata>
                                {
                                    new("1","Posting"),
                                    new("2","Unit account"),
                                    new("3","Posting allocation"),
                                    new("4","Unit allocation"),
                                }},
                new ("I_vACTDESCR", "Account description", FieldType.String,false),
                new ("I_vPSTNGTYP", "Posting type", FieldType.List,false) { ListItems = new List<FieldListItemMetadata>
                                {
                                    new("0","Balance sheet"),
                                    new("1","Profit & loss account"),
                                }},
                new ("I_vCATEGORY", "Account category", FieldType.String,false),
                new ("I_vACTIVE", "Active", FieldType.List,false) { ListItems = new List<FieldListItemMetadata>
                                {
                                    new("0","Inactive"),
                                    new("1","Active"),
                                }},
                new ("I_vTPCLBLNC", "Typical balance", FieldType.List,false) { ListItems = new List<FieldListItemMetadata>
                                {
                                    new("0","Debit"),
                                    new("1","Credit"),
                                }},
                new ("I_vDECPLACS", "Decimal places", FieldType.Integer,false),
                new ("I_vFXDORVAR", "Fixed or variable", FieldType.List,false) { ListItems = new List<FieldListItemMetadata>
                                {
                                    new("1","Fixed"),
                                    new("2","Variable"),
                                }},
                new ("I_vBALFRCLC", "Balance for calculation", FieldType.List,false) { ListItems = new List<FieldListItemMetadata>
                                {
                                    new("0","Year to date"),
                                    new("1","Transaction period"),
                                }},
                new ("I_vUSERDEF1", "User defined 1", FieldType.String,false),
                new ("I_vUSERDEF2", "User defined 2", FieldType.String,false),
                new ("I_vPostSlsIn", "Post sales in", FieldType.List,false) { ListItems = new List<FieldListItemMetadata>
                                {
                                    new("1","Detail"),
                                    new("2","Summary"),
                                }},
                new ("I_vPostIvIn", "Post inventory in", FieldType.List,false) { ListItems = new List<FieldListItemMetadata>
                                {
                                    new("1","Detail"),
                                    new("2","Summary"),
                                }},
                new ("I_vPostPurchIn", "Post purchasing in", FieldType.List,false) { ListItems = new List<FieldListItemMetadata>
                                {
                                    new("1","Detail"),
                                    new("2","Summary"),
                                }},
                new ("I_vPostPRIn", "Post payroll in", FieldType.List,false) { ListItems = new List<FieldListItemMetadata>
                                {
                                    new("1","Detail"),
                                    new("2","Summary"),
                                }},
                new ("I_vACCTENTR", "Allow account entry", FieldType.Boolean,false),
                new ("I_vUSRDEFS1", "User defined string 1", FieldType.String,false),
                new ("I_vUSRDEFS2", "User defined string 2", FieldType.String,false),
                new ("I_vUpdateIfExists", "Update if exists", FieldType.List,false) { ListItems = new List<FieldListItemMetadata>
                                {
                                    new("0","Create only"),
                                    new("1","Update if exists"),
                                    new("2","Create, do not update"),
                                }},
                new ("I_vNOTETEXT", "Notes for the dimension code", FieldType.String,false),
                new ("I_vDSPLKUPSSALES", "Include in lookup for sales", FieldType.Boolean,false),
                new ("I_vDSPLKUPSIV", "Include in inventory lookup", FieldType.Boolean,false),
                new ("I_vDSPLKUPSPURCH", "Include in lookup for purchasing", FieldType.Boolean,false),
                new ("I_vDSPLKUPSPR", "Include in lookup for payroll", FieldType.Boolean,false),
                new ("I_vRequesterTrx", "Requester transaction", FieldType.Boolean,false),
                new ("I_vUSRDEFND1", "User-defined field 1", FieldType.String,false),
                new ("I_vUSRDEFND2", "User-defined field 2", FieldType.String,false),
                new ("I_vUSRDEFND3", "User-defined field 3", FieldType.String,false),
                new ("I_vUSRDEFND4", "User-defined field 4", FieldType.String,false),
                new ("I_vUSRDEFND5", "User-defined field 5", FieldType.String,false),
            };
        #endregion
    }

    /// <summary>
    /// The key begins "taCreate" but ends "-update". The action's type comes from the ActionType
    /// passed in metadata, not from the key's wording.
    /// </summary>
    [EntityAction("taCreateFixedAllocationAccountRcd-update", "gl-account")]
    public class UpdateFixedAllocationAccountAction : GpBaseAction
    {
        #region Action Metadata
        /// <summary>
        /// ActionType.Update together with the "-update" key. The display label names a fixed
        /// allocation account.
        /// </summary>
        public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request) =>
            new("taCreateFixedAllocationAccountRcd-update", "Update fixed allocation account", ActionType.Update, "gl-account");
        #endregion

        #region Action fields
        /// <summary>
        /// Ten fields. It differs from the variable-allocation lists only in carrying I_vPRCNTAGE
        /// as a Decimal where they carry I_vBREAKACTNUMST. The I_vUpdateIfExists codes are the same
        /// "0", "1" and "2".
        /// </summary>
        public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request) =>
            new List<FieldMetadata> {
                new ("I_vACTNUMST", "Account number string", FieldType.String,false),
                new ("I_vDISTACTNUMST", "Distribution account string", FieldType.String,false),
                new ("I_vPRCNTAGE", "Percentage", FieldType.Decimal,false),
                new ("I_vUpdateIfExists", "Update if exists", FieldType.List,false) { ListItems = new List<FieldListItemMetadata>
                                {
                                    new("0","Create only"),
                                    new("1","Update if exists"),
                                    new("2","Create, do not update"),
                                }},
                new ("I_vRequesterTrx", "Requester transaction", FieldType.Boolean,false),
                new ("I_vUSRDEFND1", "User-defined field 1", FieldType.String,false),
                new ("I_vUSRDEFND2", "User-defined field 2", FieldType.String,false),
                new ("I_vUSRDEFND3", "User-defined field 3", FieldType.String,false),
                new ("I_vUSRDEFND4", "User-defined field 4", FieldType.String,false),
                new ("I_vUSRDEFND5", "User-defined field 5", FieldType.String,false),
            };
        #endregion
    }

    /// <summary>
    /// Same key base as CreateVariableAllocationAccountAction with the "-update" suffix, which
    /// keeps the two routes distinct.
    /// </summary>
    [EntityAction("taCreateVariableAllocationAccountRcd-update", "gl-account")]
    public class UpdateVariableAllocationAccountAction : GpBaseAction
    {
        #region Action Metadata
        /// <summary>
        /// Only this metadata, the Update type and its label, separates this action from the create
        /// variant. The fields are the same.
        /// </summary>
        public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request) =>
            new("taCreateVariableAllocationAccountRcd-update", "Update variable allocation account", ActionType.Update, "gl-account");
        #endregion

        #region Action fields
        /// <summary>
        /// Entry for entry the same as CreateVariableAllocationAccountAction's list, including the
        /// three-way I_vUpdateIfExists choice and the five USRDEFND fields.
        /// </summary>
        public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request) =>
            new List<FieldMetadata> {
                new ("I_vACTNUMST", "Account number string", FieldType.String,false),
                new ("I_vDISTACTNUMST", "Distribution account string", FieldType.String,false),
                new ("I_vBREAKACTNUMST", "Breakdown account string", FieldType.String,false),
                new ("I_vUpdateIfExists", "Update if exists", FieldType.List,false) { ListItems = new List<FieldListItemMetadata>
                                {
                                    new("0","Create only"),
                                    new("1","Update if exists"),
                                    new("2","Create, do not update"),
                                }},
                new ("I_vRequesterTrx", "Requester transaction", FieldType.Boolean,false),
                new ("I_vUSRDEFND1", "User-defined field 1", FieldType.String,false),
                new ("I_vUSRDEFND2", "User-defined field 2", FieldType.String,false),
                new ("I_vUSRDEFND3", "User-defined field 3", FieldType.String,false),
                new ("I_vUSRDEFND4", "User-defined field 4", FieldType.String,false),
                new ("I_vUSRDEFND5", "User-defined field 5", FieldType.String,false),
            };
        #endregion
    }
}
