/*
 * Supplies the definitions and input field metadata for adding, updating and annotating a
 * field-service return (RMA) record. Add and update both point to the same named action,
 * "taFSRMAMaster". The note action is instead a script that ModuleHelper builds for table
 * "SVC05000", keyed on RETDOCID and using the NOTEINDX column. The three field methods describe
 * what a caller may send to each action. The add and update lists are the same except for the
 * trailing UpdateIfExists flag on add. The note list requires RETDOCID, the same column the note
 * script is keyed on.
 */
using System.Collections.Generic;
using lanleRa.DynamicsGp.Shared.Helpers;
using lanleRa.DynamicsGp.Shared.Models;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.Composite.FieldService;

/// <summary>
/// Holds no state, and every method builds new lists and objects on each call. A caller can
/// therefore change a returned definition or field list without affecting what later calls return.
/// </summary>
internal static class FieldServiceRmaCompositeDefinitions
{
    /// <summary>
    /// Uses the same action name as the update definition. The only difference the shown code makes
    /// between add and update is the UpdateIfExists field offered for add.
    /// </summary>
    public static ActionDefinition GetAddActionDefinition() =>
        new("taFSRMAMaster");

    public static ActionDefinition GetUpdateActionDefinition() =>
        new("taFSRMAMaster");

    /// <summary>
    /// Unlike the add and update definitions, which are built from a name alone, this one carries a
    /// generated script and is marked as the Script type.
    /// </summary>
    public static ActionDefinition GetNoteActionDefinition()
    {
        // The key column must stay in step with the required RETDOCID field in
        // GetNoteActionFields. The script is keyed on this column name, and the caller supplies
        // its value through that field.
        var keyColumns = new List<string> { "RETDOCID" };
        var definition = new ActionDefinition
        {
            Script = ModuleHelper.GetNoteActionScript("SVC05000", keyColumns, "NOTEINDX"),
            Type = ActionDefinition.ActionType.Script
        };

        return definition;
    }

