/*
 * Describes two project accounting contract actions for the routing layer.
 * PaContractCompositeDefinitions builds the definition and the input field list for adding a
 * contract and for writing a contract note. PaContractAddAction and PaContractNoteAction expose
 * these under the "pa-contract-add" and "pa-contract-note" IDs together with their action
 * metadata. Nothing is cached or shared between calls, so each caller receives its own field list
 * and definition objects.
 */
using lanleRa.ConnectorLib.Routing;
using lanleRa.DynamicsGp.Shared.Models;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.Composite.ProjectAccounting;

#region Definitions

internal static class PaContractCompositeDefinitions
{
    public static ActionDefinition GetAddActionDefinition()
    {
        // The definition is built only from the name "taPAContracts" passed to the constructor,
        // unlike the billing cycle note action, which sets a script and ActionType.Script.
        ActionDefinition definition = new ActionDefinition("taPAContracts");
        return definition;
    }

    public static ActionDefinition GetNoteActionDefinition()
    {
        ActionDefinition definition = new ActionDefinition
        {
        };
        return definition;
    }

    /// <summary>
    /// Builds the add action schema as a new list on each call, wrapped in a FieldMetadataResponse
    /// so GetFields can unwrap it.
    /// </summary>
    public static FieldMetadataResponse GetAddActionFields()
    {
        // Only CUSTNMBR and PAcontid are Required and every other field is optional. List fields
        // send numeric codes shown with labels: choosing "Cost plus" for PAProjectType sends 2,
        // and "Closed" for PASTAT sends 3. COMAPPTO is the one list here whose codes start at 0.
        List<FieldMetadata> fields =
        [
            new("CUSTNMBR", "Customer ID", FieldType.Text, false) { Required = true },
            new("PAcontid", "Contract ID", FieldType.Text, false) { Required = true },
            new("PAcontname", "Contract name", FieldType.Text, false),
            new("PACONTNUMBER", "Contract number", FieldType.Text, false),
            new("PAcontclassid", "Contract class ID", FieldType.Text, false),
            new("PAProjectType", "Project type", FieldType.List, false)
            {
                ListItems =
                [
                    new FieldListItemMetadata(1, "Time and materials"),
                    new FieldListItemMetadata(2, "Cost plus"),
                    new FieldListItemMetadata(3, "Fixed price")
                ]
            },
            new("PAAcctgMethod", "Accounting method", FieldType.List, false)
            {
                ListItems =
                [
                    new FieldListItemMetadata(1, "When performed"),
                    new FieldListItemMetadata(2, "When billed"),
                    new FieldListItemMetadata(3, "Cost-to-cost"),
                    new FieldListItemMetadata(4, "Effort-expended"),
                    new FieldListItemMetadata(5, "Completed"),
                    new FieldListItemMetadata(6, "Effort expended - labor only")
                ]
            },
            new("PAMCCURNCYID", "Currency ID", FieldType.Text, false),
            new("PASTAT", "Status", FieldType.List, false)
            {
                ListItems =
                [
                    new FieldListItemMetadata(1, "Open"),
                    new FieldListItemMetadata(2, "On Hold"),
                    new FieldListItemMetadata(3, "Closed"),
                    new FieldListItemMetadata(4, "Estimate"),
                    new FieldListItemMetadata(5, "Completed")
                ]
            },
            new("PApurordnum", "Purchase order number", FieldType.Text, false),
            new("PAcloseProjcosts", "Close to project costs", FieldType.Boolean, false),
            new("PAclosetobillings", "Close to billings", FieldType.Boolean, false),
            new("PAUD1_Cont", "User defined 1", FieldType.Text, false),
            new("PAUD2_Cont", "User defined 2", FieldType.Text, false),
            new("PAContMgrID", "Contract manager ID", FieldType.Text, false),
            new("PABusMgrID", "Business manager ID", FieldType.Text, false),
            new("ADRSCODE", "Address code", FieldType.Text, false),
            new("SLPRSNID", "Salesperson ID", FieldType.Text, false),
            new("SALSTERR", "Sales territory ID", FieldType.Text, false),
            new("COMPRCNT", "Commission percent", FieldType.Decimal, false),
            new("COMAPPTO", "Commission applied to", FieldType.List, false)
            {
                ListItems =
                [
                    new FieldListItemMetadata(0, "Billings only"),
                    new FieldListItemMetadata(1, "Contract total")
                ]
            },
            new("PABILLFORMAT", "Bill format", FieldType.Text, false),
            new("PRBTADCD", "Primary bill to address code", FieldType.Text, false),
            new("PA_RestrictCustomerList", "Restrict to customer list", FieldType.Boolean, false),
            new("DSCPCTAM", "Discount percent", FieldType.Decimal, false),
            new("PASegmentCB", "Account segment checkbox", FieldType.Boolean, false),
            new("PABILLCYCLEID1", "Billing cycle ID", FieldType.Text, false),
            new("PATRKCHGORDS", "Track change orders", FieldType.Boolean, false),
            new("PATRKCOBDGADDFLY", "Track change orders for new budget add on the fly", FieldType.Boolean, false),
            new("UpdateExisting", "Update if exists", FieldType.Boolean, false)
        ];

        FieldMetadataResponse response = new FieldMetadataResponse
        {
            Fields = fields
        };

        return response;
    }

