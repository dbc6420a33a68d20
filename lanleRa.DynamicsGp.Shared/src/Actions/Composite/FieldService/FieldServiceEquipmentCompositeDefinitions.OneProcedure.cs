using lanleRa.DynamicsGp.Shared.Models;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.Composite.FieldService;

/// <summary>
/// Defines the composite operation metadata and GP fields for the
/// srv-equipment / taFSEquipment entity operations (add, update, delete, note, and reading).
/// </summary>
internal static class FieldServiceEquipmentCompositeDefinitions
{
    // =========================================================================
    // ADD
    // =========================================================================

    /// <summary>
    /// Creates the composite operation definition for adding a field-service
    /// equipment record through taFSEquipment.
    /// </summary>
    /// <returns>An <see cref="ActionDefinition"/> for taFSEquipment add.</returns>
    public static ActionDefinition GetAddActionDefinition()
    {
        // This is the same procedure as update and delete. Only the defaults in those definitions
        // tell the three operations apart.
        return new ActionDefinition("taFSEquipment");
    }

    /// <summary>
    /// Creates the public field metadata returned for the srv-equipment
    /// add action.
    /// </summary>
    /// <returns>A <see cref="FieldMetadataResponse"/> containing the add action fields.</returns>
    public static FieldMetadataResponse GetAddActionFields()
    {
        // EQUIP_ID and CUSTNMBR together identify equipment in every equipment operation here,
        // including note, reading and delete. Keep this list in step with the update list, which
        // lacks only UpdateIfExists.
        var fields = new List<FieldMetadata>
        {
            new("EQUIP_ID", "Equipment ID", FieldType.String) { Required = true },
            new("CUSTNMBR", "Customer number", FieldType.String) { Required = true },
            new("Equipment_Type", "Type", FieldType.String),
            new("Equipment_Status", "Status", FieldType.String),
            new("Equipment_Area", "Area", FieldType.String),
            new("Installer", "Installer", FieldType.String),
            new("Technician", "Technician", FieldType.String),
            new("DATEINST", "Date installed", FieldType.Date),
            new("TIMEINST", "Time installed", FieldType.Time),
            new("DATEOFF", "Date off", FieldType.Date),
            new("ITEMNMBR", "Item number", FieldType.String),
            new("Item_Description", "Item description", FieldType.String),
            new("Print_Recommendations", "Print recommendations", FieldType.Boolean),
            new("VOIDED", "Voided", FieldType.Boolean),
            new("MANFACTR", "Manufacturer", FieldType.String),
            new("MODEL", "Model", FieldType.String),
            new("SERLNMBR", "Serial number", FieldType.String),
            new("Equipment_Description", "Equipment description", FieldType.String),
            new("COMMENT_1", "Comment 1", FieldType.String),
            new("COMMENT_2", "Comment 2", FieldType.String),
            new("Config_Type_1", "Config type 1", FieldType.String),
            new("Config_Type_2", "Config type 2", FieldType.String),
            new("Config_Type_3", "Config type 3", FieldType.String),
            new("Config_Type_4", "Config type 4", FieldType.String),
            new("Config_Value_1", "Config value 1", FieldType.String),
            new("Config_Value_2", "Config value 2", FieldType.String),
            new("Config_Value_3", "Config value 3", FieldType.String),
            new("Config_Value_4", "Config value 4", FieldType.String),
            new("EQCONTID", "Contract ID", FieldType.String),
            new("QTY_OF_GIVEAWAYS", "Quantity of giveaways", FieldType.Int32),
            new("CUTPIECES", "Cut pieces", FieldType.Int32),
            new("PIRCELSIZE", "Piece size", FieldType.Decimal),
            new("NXTCUTWEIGHT", "Next cut weight", FieldType.Decimal),
            new("FirstReadingLocked", "First reading locked", FieldType.Boolean),
            new("UpdateIfExists", "Update if exists", FieldType.Boolean)
        };

        // A new response is built each call, so the lists cannot leak changes between requests.
        return new FieldMetadataResponse { Fields = fields };
    }

    // =========================================================================
    // UPDATE
    // =========================================================================

    /// <summary>
    /// Creates the composite operation definition for updating an existing
    /// field-service equipment record with taFSEquipment.
    /// </summary>
    /// <returns>An <see cref="ActionDefinition"/> configured for update operations.</returns>
    public static ActionDefinition GetUpdateActionDefinition()
    {
        // The constant UpdateIfExists=true turns the shared add procedure into an update. Without
        // it, this action would try a plain add.
        return new ActionDefinition("taFSEquipment")
        {
            DefaultValues = new List<ActionDefinitionDefaultValue>
            {
                new("UpdateIfExists",
                    ActionDefinitionDefaultValue.ActionDefinitionDefaultValueType.Constant,
                    true)
            }
        };
    }

