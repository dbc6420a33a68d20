/*
 * Describes the Field Service equipment actions for Dynamics GP as pairs of methods: one returns
 * the ActionDefinition that names the underlying action or script, and one returns the field
 * metadata a caller may supply for it. Add, update, delete, reading and note each have a
 * definition and a field list, matched by name. Add and update share the same master action and
 * differ only in a constant UpdateIfExists default and in which fields are required. The serial
 * and item number pair is required in every field list. Every method builds and returns a new
 * instance on each call.
 */
using System.Collections.Generic;
using lanleRa.DynamicsGp.Shared.Helpers;
using lanleRa.DynamicsGp.Shared.Models;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.Composite.FieldService;

/// <summary>
/// The Get*ActionDefinition and Get*ActionFields methods share no state, so they can be called in
/// any order and any number of times.
/// </summary>
internal static class FieldServiceEquipmentCompositeDefinitions
{
    /// <summary>
    /// Carries no default values, so whether an existing record gets overwritten depends on the
    /// UpdateIfExists field the caller may send, listed in GetAddActionFields.
    /// </summary>
    public static ActionDefinition GetAddActionDefinition() =>
        new("taFSEquipmentMaster");

    /// <summary>
    /// Uses the same action name as add, but injects UpdateIfExists as the constant true so the
    /// call rewrites an existing record rather than treating it as a new insert. For this reason
    /// GetUpdateActionFields leaves that flag out: any caller value would be redundant next to the
    /// forced default.
    /// </summary>
    public static ActionDefinition GetUpdateActionDefinition() =>
        new("taFSEquipmentMaster")
        {
            DefaultValues = [
                new("UpdateIfExists", ActionDefinitionDefaultValue.ActionDefinitionDefaultValueType.Constant, [
                    true
                ])
            ]
        };

    /// <summary>
    /// Pairs with GetDeleteActionFields, whose required key is wider than the one used by add and
    /// update.
    /// </summary>
    public static ActionDefinition GetDeleteActionDefinition() =>
        new("taFSEquipmentDelete");

    /// <summary>
    /// Pairs with GetReadingActionFields, which identifies the equipment by serial and item number
    /// only.
    /// </summary>
    public static ActionDefinition GetReadingActionDefinition() =>
        new("taFSEquipmentReading");

    /// <summary>
    /// Unlike the other definitions, this one runs a script instead of a named action, so Type must
    /// be set to Script alongside Script. The script comes from ModuleHelper with table SVC00300,
    /// the key columns SERLNMBR and ITEMNMBR, and the note index column NOTEINDX. These key columns
    /// match the two required fields in GetNoteActionFields, so the two lists must be changed
    /// together.
    /// </summary>
    public static ActionDefinition GetNoteActionDefinition() =>
        new()
        {
            Script = ModuleHelper.GetNoteActionScript("SVC00300", ["SERLNMBR", "ITEMNMBR"], "NOTEINDX"),
            Type = ActionDefinition.ActionType.Script
        };

