/*
 * Describes an action that creates an AA transaction dimension code, without carrying it out. The
 * attribute registers the action id and entity key, GetActionMetadata reports that id with a label
 * and the Create type, and GetFields lists the inputs a caller may send. Neither method reads its
 * request or any instance state, so each call returns the same content.
 * UpdateAaDimensionCodeAction declares the same fields in the same order, so an edit to one list
 * has to be copied to the other for both actions to keep taking the same input.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.AnalyticalAccounting;

/// <summary>
/// The first string is the action id and the second the entity key. GetActionMetadata repeats both
/// verbatim, so changing one without the other leaves the registration and the reported metadata
/// disagreeing.
/// </summary>
[EntityAction("taAATrxDimCodeMaint-create", "aa-trx-dimension-code")]
public class CreateAaDimensionCodeAction : GpBaseAction
{
    /// <summary>
    /// Nothing is awaited, so the returned task is already complete.
    /// </summary>
    public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
        // The arguments are the id, the label shown to users, ActionType.Create and the entity
        // key. The entity key is shared with UpdateAaDimensionCodeAction, which differs here only
        // in its id, its label and ActionType.Update.
        return new ActionMetadata("taAATrxDimCodeMaint-create", "Create aa dimension code", ActionType.Create, "aa-trx-dimension-code");
    }

    /// <summary>
    /// A new list is built on every call, so a caller that edits the result does not change what
    /// later calls return.
    /// </summary>
    public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
        // Each entry pairs a field name with a label and a FieldType. List fields also carry
        // ListItems that pair a value string with its label; for example, "1" goes with
        // "Inactive". The five aaUDFBoolean fields are typed Int, so they take numbers, and
        // I_vRequesterTrx is the only Boolean field.
        return
        [
            new FieldMetadata("I_vaaTrxDim", "AA transaction dimension", FieldType.String),
            new FieldMetadata("I_vaaTrxDimCode", "AA transaction dimension code", FieldType.String),
            new FieldMetadata("I_vNOTETEXT", "Notes for the dimension code", FieldType.String),
            new FieldMetadata("I_vINACTIVE", "Inactive", FieldType.List)
            {
                ListItems =
                [
                    new("0", "Active"),
                    new("1", "Inactive"),
                ]
            },
            new FieldMetadata("I_vaaTrxDimCodeDescr", "Transaction dimension code description", FieldType.String),
            new FieldMetadata("I_vaaTrxDimCodeDescr2", "Transaction dimension code description 2", FieldType.String),
            new FieldMetadata("I_vaaNode", "Node", FieldType.String),
            new FieldMetadata("I_vaaOwnedBy", "Transaction dimension code owner", FieldType.String),
            new FieldMetadata("I_vaaUDFText1", "User-defined text1", FieldType.String),
            new FieldMetadata("I_vaaUDFText2", "User-defined text2", FieldType.String),
            new FieldMetadata("I_vaaUDFText3", "User-defined text3", FieldType.String),
            new FieldMetadata("I_vaaUDFText4", "User-defined text4", FieldType.String),
            new FieldMetadata("I_vaaUDFText5", "User-defined text5", FieldType.String),
            new FieldMetadata("I_vaaUDFDate1", "User-defined date1", FieldType.Date),
            new FieldMetadata("I_vaaUDFDate2", "User-defined date2", FieldType.Date),
            new FieldMetadata("I_vaaUDFDate3", "User-defined date3", FieldType.Date),
            new FieldMetadata("I_vaaUDFDate4", "User-defined date4", FieldType.Date),
            new FieldMetadata("I_vaaUDFDate5", "User-defined date5", FieldType.Date),
            new FieldMetadata("I_vaaUDFNumeric1", "User-defined numeric1", FieldType.Decimal),
            new FieldMetadata("I_vaaUDFNumeric2", "User-defined numeric2", FieldType.Decimal),
            new FieldMetadata("I_vaaUDFNumeric3", "User-defined numeric3", FieldType.Decimal),
            new FieldMetadata("I_vaaUDFNumeric4", "User-defined numeric4", FieldType.Decimal),
            new FieldMetadata("I_vaaUDFNumeric5", "User-defined numeric5", FieldType.Decimal),
            new FieldMetadata("I_vaaUDFBoolean1", "User-defined boolean1", FieldType.Int),
            new FieldMetadata("I_vaaUDFBoolean2", "User-defined boolean2", FieldType.Int),
            new FieldMetadata("I_vaaUDFBoolean3", "User-defined boolean3", FieldType.Int),
            new FieldMetadata("I_vaaUDFBoolean4", "User-defined boolean4", FieldType.Int),
            new FieldMetadata("I_vaaUDFBoolean5", "User-defined boolean5", FieldType.Int),
            new FieldMetadata("I_vUpdateIfExists", "Update if exists", FieldType.List)
            {
                ListItems =
                [
                    new("0", "Create only"),
                    new("1", "Update if exists"),
                    new("2", "Create, do not update"),
                ]
            },
            new FieldMetadata("I_vRequesterTrx", "Requester transaction", FieldType.Boolean),
            new FieldMetadata("I_vUSRDEFND1", "User-defined field 1", FieldType.String),
            new FieldMetadata("I_vUSRDEFND2", "User-defined field 2", FieldType.String),
            new FieldMetadata("I_vUSRDEFND3", "User-defined field 3", FieldType.String),
            new FieldMetadata("I_vUSRDEFND4", "User-defined field 4", FieldType.String),
            new FieldMetadata("I_vUSRDEFND5", "User-defined field 5", FieldType.String),
        ];
    }
}