    /// <summary>
    /// Creates the public field metadata returned for the srv-equipment
    /// update action.
    /// </summary>
    /// <returns>A <see cref="FieldMetadataResponse"/> containing the update action fields.</returns>
    public static FieldMetadataResponse GetUpdateActionFields()
    {
        // UpdateIfExists is omitted because the definition above always supplies it. A field added
        // to the add list needs adding here as well.
        var fields = new List<FieldMetadata>
        {
            new("EQUIP_ID", "Equipment ID", FieldType.String) { Required = true },
            new("CUSTNMBR", "Customer number", FieldType.String) { Required = true },
            new("Equipment_Type", "Type", FieldType.String),
            new("Equipment_Status", "Status", FieldType.String),
            new("Equipment_Area", "Area", FieldType.String),
            new("Installer", "Installer", FieldType.String),
            new("Technician", "Technician", FieldType.String),
            new("DATEINST", "Date installed", FieldType.Date),
            new("TIMEINST", "Time installed", FieldType.Time),
            new("DATEOFF", "Date off", FieldType.Date),
            new("ITEMNMBR", "Item number", FieldType.String),
            new("Item_Description", "Item description", FieldType.String),
            new("Print_Recommendations", "Print recommendations", FieldType.Boolean),
            new("VOIDED", "Voided", FieldType.Boolean),
            new("MANFACTR", "Manufacturer", FieldType.String),
            new("MODEL", "Model", FieldType.String),
            new("SERLNMBR", "Serial number", FieldType.String),
            new("Equipment_Description", "Equipment description", FieldType.String),
            new("COMMENT_1", "Comment 1", FieldType.String),
            new("COMMENT_2", "Comment 2", FieldType.String),
            new("Config_Type_1", "Config type 1", FieldType.String),
            new("Config_Type_2", "Config type 2", FieldType.String),
            new("Config_Type_3", "Config type 3", FieldType.String),
            new("Config_Type_4", "Config type 4", FieldType.String),
            new("Config_Value_1", "Config value 1", FieldType.String),
            new("Config_Value_2", "Config value 2", FieldType.String),
            new("Config_Value_3", "Config value 3", FieldType.String),
            new("Config_Value_4", "Config value 4", FieldType.String),
            new("EQCONTID", "Contract ID", FieldType.String),
            new("QTY_OF_GIVEAWAYS", "Quantity of giveaways", FieldType.Int32),
            new("CUTPIECES", "Cut pieces", FieldType.Int32),
            new("PIRCELSIZE", "Piece size", FieldType.Decimal),
            new("NXTCUTWEIGHT", "Next cut weight", FieldType.Decimal),
            new("FirstReadingLocked", "First reading locked", FieldType.Boolean)
        };

        // Only fields listed here can be changed through update.
        return new FieldMetadataResponse { Fields = fields };
    }

    // =========================================================================
    // DELETE
    // =========================================================================

    /// <summary>
    /// Creates the composite operation definition for deleting a field-service
    /// equipment record with taFSEquipment.
    /// </summary>
    /// <returns>An <see cref="ActionDefinition"/> configured for delete operations.</returns>
    public static ActionDefinition GetDeleteActionDefinition()
    {
        // DeleteIfExists as a constant true is the sole thing that makes this call delete rather
        // than add. Removing it would make the delete action insert records.
        return new ActionDefinition("taFSEquipment")
        {
            DefaultValues = new List<ActionDefinitionDefaultValue>
            {
                new("DeleteIfExists",
                    ActionDefinitionDefaultValue.ActionDefinitionDefaultValueType.Constant,
                    true)
            }
        };
    }

    /// <summary>
    /// Creates the public field metadata returned for the srv-equipment
    /// delete action.
    /// </summary>
    /// <returns>A <see cref="FieldMetadataResponse"/> containing the delete action fields.</returns>
    public static FieldMetadataResponse GetDeleteActionFields()
    {
        // Only the two identifying keys are accepted. Other equipment fields are not exposed for
        // delete.
        var fields = new List<FieldMetadata>
        {
            new("EQUIP_ID", "Equipment ID", FieldType.String) { Required = true },
            new("CUSTNMBR", "Customer number", FieldType.String) { Required = true }
        };

        // A new list is built on every call.
        return new FieldMetadataResponse { Fields = fields };
    }

    // =========================================================================
    // NOTE
    // =========================================================================

