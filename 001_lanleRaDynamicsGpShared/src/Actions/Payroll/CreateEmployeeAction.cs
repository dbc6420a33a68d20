using System.Collections.Generic;
using System.Threading.Tasks;
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.Payroll;

/// <summary>
/// The action ID in this attribute must match the ID returned by GetActionMetadata. The two strings
/// are kept by hand, so a rename has to change both or the routed action and its reported metadata
/// will disagree. The second argument ties the action to the same entity that
/// CreateEmployeeAddressAction uses.
/// </summary>
[EntityAction("taCreateEmployee-create", "upr-employee", discontinued: false)]
public class CreateEmployeeAction : GpBaseAction
{
    /// <summary>
    /// Returns metadata only, with no call out to the accounting system, so the request argument is
    /// ignored. The method is async yet never awaits, so it completes synchronously and the
    /// compiler warns about it. Keep it async to match the override signature.
    /// </summary>
    public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        // The ID, entity name and ActionType.Create here repeat the attribute above and must stay
        // identical to it. The label is the only value that differs from the attribute, and it is
        // what callers see as the action's display name.
        return new ActionMetadata("taCreateEmployee-create", "Create employee", ActionType.Create, "upr-employee");
    }

    /// <summary>
    /// Lists every input accepted for creating an employee. Each field is optional, so a caller may
    /// send any subset of them. The names keep the I_v prefix and the upper-case spelling exactly,
    /// because they are passed along as keys and changing one breaks any mapping already built on
    /// it. A new list is built on each call, so a caller may change the result without affecting
    /// later calls. Several flag-like fields are typed Integer rather than Boolean, such as auto
    /// accrue sick time, union employee, smoker and citizen. Changing one of those types changes
    /// what callers are allowed to send.
    /// </summary>
    public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        // The list fields carry fixed choice values as strings, for example "0" for Active and "1"
        // for Inactive. Callers send the value rather than the name. Renumbering a choice would
        // silently change its meaning for any stored mapping. Update if exists offers the same
        // three choices as in CreateEmployeeAddressAction, "0" to "2", and the two lists should
        // stay the same. Type of employment starts at "1", not "0", so a zero sent for it matches
        // none of its choices.
        return new List<FieldMetadata>()
        {
            new FieldMetadata(name: "I_vEMPLOYID", label: "Employee ID", fieldType: FieldType.String, required: false),
            new FieldMetadata(name: "I_vEMPLCLAS", label: "Employee class", fieldType: FieldType.String, required: false),
            new FieldMetadata(name: "I_vINACTIVE", label: "Inactive", fieldType: FieldType.List, required: false)
            {
                ListItems = new List<FieldListItemMetadata>()
                {
                    new FieldListItemMetadata(value: "0", name: "Active"),
                    new FieldListItemMetadata(value: "1", name: "Inactive")
                }
            },
            new FieldMetadata(name: "I_vLASTNAME", label: "Last name", fieldType: FieldType.String, required: false),
            new FieldMetadata(name: "I_vFRSTNAME", label: "First name", fieldType: FieldType.String, required: false),
            new FieldMetadata(name: "I_vMIDLNAME", label: "Middle name", fieldType: FieldType.String, required: false),
            new FieldMetadata(name: "I_vEMPLSUFF", label: "Employee suffix", fieldType: FieldType.String, required: false),
            new FieldMetadata(name: "I_vADRSCODE", label: "Address code", fieldType: FieldType.String, required: false),
            new FieldMetadata(name: "I_vADDRESS1", label: "Address 1", fieldType: FieldType.String, required: false),
            new FieldMetadata(name: "I_vADDRESS2", label: "Address 2", fieldType: FieldType.String, required: false),
            new FieldMetadata(name: "I_vADDRESS3", label: "Address 3", fieldType: FieldType.String, required: false),
            new FieldMetadata(name: "I_vCITY", label: "City", fieldType: FieldType.String, required: false),
            new FieldMetadata(name: "I_vSTATE", label: "State", fieldType: FieldType.String, required: false),
            new FieldMetadata(name: "I_vZIPCODE", label: "Zip code", fieldType: FieldType.String, required: false),
            new FieldMetadata(name: "I_vCOUNTY", label: "County", fieldType: FieldType.String, required: false),
            new FieldMetadata(name: "I_vCOUNTRY", label: "Country", fieldType: FieldType.String, required: false),
            new FieldMetadata(name: "I_vPHONE1", label: "Phone 1", fieldType: FieldType.String, required: false),
            new FieldMetadata(name: "I_vPHONE2", label: "Phone 2", fieldType: FieldType.String, required: false),
            new FieldMetadata(name: "I_vPHONE3", label: "Phone 3", fieldType: FieldType.String, required: false),
            new FieldMetadata(name: "I_vFAX", label: "Fax", fieldType: FieldType.String, required: false),
            new FieldMetadata(name: "I_vSOCSCNUM", label: "Social security number", fieldType: FieldType.String, required: false),
            new FieldMetadata(name: "I_vBRTHDATE", label: "Birth date", fieldType: FieldType.DateTime, required: false),
            new FieldMetadata(name: "I_vGENDER", label: "Gender", fieldType: FieldType.Integer, required: false),
            new FieldMetadata(name: "I_vETHNORGN", label: "Ethnic origin", fieldType: FieldType.Integer, required: false),
            new FieldMetadata(name: "I_vCalc_Min_Wage_Bal", label: "Calculate minimum wage balance", fieldType: FieldType.Boolean, required: false),
            new FieldMetadata(name: "I_vDIVISIONCODE_I", label: "Division code", fieldType: FieldType.String, required: false),
            new FieldMetadata(name: "I_vDEPRTMNT", label: "Department", fieldType: FieldType.String, required: false),
            new FieldMetadata(name: "I_vJOBTITLE", label: "Job title", fieldType: FieldType.String, required: false),
            new FieldMetadata(name: "I_vSUPERVISORCODE_I", label: "Supervisor code", fieldType: FieldType.String, required: false),
            new FieldMetadata(name: "I_vLOCATNID", label: "Location ID", fieldType: FieldType.String, required: false),
            new FieldMetadata(name: "I_vWCACFPAY", label: "Which cash account for pay", fieldType: FieldType.List, required: false)
            {
                ListItems = new List<FieldListItemMetadata>()
                {
                    new FieldListItemMetadata(value: "0", name: "Checkbook"),
                    new FieldListItemMetadata(value: "1", name: "Employee")
                }
            },
            new FieldMetadata(name: "I_vAccountNumber", label: "Account number", fieldType: FieldType.String, required: false),
            new FieldMetadata(name: "I_vWKHRPRYR", label: "Work hours per year", fieldType: FieldType.Integer, required: false),
            new FieldMetadata(name: "I_vSTRTDATE", label: "Start date", fieldType: FieldType.DateTime, required: false),
            new FieldMetadata(name: "I_vDEMPINAC", label: "Date employee inactivated", fieldType: FieldType.DateTime, required: false),
            new FieldMetadata(name: "I_vRSNEMPIN", label: "Reason employee inactivated", fieldType: FieldType.String, required: false),
            new FieldMetadata(name: "I_vMINETPAY", label: "Minimum net pay", fieldType: FieldType.Decimal, required: false),
            new FieldMetadata(name: "I_vSUTASTAT", label: "Suta state", fieldType: FieldType.String, required: false),
            new FieldMetadata(name: "I_vWRKRCOMP", label: "Workers comp", fieldType: FieldType.String, required: false),
            new FieldMetadata(name: "I_vATACRVAC", label: "Auto accrue vacation", fieldType: FieldType.Boolean, required: false),
            new FieldMetadata(name: "I_vVACCRAMT", label: "Vacation accrual amount", fieldType: FieldType.Decimal, required: false),
            new FieldMetadata(name: "I_vVACCRMTH", label: "Vacation accrual method", fieldType: FieldType.Boolean, required: false),
            new FieldMetadata(name: "I_vVACAPRYR", label: "Vacation hours per year", fieldType: FieldType.Decimal, required: false),
            new FieldMetadata(name: "I_vVACAVLBL", label: "Vacation available", fieldType: FieldType.Decimal, required: false),
            new FieldMetadata(name: "I_vWRNVCNFLSBLWZR", label: "Warn vacation falls below zero", fieldType: FieldType.Boolean, required: false),
            new FieldMetadata(name: "I_vATACRSTM", label: "Auto accrue sick time", fieldType: FieldType.Integer, required: false),
            new FieldMetadata(name: "I_vSTMACMTH", label: "Sick time accrual method", fieldType: FieldType.Integer, required: false),
            new FieldMetadata(name: "I_vSKTMACAM", label: "Sick time accrual amount", fieldType: FieldType.Decimal, required: false),
            new FieldMetadata(name: "I_vSIKTIMAV", label: "Sick time available", fieldType: FieldType.Decimal, required: false),
            new FieldMetadata(name: "I_vSKTMHPYR", label: "Sick time hours per year", fieldType: FieldType.Decimal, required: false),
            new FieldMetadata(name: "I_vWRNSTFLSBLWZR", label: "Warn sick time falls below zero", fieldType: FieldType.Boolean, required: false),
            new FieldMetadata(name: "I_vUSERDEF1", label: "User defined 1", fieldType: FieldType.String, required: false),
            new FieldMetadata(name: "I_vUSERDEF2", label: "User defined 2", fieldType: FieldType.String, required: false),
            new FieldMetadata(name: "I_vEMPLOYMENTTYPE", label: "Type of employment", fieldType: FieldType.List, required: false)
            {
                ListItems = new List<FieldListItemMetadata>()
                {
                    new FieldListItemMetadata(value: "1", name: "Full-time regular"),
                    new FieldListItemMetadata(value: "2", name: "Full-time temporary"),
                    new FieldListItemMetadata(value: "3", name: "Part-time regular"),
                    new FieldListItemMetadata(value: "4", name: "Part-time temporary"),
                    new FieldListItemMetadata(value: "5", name: "Intern")
                }
            },
            new FieldMetadata(name: "I_vMARITALSTATUS", label: "Maritalstatus", fieldType: FieldType.Integer, required: false),
            new FieldMetadata(name: "I_vBENADJDATE", label: "Ben adj date", fieldType: FieldType.DateTime, required: false),
            new FieldMetadata(name: "I_vLASTDAYWORKED_I", label: "Last day worked", fieldType: FieldType.DateTime, required: false),
            new FieldMetadata(name: "I_vBIRTHDAY", label: "Birth day", fieldType: FieldType.Integer, required: false),
            new FieldMetadata(name: "I_vBIRTHMONTH", label: "Birth month", fieldType: FieldType.Integer, required: false),
            new FieldMetadata(name: "I_vSPOUSE", label: "Spouse", fieldType: FieldType.String, required: false),
            new FieldMetadata(name: "I_vSPOUSESSN", label: "Spouse ssn", fieldType: FieldType.String, required: false),
            new FieldMetadata(name: "I_vNICKNAME", label: "Nickname", fieldType: FieldType.String, required: false),
            new FieldMetadata(name: "I_vALTERNATENAME", label: "Alternate name", fieldType: FieldType.String, required: false),
            new FieldMetadata(name: "I_vSTATUSCD", label: "Status code", fieldType: FieldType.String, required: false),
            new FieldMetadata(name: "I_vHRSTATUS", label: "Hr status", fieldType: FieldType.Integer, required: false),
            new FieldMetadata(name: "I_vDATEOFLASTREVIEW_I", label: "Date of last review", fieldType: FieldType.DateTime, required: false),
            new FieldMetadata(name: "I_vDATEOFNEXTREVIEW_I", label: "Date of next review", fieldType: FieldType.DateTime, required: false),
            new FieldMetadata(name: "I_vBENEFITEXPIRE_I", label: "Benefit expire", fieldType: FieldType.DateTime, required: false),
            new FieldMetadata(name: "I_vHANDICAPPED", label: "Handicapped", fieldType: FieldType.Boolean, required: false),
            new FieldMetadata(name: "I_vVETERAN", label: "Veteran", fieldType: FieldType.Boolean, required: false),
            new FieldMetadata(name: "I_vVIETNAMVETERAN", label: "Vietnam veteran", fieldType: FieldType.Boolean, required: false),
            new FieldMetadata(name: "I_vDISABLEDVETERAN", label: "Disabled veteran", fieldType: FieldType.Boolean, required: false),
            new FieldMetadata(name: "I_vUNIONEMPLOYEE", label: "Union employee", fieldType: FieldType.Integer, required: false),
            new FieldMetadata(name: "I_vSMOKER_I", label: "Smoker", fieldType: FieldType.Integer, required: false),
            new FieldMetadata(name: "I_vCITIZEN", label: "Citizen", fieldType: FieldType.Integer, required: false),
            new FieldMetadata(name: "I_vVERIFIED", label: "Verified", fieldType: FieldType.Integer, required: false),
            new FieldMetadata(name: "I_vI9RENEW", label: "I9renew", fieldType: FieldType.DateTime, required: false),
            new FieldMetadata(name: "I_vPrimary_Pay_Record", label: "Primary pay record", fieldType: FieldType.String, required: false),
            new FieldMetadata(name: "I_vCHANGEBY_I", label: "Change by", fieldType: FieldType.String, required: false),
            new FieldMetadata(name: "I_vCHANGEDATE_I", label: "Change date", fieldType: FieldType.DateTime, required: false),
            new FieldMetadata(name: "I_vUNIONCD", label: "Union code", fieldType: FieldType.String, required: false),
            new FieldMetadata(name: "I_vRATECLSS", label: "Rate class", fieldType: FieldType.String, required: false),
            new FieldMetadata(name: "I_vFEDCLSSCD", label: "Federal classification code", fieldType: FieldType.String, required: false),
            new FieldMetadata(name: "I_vOTHERVET", label: "Other veterans", fieldType: FieldType.Boolean, required: false),
            new FieldMetadata(name: "I_vMilitary_Discharge_Date", label: "Military discharge date", fieldType: FieldType.DateTime, required: false),
            new FieldMetadata(name: "I_vDefaultFromClass", label: "Default from class", fieldType: FieldType.Boolean, required: false),
            new FieldMetadata(name: "I_vUpdateIfExists", label: "Update if exists", fieldType: FieldType.List, required: false)
            {
                ListItems = new List<FieldListItemMetadata>()
                {
                    new FieldListItemMetadata(value: "0", name: "Create only"),
                    new FieldListItemMetadata(value: "1", name: "Update if exists"),
                    new FieldListItemMetadata(value: "2", name: "Create, do not update")
                }
            },
            new FieldMetadata(name: "I_vRequesterTrx", label: "Requester transaction", fieldType: FieldType.Boolean, required: false),
            new FieldMetadata(name: "I_vUSRDEFND1", label: "User-defined field 1", fieldType: FieldType.String, required: false),
            new FieldMetadata(name: "I_vUSRDEFND2", label: "User-defined field 2", fieldType: FieldType.String, required: false),
            new FieldMetadata(name: "I_vUSRDEFND3", label: "User-defined field 3", fieldType: FieldType.String, required: false),
            new FieldMetadata(name: "I_vUSRDEFND4", label: "User-defined field 4", fieldType: FieldType.String, required: false),
            new FieldMetadata(name: "I_vUSRDEFND5", label: "User-defined field 5", fieldType: FieldType.String, required: false),
            new FieldMetadata(name: "I_vUSERID", label: "User ID", fieldType: FieldType.String, required: false)
        };
    }
}