    /// <summary>
    /// Five fields are required when adding: the serial and item number key, equipment status,
    /// customer ID and time zone. Everything else is optional, including UpdateIfExists, which lets
    /// an add also overwrite a record that already exists. SVC_PM_Date is a list field whose
    /// entries pair a month number with its name, so choosing March stores 3. SVC_PM_Day is a plain
    /// integer and is not checked against the chosen month.
    /// </summary>
    public static FieldMetadataResponse GetAddActionFields() =>
        new()
        {
            Fields = [
                // Key: SERLNMBR + ITEMNMBR
                new("SERLNMBR", "Serial number", FieldType.String) { Required = true },
                new("ITEMNMBR", "Item number", FieldType.String) { Required = true },
                new("REFRENCE", "Reference", FieldType.String),
                new("Version", "Version", FieldType.String),
                new("SRLSTAT", "Equipment status", FieldType.String) { Required = true },
                new("CUSTNMBR", "Customer ID", FieldType.String) { Required = true },
                new("ADRSCODE", "Address ID", FieldType.String),
                new("ADDRESS1", "Address 1", FieldType.String),
                new("ADDRESS2", "Address 2", FieldType.String),
                new("ADDRESS3", "Address 3", FieldType.String),
                new("CITY", "City", FieldType.String),
                new("STATE", "State", FieldType.String),
                new("ZIP", "ZIP code", FieldType.String),
                new("COUNTRY", "Country", FieldType.String),
                new("CNTCPRSN", "Contact name", FieldType.String),
                new("INSTDTE", "Install date", FieldType.Date),
                new("Shipped_Date", "Ship date", FieldType.Date),
                new("SVC_Register_Date", "Register date", FieldType.Date),
                new("LSTPMDTE", "Last PM date", FieldType.Date),
                new("LSTSRVDTE", "Last serviced date", FieldType.Date),
                new("TECHID", "Technician ID", FieldType.String),
                new("OFFID", "Office ID", FieldType.String),
                new("SVCAREA", "Service area ID", FieldType.String),
                new("TIMEZONE", "Time zone", FieldType.String) { Required = true },
                new("VENDORID", "Vendor ID", FieldType.String),
                new("WARRCDE", "Vendor warranty", FieldType.String),
                new("WARRSTART", "Vendor warranty start", FieldType.Date),
                new("WARREND", "Vendor warranty end", FieldType.Date),
                new("SLRWARR", "Seller warranty", FieldType.String),
                new("SLRWSTART", "Seller warranty start", FieldType.Date),
                new("SLRWEND", "Seller warranty end", FieldType.Date),
                new("SVC_PM_Date", "PM month", FieldType.List)
                {
                    ListItems = [
                        new(1, "January"),
                        new(2, "February"),
                        new(3, "March"),
                        new(4, "April"),
                        new(5, "May"),
                        new(6, "June"),
                        new(7, "July"),
                        new(8, "August"),
                        new(9, "September"),
                        new(10, "October"),
                        new(11, "November"),
                        new(12, "December")
                    ]
                },
                new("SVC_PM_Day", "PM day", FieldType.Integer),
                new("USERDEF1", "User defined 1", FieldType.String),
                new("USERDEF2", "User defined 2", FieldType.String),
                new("USRDEF03", "User defined 3", FieldType.String),
                new("USRDEF04", "User defined 4", FieldType.String),
                new("USRDEF05", "User defined 5", FieldType.String),
                new("SVC_Serial_ID", "Serial ID", FieldType.String),
                new("SVC_Asset_Tag", "Asset tag", FieldType.String),
                new("UpdateIfExists", "Update if exists", FieldType.Boolean)
            ]
        };

    /// <summary>
    /// Mirrors the add list field for field, except that only SERLNMBR and ITEMNMBR stay required,
    /// so an update can send just the key plus the values being changed. UpdateIfExists is absent
    /// because GetUpdateActionDefinition already forces it to true. Any field added to the add list
    /// usually needs adding here as well, keeping the same name, type and PM month items.
    /// </summary>
    public static FieldMetadataResponse GetUpdateActionFields() =>
        new()
        {
            Fields = [
                // Key: SERLNMBR + ITEMNMBR
                new("SERLNMBR", "Serial number", FieldType.String) { Required = true },
                new("ITEMNMBR", "Item number", FieldType.String) { Required = true },
                new("REFRENCE", "Reference", FieldType.String),
                new("Version", "Version", FieldType.String),
                new("SRLSTAT", "Equipment status", FieldType.String),
                new("CUSTNMBR", "Customer ID", FieldType.String),
                new("ADRSCODE", "Address ID", FieldType.String),
                new("ADDRESS1", "Address 1", FieldType.String),
                new("ADDRESS2", "Address 2", FieldType.String),
                new("ADDRESS3", "Address 3", FieldType.String),
                new("CITY", "City", FieldType.String),
                new("STATE", "State", FieldType.String),
                new("ZIP", "ZIP code", FieldType.String),
                new("COUNTRY", "Country", FieldType.String),
                new("CNTCPRSN", "Contact name", FieldType.String),
                new("INSTDTE", "Install date", FieldType.Date),
                new("Shipped_Date", "Ship date", FieldType.Date),
                new("SVC_Register_Date", "Register date", FieldType.Date),
                new("LSTPMDTE", "Last PM date", FieldType.Date),
                new("LSTSRVDTE", "Last serviced date", FieldType.Date),
                new("TECHID", "Technician ID", FieldType.String),
                new("OFFID", "Office ID", FieldType.String),
                new("SVCAREA", "Service area ID", FieldType.String),
                new("TIMEZONE", "Time zone", FieldType.String),
                new("VENDORID", "Vendor ID", FieldType.String),
                new("WARRCDE", "Vendor warranty", FieldType.String),
                new("WARRSTART", "Vendor warranty start", FieldType.Date),
                new("WARREND", "Vendor warranty end", FieldType.Date),
                new("SLRWARR", "Seller warranty", FieldType.String),
                new("SLRWSTART", "Seller warranty start", FieldType.Date),
                new("SLRWEND", "Seller warranty end", FieldType.Date),
                new("SVC_PM_Date", "PM month", FieldType.List)
                {
                    ListItems = [
                        new(1, "January"),
                        new(2, "February"),
                        new(3, "March"),
                        new(4, "April"),
                        new(5, "May"),
                        new(6, "June"),
                        new(7, "July"),
                        new(8, "August"),
                        new(9, "September"),
                        new(10, "October"),
                        new(11, "November"),
                        new(12, "December")
                    ]
                },
                new("SVC_PM_Day", "PM day", FieldType.Integer),
                new("USERDEF1", "User defined 1", FieldType.String),
                new("USERDEF2", "User defined 2", FieldType.String),
                new("USRDEF03", "User defined 3", FieldType.String),
                new("USRDEF04", "User defined 4", FieldType.String),
                new("USRDEF05", "User defined 5", FieldType.String),
                new("SVC_Serial_ID", "Serial ID", FieldType.String),
                new("SVC_Asset_Tag", "Asset tag", FieldType.String)
            ]
        };