    /// <summary>
    /// Only Return_Record_Type is marked required here. Every other field uses the constructor's
    /// default settings or an explicit false fourth argument.
    /// </summary>
    public static FieldMetadataResponse GetAddActionFields()
    {
        var fields = new List<FieldMetadata>
        {
            new("Return_Record_Type", "Record type", FieldType.List, false)
            {
                // The list items pair the numeric values 1 and 2 with the labels Open and Closed.
                // Callers choose from these entries rather than typing free text.
                Required = true,
                ListItems = new List<FieldListItemMetadata>
                {
                    new(1, "Open"),
                    new(2, "Closed")
                }
            },
            new("RETDOCID", "Return document ID"),
            new("RETORIG", "Return origin", FieldType.List, false)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new(1, "None"),
                    new(2, "Service call"),
                    new(3, "Sales Invoice")
                }
            },
            new("RETREF", "Return reference"),
            new("RETSTAT", "Return status"),
            new("RETTYPE", "RMA type"),
            new("ENTDTE", "Entered date", FieldType.Date, false),
            new("ENTTME", "Entered time", FieldType.Time, false),
            new("ETADTE", "ETA date", FieldType.Date, false),
            new("ETATME", "ETA time", FieldType.Time, false),
            new("Commit_Date", "Commit date", FieldType.Date, false),
            new("Commit_Time", "Commit time", FieldType.Time, false),
            new("RETUDATE", "Returned date", FieldType.Date, false),
            new("Return_Time", "Returned time", FieldType.Time, false),
            new("COMPDTE", "Complete date", FieldType.Date, false),
            new("COMPTME", "Complete time", FieldType.Time, false),
            new("USERID", "User ID"),
            new("OFFID", "Office ID"),
            new("LOCNCODE", "Site ID"),
            new("RTRNNAME", "Site name"),
            new("RETADDR1", "Site address 1"),
            new("RETADDR2", "Site address 2"),
            new("RETADDR3", "Site address 3"),
            new("RTRNCITY", "Site city"),
            new("SVC_Return_State", "Site state"),
            new("RTRNZIP", "Site ZIP code"),
            new("Return_Country", "Site country"),
            new("CUSTNMBR", "Customer ID"),
            new("ADRSCODE", "Address ID"),
            new("CKHOLD", "Check hold", FieldType.Boolean, false),
            new("CUSTNAME", "Customer name"),
            new("CONTACT", "Contact"),
            new("ADDRESS1", "Customer address 1"),
            new("ADDRESS2", "Customer address 2"),
            new("ADDRESS3", "Customer address 3"),
            new("CITY", "Customer city"),
            new("STATE", "Customer state"),
            new("ZIPCODE", "Customer ZIP code"),
            new("COUNTRY", "Customer country"),
            new("Bill_of_Lading", "Bill of lading"),
            new("SHIPMTHD", "Shipping method"),
            new("Bill_To_Customer", "Bill to customer ID"),
            new("SVC_Bill_To_Address_Code", "Bill to address ID"),
            new("USERDEF1", "User defined 1"),
            new("USERDEF2", "User defined 2"),
            new("USRDEF03", "User defined 3"),
            new("USRDEF04", "User defined 4"),
            new("USRDEF05", "User defined 5"),
            new("CSTPONBR", "Customer PO number"),
            new("SVC_RMA_Reason_Code", "RMA reason code"),
            new("SVC_RMA_From_Service", "RMA from service", FieldType.Boolean, false),
            new("CURNCYID", "Currency ID"),
            new("UpdateIfExists", "Update if exists", FieldType.Boolean, false)
        };

        // Wraps the list so that every action in this class reports its fields in the same
        // response shape.
        return new FieldMetadataResponse
        {
            Fields = fields
        };
    }

    public static FieldMetadataResponse GetUpdateActionFields()
    {
        // Repeats the add list entry for entry, except that UpdateIfExists is left out. A field
        // added to or renamed in one list has to be changed in the other by hand to keep the two
        // actions aligned.
        var fields = new List<FieldMetadata>
        {
            new("Return_Record_Type", "Record type", FieldType.List, false)
            {
                // As in the add list, the record type is the only required field, so an update
                // request must always state whether the record is Open or Closed.
                Required = true,
                ListItems = new List<FieldListItemMetadata>
                {
                    new(1, "Open"),
                    new(2, "Closed")
                }
            },
            new("RETDOCID", "Return document ID"),
            new("RETORIG", "Return origin", FieldType.List, false)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new(1, "None"),
                    new(2, "Service call"),
                    new(3, "Sales Invoice")
                }
            },
            new("RETREF", "Return reference"),
            new("RETSTAT", "Return status"),
            new("RETTYPE", "RMA type"),
            new("ENTDTE", "Entered date", FieldType.Date, false),
            new("ENTTME", "Entered time", FieldType.Time, false),
            new("ETADTE", "ETA date", FieldType.Date, false),
            new("ETATME", "ETA time", FieldType.Time, false),
            new("Commit_Date", "Commit date", FieldType.Date, false),
            new("Commit_Time", "Commit time", FieldType.Time, false),
            new("RETUDATE", "Returned date", FieldType.Date, false),
            new("Return_Time", "Returned time", FieldType.Time, false),
            new("COMPDTE", "Complete date", FieldType.Date, false),
            new("COMPTME", "Complete time", FieldType.Time, false),
            new("USERID", "User ID"),
            new("OFFID", "Office ID"),
            new("LOCNCODE", "Site ID"),
            new("RTRNNAME", "Site name"),
            new("RETADDR1", "Site address 1"),
            new("RETADDR2", "Site address 2"),
            new("RETADDR3", "Site address 3"),
            new("RTRNCITY", "Site city"),
            new("SVC_Return_State", "Site state"),
            new("RTRNZIP", "Site ZIP code"),
            new("Return_Country", "Site country"),
            new("CUSTNMBR", "Customer ID"),
            new("ADRSCODE", "Address ID"),
            new("CKHOLD", "Check hold", FieldType.Boolean, false),
            new("CUSTNAME", "Customer name"),
            new("CONTACT", "Contact"),
            new("ADDRESS1", "Customer address 1"),
            new("ADDRESS2", "Customer address 2"),
            new("ADDRESS3", "Customer address 3"),
            new("CITY", "Customer city"),
            new("STATE", "Customer state"),
            new("ZIPCODE", "Customer ZIP code"),
            new("COUNTRY", "Customer country"),
            new("Bill_of_Lading", "Bill of lading"),
            new("SHIPMTHD", "Shipping method"),
            new("Bill_To_Customer", "Bill to customer ID"),
            new("SVC_Bill_To_Address_Code", "Bill to address ID"),
            new("USERDEF1", "User defined 1"),
            new("USERDEF2", "User defined 2"),
            new("USRDEF03", "User defined 3"),
            new("USRDEF04", "User defined 4"),
            new("USRDEF05", "User defined 5"),
            new("CSTPONBR", "Customer PO number"),
            new("SVC_RMA_Reason_Code", "RMA reason code"),
            new("SVC_RMA_From_Service", "RMA from service", FieldType.Boolean, false),
            new("CURNCYID", "Currency ID")
        };

        return new FieldMetadataResponse
        {
            Fields = fields
        };
    }

    public static FieldMetadataResponse GetNoteActionFields()
    {
        // RETDOCID is required because the note script locates the record by that key. Note,
        // Append and AddDate are optional, with Append and AddDate declared as Boolean flags.
        var fields = new List<FieldMetadata>
        {
            new("RETDOCID", "Return document ID") { Required = true },
            new("Note", "Note", FieldType.Note, false),
            new("Append", "Append to existing note", FieldType.Boolean, false),
            new("AddDate", "Add date and time", FieldType.Boolean, false)
        };

        // Returns only these four fields. None of the RMA header fields from the add or update
        // lists are offered for the note action.
        return new FieldMetadataResponse
        {
            Fields = fields
        };
    }
}
