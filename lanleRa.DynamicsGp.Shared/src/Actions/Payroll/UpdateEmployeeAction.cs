/*
 * Describes, for the connector's routing layer, an employee update action under the "upr-employee"
 * entity: the EntityAction attribute tags the class with its id and entity, GetActionMetadata
 * returns the id, label, action type and entity, and GetFields returns the input fields a caller
 * can fill. Neither method reads its request, touches shared state or awaits anything, so each
 * returns an already completed task with newly built objects. No record is sent or changed here;
 * the class only declares the shape of the action, and any sending is left to GpBaseAction or
 * other code.
 */
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace lanleRa.DynamicsGp.Shared.Actions.Payroll
{
    /// <summary>
    /// The id and entity strings here are repeated word for word in the ActionMetadata below. They
    /// are written twice, so renaming one without the other leaves the attribute and the returned
    /// metadata disagreeing. The address action in the same namespace uses the same entity with its
    /// own id.
    /// </summary>
    [EntityAction("taCreateEmployee-update", "upr-employee")]
    public class UpdateEmployeeAction : GpBaseAction
    {
        /// <summary>
        /// The request is ignored, so every caller gets the same metadata whatever it sends.
        /// Because the method is async with no await, any exception thrown while building the
        /// result would surface when the task is awaited, not at the call.
        /// </summary>
        public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
        {
            // The type reported is ActionType.Create even though the label says update. Whether an
            // existing employee may be changed is offered per record through the I_vUpdateIfExists
            // list returned by GetFields, with "0" create only, "1" update if exists and "2"
            // create without updating.
            return new ActionMetadata("taCreateEmployee-update", "Update employee", ActionType.Create, "upr-employee");
        }

        /// <summary>
        /// Builds the whole schema again on every call instead of caching it, so a caller that adds
        /// to or edits the returned list does not affect later calls. The request is not read, so
        /// the list does not depend on the company or caller. Birth date is a Date field, while
        /// birth day and birth month are separate Number fields, and nothing here keeps the three
        /// in step.
        /// </summary>
        public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
        {
            // Each entry gives the field key with its I_v prefix, a display label, a FieldType
            // and, for every field here, false as the fourth argument. List fields carry ListItems
            // that pair a string code with a label: choosing "Inactive" for I_vINACTIVE gives "1",
            // and "Intern" for I_vEMPLOYMENTTYPE gives "5", a list whose codes start at "1" rather
            // than "0". Gender, ethnic origin, marital status and HR status are plain Number
            // fields with no ListItems, so this metadata lists no allowed codes for them.
            return new List<FieldMetadata>
            {
                new FieldMetadata("I_vEMPLOYID", "Employee ID", FieldType.String, false),
                new FieldMetadata("I_vEMPLCLAS", "Employee class", FieldType.String, false),
                new FieldMetadata("I_vINACTIVE", "Inactive", FieldType.List, false)
                {
                    ListItems = new List<FieldListItemMetadata>
                    {
                        new FieldListItemMetadata("0", "Active"),
                        new FieldListItemMetadata("1", "Inactive")
                    }
                },
                new FieldMetadata("I_vLASTNAME", "Last name", FieldType.String, false),
                new FieldMetadata("I_vFRSTNAME", "First name", FieldType.String, false),
                new FieldMetadata("I_vMIDLNAME", "Middle name", FieldType.String, false),
                new FieldMetadata("I_vEMPLSUFF", "Employee suffix", FieldType.String, false),
                new FieldMetadata("I_vADRSCODE", "Address code", FieldType.String, false),
                new FieldMetadata("I_vADDRESS1", "Address 1", FieldType.String, false),
                new FieldMetadata("I_vADDRESS2", "Address 2", FieldType.String, false),
                new FieldMetadata("I_vADDRESS3", "Address 3", FieldType.String, false),
                new FieldMetadata("I_vCITY", "City", FieldType.String, false),
                new FieldMetadata("I_vSTATE", "State", FieldType.String, false),
                new FieldMetadata("I_vZIPCODE", "Zip code", FieldType.String, false),
                new FieldMetadata("I_vCOUNTY", "County", FieldType.String, false),
                new FieldMetadata("I_vCOUNTRY", "Country", FieldType.String, false),
                new FieldMetadata("I_vPHONE1", "Phone 1", FieldType.String, false),
                new FieldMetadata("I_vPHONE2", "Phone 2", FieldType.String, false),
                new FieldMetadata("I_vPHONE3", "Phone 3", FieldType.String, false),
                new FieldMetadata("I_vFAX", "Fax", FieldType.String, false),
                new FieldMetadata("I_vSOCSCNUM", "Social security number", FieldType.String, false),
                new FieldMetadata("I_vBRTHDATE", "Birth date", FieldType.Date, false),
                new FieldMetadata("I_vGENDER", "Gender", FieldType.Number, false),
                new FieldMetadata("I_vETHNORGN", "Ethnic origin", FieldType.Number, false),
                new FieldMetadata("I_vCalc_Min_Wage_Bal", "Calculate minimum wage balance", FieldType.Boolean, false),
                new FieldMetadata("I_vDIVISIONCODE_I", "Division code", FieldType.String, false),
                new FieldMetadata("I_vDEPRTMNT", "Department", FieldType.String, false),
                new FieldMetadata("I_vJOBTITLE", "Job title", FieldType.String, false),
                new FieldMetadata("I_vSUPERVISORCODE_I", "Supervisor code", FieldType.String, false),
                new FieldMetadata("I_vLOCATNID", "Location ID", FieldType.String, false),
                new FieldMetadata("I_vWCACFPAY", "Which cash account for pay", FieldType.List, false)
                {
                    ListItems = new List<FieldListItemMetadata>
                    {
                        new FieldListItemMetadata("0", "Checkbook"),
                        new FieldListItemMetadata("1", "Employee")
                    }
                },
                new FieldMetadata("I_vAccountNumber", "Account number", FieldType.String, false),
                new FieldMetadata("I_vWKHRPRYR", "Work hours per year", FieldType.Number, false),
                new FieldMetadata("I_vSTRTDATE", "Start date", FieldType.Date, false),
                new FieldMetadata("I_vDEMPINAC", "Date employee inactivated", FieldType.Date, false),
                new FieldMetadata("I_vRSNEMPIN", "Reason employee inactivated", FieldType.String, false),
                new FieldMetadata("I_vMINETPAY", "Minimum net pay", FieldType.Currency, false),
                new FieldMetadata("I_vSUTASTAT", "Suta state", FieldType.String, false),
                new FieldMetadata("I_vWRKRCOMP", "Workers comp", FieldType.String, false),
                new FieldMetadata("I_vATACRVAC", "Auto accrue vacation", FieldType.Boolean, false),
                new FieldMetadata("I_vVACCRAMT", "Vacation accrual amount", FieldType.Currency, false),
                new FieldMetadata("I_vVACCRMTH", "Vacation accrual method", FieldType.Boolean, false),
                new FieldMetadata("I_vVACAPRYR", "Vacation hours per year", FieldType.Currency, false),
                new FieldMetadata("I_vVACAVLBL", "Vacation available", FieldType.Currency, false),
                new FieldMetadata("I_vWRNVCNFLSBLWZR", "Warn vacation falls below zero", FieldType.Boolean, false),
                new FieldMetadata("I_vATACRSTM", "Auto accrue sick time", FieldType.Number, false),
                new FieldMetadata("I_vSTMACMTH", "Sick time accrual method", FieldType.Number, false),
                new FieldMetadata("I_vSKTMACAM", "Sick time accrual amount", FieldType.Currency, false),
                new FieldMetadata("I_vSIKTIMAV", "Sick time available", FieldType.Currency, false),
                new FieldMetadata("I_vSKTMHPYR", "Sick time hours per year", FieldType.Currency, false),
                new FieldMetadata("I_vWRNSTFLSBLWZR", "Warn sick time falls below zero", FieldType.Boolean, false),
                new FieldMetadata("I_vUSERDEF1", "User defined 1", FieldType.String, false),
                new FieldMetadata("I_vUSERDEF2", "User defined 2", FieldType.String, false),
                new FieldMetadata("I_vEMPLOYMENTTYPE", "Type of employment", FieldType.List, false)
                {
                    ListItems = new List<FieldListItemMetadata>
                    {
                        new FieldListItemMetadata("1", "Full-time regular"),
                        new FieldListItemMetadata("2", "Full-time temporary"),
                        new FieldListItemMetadata("3", "Part-time regular"),
                        new FieldListItemMetadata("4", "Part-time temporary"),
                        new FieldListItemMetadata("5", "Intern")
                    }
                },
                new FieldMetadata("I_vMARITALSTATUS", "Maritalstatus", FieldType.Number, false),
                new FieldMetadata("I_vBENADJDATE", "Ben adj date", FieldType.Date, false),
                new FieldMetadata("I_vLASTDAYWORKED_I", "Last day worked", FieldType.Date, false),
                new FieldMetadata("I_vBIRTHDAY", "Birth day", FieldType.Number, false),
                new FieldMetadata("I_vBIRTHMONTH", "Birth month", FieldType.Number, false),
                new FieldMetadata("I_vSPOUSE", "Spouse", FieldType.String, false),
                new FieldMetadata("I_vSPOUSESSN", "Spouse ssn", FieldType.String, false),
                new FieldMetadata("I_vNICKNAME", "Nickname", FieldType.String, false),
                new FieldMetadata("I_vALTERNATENAME", "Alternate name", FieldType.String, false),
                new FieldMetadata("I_vSTATUSCD", "Status code", FieldType.String, false),
                new FieldMetadata("I_vHRSTATUS", "Hr status", FieldType.Number, false),
                new FieldMetadata("I_vDATEOFLASTREVIEW_I", "Date of last review", FieldType.Date, false),
                new FieldMetadata("I_vDATEOFNEXTREVIEW_I", "Date of next review", FieldType.Date, false),
                new FieldMetadata("I_vBENEFITEXPIRE_I", "Benefit expire", FieldType.Date, false),
                new FieldMetadata("I_vHANDICAPPED", "Handicapped", FieldType.Boolean, false),
                new FieldMetadata("I_vVETERAN", "Veteran", FieldType.Boolean, false),
                new FieldMetadata("I_vVIETNAMVETERAN", "Vietnam veteran", FieldType.Boolean, false),
                new FieldMetadata("I_vDISABLEDVETERAN", "Disabled veteran", FieldType.Boolean, false),
                new FieldMetadata("I_vUNIONEMPLOYEE", "Union employee", FieldType.Number, false),
                new FieldMetadata("I_vSMOKER_I", "Smoker", FieldType.Number, false),
                new FieldMetadata("I_vCITIZEN", "Citizen", FieldType.Number, false),
                new FieldMetadata("I_vVERIFIED", "Verified", FieldType.Number, false),
                new FieldMetadata("I_vI9RENEW", "I9renew", FieldType.Date, false),
                new FieldMetadata("I_vPrimary_Pay_Record", "Primary pay record", FieldType.String, false),
                new FieldMetadata("I_vCHANGEBY_I", "Change by", FieldType.String, false),
                new FieldMetadata("I_vCHANGEDATE_I", "Change date", FieldType.Date, false),
                new FieldMetadata("I_vUNIONCD", "Union code", FieldType.String, false),
                new FieldMetadata("I_vRATECLSS", "Rate class", FieldType.String, false),
                new FieldMetadata("I_vFEDCLSSCD", "Federal classification code", FieldType.String, false),
                new FieldMetadata("I_vOTHERVET", "Other veterans", FieldType.Boolean, false),
                new FieldMetadata("I_vMilitary_Discharge_Date", "Military discharge date", FieldType.Date, false),
                new FieldMetadata("I_vDefaultFromClass", "Default from class", FieldType.Boolean, false),
                new FieldMetadata("I_vUpdateIfExists", "Update if exists", FieldType.List, false)
                {
                    ListItems = new List<FieldListItemMetadata>
                    {
                        new FieldListItemMetadata("0", "Create only"),
                        new FieldListItemMetadata("1", "Update if exists"),
                        new FieldListItemMetadata("2", "Create, do not update")
                    }
                },
                new FieldMetadata("I_vRequesterTrx", "Requester transaction", FieldType.Boolean, false),
                new FieldMetadata("I_vUSRDEFND1", "User-defined field 1", FieldType.String, false),
                new FieldMetadata("I_vUSRDEFND2", "User-defined field 2", FieldType.String, false),
                new FieldMetadata("I_vUSRDEFND3", "User-defined field 3", FieldType.String, false),
                new FieldMetadata("I_vUSRDEFND4", "User-defined field 4", FieldType.String, false),
                new FieldMetadata("I_vUSRDEFND5", "User-defined field 5", FieldType.String, false),
                new FieldMetadata("I_vUSERID", "User ID", FieldType.String, false),
            };
        }
    }
}
