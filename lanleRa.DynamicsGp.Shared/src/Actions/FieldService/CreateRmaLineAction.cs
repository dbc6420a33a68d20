/*
 * Describes a create action for RMA line documents as fixed metadata, in the same shape as the
 * header action. The class carries an EntityAction route, one override returns the action's
 * identity, and another returns the optional input fields. Both methods return values written in
 * code, so each call builds a new, identical result regardless of call order. Many entries repeat
 * the header action's names, types and list items. The line adds item, quantity, cost, price,
 * replacement and returned-item fields and leaves out the header's check-hold and bill-to fields.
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
    /// Must match the Action returned by GetActionMetadata below, and the second argument must match
    /// its Parent. These strings are repeated rather than shared, so a rename has to touch both
    /// places.
    /// </summary>
    [EntityAction("taFSRMALine-create",
        "srv-rma-line",
        false)]
    public class CreateRmaLineAction : GpBaseAction
    {
        /// <summary>
        /// Type comes from nameof, so it is the string "Document", the same value the header action
        /// reports. Action and Parent are what distinguish this action from the header's. A new
        /// ActionMetadata is created on each call, and since the body has no await, the task is
        /// complete when returned.
        /// </summary>
        public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
        {
            // Action and Parent must stay equal to the first two EntityAction arguments on the
            // class. Name is free text shown to people and has no such tie.
            return new ActionMetadata
            {
                Name = "Create rma line",
                Action = "taFSRMALine-create",
                Parent = "srv-rma-line",
                Type = nameof(ActionType.Document)
            };
        }
        /// <summary>
        /// Builds the field descriptors for creating one RMA line. A new list is returned each
        /// time, in the order written, with no sorting or merging, and every Name occurs once.
        /// Shared fields use the same Name and Type as in the header action, including I_vRETDOCID,
        /// I_vRETORIG, the entered, arrival, commit, return and closed date and time pairs, and the
        /// return-address block. Renaming or retyping one of them in only one action leaves the two
        /// describing that field differently.
        /// </summary>
        public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
        {
            // The outer new() becomes a List<FieldMetadata> and each inner new() a FieldMetadata,
            // following the same target-typed pattern as the header. ListItems blocks take the
            // type declared for that property. Amounts use Float, including I_vQUANTITY,
            // I_vUNITCOST, I_vUNITPRCE, I_vXTNDPRCE and the replacement and return quantities,
            // costs and prices. Flags such as I_vCUSTOWN, I_vFACTSEAL, I_vSVC_Ready_To_Close and
            // I_vSVC_SCM_Complete use Bool.
            return new()
            {
                new()
                {
                    // As in the header, every entry uses one code string for both DisplayName and
                    // Name, keeps Required false, and sets Type through nameof. Names must stay
                    // exactly as written, for example I_vLocation_Code_Replacemen and
                    // I_vSVC_Extended_Return_Pric. Several fields are IntegerList without
                    // ListItems: this one and the sequence fields I_vEQPLINE, I_vLNITMSEQ,
                    // I_vCMPNTSEQ and I_vSOP_Line_Item_Sequence. I_vLNSEQNBR is declared Float.
                    // Changing one entry's Type alters the type reported for that field only.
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
                    Description = "Line seq number",
                    DisplayName = "I_vLNSEQNBR",
                    Name = "I_vLNSEQNBR",
                    Required = false,
                    Type = nameof(FieldType.Float)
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
                    Description = "RMA status code",
                    DisplayName = "I_vRETSTAT",
                    Name = "I_vRETSTAT",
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
                    Description = "Item number",
                    DisplayName = "I_vITEMNMBR",
                    Name = "I_vITEMNMBR",
                    Required = false,
                    Type = nameof(FieldType.Text)
                },
                new()
                {
                    Description = "Item description",
                    DisplayName = "I_vITEMDESC",
                    Name = "I_vITEMDESC",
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
                    Description = "Line is ready for closing",
                    DisplayName = "I_vSVC_Ready_To_Close",
                    Name = "I_vSVC_Ready_To_Close",
                    Required = false,
                    Type = nameof(FieldType.Bool)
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
                    Description = "Notes field",
                    DisplayName = "I_vNOTETXT",
                    Name = "I_vNOTETXT",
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
                            // Same three items and values as the header's I_vRETORIG list: "1"
                            // None, "2" Service Call and "3" SOP, in that order, with no "0"
                            // option. The two lists are written out separately, so editing one
                            // leaves the other unchanged.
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
                    Description = "Equipment sequence line",
                    DisplayName = "I_vEQPLINE",
                    Name = "I_vEQPLINE",
                    Required = false,
                    Type = nameof(FieldType.IntegerList)
                },
                new()
                {
                    Description = "Line item sequence",
                    DisplayName = "I_vLNITMSEQ",
                    Name = "I_vLNITMSEQ",
                    Required = false,
                    Type = nameof(FieldType.IntegerList)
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
                    Description = "Component sequence",
                    DisplayName = "I_vCMPNTSEQ",
                    Name = "I_vCMPNTSEQ",
                    Required = false,
                    Type = nameof(FieldType.IntegerList)
                },
                new()
                {
                    Description = "SOP line sequence",
                    DisplayName = "I_vSOP_Line_Item_Sequence",
                    Name = "I_vSOP_Line_Item_Sequence",
                    Required = false,
                    Type = nameof(FieldType.IntegerList)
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
                    Description = "Promised date",
                    DisplayName = "I_vPRMDATE",
                    Name = "I_vPRMDATE",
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
                    Description = "Customer PO number",
                    DisplayName = "I_vCSTPONBR",
                    Name = "I_vCSTPONBR",
                    Required = false,
                    Type = nameof(FieldType.Text)
                },
                new()
                {
                    Description = "Qty",
                    DisplayName = "I_vQUANTITY",
                    Name = "I_vQUANTITY",
                    Required = false,
                    Type = nameof(FieldType.Float)
                },
                new()
                {
                    Description = "Unit of measure",
                    DisplayName = "I_vUOFM",
                    Name = "I_vUOFM",
                    Required = false,
                    Type = nameof(FieldType.Text)
                },
                new()
                {
                    Description = "Unit cost",
                    DisplayName = "I_vUNITCOST",
                    Name = "I_vUNITCOST",
                    Required = false,
                    Type = nameof(FieldType.Float)
                },
                new()
                {
                    Description = "Unit price",
                    DisplayName = "I_vUNITPRCE",
                    Name = "I_vUNITPRCE",
                    Required = false,
                    Type = nameof(FieldType.Float)
                },
                new()
                {
                    Description = "Extended price",
                    DisplayName = "I_vXTNDPRCE",
                    Name = "I_vXTNDPRCE",
                    Required = false,
                    Type = nameof(FieldType.Float)
                },
                new()
                {
                    Description = "Item was owned by customer",
                    DisplayName = "I_vCUSTOWN",
                    Name = "I_vCUSTOWN",
                    Required = false,
                    Type = nameof(FieldType.Bool)
                },
                new()
                {
                    Description = "Item was factory sealed",
                    DisplayName = "I_vFACTSEAL",
                    Name = "I_vFACTSEAL",
                    Required = false,
                    Type = nameof(FieldType.Bool)
                },
                new()
                {
                    Description = "Flat rate repair price",
                    DisplayName = "I_vFlat_Rate_Repair_Price",
                    Name = "I_vFlat_Rate_Repair_Price",
                    Required = false,
                    Type = nameof(FieldType.Float)
                },
                new()
                {
                    Description = "Repair price",
                    DisplayName = "I_vRepair_Price",
                    Name = "I_vRepair_Price",
                    Required = false,
                    Type = nameof(FieldType.Float)
                },
                new()
                {
                    Description = "Not to exceed price",
                    DisplayName = "I_vNTE_Price",
                    Name = "I_vNTE_Price",
                    Required = false,
                    Type = nameof(FieldType.Float)
                },
                new()
                {
                    Description = "Repair cost",
                    DisplayName = "I_vRepair_Cost",
                    Name = "I_vRepair_Cost",
                    Required = false,
                    Type = nameof(FieldType.Float)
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
                    Description = "Replacement location code",
                    DisplayName = "I_vLocation_Code_Replacemen",
                    Name = "I_vLocation_Code_Replacemen",
                    Required = false,
                    Type = nameof(FieldType.Text)
                },
                new()
                {
                    Description = "Replacement item number",
                    DisplayName = "I_vReplace_Item_Number",
                    Name = "I_vReplace_Item_Number",
                    Required = false,
                    Type = nameof(FieldType.Text)
                },
                new()
                {
                    Description = "Replacement unit of measure",
                    DisplayName = "I_vReplace_U_Of_M",
                    Name = "I_vReplace_U_Of_M",
                    Required = false,
                    Type = nameof(FieldType.Text)
                },
                new()
                {
                    Description = "Replacement price level",
                    DisplayName = "I_vReplace_Price_Level",
                    Name = "I_vReplace_Price_Level",
                    Required = false,
                    Type = nameof(FieldType.Text)
                },
                new()
                {
                    Description = "Replacement quantity",
                    DisplayName = "I_vReplace_QTY",
                    Name = "I_vReplace_QTY",
                    Required = false,
                    Type = nameof(FieldType.Float)
                },
                new()
                {
                    Description = "Replacement unit cost",
                    DisplayName = "I_vReplace_Cost",
                    Name = "I_vReplace_Cost",
                    Required = false,
                    Type = nameof(FieldType.Float)
                },
                new()
                {
                    Description = "Replacement unit price",
                    DisplayName = "I_vReplace_Price",
                    Name = "I_vReplace_Price",
                    Required = false,
                    Type = nameof(FieldType.Float)
                },
                new()
                {
                    Description = "Invoice item number",
                    DisplayName = "I_vItem_Number_Invoice",
                    Name = "I_vItem_Number_Invoice",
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
                    Description = "Currency ID",
                    DisplayName = "I_vCURNCYID",
                    Name = "I_vCURNCYID",
                    Required = false,
                    Type = nameof(FieldType.Text)
                },
                new()
                {
                    Description = "Returned item number",
                    DisplayName = "I_vReturn_Item_Number",
                    Name = "I_vReturn_Item_Number",
                    Required = false,
                    Type = nameof(FieldType.Text)
                },
                new()
                {
                    Description = "Returned item description",
                    DisplayName = "I_vReturn_Item_Description",
                    Name = "I_vReturn_Item_Description",
                    Required = false,
                    Type = nameof(FieldType.Text)
                },
                new()
                {
                    Description = "Return location code",
                    DisplayName = "I_vReturn_Location_Code",
                    Name = "I_vReturn_Location_Code",
                    Required = false,
                    Type = nameof(FieldType.Text)
                },
                new()
                {
                    Description = "Quantity of item that was returned",
                    DisplayName = "I_vReturn_QTY",
                    Name = "I_vReturn_QTY",
                    Required = false,
                    Type = nameof(FieldType.Float)
                },
                new()
                {
                    Description = "Return unit of measure",
                    DisplayName = "I_vReturn_U_Of_M",
                    Name = "I_vReturn_U_Of_M",
                    Required = false,
                    Type = nameof(FieldType.Text)
                },
                new()
                {
                    Description = "Return unit cost",
                    DisplayName = "I_vRETCOST",
                    Name = "I_vRETCOST",
                    Required = false,
                    Type = nameof(FieldType.Float)
                },
                new()
                {
                    Description = "Return price level",
                    DisplayName = "I_vSVC_Return_Price_Level",
                    Name = "I_vSVC_Return_Price_Level",
                    Required = false,
                    Type = nameof(FieldType.Text)
                },
                new()
                {
                    Description = "Return unit price",
                    DisplayName = "I_vSVC_Return_Price",
                    Name = "I_vSVC_Return_Price",
                    Required = false,
                    Type = nameof(FieldType.Float)
                },
                new()
                {
                    Description = "Return extended price",
                    DisplayName = "I_vSVC_Extended_Return_Pric",
                    Name = "I_vSVC_Extended_Return_Pric",
                    Required = false,
                    Type = nameof(FieldType.Float)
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
                    Description = "Scm is complete",
                    DisplayName = "I_vSVC_SCM_Complete",
                    Name = "I_vSVC_SCM_Complete",
                    Required = false,
                    Type = nameof(FieldType.Bool)
                },
                new()
                {
                    Description = "Update if exists",
                    DisplayName = "I_vUpdateIfExists",
                    ListItems = new()
                    {
                        new()
                        {
                            // Same items as the header's I_vUpdateIfExists list: "0" Create only,
                            // "1" Update if exists and "2" Create, do not update. These and the
                            // I_vRETORIG items are the only ListItems in the line action, and
                            // every other entry leaves ListItems unset.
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
