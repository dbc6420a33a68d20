/*
 * Describes a create action for the upr-employee entity. One method returns the action's identity
 * and the other returns every input field it accepts, each with a key, a label, a value type and,
 * for four of them, a fixed set of allowed string values. Both methods build new objects from
 * constants on every call and await nothing, so the tasks they return have already completed by
 * the time the caller gets them. The two methods share no state. The only link between them is
 * that the action id and the entity string are written twice, in the attribute and in the
 * metadata, as separate literals.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.Payroll;

/// <summary>
/// The attribute's first two arguments repeat the id and entity passed to ActionMetadata in
/// GetActionMetadata. A rename has to touch both places, or the attribute and the returned metadata
/// will disagree. The class declares no fields or constructors of its own. Everything beyond the
/// two overrides below comes from GpBaseAction.
/// </summary>
[EntityAction("taCreateEmployee-create", "upr-employee", discontinued: false)]
public class CreateEmployeeAction : GpBaseAction
{
    /// <summary>
    /// Returns the action's identity: its id, its display name, the Create action type and the
    /// entity it belongs to. The body contains no await, so the method runs to the end
    /// synchronously. It hands back an already finished task that holds a new ActionMetadata, built
    /// afresh on every call.
    /// </summary>
    public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        // The first and last arguments are the same text as the attribute's two strings on the
        // class. "Create employee" is the only value here that appears nowhere else in this file.
        // CreateEmployeeAddressAction uses the same entity string, so the two actions differ here
        // only in id and display name.
        return new ActionMetadata("taCreateEmployee-create", "Create employee", ActionType.Create, "upr-employee");
    }

    /// <summary>
    /// Lists every input the action accepts, in the order of the list literal below. A new list and
    /// new FieldMetadata objects are built on each call. A caller that adds, removes or edits
    /// entries therefore changes only its own copy, and later calls still see the full set. As in
    /// GetActionMetadata, nothing is awaited, so the returned task is complete on return.
    /// </summary>
    public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        // Every entry passes defaultField: false, so none is marked as a default field. The four
        // List fields (Inactive, cash account for pay, type of employment, update if exists) get
        // their ListItems through an object initializer that runs after the constructor. Their
        // values are strings rather than numbers. Employment type runs from "1" to "5", so "0" is
        // not among its items, while update if exists offers "0", "1" and "2". Birth date is a
        // DateTime, but birth day and birth month are separate Integer entries, and nothing here
        // derives one from the others. Two distinct user-defined groups appear: I_vUSERDEF1–2 and
        // I_vUSRDEFND1–5.
        return new List<FieldMetadata>()
        {
            new FieldMetadata(field: "I_vEMPLOYID", name: "Employee ID", type: FieldType.String, defaultField: false),
            new FieldMetadata(field: "I_vEMPLCLAS", name: "Employee class", type: FieldType.String, defaultField: false),
            new FieldMetadata(field: "I_vINACTIVE", name: "Inactive", type: FieldType.List, defaultField: false)
            {
                ListItems = new List<FieldListItemMetadata>()
                {
                    new FieldListItemMetadata(value: "0", label: "Active"),
                    new FieldListItemMetadata(value: "1", label: "Inactive")
                }
            },
            new FieldMetadata(field: "I_vLASTNAME", name: "Last name", type: FieldType.String, defaultField: false),
            new FieldMetadata(field: "I_vFRSTNAME", name: "First name", type: FieldType.String, defaultField: false),
            new FieldMetadata(field: "I_vMIDLNAME", name: "Middle name", type: FieldType.String, defaultField: false),
            new FieldMetadata(field: "I_vEMPLSUFF", name: "Employee suffix", type: FieldType.String, defaultField: false),
            new FieldMetadata(field: "I_vADRSCODE", name: "Address code", type: FieldType.String, defaultField: false),
            new FieldMetadata(field: "I_vADDRESS1", name: "Address 1", type: FieldType.String, defaultField: false),
            new FieldMetadata(field: "I_vADDRESS2", name: "Address 2", type: FieldType.String, defaultField: false),
            new FieldMetadata(field: "I_vADDRESS3", name: "Address 3", type: FieldType.String, defaultField: false),
            new FieldMetadata(field: "I_vCITY", name: "City", type: FieldType.String, defaultField: false),
            new FieldMetadata(field: "I_vSTATE", name: "State", type: FieldType.String, defaultField: false),
            new FieldMetadata(field: "I_vZIPCODE", name: "Zip code", type: FieldType.String, defaultField: false),
            new FieldMetadata(field: "I_vCOUNTY", name: "County", type: FieldType.String, defaultField: false),
            new FieldMetadata(field: "I_vCOUNTRY", name: "Country", type: FieldType.String, defaultField: false),
            new FieldMetadata(field: "I_vPHONE1", name: "Phone 1", type: FieldType.String, defaultField: false),
            new FieldMetadata(field: "I_vPHONE2", name: "Phone 2", type: FieldType.String, defaultField: false),
            new FieldMetadata(field: "I_vPHONE3", name: "Phone 3", type: FieldType.String, defaultField: false),
            new FieldMetadata(field: "I_vFAX", name: "Fax", type: FieldType.String, defaultField: false),
            new FieldMetadata(field: "I_vSOCSCNUM", name: "Social security number", type: FieldType.String, defaultField: false),
            new FieldMetadata(field: "I_vBRTHDATE", name: "Birth date", type: FieldType.DateTime, defaultField: false),
            new FieldMetadata(field: "I_vGENDER", name: "Gender", type: FieldType.Integer, defaultField: false),
            new FieldMetadata(field: "I_vETHNORGN", name: "Ethnic origin", type: FieldType.Integer, defaultField: false),
            new FieldMetadata(field: "I_vCalc_Min_Wage_Bal", name: "Calculate minimum wage balance", type: FieldType.Boolean, defaultField: false),
            new FieldMetadata(field: "I_vDIVISIONCODE_I", name: "Division code", type: FieldType.String, defaultField: false),
            new FieldMetadata(field: "I_vDEPRTMNT", name: "Department", type: FieldType.String, defaultField: false),
            new FieldMetadata(field: "I_vJOBTITLE", name: "Job title", type: FieldType.String, defaultField: false),
            new FieldMetadata(field: "I_vSUPERVISORCODE_I", name: "Supervisor code", type: FieldType.String, defaultField: false),
            new FieldMetadata(field: "I_vLOCATNID", name: "Location ID", type: FieldType.String, defaultField: false),
            new FieldMetadata(field: "I_vWCACFPAY", name: "Which cash account for pay", type: FieldType.List, defaultField: false)
            {
                ListItems = new List<FieldListItemMetadata>()
                {
                    new FieldListItemMetadata(value: "0", label: "Checkbook"),
                    new FieldListItemMetadata(value: "1", label: "Employee")
                }
            },
            new FieldMetadata(field: "I_vAccountNumber", name: "Account number", type: FieldType.String, defaultField: false),
            new FieldMetadata(field: "I_vWKHRPRYR", name: "Work hours per year", type: FieldType.Integer, defaultField: false),
            new FieldMetadata(field: "I_vSTRTDATE", name: "Start date", type: FieldType.DateTime, defaultField: false),
            new FieldMetadata(field: "I_vDEMPINAC", name: "Date employee inactivated", type: FieldType.DateTime, defaultField: false),
            new FieldMetadata(field: "I_vRSNEMPIN", name: "Reason employee inactivated", type: FieldType.String, defaultField: false),
            new FieldMetadata(field: "I_vMINETPAY", name: "Minimum net pay", type: FieldType.Decimal, defaultField: false),
            new FieldMetadata(field: "I_vSUTASTAT", name: "Suta state", type: FieldType.String, defaultField: false),
            new FieldMetadata(field: "I_vWRKRCOMP", name: "Workers comp", type: FieldType.String, defaultField: false),
            new FieldMetadata(field: "I_vATACRVAC", name: "Auto accrue vacation", type: FieldType.Boolean, defaultField: false),
            new FieldMetadata(field: "I_vVACCRAMT", name: "Vacation accrual amount", type: FieldType.Decimal, defaultField: false),
            new FieldMetadata(field: "I_vVACCRMTH", name: "Vacation accrual method", type: FieldType.Boolean, defaultField: false),
            new FieldMetadata(field: "I_vVACAPRYR", name: "Vacation hours per year", type: FieldType.Decimal, defaultField: false),
            new FieldMetadata(field: "I_vVACAVLBL", name: "Vacation available", type: FieldType.Decimal, defaultField: false),
            new FieldMetadata(field: "I_vWRNVCNFLSBLWZR", name: "Warn vacation falls below zero", type: FieldType.Boolean, defaultField: false),
            new FieldMetadata(field: "I_vATACRSTM", name: "Auto accrue sick time", type: FieldType.Integer, defaultField: false),
            new FieldMetadata(field: "I_vSTMACMTH", name: "Sick time accrual method", type: FieldType.Integer, defaultField: false),
            new FieldMetadata(field: "I_vSKTMACAM", name: "Sick time accrual amount", type: FieldType.Decimal, defaultField: false),
            new FieldMetadata(field: "I_vSIKTIMAV", name: "Sick time available", type: FieldType.Decimal, defaultField: false),
            new FieldMetadata(field: "I_vSKTMHPYR", name: "Sick time hours per year", type: FieldType.Decimal, defaultField: false),
            new FieldMetadata(field: "I_vWRNSTFLSBLWZR", name: "Warn sick time falls below zero", type: FieldType.Boolean, defaultField: false),
            new FieldMetadata(field: "I_vUSERDEF1", name: "User defined 1", type: FieldType.String, defaultField: false),
            new FieldMetadata(field: "I_vUSERDEF2", name: "User defined 2", type: FieldType.String, defaultField: false),
            new FieldMetadata(field: "I_vEMPLOYMENTTYPE", name: "Type of employment", type: FieldType.List, defaultField: false)
            {
                ListItems = new List<FieldListItemMetadata>()
                {
                    new FieldListItemMetadata(value: "1", label: "Full-time regular"),
                    new FieldListItemMetadata(value: "2", label: "Full-time temporary"),
                    new FieldListItemMetadata(value: "3", label: "Part-time regular"),
                    new FieldListItemMetadata(value: "4", label: "Part-time temporary"),
                    new FieldListItemMetadata(value: "5", label: "Intern")
                }
            },
            new FieldMetadata(field: "I_vMARITALSTATUS", name: "Maritalstatus", type: FieldType.Integer, defaultField: false),
            new FieldMetadata(field: "I_vBENADJDATE", name: "Ben adj date", type: FieldType.DateTime, defaultField: false),
            new FieldMetadata(field: "I_vLASTDAYWORKED_I", name: "Last day worked", type: FieldType.DateTime, defaultField: false),
            new FieldMetadata(field: "I_vBIRTHDAY", name: "Birth day", type: FieldType.Integer, defaultField: false),
            new FieldMetadata(field: "I_vBIRTHMONTH", name: "Birth month", type: FieldType.Integer, defaultField: false),
            new FieldMetadata(field: "I_vSPOUSE", name: "Spouse", type: FieldType.String, defaultField: false),
            new FieldMetadata(field: "I_vSPOUSESSN", name: "Spouse ssn", type: FieldType.String, defaultField: false),
            new FieldMetadata(field: "I_vNICKNAME", name: "Nickname", type: FieldType.String, defaultField: false),
            new FieldMetadata(field: "I_vALTERNATENAME", name: "Alternate name", type: FieldType.String, defaultField: false),
            new FieldMetadata(field: "I_vSTATUSCD", name: "Status code", type: FieldType.String, defaultField: false),
            new FieldMetadata(field: "I_vHRSTATUS", name: "Hr status", type: FieldType.Integer, defaultField: false),
            new FieldMetadata(field: "I_vDATEOFLASTREVIEW_I", name: "Date of last review", type: FieldType.DateTime, defaultField: false),
            new FieldMetadata(field: "I_vDATEOFNEXTREVIEW_I", name: "Date of next review", type: FieldType.DateTime, defaultField: false),
            new FieldMetadata(field: "I_vBENEFITEXPIRE_I", name: "Benefit expire", type: FieldType.DateTime, defaultField: false),
            new FieldMetadata(field: "I_vHANDICAPPED", name: "Handicapped", type: FieldType.Boolean, defaultField: false),
            new FieldMetadata(field: "I_vVETERAN", name: "Veteran", type: FieldType.Boolean, defaultField: false),
            new FieldMetadata(field: "I_vVIETNAMVETERAN", name: "Vietnam veteran", type: FieldType.Boolean, defaultField: false),
            new FieldMetadata(field: "I_vDISABLEDVETERAN", name: "Disabled veteran", type: FieldType.Boolean, defaultField: false),
            new FieldMetadata(field: "I_vUNIONEMPLOYEE", name: "Union employee", type: FieldType.Integer, defaultField: false),
            new FieldMetadata(field: "I_vSMOKER_I", name: "Smoker", type: FieldType.Integer, defaultField: false),
            new FieldMetadata(field: "I_vCITIZEN", name: "Citizen", type: FieldType.Integer, defaultField: false),
            new FieldMetadata(field: "I_vVERIFIED", name: "Verified", type: FieldType.Integer, defaultField: false),
            new FieldMetadata(field: "I_vI9RENEW", name: "I9renew", type: FieldType.DateTime, defaultField: false),
            new FieldMetadata(field: "I_vPrimary_Pay_Record", name: "Primary pay record", type: FieldType.String, defaultField: false),
            new FieldMetadata(field: "I_vCHANGEBY_I", name: "Change by", type: FieldType.String, defaultField: false),
            new FieldMetadata(field: "I_vCHANGEDATE_I", name: "Change date", type: FieldType.DateTime, defaultField: false),
            new FieldMetadata(field: "I_vUNIONCD", name: "Union code", type: FieldType.String, defaultField: false),
            new FieldMetadata(field: "I_vRATECLSS", name: "Rate class", type: FieldType.String, defaultField: false),
            new FieldMetadata(field: "I_vFEDCLSSCD", name: "Federal classification code", type: FieldType.String, defaultField: false),
            new FieldMetadata(field: "I_vOTHERVET", name: "Other veterans", type: FieldType.Boolean, defaultField: false),
            new FieldMetadata(field: "I_vMilitary_Discharge_Date", name: "Military discharge date", type: FieldType.DateTime, defaultField: false),
            new FieldMetadata(field: "I_vDefaultFromClass", name: "Default from class", type: FieldType.Boolean, defaultField: false),
            new FieldMetadata(field: "I_vUpdateIfExists", name: "Update if exists", type: FieldType.List, defaultField: false)
            {
                ListItems = new List<FieldListItemMetadata>()
                {
                    new FieldListItemMetadata(value: "0", label: "Create only"),
                    new FieldListItemMetadata(value: "1", label: "Update if exists"),
                    new FieldListItemMetadata(value: "2", label: "Create, do not update")
                }
            },
            new FieldMetadata(field: "I_vRequesterTrx", name: "Requester transaction", type: FieldType.Boolean, defaultField: false),
            new FieldMetadata(field: "I_vUSRDEFND1", name: "User-defined field 1", type: FieldType.String, defaultField: false),
            new FieldMetadata(field: "I_vUSRDEFND2", name: "User-defined field 2", type: FieldType.String, defaultField: false),
            new FieldMetadata(field: "I_vUSRDEFND3", name: "User-defined field 3", type: FieldType.String, defaultField: false),
            new FieldMetadata(field: "I_vUSRDEFND4", name: "User-defined field 4", type: FieldType.String, defaultField: false),
            new FieldMetadata(field: "I_vUSRDEFND5", name: "User-defined field 5", type: FieldType.String, defaultField: false),
            new FieldMetadata(field: "I_vUSERID", name: "User ID", type: FieldType.String, defaultField: false)
        };
    }
}
