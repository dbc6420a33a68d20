/*
 * Describes a customer update action for the "rm-customer" entity by returning metadata about the
 * action and its input fields. The class attribute registers it under the key
 * "taUpdateCreateCustomerRcd-update". GetActionMetadata returns the action's identity, and
 * GetFields returns the fields the action accepts. Neither method reads its request argument,
 * keeps state or depends on call order. Each call builds and returns new objects.
 */
namespace lanleRa.DynamicsGp.Shared.Actions.Receivables;

using System.Collections.Generic;
using System.Threading.Tasks;
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

/// <summary>
/// Update customer action
/// </summary>
[EntityAction("taUpdateCreateCustomerRcd-update", "rm-customer", false)]
public class UpdateCustomerAction : GpBaseAction
{
   /// <inheritdoc/>
   public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
   {
   	// The identifier and entity key repeat the strings in the class attribute, so the two places
   	// stay equal. ActionType.Update marks this as an update of an existing record, with "Update
   	// customer" as its display label. The method is async but awaits nothing, so it completes
   	// synchronously with the same values on every call.
   	return new ActionMetadata("taUpdateCreateCustomerRcd-update", "Update customer", ActionType.Update, "rm-customer");
   }

   // <inheritdoc/>
   public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
   {
   	// Builds a new list on every call, so a caller that changes the returned list does not affect
   	// later calls. Each entry pairs a field name, written as I_v plus an upper-case code, with a
   	// display label and a FieldType. Fields of type List carry ListItems, which map a stored code
   	// string to its label. The codes are strings, not numbers, and most sets start at "0".
   	// Statement cycle runs "1" through "7", so "5" is Monthly and "1" is No statement. Order
   	// fulfillment runs "1" through "3". Entries appear in the order they are written here.
   	return new List<FieldMetadata>
   	{
   		new FieldMetadata("I_vCUSTNMBR", "Customer number", FieldType.String),
   		new FieldMetadata("I_vHOLD", "Hold", FieldType.List)
   		{
   			ListItems = new List<FieldListItemMetadata>
   			{
   				new FieldListItemMetadata("0", "Not on hold"), 
   				new FieldListItemMetadata("1", "Hold")
   			}
   		},
   		new FieldMetadata("I_vINACTIVE", "Inactive", FieldType.List)
   		{
   			ListItems = new List<FieldListItemMetadata>
   			{
   				new FieldListItemMetadata("0", "Active"), 
   				new FieldListItemMetadata("1", "Inactive")
   			}
   		},
   		new FieldMetadata("I_vCUSTNAME", "Customer name", FieldType.String),
   		new FieldMetadata("I_vSHRTNAME", "Short name", FieldType.String),
   		new FieldMetadata("I_vSTMTNAME", "Statement name", FieldType.String),
   		new FieldMetadata("I_vCUSTCLAS", "Customer class", FieldType.String),
   		new FieldMetadata("I_vCUSTPRIORITY", "Customer priority", FieldType.Integer),
   		new FieldMetadata("I_vADRSCODE", "Address code", FieldType.String),
   		new FieldMetadata("I_vCNTCPRSN", "Contact person", FieldType.String),
   		new FieldMetadata("I_vADDRESS1", "Address 1", FieldType.String),
   		new FieldMetadata("I_vADDRESS2", "Address 2", FieldType.String),
   		new FieldMetadata("I_vADDRESS3", "Address 3", FieldType.String),
   		new FieldMetadata("I_vCITY", "City", FieldType.String),
   		new FieldMetadata("I_vSTATE", "State", FieldType.String),
   		new FieldMetadata("I_vZIPCODE", "Zip code", FieldType.String),
   		new FieldMetadata("I_vCCode", "Country code", FieldType.String),
   		new FieldMetadata("I_vCOUNTRY", "Country", FieldType.String),
   		new FieldMetadata("I_vPHNUMBR1", "Phone number 1", FieldType.String),
   		new FieldMetadata("I_vPHNUMBR2", "Phone number 2", FieldType.String),
   		new FieldMetadata("I_vPHNUMBR3", "Phone 3", FieldType.String),
   		new FieldMetadata("I_vFAX", "Fax", FieldType.String),
   		new FieldMetadata("I_vUPSZONE", "UPS zone", FieldType.String),
   		new FieldMetadata("I_vSHIPMTHD", "Shipping method", FieldType.String),
   		new FieldMetadata("I_vTAXSCHID", "Tax schedule ID", FieldType.String),
   		new FieldMetadata("I_vSHIPCOMPLETE", "Ship complete document", FieldType.Boolean),
   		new FieldMetadata("I_vPRSTADCD", "Primary shipto address code", FieldType.String),
   		new FieldMetadata("I_vPRBTADCD", "Primary billto address code", FieldType.String),
   		new FieldMetadata("I_vSTADDRCD", "Statement address code", FieldType.String),
   		new FieldMetadata("I_vSLPRSNID", "Salesperson ID", FieldType.String),
   		new FieldMetadata("I_vSALSTERR", "Sales territory", FieldType.String),
   		new FieldMetadata("I_vUSERDEF1", "User defined 1", FieldType.String),
   		new FieldMetadata("I_vUSERDEF2", "User defined 2", FieldType.String),
   		new FieldMetadata("I_vCOMMENT1", "Comment1", FieldType.String),
   		new FieldMetadata("I_vCOMMENT2", "Comment2", FieldType.String),
   		new FieldMetadata("I_vCUSTDISC", "Customer discount", FieldType.Decimal),
   		new FieldMetadata("I_vPYMTRMID", "Payment terms ID", FieldType.String),
   		new FieldMetadata("I_vDISGRPER", "Discount grace period", FieldType.Integer),
   		new FieldMetadata("I_vDUEGRPER", "Due date grace period", FieldType.Integer),
   		new FieldMetadata("I_vPRCLEVEL", "Pricelevel", FieldType.String),
   		new FieldMetadata("I_vNOTETEXT", "Notes for the dimension code", FieldType.String),
   		new FieldMetadata("I_vBALNCTYP", "Balance type", FieldType.List)
   		{
   			ListItems = new List<FieldListItemMetadata>
   			{
   				new FieldListItemMetadata("0", "Open item"), 
   				new FieldListItemMetadata("1", "Balance forward")
   			}
   		},
   		new FieldMetadata("I_vFNCHATYP", "Finance charge amt type", FieldType.List)
   		{
   			ListItems = new List<FieldListItemMetadata>
   			{
   				new FieldListItemMetadata("0", "None"), 
   				new FieldListItemMetadata("1", "Percent"), 
   				new FieldListItemMetadata("2", "Amount")
   			}
   		},
   		new FieldMetadata("I_vFNCHPCNT", "Finance charge percent", FieldType.Decimal),
   		new FieldMetadata("I_vFINCHDLR", "Finance charge dollar", FieldType.Decimal),
   		new FieldMetadata("I_vMINPYTYP", "Minimum payment type", FieldType.List)
   		{
   			ListItems = new List<FieldListItemMetadata>
   			{
   				new FieldListItemMetadata("0", "No minimum"), 
   				new FieldListItemMetadata("1", "Percent"), 
   				new FieldListItemMetadata("2", "Amount")
   			}
   		},
   		new FieldMetadata("I_vMINPYPCT", "Minimum payment percent", FieldType.Decimal),
   		new FieldMetadata("I_vMINPYDLR", "Minimum payment dollar", FieldType.Decimal),
   		new FieldMetadata("I_vCRLMTTYP", "Credit limit type", FieldType.List)
   		{
   			ListItems = new List<FieldListItemMetadata>
   			{
   				new FieldListItemMetadata("0", "No credit"), 
   				new FieldListItemMetadata("1", "Unlimited"), 
   				new FieldListItemMetadata("2", "Amount")
   			}
   		},
   		new FieldMetadata("I_vCRLMTAMT", "Credit limit amount", FieldType.Decimal),
   		new FieldMetadata("I_vCRLMTPER", "Credit limit period", FieldType.Integer),
   		new FieldMetadata("I_vCRLMTPAM", "Credit limit period amount", FieldType.Decimal),
   		new FieldMetadata("I_vMXWOFTYP", "Maximum writeoff type", FieldType.List)
   		{
   			ListItems = new List<FieldListItemMetadata>
   			{
   				new FieldListItemMetadata("0", "Not allowed"), 
   				new FieldListItemMetadata("1", "Unlimited"), 
   				new FieldListItemMetadata("2", "Maximum")
   			}
   		},
   		new FieldMetadata("I_vMXWROFAM", "Max writeoff amount", FieldType.Decimal),
   		new FieldMetadata("I_vRevalue_Customer", "Revalue customer", FieldType.Boolean),
   		new FieldMetadata("I_vPost_Results_To", "Post results to", FieldType.List)
   		{
   			ListItems = new List<FieldListItemMetadata>
   			{
   				new FieldListItemMetadata("0", "Payable/discount account"), 
   				new FieldListItemMetadata("1", "Purchasing offset account")
   			}
   		},
   		new FieldMetadata("I_vORDERFULFILLDEFAULT", "Order fulfillment shortage default", FieldType.List)
   		{
   			ListItems = new List<FieldListItemMetadata>
   			{
   				new FieldListItemMetadata("1", "None"), 
   				new FieldListItemMetadata("2", "Back order remaining"), 
   				new FieldListItemMetadata("3", "Cancel remaining")
   			}
   		},
   		new FieldMetadata("I_vINCLUDEINDP", "Include in demand planning", FieldType.List)
   		{
   			ListItems = new List<FieldListItemMetadata>
   			{
   				new FieldListItemMetadata("0", "Do not include"), 
   				new FieldListItemMetadata("1", "Include")
   			}
   		},
   		new FieldMetadata("I_vCRCARDID", "Credit card ID", FieldType.String),
   		new FieldMetadata("I_vCRCRDNUM", "Credit card number", FieldType.String),
   		new FieldMetadata("I_vCCRDXPDT", "Credit card exp date", FieldType.DateTime),
   		new FieldMetadata("I_vBANKNAME", "Bank name", FieldType.String),
   		new FieldMetadata("I_vBNKBRNCH", "Bank branch", FieldType.String),
   		new FieldMetadata("I_vUSERLANG", "User language ID", FieldType.Integer),
   		new FieldMetadata("I_vTAXEXMT1", "Tax exempt 1", FieldType.String),
   		new FieldMetadata("I_vTAXEXMT2", "Tax exempt 2", FieldType.String),
   		new FieldMetadata("I_vTXRGNNUM", "Tax registration number", FieldType.String),
   		new FieldMetadata("I_vCURNCYID", "Currency ID", FieldType.String),
   		new FieldMetadata("I_vRATETPID", "Rate type ID", FieldType.String),
   		new FieldMetadata("I_vSTMTCYCL", "Statement cycle", FieldType.List)
   		{
   			ListItems = new List<FieldListItemMetadata>
   			{
   				new FieldListItemMetadata("1", "No statement"), 
   				new FieldListItemMetadata("2", "Weekly"), 
   				new FieldListItemMetadata("3", "Biweekly"), 
   				new FieldListItemMetadata("4", "Semimonthly"),
   				new FieldListItemMetadata("5", "Monthly"), 
   				new FieldListItemMetadata("6", "Bimonthly"), 
   				new FieldListItemMetadata("7", "Quarterly")
   			}
   		},
   		new FieldMetadata("I_vKPCALHST", "Keep calendar history", FieldType.Boolean),
   		new FieldMetadata("I_vKPERHIST", "Keep period history", FieldType.Boolean),
   		new FieldMetadata("I_vKPTRXHST", "Keep trx history", FieldType.Boolean),
   		new FieldMetadata("I_vKPDSTHST", "Keep distribution history", FieldType.Boolean),
   		new FieldMetadata("I_vSend_Email_Statements", "Send e-mail statements", FieldType.List)
   		{
   			ListItems = new List<FieldListItemMetadata>
   			{
   				new FieldListItemMetadata("0", "Do not sent statements"), 
   				new FieldListItemMetadata("1", "Send statements")
   			}
   		},
   		new FieldMetadata("I_vToEmail_Recipient", "To email recipient", FieldType.String),
   		new FieldMetadata("I_vCcEmail_Recipient", "Carbon copy email recipient", FieldType.String),
   		new FieldMetadata("I_vBccEmail_Recipient", "Blind carbon copy email recipient", FieldType.String),
   		new FieldMetadata("I_vCHEKBKID", "Checkbook ID", FieldType.String),
   		new FieldMetadata("I_vDEFCACTY", "Default cash account type", FieldType.List)
   		{
   			ListItems = new List<FieldListItemMetadata>
   			{
   				new FieldListItemMetadata("0", "Checkbook"), 
   				new FieldListItemMetadata("1", "Customer")
   			}
   		},
   		new FieldMetadata("I_vRMCSHACTNUMST", "Cash account", FieldType.String),
   		new FieldMetadata("I_vRMARACTNUMST", "Accounts receivable account", FieldType.String),
   		new FieldMetadata("I_vRMSLSACTNUMST", "Sales account", FieldType.String),
   		new FieldMetadata("I_vRMCOSACTNUMST", "Cost of sales account", FieldType.String),
   		new FieldMetadata("I_vRMIVACTNUMST", "Inventory account", FieldType.String),
   		new FieldMetadata("I_vRMTAKACTNUMST", "Terms discount taken account", FieldType.String),
   		new FieldMetadata("I_vRMAVACTNUMST", "Terms discount available account", FieldType.String),
   		new FieldMetadata("I_vRMFCGACTNUMST", "Finance charges account", FieldType.String),
   		new FieldMetadata("I_vRMWRACTNUMST", "Write-offs account", FieldType.String),
   		new FieldMetadata("I_vRMSORACTNUMST", "Sales order returns account", FieldType.String),
   		new FieldMetadata("I_vRMOvrpymtWrtoffACTNUMST", "Overpayment write-offs account", FieldType.String),
   		new FieldMetadata("I_vGPSFOINTEGRATIONID", "Gpsfo integration ID", FieldType.String),
   		new FieldMetadata("I_vINTEGRATIONSOURCE", "Integration source", FieldType.Integer),
   		new FieldMetadata("I_vINTEGRATIONID", "Integration ID", FieldType.String),
   		new FieldMetadata("I_vUseCustomerClass", "Roll down customer class settings", FieldType.Integer),
   		new FieldMetadata("I_vCreateAddress", "Create primary address", FieldType.List)
   		{
   			ListItems = new List<FieldListItemMetadata>
   			{
   				new FieldListItemMetadata("0", "Do not create address code"), 
   				new FieldListItemMetadata("1", "Create address code")
   			}
   		},
   		new FieldMetadata("I_vUpdateIfExists", "Update if exists", FieldType.List)
   		{
   			ListItems = new List<FieldListItemMetadata>
   			{
   				new FieldListItemMetadata("0", "Create only"), 
   				new FieldListItemMetadata("1", "Update if exists"), 
   				new FieldListItemMetadata("2", "Create, do not update")
   			}
   		},
   		new FieldMetadata("I_vRequesterTrx", "Requester transaction", FieldType.Boolean),
   		new FieldMetadata("I_vUSRDEFND1", "User-defined field 1", FieldType.String),
   		new FieldMetadata("I_vUSRDEFND2", "User-defined field 2", FieldType.String),
   		new FieldMetadata("I_vUSRDEFND3", "User-defined field 3", FieldType.String),
   		new FieldMetadata("I_vUSRDEFND4", "User-defined field 4", FieldType.String),
   		new FieldMetadata("I_vUSRDEFND5", "User-defined field 5", FieldType.String),
   	};
   }
}