    /// <summary>
    /// Creates the composite operation definition for adding or updating an equipment note
    /// through taEquipmentServiceNote with constant default selectors for note type.
    /// </summary>
    /// <returns>An <see cref="ActionDefinition"/> configured for equipment note operations.</returns>
    public static ActionDefinition GetNoteActionDefinition()
    {
        // Both selectors are fixed to "NOTE" so every record written through this action is a
        // plain note. Because they are constants and absent from the field list, callers cannot
        // choose another note type.
        return new ActionDefinition("taEquipmentServiceNote")
        {
            DefaultValues = new List<ActionDefinitionDefaultValue>
            {
                new("Equipment_Service_Note_Type",
                    ActionDefinitionDefaultValue.ActionDefinitionDefaultValueType.Constant,
                    "NOTE"),
                new("Equipment_Service_Sub_Type",
                    ActionDefinitionDefaultValue.ActionDefinitionDefaultValueType.Constant,
                    "NOTE")
            }
        };
    }

    /// <summary>
    /// Creates the public field metadata returned for the srv-equipment-note action.
    /// </summary>
    /// <returns>A <see cref="FieldMetadataResponse"/> containing the equipment note fields.</returns>
    public static FieldMetadataResponse GetNoteActionFields()
    {
        // CUSTNMBR, EQUIP_ID and Date_Entered are all required. Change_Number and the note text
        // itself are optional.
        var fields = new List<FieldMetadata>
        {
            new("CUSTNMBR", "Customer number", FieldType.String) { Required = true },
            new("EQUIP_ID", "Equipment ID", FieldType.String) { Required = true },
            new("Date_Entered", "Date entered", FieldType.Date) { Required = true },
            new("Change_Number", "Change number", FieldType.String),
            new("Equipment_Service_Note", "Note", FieldType.String)
        };

        // The two note selectors are not listed here, because the definition supplies them.
        return new FieldMetadataResponse { Fields = fields };
    }

    // =========================================================================
    // READING
    // =========================================================================

    /// <summary>
    /// Creates the composite operation definition for adding or updating an equipment meter reading
    /// through taEquipmentServiceTrans.
    /// </summary>
    /// <returns>An <see cref="ActionDefinition"/> configured for meter reading operations.</returns>
    public static ActionDefinition GetReadingActionDefinition()
    {
        // No defaults are set, so every value for the meter transaction comes from the caller.
        return new ActionDefinition("taEquipmentServiceTrans");
    }

    /// <summary>
    /// Creates the public field metadata returned for the srv-equipment-reading action.
    /// </summary>
    /// <returns>A <see cref="FieldMetadataResponse"/> containing the equipment meter reading fields.</returns>
    public static FieldMetadataResponse GetReadingActionFields()
    {
        // Five fields are required: the equipment keys, Entry_Number, Date_Entered and
        // Time_Entered. Each usage value has its own separate units string. CALCUTIL, CALCPAGES
        // and CALCAMOUNT are Boolean fields passed through unchanged.
        var fields = new List<FieldMetadata>
        {
            new("CUSTNMBR", "Customer number", FieldType.String) { Required = true },
            new("EQUIP_ID", "Equipment ID", FieldType.String) { Required = true },
            new("Entry_Number", "Entry number", FieldType.String) { Required = true },
            new("Date_Entered", "Date entered", FieldType.Date) { Required = true },
            new("Time_Entered", "Time entered", FieldType.Time) { Required = true },
            new("LOCNCODE", "Location code", FieldType.String),
            new("BIN", "Bin", FieldType.String),
            new("Meter_Reading", "Meter reading", FieldType.Decimal),
            new("Meter_Reading_Amount", "Meter reading amount", FieldType.Currency),
            new("Serial_METER_MODEL", "Serial/meter model", FieldType.String),
            new("Meter_Reading_Black", "Meter reading black", FieldType.Decimal),
            new("Meter_Reading_Total_Black", "Meter reading total black", FieldType.Decimal),
            new("Total_Copies_Black_Color", "Total copies black color", FieldType.Decimal),
            new("Toner_Yield", "Toner yield", FieldType.Decimal),
            new("Toner_Yield_Units", "Toner yield units", FieldType.String),
            new("Blade_Usage", "Blade usage", FieldType.Decimal),
            new("Blade_Usage_Units", "Blade usage units", FieldType.String),
            new("Letter_Usage", "Letter usage", FieldType.Decimal),
            new("Letter_Usage_Units", "Letter usage units", FieldType.String),
            new("Letter_Sensor_Usage", "Letter sensor usage", FieldType.Decimal),
            new("Letter_Sensor_Usage_Units", "Letter sensor usage units", FieldType.String),
            new("CALCUTIL", "Calc. utilization", FieldType.Boolean),
            new("CALCPAGES", "Calc. pages", FieldType.Boolean),
            new("CALCAMOUNT", "Calc. amount", FieldType.Boolean),
            new("CURNCYID", "Currency ID", FieldType.String)
        };

        // Field names are passed to taEquipmentServiceTrans as written, so renaming one breaks the
        // mapping.
        return new FieldMetadataResponse { Fields = fields };
    }
}