    /// <summary>
    /// Builds the note action schema. It locates the contract by PACONTNUMBER, which the add action
    /// leaves optional, rather than by PAcontid.
    /// </summary>
    public static FieldMetadataResponse GetNoteActionFields()
    {
        // Type is required along with the contract number and picks which of eight notes is
        // written, coded 0 for the contract note itself through 7 for the default inventory note.
        List<FieldMetadata> fields =
        [
            new("PACONTNUMBER", "Contract number", FieldType.Text, false) { Required = true },
            new("Type", "Note type", FieldType.List, false)
            {
                Required = true,
                ListItems =
                [
                    new FieldListItemMetadata(0, "Contract"),
                    new FieldListItemMetadata(1, "Default billing note"),
                    new FieldListItemMetadata(2, "Default timesheet note"),
                    new FieldListItemMetadata(3, "Default equipment log note"),
                    new FieldListItemMetadata(4, "Default miscellaneous log note"),
                    new FieldListItemMetadata(5, "Default puchasing invoice note"),
                    new FieldListItemMetadata(6, "Default employee expense note"),
                    new FieldListItemMetadata(7, "Default inventory note")
                ]
            },
            new("Note", "Note", FieldType.LongText, false),
            new("Append", "Append to existing note", FieldType.Boolean, false),
            new("AddDate", "Add date and time", FieldType.Boolean, false)
        ];

        FieldMetadataResponse response = new FieldMetadataResponse
        {
            Fields = fields
        };

        return response;
    }
}

#endregion

#region Actions

/// <summary>
/// Binds the contract composite action definitions to the shared action routing system.
/// </summary>
[EntityAction("pa-contract-add", "pa-contract", false)]
public sealed class PaContractAddAction : GpCompositeAction
{
    public override Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        // The ID and entity repeat the EntityAction attribute arguments and must stay identical to
        // them. ActionType.Add is used here, while the note action uses ActionType.Insert.
        ActionMetadata metadata = new ActionMetadata("pa-contract-add", "Add contract", ActionType.Add, "pa-contract");
        return Task.FromResult(metadata);
    }

    public override Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        // GetAddActionFields always assigns Fields, so the null-forgiving operator holds, and
        // Task.FromResult wraps the result because nothing here is asynchronous.
        return Task.FromResult(PaContractCompositeDefinitions.GetAddActionFields().Fields!);
    }

    public override ActionDefinition GetDefinition()
    {
        // Returns a new definition object on each call.
        return PaContractCompositeDefinitions.GetAddActionDefinition();
    }
}

/// <summary>
/// Binds the contract composite action definitions to the shared action routing system.
/// </summary>
[EntityAction("pa-contract-note", "pa-contract", false)]
public sealed class PaContractNoteAction : GpCompositeAction
{
    /// <summary>
    /// Metadata is built synchronously and returned as an already completed task.
    /// </summary>
    public override Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        // Although labelled add/update, this uses ActionType.Insert, like the billing cycle note
        // action, and its ID and entity must match the attribute above.
        ActionMetadata metadata = new ActionMetadata("pa-contract-note", "Add/update contract note", ActionType.Insert, "pa-contract");
        return Task.FromResult(metadata);
    }

    public override Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        // Each call rebuilds the eight-item note type list, so callers may change the returned
        // list without affecting later requests.
        return Task.FromResult(PaContractCompositeDefinitions.GetNoteActionFields().Fields!);
    }

    public override ActionDefinition GetDefinition()
    {
        return PaContractCompositeDefinitions.GetNoteActionDefinition();
    }
}

#endregion