    /// <summary>
    /// Deleting needs a four-part key, which also makes customer ID and address ID required,
    /// whereas add and update key on serial and item number alone. A delete request that omits
    /// CUSTNMBR or ADRSCODE therefore fails required-field validation.
    /// </summary>
    public static FieldMetadataResponse GetDeleteActionFields() =>
        new()
        {
            Fields = [
                // Key: SERLNMBR + ITEMNMBR + CUSTNMBR + ADRSCODE
                new("SERLNMBR", "Serial number", FieldType.String) { Required = true },
                new("ITEMNMBR", "Item number", FieldType.String) { Required = true },
                new("CUSTNMBR", "Customer ID", FieldType.String) { Required = true },
                new("ADRSCODE", "Address ID", FieldType.String) { Required = true }
            ]
        };

    /// <summary>
    /// Holds five numbered meter readings, each paired with a Replaces flag of the same number that
    /// marks that meter as replaced, plus a last-updated date. Only the serial and item number are
    /// required, so a request may carry any subset of meters. UpdateIfExists is optional here, as
    /// it is on add.
    /// </summary>
    public static FieldMetadataResponse GetReadingActionFields() =>
        new()
        {
            Fields = [
                new("SERLNMBR", "Serial number", FieldType.String) { Required = true },
                new("ITEMNMBR", "Item number", FieldType.String) { Required = true },
                new("Meters_1", "Reading for meter 1", FieldType.Integer),
                new("Meters_2", "Reading for meter 2", FieldType.Integer),
                new("Meters_3", "Reading for meter 3", FieldType.Integer),
                new("Meters_4", "Reading for meter 4", FieldType.Integer),
                new("Meters_5", "Reading for meter 5", FieldType.Integer),
                new("Replaces_1", "Meter 1 replaced", FieldType.Boolean),
                new("Replaces_2", "Meter 2 replaced", FieldType.Boolean),
                new("Replaces_3", "Meter 3 replaced", FieldType.Boolean),
                new("Replaces_4", "Meter 4 replaced", FieldType.Boolean),
                new("Replaces_5", "Meter 5 replaced", FieldType.Boolean),
                new("LSTDTEDT", "Last updated date", FieldType.Date),
                new("UpdateIfExists", "Update if exists", FieldType.Boolean)
            ]
        };

    /// <summary>
    /// These fields feed the script from GetNoteActionDefinition. Note holds the text as a
    /// LongString. The Append and AddDate booleans are both optional, and only the serial and item
    /// number key is required to locate the equipment record.
    /// </summary>
    public static FieldMetadataResponse GetNoteActionFields() =>
        new()
        {
            Fields = [
                new("SERLNMBR", "Serial number", FieldType.String) { Required = true },
                new("ITEMNMBR", "Item number", FieldType.String) { Required = true },
                new("Note", "Note", FieldType.LongString),
                new("Append", "Append to existing note", FieldType.Boolean),
                new("AddDate", "Add date and time", FieldType.Boolean)
            ]
        };
}
