/*
 * Describes a create action for RMA header documents as fixed metadata. The class carries an
 * EntityAction route and overrides two members of GpBaseAction: one returns the action's identity
 * and the other returns the fields a caller may supply. Both methods return values written in
 * code, so each call builds a new, identical object graph, and the two can be called in any order.
 * Every field is optional (Required is false throughout), and every Name begins with "I_v" and is
 * repeated as its DisplayName. Only three fields carry ListItems.
 */
using lanleRa.ConnectorLib;
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace lanleRa.DynamicsGp.Shared.Actions.FieldService
{
    /// <summary>
    /// The first argument must stay equal to the Action returned by GetActionMetadata, and the second
    /// to its Parent. The attribute and the metadata spell these strings separately, so renaming
    /// one without the other leaves the route and the described action with different identifiers.
    /// </summary>
    [EntityAction("taFSRMAMaster-create",
        "srv-rma",
        false)]
    public class CreateRmaAction : GpBaseAction
    {
        /// <summary>
        /// Returns the action's identity as a new ActionMetadata on each call. Type is set through
        /// nameof, which yields a member's identifier as a string, so the value here is "Document"
        /// rather than a number. Renaming that ActionType member would change the value returned.
        /// The body contains no await, so the returned task is already complete. The line action
        /// reports the same Type, but its Action and Parent strings differ from these.
        /// </summary>
        public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
        {
            // Action and Parent repeat the strings in the EntityAction attribute above and must
            // change together with them. Name is the only value here that can be reworded
            // freely without touching the attribute.
            return new ActionMetadata
            {
                Name = "Create rma",
                Action = "taFSRMAMaster-create",
                Parent = "srv-rma",
                Type = nameof(ActionType.Document)
            };
        }
        /// <summary>
        /// Builds the list of field descriptors for creating an RMA header. A new list is built on
        /// every call, so a caller that edits or reorders the result does not affect later calls.
        /// Entries come back in the order written, and nothing here sorts or merges them. Each Name
        /// appears once. To add a field, append another initializer with the same Description,
        /// DisplayName, Name, Required and Type properties, and add ListItems when Type is List.
        /// </summary>
        public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
        {
            // Target-typed new() takes its type from the method's return type, so this creates a
            // List<FieldMetadata>. Each inner new() becomes a FieldMetadata handed to Add by the
            // collection initializer. A ListItems = new() block likewise takes whatever type the
            // ListItems property declares. Because these element types are inferred, changing the
            // method's return type would change what every bare new() below constructs.
            return new()
            {
                new()
                {
                    // Each entry sets Description to readable text and uses the same code string
                    // for both DisplayName and Name, so DisplayName carries the code rather than
                    // the Description wording. Names must be kept exactly as spelled. USERDEF1 and
                    // USERDEF2, USRDEF03 through USRDEF05, and USRDEFND1 through USRDEFND5 are all
                    // separate strings. Type comes from nameof, so IntegerList here yields
                    // "IntegerList". Like every IntegerList entry in this list, this one has no
                    // ListItems.
                    Description = "RMA record type",
                    DisplayName = "I_vReturn_Record_Type",
                    Name = "I_vReturn_Record_Type",
                    Required = false,
                    Type = nameof(FieldType.IntegerList)
                },
                new()
                {
                    Description = "Return document ID",
                    DisplayName = "I_vRETDOCID",
                    Name = "I_vRETDOCID",
                    Required = false,
                    Type = nameof(FieldType.Text)
                },
                new()
                {
                    Description = "Return origin",
                    DisplayName = "I_vRETORIG",
                    ListItems = new()
                    {
                        new()
                        {
                            // Each list item pairs a DisplayName label with a string Value. Here
                            // the values run "1", "2", "3" in display order and there is no "0".
                            // The check-hold and update-if-exists lists in this file start at "0"
                            // instead, so a new option must follow this list's own numbering. The
                            // line action declares the same three items with the same values under
                            // I_vRETORIG.
                            DisplayName = "None",
                            Value = "1"
                        },
                        new()
                        {
                            DisplayName = "Service Call",
                            Value = "2"
                        },
                        new()
                        {
                            DisplayName = "SOP",
                            Value = "3"
                        }
                    },
                    Name = "I_vRETORIG",
                    Required = false,
                    Type = nameof(FieldType.List)
                },
                new()
                {
                    Description = "Return reference document number",
                    DisplayName = "I_vRETREF",
                    Name = "I_vRETREF",
                    Required = false,
                    Type = nameof(FieldType.Text)
                },
                new()
                {
                    Description = "RMA status code",
                    DisplayName = "I_vRETSTAT",
                    Name = "I_vRETSTAT",
                    Required = false,
                    Type = nameof(FieldType.Text)
                },
                new()
                {
                    Description = "Return type",
                    DisplayName = "I_vRETTYPE",
                    Name = "I_vRETTYPE",
                    Required = false,
                    Type = nameof(FieldType.Text)
                },
                new()
                {
                    Description = "Date the RMA was entered",
                    DisplayName = "I_vENTDTE",
                    Name = "I_vENTDTE",
                    Required = false,
                    Type = nameof(FieldType.Date)
                },
                new()
                {
                    Description = "Time the RMA was entered",
                    DisplayName = "I_vENTTME",
                    Name = "I_vENTTME",
                    Required = false,
                    Type = nameof(FieldType.Date)
                },
                new()
                {
                    Description = "Expected arrival date",
                    DisplayName = "I_vETADTE",
                    Name = "I_vETADTE",
                    Required = false,
                    Type = nameof(FieldType.Date)
                },
                new()
                {
                    Description = "Expected arrival time",
                    DisplayName = "I_vETATME",
                    Name = "I_vETATME",
                    Required = false,
                    Type = nameof(FieldType.Date)
                },
                new()
                {
                    Description = "Commit date for the RMA",
                    DisplayName = "I_vCommit_Date",
                    Name = "I_vCommit_Date",
                    Required = false,
                    Type = nameof(FieldType.Date)
                },
                new()
                {
                    Description = "Commit time for the RMA",
                    DisplayName = "I_vCommit_Time",
                    Name = "I_vCommit_Time",
                    Required = false,
                    Type = nameof(FieldType.Date)
                },
                new()
                {
                    Description = "Return date",
                    DisplayName = "I_vRETUDATE",
                    Name = "I_vRETUDATE",
                    Required = false,
                    Type = nameof(FieldType.Date)
                },
                new()
                {
                    Description = "Return received time",
                    DisplayName = "I_vReturn_Time",
                    Name = "I_vReturn_Time",
                    Required = false,
                    Type = nameof(FieldType.Date)
                },
                new()
                {
                    Description = "Date the RMA was closed",
                    DisplayName = "I_vCOMPDTE",
                    Name = "I_vCOMPDTE",
                    Required = false,
                    Type = nameof(FieldType.Date)
                },
                new()
                {
                    Description = "Time the RMA was closed",
                    DisplayName = "I_vCOMPTME",
                    Name = "I_vCOMPTME",
                    Required = false,
                    Type = nameof(FieldType.Date)
                },
                new()
                {
                    Description = "User ID",
                    DisplayName = "I_vUSERID",
                    Name = "I_vUSERID",
                    Required = false,
                    Type = nameof(FieldType.Text)
                },
                new()
                {
                    Description = "Service office",
                    DisplayName = "I_vOFFID",
                    Name = "I_vOFFID",
                    Required = false,
                    Type = nameof(FieldType.Text)
                },
                new()
                {
                    Description = "Location code",
                    DisplayName = "I_vLOCNCODE",
                    Name = "I_vLOCNCODE",
                    Required = false,
                    Type = nameof(FieldType.Text)
                },
                new()
                {
                    Description = "Return address name",
                    DisplayName = "I_vRTRNNAME",
                    Name = "I_vRTRNNAME",
                    Required = false,
                    Type = nameof(FieldType.Text)
                },
                new()
                {
                    Description = "Return address line 1",
                    DisplayName = "I_vRETADDR1",
                    Name = "I_vRETADDR1",
                    Required = false,
                    Type = nameof(FieldType.Text)
                },
                new()
                {
                    Description = "Return address line 2",
                    DisplayName = "I_vRETADDR2",
                    Name = "I_vRETADDR2",
                    Required = false,
                    Type = nameof(FieldType.Text)
                },
                new()
                {
                    Description = "Return address line 2",
                    DisplayName = "I_vRETADDR3",
                    Name = "I_vRETADDR3",
                    Required = false,
                    Type = nameof(FieldType.Text)
                },
                new()
                {
                    Description = "Return address city",
                    DisplayName = "I_vRTRNCITY",
                    Name = "I_vRTRNCITY",
                    Required = false,
                    Type = nameof(FieldType.Text)
                },
                new()
                {
                    Description = "Return state code",
                    DisplayName = "I_vSVC_Return_State",
                    Name = "I_vSVC_Return_State",
                    Required = false,
                    Type = nameof(FieldType.Text)
                },
                new()
                {
                    Description = "Return address zip code",
                    DisplayName = "I_vRTRNZIP",
                    Name = "I_vRTRNZIP",
                    Required = false,
                    Type = nameof(FieldType.Text)
                },
                new()
                {
                    Description = "Return country",
                    DisplayName = "I_vReturn_Country",
                    Name = "I_vReturn_Country",
                    Required = false,
                    Type = nameof(FieldType.Text)
                },
                new()
                {
                    Description = "Customer number",
                    DisplayName = "I_vCUSTNMBR",
                    Name = "I_vCUSTNMBR",
                    Required = false,
                    Type = nameof(FieldType.Text)
                },
                new()
                {
                    Description = "Address code",
                    DisplayName = "I_vADRSCODE",
                    Name = "I_vADRSCODE",
                    Required = false,
                    Type = nameof(FieldType.Text)
                },
                new()
                {
                    Description = "Check vendor hold",
                    DisplayName = "I_vCKHOLD",
                    ListItems = new()
                    {
                        new()
                        {
                            // Two options: "0" for Do not check and "1" for Check. Value is given
                            // as text, so these are strings, not integers. I_vCKHOLD, along with
                            // I_vBill_To_Customer and I_vSVC_Bill_To_Address_Code, appears only in
                            // the header action and has no entry in the line action's field list.
                            DisplayName = "Do not check",
                            Value = "0"
                        },
                        new()
                        {
                            DisplayName = "Check",
                            Value = "1"
                        }
                    },
                    Name = "I_vCKHOLD",
                    Required = false,
                    Type = nameof(FieldType.List)
                },
                new()
                {
                    Description = "Customer name",
                    DisplayName = "I_vCUSTNAME",
                    Name = "I_vCUSTNAME",
                    Required = false,
                    Type = nameof(FieldType.Text)
                },
                new()
                {
                    Description = "Contact",
                    DisplayName = "I_vCONTACT",
                    Name = "I_vCONTACT",
                    Required = false,
                    Type = nameof(FieldType.Text)
                },
                new()
                {
                    Description = "Address 1",
                    DisplayName = "I_vADDRESS1",
                    Name = "I_vADDRESS1",
                    Required = false,
                    Type = nameof(FieldType.Text)
                },
                new()
                {
                    Description = "Address 2",
                    DisplayName = "I_vADDRESS2",
                    Name = "I_vADDRESS2",
                    Required = false,
                    Type = nameof(FieldType.Text)
                },
                new()
                {
                    Description = "Address 3",
                    DisplayName = "I_vADDRESS3",
                    Name = "I_vADDRESS3",
                    Required = false,
                    Type = nameof(FieldType.Text)
                },
                new()
                {
                    Description = "City",
                    DisplayName = "I_vCITY",
                    Name = "I_vCITY",
                    Required = false,
                    Type = nameof(FieldType.Text)
                },
                new()
                {
                    Description = "State",
                    DisplayName = "I_vSTATE",
                    Name = "I_vSTATE",
                    Required = false,
                    Type = nameof(FieldType.Text)
                },
                new()
                {
                    Description = "Zip code",
                    DisplayName = "I_vZIPCODE",
                    Name = "I_vZIPCODE",
                    Required = false,
                    Type = nameof(FieldType.Text)
                },
                new()
                {
                    Description = "Country",
                    DisplayName = "I_vCOUNTRY",
                    Name = "I_vCOUNTRY",
                    Required = false,
                    Type = nameof(FieldType.Text)
                },
                new()
                {
                    Description = "Notes field",
                    DisplayName = "I_vNOTETXT",
                    Name = "I_vNOTETXT",
                    Required = false,
                    Type = nameof(FieldType.Text)
                },
                new()
                {
                    Description = "Bill of lading",
                    DisplayName = "I_vBill_of_Lading",
                    Name = "I_vBill_of_Lading",
                    Required = false,
                    Type = nameof(FieldType.Text)
                },
                new()
                {
                    Description = "Shipping method",
                    DisplayName = "I_vSHIPMTHD",
                    Name = "I_vSHIPMTHD",
                    Required = false,
                    Type = nameof(FieldType.Text)
                },
                new()
                {
                    Description = "Bill to customer ID",
                    DisplayName = "I_vBill_To_Customer",
                    Name = "I_vBill_To_Customer",
                    Required = false,
                    Type = nameof(FieldType.Text)
                },
                new()
                {
                    Description = "Bill to customer address ID",
                    DisplayName = "I_vSVC_Bill_To_Address_Code",
                    Name = "I_vSVC_Bill_To_Address_Code",
                    Required = false,
                    Type = nameof(FieldType.Text)
                },
                new()
                {
                    Description = "User defined 1",
                    DisplayName = "I_vUSERDEF1",
                    Name = "I_vUSERDEF1",
                    Required = false,
                    Type = nameof(FieldType.Text)
                },
                new()
                {
                    Description = "User defined 2",
                    DisplayName = "I_vUSERDEF2",
                    Name = "I_vUSERDEF2",
                    Required = false,
                    Type = nameof(FieldType.Text)
                },
                new()
                {
                    Description = "User defined 3",
                    DisplayName = "I_vUSRDEF03",
                    Name = "I_vUSRDEF03",
                    Required = false,
                    Type = nameof(FieldType.Text)
                },
                new()
                {
                    Description = "User defined 4",
                    DisplayName = "I_vUSRDEF04",
                    Name = "I_vUSRDEF04",
                    Required = false,
                    Type = nameof(FieldType.Text)
                },
                new()
                {
                    Description = "User defined 5",
                    DisplayName = "I_vUSRDEF05",
                    Name = "I_vUSRDEF05",
                    Required = false,
                    Type = nameof(FieldType.Text)
                },
                new()
                {
                    Description = "Customer PO number",
                    DisplayName = "I_vCSTPONBR",
                    Name = "I_vCSTPONBR",
                    Required = false,
                    Type = nameof(FieldType.Text)
                },
                new()
                {
                    Description = "RMA reason code",
                    DisplayName = "I_vSVC_RMA_Reason_Code",
                    Name = "I_vSVC_RMA_Reason_Code",
                    Required = false,
                    Type = nameof(FieldType.Text)
                },
                new()
                {
                    Description = "RMA was created from service call",
                    DisplayName = "I_vSVC_RMA_From_Service",
                    Name = "I_vSVC_RMA_From_Service",
                    Required = false,
                    Type = nameof(FieldType.Bool)
                },
                new()
                {
                    Description = "Front office integration ID",
                    DisplayName = "I_vSVC_FO_ID",
                    Name = "I_vSVC_FO_ID",
                    Required = false,
                    Type = nameof(FieldType.Text)
                },
                new()
                {
                    Description = "Currency ID",
                    DisplayName = "I_vCURNCYID",
                    Name = "I_vCURNCYID",
                    Required = false,
                    Type = nameof(FieldType.Text)
                },
                new()
                {
                    Description = "Update if exists",
                    DisplayName = "I_vUpdateIfExists",
                    ListItems = new()
                    {
                        new()
                        {
                            // Three options numbered "0" to "2": Create only, Update if exists,
                            // and Create, do not update. The comma in the third label is part of
                            // that string. The line action declares I_vUpdateIfExists with
                            // identical labels and values, so any change to these items must be
                            // repeated there for both actions to offer the same choices.
                            DisplayName = "Create only",
                            Value = "0"
                        },
                        new()
                        {
                            DisplayName = "Update if exists",
                            Value = "1"
                        },
                        new()
                        {
                            DisplayName = "Create, do not update",
                            Value = "2"
                        }
                    },
                    Name = "I_vUpdateIfExists",
                    Required = false,
                    Type = nameof(FieldType.List)
                },
                new()
                {
                    Description = "Requester transaction",
                    DisplayName = "I_vRequesterTrx",
                    Name = "I_vRequesterTrx",
                    Required = false,
                    Type = nameof(FieldType.Bool)
                },
                new()
                {
                    Description = "User-defined field 1",
                    DisplayName = "I_vUSRDEFND1",
                    Name = "I_vUSRDEFND1",
                    Required = false,
                    Type = nameof(FieldType.Text)
                },
                new()
                {
                    Description = "User-defined field 2",
                    DisplayName = "I_vUSRDEFND2",
                    Name = "I_vUSRDEFND2",
                    Required = false,
                    Type = nameof(FieldType.Text)
                },
                new()
                {
                    Description = "User-defined field 3",
                    DisplayName = "I_vUSRDEFND3",
                    Name = "I_vUSRDEFND3",
                    Required = false,
                    Type = nameof(FieldType.Text)
                },
                new()
                {
                    Description = "User-defined field 4",
                    DisplayName = "I_vUSRDEFND4",
                    Name = "I_vUSRDEFND4",
                    Required = false,
                    Type = nameof(FieldType.Text)
                },
                new()
                {
                    Description = "User-defined field 5",
                    DisplayName = "I_vUSRDEFND5",
                    Name = "I_vUSRDEFND5",
                    Required = false,
                    Type = nameof(FieldType.Text)
                }
            };
        }
    }
}
