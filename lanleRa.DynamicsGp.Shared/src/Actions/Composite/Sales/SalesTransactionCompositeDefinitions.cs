/*
 * Builds, on every call, the field metadata and action definitions that describe sales transaction
 * operations: add, update, delete, note, void and adding a tracking number. Each field method
 * returns a new FieldMetadataResponse whose list names each input field, its type, whether it is
 * required and, for list fields, the numeric codes a caller may choose. Each definition method
 * returns a new ActionDefinition in one of three shapes: a single named procedure, a tree of named
 * procedures whose children pull key values from named ancestors, or a script. Update metadata is
 * derived from add metadata, so additions to the add list flow into update. No state is held
 * between calls.
 */
using lanleRa.DynamicsGp.Shared.Helpers;
using lanleRa.DynamicsGp.Shared.Models;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.Composite.Sales;

/// <summary>
/// Composite field and action definitions for Sale Transactions.
/// </summary>
internal static class SalesTransactionCompositeDefinitions
{
    #region Fields

    /// <summary>
    /// Gets the field metadata for the Standard Add Action.
    /// </summary>
    /// <returns>The field metadata response.</returns>
    public static FieldMetadataResponse GetAddActionFields()
    {
        // The order of this list is the order callers receive, and GetUpdateActionFields keeps
        // that order. Six entries are marked required here: SOPTYPE, CUSTNMBR, DOCID, SOPNUMBE,
        // DOCDATE and BACHNUMB; every other field is optional. The key strings are matched exactly
        // elsewhere in this class: the Where and switch in GetUpdateActionFields test
        // UpdateExisting, SOPTYPE and SOPNUMBE. The Parent defaults in GetAddActionDefinition also
        // cite SOPTYPE and SOPNUMBE. Renaming a key here therefore has to be mirrored in those
        // places.
        var fields = new List<FieldMetadata>
        {
            new FieldMetadata("SOPTYPE", "SOP type", FieldType.List, false)
            {
                // SOPTYPE offers codes 1 to 6 with no 0 entry, so a document type must always be
                // chosen. ORIGTYPE below lists the same six codes plus a 0 with an empty label,
                // which lets an unset original type be represented. The same six codes and labels
                // are repeated in the delete, note, void and tracking lists. A change to the
                // allowed types therefore has to be made in all five places; update picks it up
                // from here.
                Required = true,
                ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata(1, "Quote"),
                    new FieldListItemMetadata(2, "Order"),
                    new FieldListItemMetadata(3, "Invoice"),
                    new FieldListItemMetadata(4, "Return"),
                    new FieldListItemMetadata(5, "Back order"),
                    new FieldListItemMetadata(6, "Fulfillment order")
                }
            },
            new FieldMetadata("CUSTNMBR", "Customer ID", FieldType.String, false)
            {
                Required = true
            },
            new FieldMetadata("DOCID", "Document ID", FieldType.String, false)
            {
                Required = true
            },
            new FieldMetadata("SOPNUMBE", "SOP number", FieldType.String, false)
            {
                Required = true
            },
            new FieldMetadata("ORIGNUMB", "Original number", FieldType.String, false),
            new FieldMetadata("ORIGTYPE", "Original type", FieldType.List, false)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata(0, ""),
                    new FieldListItemMetadata(1, "Quote"),
                    new FieldListItemMetadata(2, "Order"),
                    new FieldListItemMetadata(3, "Invoice"),
                    new FieldListItemMetadata(4, "Return"),
                    new FieldListItemMetadata(5, "Back order"),
                    new FieldListItemMetadata(6, "Fulfillment order")
                }
            },
            new FieldMetadata("TAXSCHID", "Tax schedule ID", FieldType.String, false),
            new FieldMetadata("FRTSCHID", "Freight schedule ID", FieldType.String, false),
            new FieldMetadata("MSCSCHID", "Misc schedule ID", FieldType.String, false),
            new FieldMetadata("SHIPMTHD", "Shipping method", FieldType.String, false),
            new FieldMetadata("TAXAMNT", "Tax amount", FieldType.Decimal, false),
            new FieldMetadata("LOCNCODE", "Location code", FieldType.String, false),
            new FieldMetadata("DOCDATE", "Document date", FieldType.Date, false)
            {
                Required = true
            },
            new FieldMetadata("FREIGHT", "Freight amount", FieldType.Decimal, false),
            new FieldMetadata("MISCAMNT", "Misc amount", FieldType.Decimal, false),
            new FieldMetadata("TRDISAMT", "Trade discount amount", FieldType.Decimal, false),
            new FieldMetadata("TRADEPCT", "Trade discount percentage", FieldType.Percent, false),
            new FieldMetadata("DISTKNAM", "Discount taken amount", FieldType.Decimal, false),
            new FieldMetadata("MRKDNAMT", "Markdown amount", FieldType.Decimal, false),
            new FieldMetadata("CUSTNAME", "Customer name", FieldType.String, false),
            new FieldMetadata("CSTPONBR", "Customer PO number", FieldType.String, false),
            new FieldMetadata("ShipToName", "Ship to name", FieldType.String, false),
            new FieldMetadata("ADDRESS1", "Address 1", FieldType.String, false),
            new FieldMetadata("ADDRESS2", "Address 2", FieldType.String, false),
            new FieldMetadata("ADDRESS3", "Address 3", FieldType.String, false),
            new FieldMetadata("CNTCPRSN", "Contact person", FieldType.String, false),
            new FieldMetadata("FAXNUMBR", "Fax number", FieldType.String, false),
            new FieldMetadata("CITY", "City", FieldType.String, false),
            new FieldMetadata("STATE", "State", FieldType.String, false),
            new FieldMetadata("ZIPCODE", "ZIP code", FieldType.String, false),
            new FieldMetadata("COUNTRY", "Country", FieldType.String, false),
            new FieldMetadata("PHNUMBR1", "Phone number 1", FieldType.String, false),
            new FieldMetadata("PHNUMBR2", "Phone number 2", FieldType.String, false),
            new FieldMetadata("PHNUMBR3", "Phone number 3", FieldType.String, false),
            new FieldMetadata("Print_Phone_NumberGB", "Print phone/fax number", FieldType.List, false)
            {
                ListItems =
                [
                    new FieldListItemMetadata(0, "Do not print"),
                    new FieldListItemMetadata(1, "Phone 1"),
                    new FieldListItemMetadata(2, "Phone 2"),
                    new FieldListItemMetadata(3, "Phone 3"),
                    new FieldListItemMetadata(4, "Fax")
                ]
            },
            new FieldMetadata("SUBTOTAL", "Subtotal", FieldType.Decimal, false),
            new FieldMetadata("DOCAMNT", "Document amount", FieldType.Decimal, false),
            new FieldMetadata("PYMTRCVD", "Payment received", FieldType.Decimal, false),
            new FieldMetadata("SALSTERR", "Sales territory ID", FieldType.String, false),
            new FieldMetadata("SLPRSNID", "Salesperson ID", FieldType.String, false),
            new FieldMetadata("UPSZONE", "UPS zone", FieldType.String, false),
            new FieldMetadata("USER2ENT", "User to enter", FieldType.String, false),
            new FieldMetadata("BACHNUMB", "Batch number", FieldType.String, false)
            {
                Required = true
            },
            new FieldMetadata("PRBTADCD", "Primary bill to address code", FieldType.String, false),
            new FieldMetadata("PRSTADCD", "Primary ship to address code", FieldType.String, false),
            new FieldMetadata("FRTTXAMT", "Freight tax amount", FieldType.Decimal, false),
            new FieldMetadata("MSCTXAMT", "Miscellaneous tax amount", FieldType.Decimal, false),
            new FieldMetadata("ORDRDATE", "Order date", FieldType.Date, false),
            new FieldMetadata("MSTRNUMB", "Master number", FieldType.Integer, false),
            new FieldMetadata("PYMTRMID", "Payment terms ID", FieldType.String, false),
            new FieldMetadata("DUEDATE", "Due date", FieldType.Date, false),
            new FieldMetadata("DISCDATE", "Discount date", FieldType.Date, false),
            new FieldMetadata("REFRENCE", "Reference", FieldType.String, false),
            new FieldMetadata("USINGHEADERLEVELTAXES", "Using header level taxes", FieldType.Boolean, false),
            new FieldMetadata("BatchCHEKBKID", "Batch checkbook ID", FieldType.String, false),
            new FieldMetadata("CREATECOMM", "Create commissions", FieldType.Boolean, false),
            new FieldMetadata("COMMAMNT", "Commission amount", FieldType.Decimal, false),
            new FieldMetadata("COMPRCNT", "Commission percent", FieldType.Percent, false),
            new FieldMetadata("CREATEDIST", "Create distributions", FieldType.Boolean, false),
            new FieldMetadata("CREATETAXES", "Create taxes", FieldType.Boolean, false),
            new FieldMetadata("DEFTAXSCHDS", "Default tax schedules", FieldType.Boolean, false),
            new FieldMetadata("CURNCYID", "Currency ID", FieldType.String, false),
            new FieldMetadata("XCHGRATE", "Exchange rate", FieldType.ExchangeRate, false)
            {
                DecimalPlaces = 5
            },
            new FieldMetadata("RATETPID", "Rate type ID", FieldType.String, false),
            new FieldMetadata("EXPNDATE", "Expiration date", FieldType.Date, false),
            new FieldMetadata("EXCHDATE", "Exchange date", FieldType.Date, false),
            new FieldMetadata("EXGTBDSC", "Exchange table description", FieldType.String, false),
            new FieldMetadata("EXTBLSRC", "Exchange table source", FieldType.String, false),
            new FieldMetadata("RATEEXPR", "Rate expiration", FieldType.List, false)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata(1, "Daily"),
                    new FieldListItemMetadata(2, "Weekly"),
                    new FieldListItemMetadata(3, "Bi-Weekly"),
                    new FieldListItemMetadata(4, "Semi-Monthly"),
                    new FieldListItemMetadata(5, "Monthly"),
                    new FieldListItemMetadata(6, "Quarterly"),
                    new FieldListItemMetadata(7, "Annually"),
                    new FieldListItemMetadata(8, "Miscellaneous"),
                    new FieldListItemMetadata(9, "None")
                }
            },
            new FieldMetadata("DYSTINCR", "Days to increment", FieldType.Integer, false),
            new FieldMetadata("RATEVARC", "Rate variance", FieldType.ExchangeRate, false),
            new FieldMetadata("TRXDTDEF", "Trx date default", FieldType.List, false)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata(0, "Exact date"),
                    new FieldListItemMetadata(1, "Next date"),
                    new FieldListItemMetadata(2, "Previous date"),
                }
            },
            new FieldMetadata("RTCLCMTD", "Rate calculation method", FieldType.List, false)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata(0, ""),
                    new FieldListItemMetadata(1, "Multiply"),
                    new FieldListItemMetadata(2, "Divide"),
                }
            },
            new FieldMetadata("PRVDSLMT", "Previous days limits", FieldType.List, false)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata(0, "Unlimited"),
                    new FieldListItemMetadata(1, "Limited")
                }
            },
            new FieldMetadata("DATELMTS", "Date limits", FieldType.List, false)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata(0, "Unlimited"),
                    new FieldListItemMetadata(1, "Limited")
                }
            },
            new FieldMetadata("TIME1", "Exchange time", FieldType.Time, false),
            new FieldMetadata("DISAVAMT", "Discount available amount", FieldType.Decimal, false),
            new FieldMetadata("DSCDLRAM", "Discount amount", FieldType.Decimal, false),
            new FieldMetadata("DSCPCTAM", "Discount percent amount", FieldType.Percent, false),
            new FieldMetadata("FREIGTBLE", "Freight taxable", FieldType.List, false)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata(0, "Default"),
                    new FieldListItemMetadata(1, "Taxable"),
                    new FieldListItemMetadata(2, "Non-taxable"),
                    new FieldListItemMetadata(3, "Base on Customers")
                }
            },
            new FieldMetadata("MISCTBLE", "Miscellaneous amount taxable", FieldType.List, false)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata(0, "Default"),
                    new FieldListItemMetadata(1, "Taxable"),
                    new FieldListItemMetadata(2, "Non-taxable"),
                    new FieldListItemMetadata(3, "Base on Customers")
                }
            },
            new FieldMetadata("COMMNTID", "Comment ID", FieldType.String, false),
            new FieldMetadata("COMMENT_1", "Comment 1", FieldType.String, false),
            new FieldMetadata("COMMENT_2", "Comment 2", FieldType.String, false),
            new FieldMetadata("COMMENT_3", "Comment 3", FieldType.String, false),
            new FieldMetadata("COMMENT_4", "Comment 4", FieldType.String, false),
            new FieldMetadata("ReqShipDate", "Required ship date", FieldType.Date, false),
            new FieldMetadata("CKCreditLimit", "Check credit limit", FieldType.Boolean, false),
            new FieldMetadata("CKHOLD", "Check hold", FieldType.Boolean, false),
            new FieldMetadata("UpdateExisting", "Update existing", FieldType.Boolean, false),
            new FieldMetadata("QUOEXPDA", "Quote expiry date", FieldType.Date, false),
            new FieldMetadata("QUOTEDAT", "Quote date", FieldType.Date, false),
            new FieldMetadata("INVODATE", "Invoice date", FieldType.Date, false),
            new FieldMetadata("BACKDATE", "Back order date", FieldType.Date, false),
            new FieldMetadata("RETUDATE", "Return date", FieldType.Date, false),
            new FieldMetadata("CMMTTEXT", "Comment text", FieldType.Long, false),
            new FieldMetadata("PRCLEVEL", "Price level", FieldType.String, false),
            new FieldMetadata("DEFPRICING", "Calculate subtotal from lines", FieldType.Boolean, false),
            new FieldMetadata("TAXEXMT1", "Tax exempt 1", FieldType.String, false),
            new FieldMetadata("TAXEXMT2", "Tax exempt 2", FieldType.String, false),
            new FieldMetadata("TXRGNNUM", "Tax registration number", FieldType.String, false),
            new FieldMetadata("REPTING", "Repeating", FieldType.Boolean, false),
            new FieldMetadata("TRXFREQU", "Transaction frequency", FieldType.List, false)
            {
                ListItems =
                [
                    new FieldListItemMetadata(0, ""),
                    new FieldListItemMetadata(1, "Weekly"),
                    new FieldListItemMetadata(2, "Biweekly"),
                    new FieldListItemMetadata(3, "Semimonthly"),
                    new FieldListItemMetadata(4, "Monthly"),
                    new FieldListItemMetadata(5, "Bimonthly"),
                    new FieldListItemMetadata(6, "Quarterly"),
                    new FieldListItemMetadata(7, "Miscellaneous")
                ]
            },
            new FieldMetadata("TIMETREP", "Times to repeat", FieldType.Integer, false),
            new FieldMetadata("QUOTEDYSTINCR", "Quote days to increment", FieldType.Integer, false)
        };

        // A new list and a new response are built on every call. GetUpdateActionFields relies on
        // this: it edits Required on the objects it receives, and because those objects belong to
        // that call alone, later add calls still see the original flags.
        return new FieldMetadataResponse
        {
            Fields = fields
        };
    }

    /// <summary>
    /// Gets the field metadata for the Standard Update Action.
    /// </summary>
    /// <returns>The field metadata response.</returns>
    public static FieldMetadataResponse GetUpdateActionFields()
    {
        // Starts from a fresh copy of the add fields, so any field added to the add list also
        // appears for update, in the same position. UpdateExisting is removed here, and
        // GetUpdateActionDefinition supplies it as a constant true instead. ToList materializes
        // the filtered sequence into one list, so the loop below changes the same objects that end
        // up in the returned response.
        var fields = GetAddActionFields().Fields.Where(field => field.Field != "UpdateExisting").ToList();
        // The loop mutates the FieldMetadata objects themselves rather than copies. That is sound
        // only because GetAddActionFields constructs them anew for this call.
        foreach (var field in fields)
        {
            // Only the two document keys stay required; every other flag is reset to false,
            // including the four other fields that add requires. For example, CUSTNMBR enters with
            // Required true and leaves with false, while SOPNUMBE enters true and stays true. Any
            // field named in an arm of this switch becomes required for update, even if add leaves
            // it optional.
            field.Required = field.Field switch
            {
                "SOPTYPE" => true,
                "SOPNUMBE" => true,
                _ => false,
            };
        }

        // The response holds one entry fewer than the add response, since exactly one field is
        // keyed UpdateExisting. The types and list codes are the same, and only the Required flags
        // differ.
        return new FieldMetadataResponse
        {
            Fields = fields
        };
    }

    /// <summary>
    /// Gets the field metadata for the Standard Delete Action.
    /// </summary>
    /// <returns>The field metadata response.</returns>
    public static FieldMetadataResponse GetDeleteActionFields()
    {
        // Delete asks only for the key pair that identifies a document, SOPTYPE and SOPNUMBE, and
        // both are required. It pairs with GetDeleteActionDefinition, which sets no default values
        // and has no child nodes.
        var fields = new List<FieldMetadata>
        {
            new FieldMetadata("SOPTYPE", "SOP type", FieldType.List, false)
            {
                // Uses the same six type codes as add, again with no empty 0 entry, so a delete
                // must name an explicit document type.
                Required = true,
                ListItems =
                [
                    new FieldListItemMetadata(1, "Quote"),
                    new FieldListItemMetadata(2, "Order"),
                    new FieldListItemMetadata(3, "Invoice"),
                    new FieldListItemMetadata(4, "Return"),
                    new FieldListItemMetadata(5, "Back order"),
                    new FieldListItemMetadata(6, "Fulfillment order")
                ]
            },
            new FieldMetadata("SOPNUMBE", "SOP number", FieldType.String, false)
            {
                Required = true
            }
        };

        // Returned as a new object per call, like every field method in this class, so callers may
        // change it freely.
        return new FieldMetadataResponse
        {
            Fields = fields
        };
    }

    /// <summary>
    /// Gets the field metadata for the Standard Note Action.
    /// </summary>
    /// <returns>The field metadata response.</returns>
    public static FieldMetadataResponse GetNoteActionFields()
    {
        // Note fields pair the two required document keys with three optional inputs: the note
        // text, typed Long like the add comment text, and two Boolean switches. The key fields
        // match, in the same order, the idColumns list that GetNoteActionDefinition passes to the
        // note script builder.
        var fields = new List<FieldMetadata>
        {
            new FieldMetadata("SOPTYPE", "SOP type", FieldType.List, false)
            {
                // The same six codes as add. Keeping them identical matters because SOPTYPE is one
                // of the id columns the note script is built with.
                Required = true,
                ListItems =
                [
                    new FieldListItemMetadata(1, "Quote"),
                    new FieldListItemMetadata(2, "Order"),
                    new FieldListItemMetadata(3, "Invoice"),
                    new FieldListItemMetadata(4, "Return"),
                    new FieldListItemMetadata(5, "Back order"),
                    new FieldListItemMetadata(6, "Fulfillment order")
                ]
            },
            new FieldMetadata("SOPNUMBE", "SOP number", FieldType.String, false)
            {
                Required = true
            },
            new FieldMetadata("Note", "Note", FieldType.Long, false),
            new FieldMetadata("Append", "Append to existing note", FieldType.Boolean, false),
            new FieldMetadata("AddDate", "Add date and time", FieldType.Boolean, false)
        };

        // Only the two keys are required. Note, Append and AddDate may all be omitted from a
        // request.
        return new FieldMetadataResponse
        {
            Fields = fields
        };
    }

    /// <summary>
    /// Gets the field metadata for the Standard Void Action.
    /// </summary>
    /// <returns>The field metadata response.</returns>
    public static FieldMetadataResponse GetVoidActionFields()
    {
        // Void takes the same two required keys as delete. It pairs with GetVoidActionDefinition,
        // which is a single named procedure with no defaults.
        var fields = new List<FieldMetadata>
        {
            new FieldMetadata("SOPTYPE", "SOP type", FieldType.List, false)
            {
                // The same six document type codes as add, with no 0 entry.
                Required = true,
                ListItems =
                [
                    new FieldListItemMetadata(1, "Quote"),
                    new FieldListItemMetadata(2, "Order"),
                    new FieldListItemMetadata(3, "Invoice"),
                    new FieldListItemMetadata(4, "Return"),
                    new FieldListItemMetadata(5, "Back order"),
                    new FieldListItemMetadata(6, "Fulfillment order")
                ]
            },
            new FieldMetadata("SOPNUMBE", "SOP number", FieldType.String, false)
            {
                Required = true
            }
        };

        // Built anew per call; its content is identical to the delete field list.
        return new FieldMetadataResponse
        {
            Fields = fields
        };
    }

    /// <summary>
    /// Gets the field metadata for the Standard AddTracking Action.
    /// </summary>
    /// <returns>The field metadata response.</returns>
    public static FieldMetadataResponse GetAddTrackingActionFields()
    {
        // Tracking adds a third field, Tracking_Number, to the two document keys, and all three
        // are required. It is a plain String field with no list of allowed values.
        var fields = new List<FieldMetadata>
        {
            new FieldMetadata("SOPTYPE", "SOP type", FieldType.List, false)
            {
                // The same six document type codes as the other lists in this class.
                Required = true,
                ListItems =
                [
                    new FieldListItemMetadata(1, "Quote"),
                    new FieldListItemMetadata(2, "Order"),
                    new FieldListItemMetadata(3, "Invoice"),
                    new FieldListItemMetadata(4, "Return"),
                    new FieldListItemMetadata(5, "Back order"),
                    new FieldListItemMetadata(6, "Fulfillment order")
                ]
            },
            new FieldMetadata("SOPNUMBE", "SOP number", FieldType.String, false)
            {
                Required = true
            },
            new FieldMetadata("Tracking_Number", "Tracking number", FieldType.String, false)
            {
                Required = true
            }
        };

        // Built anew per call, like the other field responses.
        return new FieldMetadataResponse
        {
            Fields = fields
        };
    }

    #endregion Fields

    #region ActionDefinitions

    /// <summary>
    /// Gets the action definition for the Standard Add Action.
    /// </summary>
    /// <returns>The action definition.</returns>
    public static ActionDefinition GetAddActionDefinition()
    {
        // Builds a tree in which each node is named by the string passed to its constructor and
        // labelled by Name. Child nodes use that label to refer back to an ancestor. Header has
        // four children: Lines, Tax, UserDefined and TrackingNumber. Lines in turn has four
        // children: Lots, SerialNumbers, Distributions and Commissions. Every node below the root
        // declares Parent defaults, so none of them needs SOPTYPE or SOPNUMBE given separately in
        // the request data.
        return new ActionDefinition("taSopHdrIvcInsert")
        {
            Name = "Header",
            Children =
            [
                new ActionDefinition("taSopLineIvcInsert")
                {
                    // Each Parent default here names a field, the node labelled Header and a field
                    // on that node. In this case SOPTYPE and SOPNUMBE are tied to the same-named
                    // Header fields, so each line carries the same document keys as its header. In
                    // every default in this tree, the field name and the source field name are
                    // identical.
                    Name = "Lines",
                    DefaultValues =
                    [
                        new ActionDefinitionDefaultValue("SOPTYPE", ActionDefinitionDefaultValue.ActionDefinitionDefaultValueType.Parent, "Header", "SOPTYPE"),
                        new ActionDefinitionDefaultValue("SOPNUMBE", ActionDefinitionDefaultValue.ActionDefinitionDefaultValueType.Parent, "Header", "SOPNUMBE")
                    ],
                    Children =
                    [
                        new ActionDefinition("taSopLot")
                        {
                            // These grandchildren still cite Header by name for the document keys,
                            // not their direct parent. They take LNITMSEQ from the node labelled
                            // Lines. The Name strings Header and Lines therefore act as lookup
                            // keys, and renaming either node would leave every default that cites
                            // it pointing at a missing label. Lots, SerialNumbers, Distributions
                            // and Commissions all use this same three-value set.
                            Name = "Lots",
                            DefaultValues =
                            [
                                new ActionDefinitionDefaultValue("SOPTYPE", ActionDefinitionDefaultValue.ActionDefinitionDefaultValueType.Parent, "Header", "SOPTYPE"),
                                new ActionDefinitionDefaultValue("SOPNUMBE", ActionDefinitionDefaultValue.ActionDefinitionDefaultValueType.Parent, "Header", "SOPNUMBE"),
                                new ActionDefinitionDefaultValue("LNITMSEQ", ActionDefinitionDefaultValue.ActionDefinitionDefaultValueType.Parent, "Lines", "LNITMSEQ")
                            ]
                        },
                        new ActionDefinition("taSopSerial")
                        {
                            Name = "SerialNumbers",
                            DefaultValues =
                            [
                                new ActionDefinitionDefaultValue("SOPTYPE", ActionDefinitionDefaultValue.ActionDefinitionDefaultValueType.Parent, "Header", "SOPTYPE"),
                                new ActionDefinitionDefaultValue("SOPNUMBE", ActionDefinitionDefaultValue.ActionDefinitionDefaultValueType.Parent, "Header", "SOPNUMBE"),
                                new ActionDefinitionDefaultValue("LNITMSEQ", ActionDefinitionDefaultValue.ActionDefinitionDefaultValueType.Parent, "Lines", "LNITMSEQ")
                            ]
                        },
                        new ActionDefinition("taSopDistribution")
                        {
                            Name = "Distributions",
                            DefaultValues =
                            [
                                new ActionDefinitionDefaultValue("SOPTYPE", ActionDefinitionDefaultValue.ActionDefinitionDefaultValueType.Parent, "Header", "SOPTYPE"),
                                new ActionDefinitionDefaultValue("SOPNUMBE", ActionDefinitionDefaultValue.ActionDefinitionDefaultValueType.Parent, "Header", "SOPNUMBE"),
                                new ActionDefinitionDefaultValue("LNITMSEQ", ActionDefinitionDefaultValue.ActionDefinitionDefaultValueType.Parent, "Lines", "LNITMSEQ"),
                            ]
                        },
                        new ActionDefinition("taSopCommissions")
                        {
                            Name = "Commissions",
                            DefaultValues =
                            [
                                new ActionDefinitionDefaultValue("SOPTYPE", ActionDefinitionDefaultValue.ActionDefinitionDefaultValueType.Parent, "Header", "SOPTYPE"),
                                new ActionDefinitionDefaultValue("SOPNUMBE", ActionDefinitionDefaultValue.ActionDefinitionDefaultValueType.Parent, "Header", "SOPNUMBE"),
                                new ActionDefinitionDefaultValue("LNITMSEQ", ActionDefinitionDefaultValue.ActionDefinitionDefaultValueType.Parent, "Lines", "LNITMSEQ"),
                            ]
                        }
                    ]
                },
                new ActionDefinition("taSopLineIvcTaxInsert")
                {
                    Name = "Tax",
                    DefaultValues =
                    [
                        new ActionDefinitionDefaultValue("SOPTYPE", ActionDefinitionDefaultValue.ActionDefinitionDefaultValueType.Parent, "Header", "SOPTYPE"),
                        new ActionDefinitionDefaultValue("SOPNUMBE", ActionDefinitionDefaultValue.ActionDefinitionDefaultValueType.Parent, "Header", "SOPNUMBE")
                    ]
                },
                new ActionDefinition("taSopUserDefined")
                {
                    Name = "UserDefined",
                    DefaultValues =
                    [
                        new ActionDefinitionDefaultValue("SOPTYPE", ActionDefinitionDefaultValue.ActionDefinitionDefaultValueType.Parent, "Header", "SOPTYPE"),
                        new ActionDefinitionDefaultValue("SOPNUMBE", ActionDefinitionDefaultValue.ActionDefinitionDefaultValueType.Parent, "Header", "SOPNUMBE")
                    ]
                },
                new ActionDefinition("taSopTrackingNum")
                {
                    Name = "TrackingNumber",
                    DefaultValues =
                    [
                        new ActionDefinitionDefaultValue("SOPTYPE", ActionDefinitionDefaultValue.ActionDefinitionDefaultValueType.Parent, "Header", "SOPTYPE"),
                        new ActionDefinitionDefaultValue("SOPNUMBE", ActionDefinitionDefaultValue.ActionDefinitionDefaultValueType.Parent, "Header", "SOPNUMBE")
                    ]
                }
            ]
        };
    }

    /// <summary>
    /// Gets the action definition for the Standard Update Action.
    /// </summary>
    /// <returns>The action definition.</returns>
    public static ActionDefinition GetUpdateActionDefinition()
    {
        // Reuses the add root procedure name but sets no Name and defines no child nodes, unlike
        // the add tree. The Constant default fixes UpdateExisting at true. This is the counterpart
        // of GetUpdateActionFields dropping that field from the update inputs, so the value comes
        // only from this default.
        return new ActionDefinition("taSopHdrIvcInsert")
        {
            DefaultValues =
            [
                new ActionDefinitionDefaultValue("UpdateExisting", ActionDefinitionDefaultValue.ActionDefinitionDefaultValueType.Constant, true)
            ]
        };
    }

    /// <summary>
    /// Gets the action definition for the Standard Delete Action.
    /// </summary>
    /// <returns>The action definition.</returns>
    public static ActionDefinition GetDeleteActionDefinition()
    {
        // A single named procedure with no Name, children or defaults. Its inputs are the two
        // required keys from GetDeleteActionFields.
        return new ActionDefinition("taSopDeleteDocument");
    }

    /// <summary>
    /// Gets the action definition for the Standard Note Action.
    /// </summary>
    /// <returns>The action definition.</returns>
    public static ActionDefinition GetNoteActionDefinition()
    {
        // The key columns match the required fields of GetNoteActionFields, SOPTYPE then SOPNUMBE.
        // Together they identify one document in the table named below.
        var idColumns = new List<string> { "SOPTYPE", "SOPNUMBE" };
        // Uses the parameterless constructor, so no procedure name is set, and Type marks the
        // action as a Script. The script text comes from ModuleHelper, built from a table name,
        // the key columns and the column name NOTEINDX. This is the only definition in this class
        // that is not a named procedure.
        return new ActionDefinition
        {
            Script = ModuleHelper.GetNoteActionScript("SOP10100", idColumns, "NOTEINDX"),
            Type = ActionDefinition.ActionType.Script
        };
    }

    /// <summary>
    /// Gets the action definition for the Standard Void Action.
    /// </summary>
    /// <returns>The action definition.</returns>
    public static ActionDefinition GetVoidActionDefinition()
    {
        // Like delete, a single named procedure with no children or defaults. It is fed by the two
        // keys from GetVoidActionFields.
        return new ActionDefinition("taSopVoidDocument");
    }

    #endregion ActionDefinitions
}
