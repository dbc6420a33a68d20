/*
 * Describes the SY00500 batch table for the connector as one root table, a field list that depends
 * on the version, and a single note-editing form, with no state shared between the methods.
 * GetFields starts from the columns that every version has and then appends newer columns in three
 * blocks, each guarded by a strict version check, so the returned order is base fields first and
 * then the blocks in rising threshold order. Most columns map directly to SY00500. The Note field
 * is instead an SQL script that reads the first TXTFIELD from SY03900 whose NOTEINDX matches the
 * batch, and gives an empty string when the batch has no note. The list-type fields turn stored
 * integer codes into labels.
 */
namespace lanleRa.DynamicsGp.Shared.Helpers.Modules.Company;

/// <summary>
/// Field, table and note-form metadata for the SY00500 batch table, exposed to the connector as the
/// "cmp-batch" entity.
/// </summary>
public static class Batch
{
    //Tables

    public static List<TableMetadata> GetTables()
    {
        // Every field below is declared against SY00500, so this single table is all the connector
        // needs to read for batches.
        var tables = new List<TableMetadata>
        {
            new TableMetadata("SY00500")
        };

        // The Note field's script refers to SY00500.NOTEINDX by the table's own name, so this
        // entry must keep the plain name SY00500 for that correlated lookup to resolve against the
        // batch row being read.
        return tables;
    }

    //Fields

