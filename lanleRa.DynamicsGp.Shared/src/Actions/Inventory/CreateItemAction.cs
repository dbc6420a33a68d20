/*
 * Describes a create-item action for inventory records. The class attribute and GetActionMetadata
 * give the action's identity, and GetFields lists the inputs a caller can map. Neither method
 * awaits anything or keeps state, so each call builds and returns fresh objects. Every field key
 * starts with I_v followed by a column-style name. Choice fields carry a fixed set of coded values
 * whose keys are strings, not numbers.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using lanleRa.ConnectorLib.Routing;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Request;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.Inventory
{
  /// <summary>
  /// The action id and entity name here must match the ones passed to ActionMetadata in
  /// GetActionMetadata; both are literal strings, so a rename has to be made in both places.
  /// </summary>
  [EntityAction("taUpdateCreateItemRcd-create", "iv-item")]
  public class CreateItemAction : GpBaseAction
  {
    #region GetActionMetadata

    /// <summary>
    ///     Gets the metadata about this action
    /// </summary>
    public override async Task<ActionMetadata> GetActionMetadata(MetadataRequest request)
    {
      // This returns the action id, display name, action type and entity. The id and entity repeat
      // the EntityAction attribute on the class, and the two must stay identical. The request
      // argument is not read, so the result is the same for every caller.
      return new ActionMetadata("taUpdateCreateItemRcd-create", "Create item", ActionType.Create, "iv-item");
    }

    #endregion

    /// <summary>
    /// Builds the mappable input fields for this action. Each entry pairs a field key with a
    /// user-facing label, and some also set a data type. Entries without a fieldType argument get
    /// whatever default the FieldMetadata constructor supplies. The request argument is not read
    /// here either, so the field set does not depend on the caller.
    /// </summary>
    public override async Task<List<FieldMetadata>> GetFields(MetadataRequest request)
    {
      // A new list is built on every call, so a caller that edits the result cannot change what
      // the next caller sees. In each choice field, the first argument of FieldListItemMetadata is
      // the stored code and the second is the label. Codes start at 1 in most lists but at 0 in
      // the lot warning, demand planning, kit cost source, tolerance and update-if-exists lists.
      // Codes and labels can differ: in the decimal places list, code 3 shows the label 2, so code
      // n means n minus 1 places.
      List<FieldMetadata> fields = new List<FieldMetadata>()
      {
        new FieldMetadata("I_vITEMNMBR", "Item number"),
        new FieldMetadata("I_vITEMDESC", "Item description"),
        new FieldMetadata("I_vITMSHNAM", "Item short name"),
        new FieldMetadata("I_vITMGEDSC", "Item generic description"),
        new FieldMetadata("I_vITMCLSCD", "Item class code"),
        new FieldMetadata("I_vITEMTYPE", "Item type", type: FieldType.List)
        {
          ListItems = new List<FieldListItemMetadata>()
                      {
                        new FieldListItemMetadata("1", "Sales inventory"),
                        new FieldListItemMetadata("2", "Discontinued"),
                        new FieldListItemMetadata("3", "Kit"),
                        new FieldListItemMetadata("4", "Miscellaneous charges"),
                        new FieldListItemMetadata("5", "Services"),
                        new FieldListItemMetadata("6", "Flat fee"),
                      }
        },
        new FieldMetadata("I_vVCTNMTHD", "Valuation method", type: FieldType.List)
        {
          ListItems = new List<FieldListItemMetadata>()
                      {
                        new FieldListItemMetadata("1", "FIFO perpetual"),
                        new FieldListItemMetadata("2", "LIFO perpetual"),
                        new FieldListItemMetadata("3", "Average perpetual"),
                        new FieldListItemMetadata("4", "FIFO periodic"),
                        new FieldListItemMetadata("5", "LIFO periodic"),
                      }
        },
        new FieldMetadata("I_vTAXOPTNS", "Tax options", type: FieldType.List)
        {
          ListItems = new List<FieldListItemMetadata>()
                      {
                        new FieldListItemMetadata("1", "Taxable"),
                        new FieldListItemMetadata("2", "Nontaxable"),
                      }
        },
        new FieldMetadata("I_vITMTSHID", "Item tax schedule ID"), 
        new FieldMetadata("I_vUOMSCHDL", "U of m schedule"),
        new FieldMetadata("I_vITEMSHWT", "Item shipping weight", type: FieldType.Number),
        new FieldMetadata("I_vTCC", "Tax commodity code"),
        new FieldMetadata("I_vCNTRYORGN", "Country origin"),
        new FieldMetadata("I_vDECPLQTY", "Decimal places qtys", type: FieldType.List)
        {
          ListItems = new List<FieldListItemMetadata>()
                      {
                        new FieldListItemMetadata("1", "0"),
                        new FieldListItemMetadata("2", "1"),
                        new FieldListItemMetadata("3", "2"),
                        new FieldListItemMetadata("4", "3"),
                        new FieldListItemMetadata("5", "4"),
                        new FieldListItemMetadata("6", "5"),
                      }
        },
        new FieldMetadata("I_vDECPLCUR", "Decimal places currency", type: FieldType.Integer),
        new FieldMetadata("I_vPurchase_Tax_Options", "Purchase tax options", type: FieldType.List)
        {
          ListItems = new List<FieldListItemMetadata>()
                      {
                        new FieldListItemMetadata("1", "Taxable"),
                        new FieldListItemMetadata("2", "Nontaxable"),
                        new FieldListItemMetadata("3", "Base on vendor"),
                      }
        },
        new FieldMetadata("I_vPurchase_Item_Tax_Schedu", "Purchase tax schedule ID"), 
        new FieldMetadata("I_vSTNDCOST", "Standard cost", type: FieldType.Number),
        new FieldMetadata("I_vCURRCOST", "Current cost", type: FieldType.Number),
        new FieldMetadata("I_vLISTPRCE", "List price", type: FieldType.Number),
        new FieldMetadata("I_vNOTETEXT", "Notes for the dimension code"), 
        new FieldMetadata("I_vALTITEM1", "Alternate item 1"),
        new FieldMetadata("I_vALTITEM2", "Alternate item 2"),
        new FieldMetadata("I_vITMTRKOP", "Item tracking option", type: FieldType.List)
        {
          ListItems = new List<FieldListItemMetadata>()
                      {
                        new FieldListItemMetadata("1", "None"),
                        new FieldListItemMetadata("2", "Serial numbers"),
                        new FieldListItemMetadata("3", "Lots"),
                      }
        },
        new FieldMetadata("I_vLOTTYPE", "Lot type"),
        new FieldMetadata("I_vLOTEXPWARN", "Lot expire warning", type: FieldType.List)
        {
          ListItems = new List<FieldListItemMetadata>()
                      {
                        new FieldListItemMetadata("0", "No warning"),
                        new FieldListItemMetadata("1", "Warnings enabled"),
                      }
        },
        new FieldMetadata("I_vLOTEXPWARNDAYS", "Lot expire warning days", type: FieldType.Integer),
        new FieldMetadata("I_vINCLUDEINDP", "Include in demand planning", type: FieldType.List)
        {
          ListItems = new List<FieldListItemMetadata>()
                      {
                        new FieldListItemMetadata("0", "Do not include"),
                        new FieldListItemMetadata("1", "Include"),
                      }
        },
        new FieldMetadata("I_vMINSHELF1", "Minshelflife1", type: FieldType.Integer),
        new FieldMetadata("I_vMINSHELF2", "Minshelflife2", type: FieldType.Integer),
        new FieldMetadata("I_vALWBKORD", "Allow back orders", type: FieldType.Boolean),
        new FieldMetadata("I_vWRNTYDYS", "Warranty days", type: FieldType.Integer),
        new FieldMetadata("I_vABCCODE", "Abc code", type: FieldType.List)
        {
          ListItems = new List<FieldListItemMetadata>()
                      {
                        new FieldListItemMetadata("1", "None"),
                        new FieldListItemMetadata("2", "A"),
                        new FieldListItemMetadata("3", "B"),
                        new FieldListItemMetadata("4", "C"),
                      }
        },
        new FieldMetadata("I_vUSCATVLS_1", "User category values[1]"), 
        new FieldMetadata("I_vUSCATVLS_2", "User category values[2]"), 
        new FieldMetadata("I_vUSCATVLS_3", "User category values[3]"), 
        new FieldMetadata("I_vUSCATVLS_4", "User category values[4]"), 
        new FieldMetadata("I_vUSCATVLS_5", "User category values[5]"), 
        new FieldMetadata("I_vUSCATVLS_6", "User category values[6]"), 
        new FieldMetadata("I_vKPCALHST", "Keep calendar history", type: FieldType.Boolean), 
        new FieldMetadata("I_vKPERHIST", "Keep period history", type: FieldType.Boolean), 
        new FieldMetadata("I_vKPTRXHST", "Keep trx history", type: FieldType.Boolean), 
        new FieldMetadata("I_vKPDSTHST", "Keep distribution history", type: FieldType.Boolean), 
        new FieldMetadata("I_vIVIVACTNUMST", "Inventory account"),
        new FieldMetadata("I_vIVIVOFACTNUMST", "Inventory offset account"),
        new FieldMetadata("I_vIVCOGSACTNUMST", "Cost of goods sold account"),
        new FieldMetadata("I_vIVSLSACTNUMST", "Sales account"),
        new FieldMetadata("I_vIVSLDSACTNUMST", "Markdown account"),
        new FieldMetadata("I_vIVSLRNACTNUMST", "Sales return account"),
        new FieldMetadata("I_vIVINUSACTNUMST", "In use account"),
        new FieldMetadata("I_vIVINSVACTNUMST", "In service account"),
        new FieldMetadata("I_vIVDMGACTNUMST", "Damaged account"),
        new FieldMetadata("I_vIVVARACTNUMST", "Variance account"),
        new FieldMetadata("I_vDPSHPACTNUMST", "Drop-ship items account"),
        new FieldMetadata("I_vPURPVACTNUMST", "Purchase price variance account"),
        new FieldMetadata("I_vUPPVACTNUMST", "Unrealized purchase price variance account"),
        new FieldMetadata("I_vIVRETACTNUMST", "Inventory returns account"),
        new FieldMetadata("I_vASMVRACTNUMST", "Assembly variance account"),
        new FieldMetadata("I_vKTACCTSR", "Kit cogs account source", type: FieldType.List)
        {
          ListItems = new List<FieldListItemMetadata>()
                      {
                        new FieldListItemMetadata("0", "From component item"),
                        new FieldListItemMetadata("1", "From kit item"),
                      }
        },
        new FieldMetadata("I_vPRCHSUOM", "Purchasing u of m"),
        new FieldMetadata("I_vRevalue_Inventory", "Revalue inventory", type: FieldType.Boolean),
        new FieldMetadata("I_vTolerance_Percentage", "Tolerance percentage", type: FieldType.Number),
        new FieldMetadata("I_vLOCNCODE", "Location code"),
        new FieldMetadata("I_vPRICMTHD", "Price method", type: FieldType.List)
        {
          ListItems = new List<FieldListItemMetadata>()
                      {
                        new FieldListItemMetadata("1", "Currency amount"),
                        new FieldListItemMetadata("2", "Percentage of list price"),
                        new FieldListItemMetadata("3", "Percentage mark-up of current cost"),
                        new FieldListItemMetadata("4", "Percentage mark-up of standard cost"),
                        new FieldListItemMetadata("5", "Percentage margin of current cost"),
                        new FieldListItemMetadata("6", "Percentage margin of standard cost"),
                      }
        },
        new FieldMetadata("I_vPriceGroup", "Price group"),
        new FieldMetadata("I_vUseQtyOverageTolerance", "Use quantity overage tolerance", type: FieldType.List)
        {
          ListItems = new List<FieldListItemMetadata>()
                      {
                        new FieldListItemMetadata("0", "Do not use"),
                        new FieldListItemMetadata("1", "Use"),
                      }
        },
        new FieldMetadata("I_vUseQtyShortageTolerance", "Use quantity shortage tolerance", type: FieldType.List)
        {
          ListItems = new List<FieldListItemMetadata>()
                      {
                        new FieldListItemMetadata("0", "Do not use"),
                        new FieldListItemMetadata("1", "Use"),
                      }
        },
        new FieldMetadata("I_vQtyOverTolerancePercent", "Quantity over tolerance percent", type: FieldType.Integer),
        new FieldMetadata("I_vQtyShortTolerancePercent", "Quantity short tolerance percent", type: FieldType.Integer),
        new FieldMetadata("I_vUseItemClass", "Roll down item class settings", type: FieldType.Integer),
        new FieldMetadata("I_vUpdateIfExists", "Update if exists", type: FieldType.List)
        {
          ListItems = new List<FieldListItemMetadata>()
                      {
                        new FieldListItemMetadata("0", "Create only"),
                        new FieldListItemMetadata("1", "Update if exists"),
                        new FieldListItemMetadata("2", "Create, do not update"),
                      }
        },
        new FieldMetadata("I_vRequesterTrx", "Requester transaction", type: FieldType.Boolean),

        new FieldMetadata("I_vUSRDEFND1", "User-defined field 1"),
        new FieldMetadata("I_vUSRDEFND2", "User-defined field 2"),
        new FieldMetadata("I_vUSRDEFND3", "User-defined field 3"),
        new FieldMetadata("I_vUSRDEFND4", "User-defined field 4"),
        new FieldMetadata("I_vUSRDEFND5", "User-defined field 5"),
      };

      // The caller gets the complete list, in the order the entries are declared above.
      return fields;
    }
  }
}
