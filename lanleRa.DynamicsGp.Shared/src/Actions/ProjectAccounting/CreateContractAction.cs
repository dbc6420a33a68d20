/*
 * Exposes metadata for a create action on project-accounting contracts, the largest field set in
 * this document. The attribute and GetActionMetadata register the key "taPAContracts" under the
 * "pa-contract" group, which the billing-cycle action shares, and GetFields returns the accepted
 * inputs in a fixed order. Three fields are enums with their allowed codes written inline. The
 * others are text, integer or decimal values plus one boolean. Each method builds new objects on
 * every call and shares no state.
 */
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.ProjectAccounting
{
    /// <summary>
    /// Key and group must match the first and last arguments of the ActionMetadata returned below,
    /// character for character.
    /// </summary>
    [EntityAction("taPAContracts", "pa-contract", false)]
    public class CreateContractAction : GpBaseAction
    {
        /// <summary>
        /// Returns equal values on every call, since every argument is a literal.
        /// </summary>
        public override async Task<ActionMetadata> GetActionMetadata(Microservice.Shared.Request.MetadataRequest request)
        {
            // The display text is the only argument here that the attribute above does not repeat.
            return new ActionMetadata("taPAContracts", "Create contract", ActionType.Create, "pa-contract");
        }

        /// <summary>
        /// Builds a new list on each call, so a caller may change the returned list without
        /// affecting later calls. Every entry passes false as its fourth argument, as in the other
        /// actions in this document.
        /// </summary>
        public override async Task<List<FieldMetadata>> GetFields(Microservice.Shared.Request.MetadataRequest request)
        {
            // The enum codes here start at 1 with no 0 entry. Project type has codes 1 to 3, so
            // "Fixed price" is "3". Accounting method has 1 to 6, with "Cost to cost" as "3".
            // Status has 1 to 5, with "On hold" as "2". A value of 0 therefore matches no listed
            // item in any of the three. Flags such as I_vUpdateExisting and I_vPATRKCHGORDS are
            // typed Int, and I_vRequesterTrx alone is Boolean. The billing cycle key here is
            // I_vPABILLCYCLEID1, unlike I_vPABILLCYCLEID in the billing-cycle action, so copy keys
            // exactly when reusing them.
            return new List<FieldMetadata>
            {
                new FieldMetadata("I_vCUSTNMBR", "Customer number", FieldType.Text, false),
                new FieldMetadata("I_vPAcontid", "PA contract ID", FieldType.Text, false),
                new FieldMetadata("I_vPAcontname", "PA contract name", FieldType.Text, false),
                new FieldMetadata("I_vPACONTNUMBER", "PA contract number", FieldType.Text, false),
                new FieldMetadata("I_vPAcontclassid", "PA contract class ID", FieldType.Text, false),
                new FieldMetadata("I_vPAProjectType", "PA project type", FieldType.Enum, false)
                {
                    ListItems = new List<FieldListItemMetadata>
                    {
                        new FieldListItemMetadata("1", "Time and materials"),
                        new FieldListItemMetadata("2", "Cost plus"),
                        new FieldListItemMetadata("3", "Fixed price"),
                    },
                },
                new FieldMetadata("I_vPAAcctgMethod", "PA accounting method", FieldType.Enum, false)
                {
                    ListItems = new List<FieldListItemMetadata>
                    {
                        new FieldListItemMetadata("1", "When performed"),
                        new FieldListItemMetadata("2", "When billed"),
                        new FieldListItemMetadata("3", "Cost to cost"),
                        new FieldListItemMetadata("4", "Effort expended"),
                        new FieldListItemMetadata("5", "Completed"),
                        new FieldListItemMetadata("6", "Effort expended labor only"),
                    },
                },
                new FieldMetadata("I_vPAMCCURNCYID", "PA mc currency ID", FieldType.Text, false),
                new FieldMetadata("I_vPASTAT", "PA status", FieldType.Enum, false)
                {
                    ListItems = new List<FieldListItemMetadata>
                    {
                        new FieldListItemMetadata("1", "Open"),
                        new FieldListItemMetadata("2", "On hold"),
                        new FieldListItemMetadata("3", "Closed"),
                        new FieldListItemMetadata("4", "Estimate"),
                        new FieldListItemMetadata("5", "Completed"),
                    },
                },
                new FieldMetadata("I_vPApurordnum", "PA purchase order number", FieldType.Text, false),
                new FieldMetadata("I_vPAcloseProjcosts", "PA close to project costs", FieldType.Int, false),
                new FieldMetadata("I_vPAclosetobillings", "PA close to billings", FieldType.Int, false),
                new FieldMetadata("I_vPAUD1_Cont", "PA user defined 1", FieldType.Text, false),
                new FieldMetadata("I_vPAUD2_Cont", "PA user defined 2", FieldType.Text, false),
                new FieldMetadata("I_vPAContMgrID", "PA contract manager ID", FieldType.Text, false),
                new FieldMetadata("I_vPABusMgrID", "PA business manager ID", FieldType.Text, false),
                new FieldMetadata("I_vADRSCODE", "Address code", FieldType.Text, false),
                new FieldMetadata("I_vSLPRSNID", "Salesperson ID", FieldType.Text, false),
                new FieldMetadata("I_vSALSTERR", "Sales territory", FieldType.Text, false),
                new FieldMetadata("I_vCOMPRCNT", "Commission percent", FieldType.Int, false),
                new FieldMetadata("I_vCOMAPPTO", "Commission applied to", FieldType.Int, false),
                new FieldMetadata("I_vPABILLFORMAT", "PA billing format ID", FieldType.Text, false),
                new FieldMetadata("I_vPRBTADCD", "Primary billto address code", FieldType.Text, false),
                new FieldMetadata("I_vPA_RestrictCustomerList", "PA restrict to customer list", FieldType.Int, false),
                new FieldMetadata("I_vDSCPCTAM", "Discount percent amount", FieldType.Decimal, false),
                new FieldMetadata("I_vPASegmentCB", "PA account segment check box", FieldType.Int, false),
                new FieldMetadata("I_vPABILLCYCLEID1", "PA billing cycle ID", FieldType.Text, false),
                new FieldMetadata("I_vPATRKCHGORDS", "PA track change orders", FieldType.Int, false),
                new FieldMetadata("I_vPATRKCOBDGADDFLY", "Track change orders on the fly", FieldType.Int, false),
                new FieldMetadata("I_vPAbillnoteTS", "PA billing note--timesheets", FieldType.Text, false),
                new FieldMetadata("I_vPAbillnoteEL", "PA billing note--equipment logs", FieldType.Text, false),
                new FieldMetadata("I_vPAbillnoteML", "PA billing note--miscellaneous logs", FieldType.Text, false),
                new FieldMetadata("I_vPAbillnoteVI", "PA billing note--vi", FieldType.Text, false),
                new FieldMetadata("I_vPAbillnoteEE", "PA billing note--employee expense", FieldType.Text, false),
                new FieldMetadata("I_vPAbillnoteINV", "PA billing note--inventory", FieldType.Text, false),
                new FieldMetadata("I_vPAbillnoteFEE", "PA billing note--fee", FieldType.Text, false),
                new FieldMetadata("I_vUpdateExisting", "Update existing", FieldType.Int, false),
                new FieldMetadata("I_vRequesterTrx", "Requester transaction", FieldType.Boolean, false),
                new FieldMetadata("I_vUSRDEFND1", "User-defined field 1", FieldType.Text, false),
                new FieldMetadata("I_vUSRDEFND2", "User-defined field 2", FieldType.Text, false),
                new FieldMetadata("I_vUSRDEFND3", "User-defined field 3", FieldType.Text, false),
                new FieldMetadata("I_vUSRDEFND4", "User-defined field 4", FieldType.Text, false),
                new FieldMetadata("I_vUSRDEFND5", "User-defined field 5", FieldType.Text, false),
            };
        }
    }
}