    public static FieldMetadataResponse GetFields(string version)
    {
        // The base list holds the fields every supported version has; later-version columns are
        // appended afterwards, so they always follow these in the returned order.
        var fields = new List<FieldMetadata>
        {
            //SY00500
            new FieldMetadata("SY00500", "BACHNUMB", "Batch number", FieldType.String, 2, true),
            new FieldMetadata("SY00500", "BCHSOURC", "Source", FieldType.String, 1, true),
            new FieldMetadata("SY00500", "SERIES", "Series", FieldType.List, true) { ListItems = new List<FieldListItemMetadata>
            {
                new FieldListItemMetadata(1, "All"),
                new FieldListItemMetadata(2, "Financial"),
                new FieldListItemMetadata(3, "Sales"),
                new FieldListItemMetadata(4, "Purchasing"),
                new FieldListItemMetadata(5, "Inventory"),
                new FieldListItemMetadata(6, "Payroll"),
                new FieldListItemMetadata(7, "Project")
            }},
            new FieldMetadata("SY00500", "BACHDATE", "Batch date", FieldType.DateTime, true),
            new FieldMetadata("SY00500", "BCHCOMNT", "Comment", FieldType.String, true),
            new FieldMetadata("SY00500", "NUMOFTRX", "Number of transactions", FieldType.Int, true),
            new FieldMetadata("SY00500", "BCHTOTAL", "Total", FieldType.Currency, false),
            new FieldMetadata("SY00500", "RECPSTGS", "Recurring postings", FieldType.Int, false),
            new FieldMetadata("SY00500", "MKDTOPST", "Marked to post", FieldType.Bool, false),
            new FieldMetadata("SY00500", "GLPOSTDT", "GL posting date", FieldType.DateTime, false),
            new FieldMetadata("SY00500", "DELBACH", "Delete batch", FieldType.Bool, false),
            new FieldMetadata("SY00500", "MSCBDINC", "Miscellaneous days to increment", FieldType.Int, false),
            new FieldMetadata("SY00500", "BACHFREQ", "Frequency", FieldType.List, false) { ListItems = new List<FieldListItemMetadata>
            {
                new FieldListItemMetadata(1, "Single use"),
                new FieldListItemMetadata(2, "Weekly"),
                new FieldListItemMetadata(3, "Biweekly"),
                new FieldListItemMetadata(4, "Semimonthly"),
                new FieldListItemMetadata(5, "Monthly"),
                new FieldListItemMetadata(6, "Bimonthly"),
                new FieldListItemMetadata(7, "Quarterly"),
                new FieldListItemMetadata(8, "Miscellaneous"),
            }},
            new FieldMetadata("SY00500", "RCLPSTDT", "Last posted date", FieldType.DateTime, false),
            new FieldMetadata("SY00500", "NOFPSTGS", "Number of postings", FieldType.Int, false),
            new FieldMetadata("SY00500", "BRKDNALL", "Break down allocation", FieldType.Bool, false),
            new FieldMetadata("SY00500", "CHKSPRTD", "Checks printed", FieldType.Bool, false),
            new FieldMetadata("SY00500", "RVRSBACH", "Reverse batch", FieldType.Bool, false),
            new FieldMetadata("SY00500", "USERID", "User ID", FieldType.String, false),
            new FieldMetadata("SY00500", "CHEKBKID", "Checkbook ID", FieldType.String, false),
            new FieldMetadata("SY00500", "BCHSTRG1", "Batch string 1", FieldType.String, false),
            new FieldMetadata("SY00500", "BCHSTRG2", "Batch string 2", FieldType.String, false),
            new FieldMetadata("SY00500", "POSTTOGL", "Post to GL", FieldType.Bool, false),
            new FieldMetadata("SY00500", "MODIFDT", "Modified date", FieldType.DateTime, false),
            new FieldMetadata("SY00500", "CREATDDT", "Created date", FieldType.DateTime, false),
            new FieldMetadata("SY00500", "NOTEINDX", "Note index", FieldType.Decimal, false) { DecimalPlaces = 0, SummaryMethod = Enum.GetName(SummaryMethod.Sum) },
            new FieldMetadata("", "Note", FieldType.NVarChar, false)
            {
                Script = "isnull((select top 1 TXTFIELD from SY03900 where NOTEINDX = SY00500.NOTEINDX),'')",
                ScriptLanguage = Enum.GetName(ScriptLanguage.SQL)
            },
            new FieldMetadata("SY00500", "CURNCYID", "Currency ID", FieldType.String, false),
            new FieldMetadata("SY00500", "BCHSTTUS", "Status", FieldType.List, false) { ListItems = new List<FieldListItemMetadata>
            {
                new FieldListItemMetadata(0, "Available"),
                new FieldListItemMetadata(1, "Posting"),
                new FieldListItemMetadata(2, "Deleting"),
                new FieldListItemMetadata(3, "Receiving"),
                new FieldListItemMetadata(4, "Finished posting"),
                new FieldListItemMetadata(5, "Printing"),
                new FieldListItemMetadata(6, "Updating"),
                new FieldListItemMetadata(7, "Posting incomplete"),
                new FieldListItemMetadata(8, "Printing incomplete"),
                new FieldListItemMetadata(9, "Updating incomplete"),
                new FieldListItemMetadata(10, "Recurring incomplete"),
                new FieldListItemMetadata(11, "Posted with errors"),
            }},
            new FieldMetadata("SY00500", "Computer_Check_Doc_Date", "Computer check document date", FieldType.DateTime, false),
            new FieldMetadata("SY00500", "Sort_Checks_By", "Sort checks by", FieldType.List, false) { ListItems = new List<FieldListItemMetadata>
            {
                new FieldListItemMetadata(0, ""),
                new FieldListItemMetadata(1, "Payment number"),
                new FieldListItemMetadata(2, "Name"),
                new FieldListItemMetadata(3, "State - City"),
                new FieldListItemMetadata(4, "ZIP code")
            }},
            new FieldMetadata("SY00500", "SEPRMTNC", "Separate remittance", FieldType.Bool, false),
            new FieldMetadata("SY00500", "REPRNTED", "Times reprinted", FieldType.Int, false),
            new FieldMetadata("SY00500", "CHKFRMTS", "Check formats", FieldType.List, false) { ListItems = new List<FieldListItemMetadata>
            {
                new FieldListItemMetadata(0, ""),
                new FieldListItemMetadata(1, "No stub"),
                new FieldListItemMetadata(2, "Stub on top"),
                new FieldListItemMetadata(3, "Stub on bottom"),
                new FieldListItemMetadata(4, "Stub top/bottom - text"),
                new FieldListItemMetadata(5, "Stub top/bottom - graphical"),
                new FieldListItemMetadata(6, "Stub/stub/check"),
                new FieldListItemMetadata(7, "3 per page/no stub"),
                new FieldListItemMetadata(8, "User defined 1"),
                new FieldListItemMetadata(9, "User defined 2")
            }},
            new FieldMetadata("SY00500", "TRXSORCE", "Transaction source", FieldType.String, false),
            new FieldMetadata("SY00500", "PmtMethod", "Payment method", FieldType.List, false) { ListItems = new List<FieldListItemMetadata>
            {
                new FieldListItemMetadata(0, "Check"),
                new FieldListItemMetadata(1, "Bank transaction"),
                new FieldListItemMetadata(2, "Credit card")
            }},
            new FieldMetadata("SY00500", "EFTFileFormat", "EFT file format", FieldType.List, false) { ListItems = new List<FieldListItemMetadata>
            {
                new FieldListItemMetadata(1, "Domestic"),
                new FieldListItemMetadata(2, "Foreign")
            }},
        };

        // The comparison is strict, so a version equal to the threshold gets none of the fields in
        // this block.
        if (VersionHelper.GreaterThan(version, "9.0.281"))
        {
            // Code 0 maps to an empty label so rows that never entered workflow still show a valid
            // list value.
            fields.Add(new FieldMetadata("SY00500", "Workflow_Approval_Status", "Workflow approval status", FieldType.List, false) { ListItems = new List<FieldListItemMetadata>
            {
                new FieldListItemMetadata(0, ""),
                new FieldListItemMetadata(1, "Not submitted"),
                new FieldListItemMetadata(2, "Submitted"),
                new FieldListItemMetadata(3, "Not needed"),
                new FieldListItemMetadata(4, "Pending approval"),
                new FieldListItemMetadata(5, "Pending changes"),
                new FieldListItemMetadata(6, "Approved"),
                new FieldListItemMetadata(7, "Rejected"),
                new FieldListItemMetadata(8, "Ended"),
                new FieldListItemMetadata(9, "Not activated"),
                new FieldListItemMetadata(10, "Deactivated")
            }});

            // Priority also keeps 0 as a blank entry, for the same reason as the approval status.
            fields.Add(new FieldMetadata("SY00500", "Workflow_Priority", "Workflow priority", FieldType.List, false) { ListItems = new List<FieldListItemMetadata>
            {
                new FieldListItemMetadata(0, ""),
                new FieldListItemMetadata(1, "Low"),
                new FieldListItemMetadata(2, "Normal"),
                new FieldListItemMetadata(3, "High")
            }});

            // This column belongs to the same version block as the two workflow lists. For
            // example, version "9.0.281" itself gets none of the three, while any higher version
            // gets all three in this order, placed directly after EFTFileFormat.
            fields.Add(new FieldMetadata("SY00500", "ClearRecAmts", "Clear recurring amounts", FieldType.Bool, false));
        }

        // Strictly greater, so version 11.0.2351 itself does not get this field.
        if (VersionHelper.GreaterThan(version, "11.0.2351"))
            fields.Add(new FieldMetadata("SY00500", "PurchasingPrepaymentBch", "Purchasing prepayment batch", FieldType.Bool, false));

        // Workflow_Status is a separate column from Workflow_Approval_Status above, with its own
        // codes. It starts at 1 with no blank entry, so a stored 0 has no label.
        if (VersionHelper.GreaterThan(version, "12.0.1745"))
        {
            // Any version above 12.0.1745 also passes the two earlier checks, so it receives all
            // five later columns, and this one comes last in the list. Each field carries its own
            // ListItems, so editing these labels does not change the labels of
            // Workflow_Approval_Status.
            fields.Add(new FieldMetadata("SY00500", "Workflow_Status", "Workflow status", FieldType.List, false) { ListItems = new List<FieldListItemMetadata>
            {
                new FieldListItemMetadata(1, "Not submitted"),
                new FieldListItemMetadata(2, "Submitted"),
                new FieldListItemMetadata(3, "No action needed"),
                new FieldListItemMetadata(4, "Pending user action"),
                new FieldListItemMetadata(5, "Recalled"),
                new FieldListItemMetadata(6, "Completed"),
                new FieldListItemMetadata(7, "Rejected"),
                new FieldListItemMetadata(8, "Workflow ended"),
                new FieldListItemMetadata(9, "Not activated"),
                new FieldListItemMetadata(10, "Deactivated")
            }});
        }

        // The list is built fresh on each call, so callers can change it without affecting later
        // calls.
        return new FieldMetadataResponse { Fields = fields };
    }

    //Forms

    public static List<FormMetadata> GetForms()
    {
        // The entity key passed here must match the "cmp-batch" key that Company.GetTables and
        // Company.GetFields switch on.
        return [ModuleHelper.GetEditNoteForm("Edit batch note", "cmp-batch", "cmp-batch-note")];
    }
}
