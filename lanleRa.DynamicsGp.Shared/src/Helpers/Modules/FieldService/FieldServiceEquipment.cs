/*
 * Describes Field Service equipment records so that callers can report on them: which tables to
 * read, how they join, which columns to show and how a numeric field ID maps back to a table and
 * column. GetTables names SVC00300 as the base table and left-joins RM00101 on CUSTNMBR, which is
 * the only way the customer name column in GetFields and in GetFieldName can be resolved. The Note
 * script field in GetFields refers to SVC00300 by its literal table name, so it depends on that
 * table being in the query under that name. Nothing here holds state; each call builds new
 * objects.
 */
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Helpers.Modules.FieldService;

/// <summary>
/// Static metadata provider for equipment; all of its methods are pure and can be called in any
/// order.
/// </summary>
public static class FieldServiceEquipment
{
    /// <summary>
    /// Translates a numeric field ID into a pair whose first item is the table and whose second is
    /// the column, as used by GetTables and GetFields. For example, 26207 gives ("SVC00300",
    /// "CUSTNMBR"), and 26380 gives ("RM00101", "CUSTNAME"), the one entry that points outside
    /// SVC00300 and so needs the RM00101 join. A new Tuple is allocated on each call, so callers
    /// may keep or compare results freely.
    /// </summary>
    public static Tuple<string, string> GetFieldName(int fieldNumber)
    {
        // Any number not listed, such as 0 or a negative value, falls through to the default arm
        // and returns null rather than throwing, so callers must null-check before reading Item1
        // or Item2. The trailing comments give the display caption of each field, and the arms are
        // not in numeric order.
        return fieldNumber switch
        {
            26209 => new Tuple<string, string>("SVC00300", "ADDRESS1"), //Address 1                      
            26210 => new Tuple<string, string>("SVC00300", "ADDRESS2"), //Address 2                      
            26241 => new Tuple<string, string>("SVC00300", "ADDRESS3"), //Address 3                      
            26208 => new Tuple<string, string>("SVC00300", "ADRSCODE"), //Address code                   
            26211 => new Tuple<string, string>("SVC00300", "CITY"), //City                           
            26215 => new Tuple<string, string>("SVC00300", "CNTCPRSN"), //Contact person                 
            26214 => new Tuple<string, string>("SVC00300", "COUNTRY"), //Country                        
            26380 => new Tuple<string, string>("RM00101", "CUSTNAME"), //Customer name                  
            26207 => new Tuple<string, string>("SVC00300", "CUSTNMBR"), //Customer ID                    
            26235 => new Tuple<string, string>("SVC00300", "Dailys_1"), //Dailys                         
            26200 => new Tuple<string, string>("SVC00300", "EQUIPID"), //Equipment ID                   
            26205 => new Tuple<string, string>("SVC00300", "SRLSTAT"), //Equipment status               
            26206 => new Tuple<string, string>("SVC00300", "INSTDTE"), //Install date                   
            26202 => new Tuple<string, string>("SVC00300", "ITEMNMBR"), //Item number                    
            26233 => new Tuple<string, string>("SVC00300", "Last_Calc_Date"), //Last Calc Date                 
            26216 => new Tuple<string, string>("SVC00300", "LSTPMDTE"), //Last PM date                   
            26217 => new Tuple<string, string>("SVC00300", "LSTSRVDTE"), //Last service date              
            26237 => new Tuple<string, string>("SVC00300", "Meter_Deltas_1"), //Meter Deltas                   
            26234 => new Tuple<string, string>("SVC00300", "Meters_1"), //Meters                         
            26231 => new Tuple<string, string>("SVC00300", "MTBF"), //MTBF                           
            26236 => new Tuple<string, string>("SVC00300", "MTBFs_1"), //MTBFs                          
            26232 => new Tuple<string, string>("SVC00300", "MTBI"), //MTBI                           
            26230 => new Tuple<string, string>("SVC00300", "MTTR"), //MTTR                           
            26229 => new Tuple<string, string>("SVC00300", "NOTEINDX"), //Note Index                     
            26220 => new Tuple<string, string>("SVC00300", "OFFID"), //Office ID                      
            26248 => new Tuple<string, string>("SVC00300", "QUANTITY"), //Quantity                       
            26203 => new Tuple<string, string>("SVC00300", "REFRENCE"), //Reference                      
            26226 => new Tuple<string, string>("SVC00300", "SLRWARR"), //Seller Warranty Code           
            26227 => new Tuple<string, string>("SVC00300", "SLRWEND"), //Seller Warranty End Date       
            26228 => new Tuple<string, string>("SVC00300", "SLRWSTART"), //Seller Warranty Start Date     
            26201 => new Tuple<string, string>("SVC00300", "SERLNMBR"), //Serial Number                  
            26221 => new Tuple<string, string>("SVC00300", "SVCAREA"), //Service Area                   
            26250 => new Tuple<string, string>("SVC00300", "Shipped_Date"), //Shipped Date                   
            26212 => new Tuple<string, string>("SVC00300", "STATE"), //State                          
            26249 => new Tuple<string, string>("SVC00300", "SVC_Asset_Tag"), //Asset tag                      
            26239 => new Tuple<string, string>("SVC00300", "SVC_PM_Day"), //PM Day                         
            26238 => new Tuple<string, string>("SVC00300", "SVC_PM_Date"), //PM Date                        
            26251 => new Tuple<string, string>("SVC00300", "SVC_Register_Date"), //Register Date                  
            26247 => new Tuple<string, string>("SVC00300", "SVC_Serial_ID"), //Serial ID                      
            26218 => new Tuple<string, string>("SVC00300", "TECHID"), //Tech ID                        
            26219 => new Tuple<string, string>("SVC00300", "TECHID2"), //Tech ID 2                      
            26222 => new Tuple<string, string>("SVC00300", "TIMEZONE"), //Timezone                       
            26242 => new Tuple<string, string>("SVC00300", "USERDEF1"), //UDF 1                          
            26243 => new Tuple<string, string>("SVC00300", "USERDEF2"), //UDF 2                          
            26244 => new Tuple<string, string>("SVC00300", "USRDEF03"), //UDF 3                          
            26245 => new Tuple<string, string>("SVC00300", "USRDEF04"), //UDF 4                          
            26246 => new Tuple<string, string>("SVC00300", "USRDEF05"), //UDF 5                          
            26240 => new Tuple<string, string>("SVC00300", "VENDORID"), //Vendor ID                      
            26204 => new Tuple<string, string>("SVC00300", "Version"), //Version                        
            26223 => new Tuple<string, string>("SVC00300", "WARRCDE"), //Warranty Code                  
            26224 => new Tuple<string, string>("SVC00300", "WARREND"), //Warranty End Date              
            26225 => new Tuple<string, string>("SVC00300", "WARRSTART"), //Warranty Start Date            
            26213 => new Tuple<string, string>("SVC00300", "ZIP"), //Zip                            
            _ => null
        };
    }

    /// <summary>
    /// Builds the table list afresh on each call, base table first and then each joined table with
    /// its parent and key columns.
    /// </summary>
    public static List<TableMetadata> GetTables()
    {
        var response = new List<TableMetadata>();

        // SVC00300 is added with no parent or join, making it the root that the join below
        // attaches to.
        response.Add(new TableMetadata("SVC00300"));

        // RM00101 is joined to SVC00300 with JoinMethod.Left, so under usual left-join rules
        // equipment rows without a matching customer record still appear, with CUSTNAME empty.
        // Both key entries are CUSTNMBR, so the pairing reads the same whichever side each name
        // belongs to.
        response.Add(new TableMetadata("RM00101", "SVC00300", JoinMethod.Left, new[]
        {
            "CUSTNMBR",
            "CUSTNMBR",
        }));

        return response;
    }

    /// <summary>
    /// Lists every column exposed for equipment, with caption, data type and per-field display
    /// settings, wrapped in a FieldMetadataResponse. Entries with false as the fifth argument
    /// differ from those that omit it, and EQUIPID alone passes 1 there; the meaning of that
    /// argument lives in FieldMetadata.
    /// </summary>
    public static FieldMetadataResponse GetFields()
    {
        // The Note entry has no table and is computed by an SQL script: for each SVC00300 row it
        // takes the first TXTFIELD in SY03900 whose NOTEINDX matches, and isnull turns a missing
        // note into an empty string. CUSTNAME reads from RM00101 and relies on the join in
        // GetTables. SVC_PM_Date is shown as a list: stored 3 displays as March, and 0 displays as
        // an empty string.
        var fields = new List<FieldMetadata>
        {
            new("SVC00300", "EQUIPID", "Equipment ID", FieldType.Integer, 1)
            {
                // SummaryMethod is a string, so the enum member's name is stored rather than its
                // value; EQUIPID, NOTEINDX and SVC_PM_Day all set it to none explicitly.
                SummaryMethod = Enum.GetName(typeof(SummaryMethod), SummaryMethod.none)
            },
            new("SVC00300", "SERLNMBR", "Serial number", FieldType.String),
            new("SVC00300", "ITEMNMBR", "Item number", FieldType.String),
            new("SVC00300", "SRLSTAT", "Equipment status", FieldType.String),
            new("SVC00300", "INSTDTE", "Install date", FieldType.Date),
            new("SVC00300", "CUSTNMBR", "Customer ID", FieldType.String),
            new("SVC00300", "ADRSCODE", "Address code", FieldType.String),
            new("SVC00300", "SVC_Serial_ID", "Serial ID", FieldType.String),
            new("SVC00300", "QUANTITY", "Quantity", FieldType.Numeric),
            new("SVC00300", "SVC_Asset_Tag", "Asset tag", FieldType.String),
            new("SVC00300", "Shipped_Date", "Shipped date", FieldType.Date),
            new("SVC00300", "REFRENCE", "Reference", FieldType.String, false),
            new("SVC00300", "Version", "Version", FieldType.String, false),
            new("SVC00300", "ADDRESS1", "Address 1", FieldType.String, false),
            new("SVC00300", "ADDRESS2", "Address 2", FieldType.String, false),
            new("SVC00300", "CITY", "City", FieldType.String, false),
            new("SVC00300", "STATE", "State", FieldType.String, false),
            new("SVC00300", "ZIP", "Zip", FieldType.String, false),
            new("SVC00300", "COUNTRY", "Country", FieldType.String, false),
            new("SVC00300", "CNTCPRSN", "Contact person", FieldType.String, false),
            new("SVC00300", "LSTPMDTE", "Last PM date", FieldType.Date, false),
            new("SVC00300", "LSTSRVDTE", "Last service date", FieldType.Date, false),
            new("SVC00300", "TECHID", "Tech ID", FieldType.String, false),
            new("SVC00300", "TECHID2", "Tech ID 2", FieldType.String, false),
            new("SVC00300", "OFFID", "Office ID", FieldType.String, false),
            new("SVC00300", "SVCAREA", "Service area", FieldType.String, false),
            new("SVC00300", "TIMEZONE", "Timezone", FieldType.String, false),
            new("SVC00300", "WARRCDE", "Warranty code", FieldType.String, false),
            new("SVC00300", "WARREND", "Warranty end", FieldType.Date, false),
            new("SVC00300", "WARRSTART", "Warranty start", FieldType.Date, false),
            new("SVC00300", "SLRWARR", "Seller warranty code", FieldType.String, false),
            new("SVC00300", "SLRWEND", "Seller warranty end", FieldType.Date, false),
            new("SVC00300", "SLRWSTART", "Seller warranty start", FieldType.Date, false),
            new("SVC00300", "NOTEINDX", "Note index", FieldType.Numeric, false)
            {
                DecimalPlaces = 0,
                SummaryMethod = Enum.GetName(typeof(SummaryMethod), SummaryMethod.none)
            },
            new("", "Note", FieldType.Script, false)
            {
                Script = "isnull((select top 1 TXTFIELD from SY03900 where NOTEINDX = SVC00300.NOTEINDX),'')",
                ScriptLanguage = Enum.GetName(typeof(ScriptLanguage), ScriptLanguage.SQL)
            },
            new("SVC00300", "MTTR", "MTTR", FieldType.Numeric, false),
            new("SVC00300", "MTBF", "MTBF", FieldType.Numeric, false),
            new("SVC00300", "MTBI", "MTBI", FieldType.Numeric, false),
            new("SVC00300", "Last_Calc_Date", "Last calc date", FieldType.Date, false),
            new("SVC00300", "Meters_1", "Meters", FieldType.Integer, false),
            new("SVC00300", "Dailys_1", "Dailys", FieldType.Numeric, false),
            new("SVC00300", "MTBFs_1", "MTBFs", FieldType.Numeric, false),
            new("SVC00300", "Meter_Deltas_1", "Meter deltas", FieldType.Integer, false),
            new("SVC00300", "SVC_PM_Day", "PM day", FieldType.Integer, false)
            {
                SummaryMethod = Enum.GetName(typeof(SummaryMethod), SummaryMethod.none)
            },
            new("SVC00300", "VENDORID", "Vendor ID", FieldType.String, false),
            new("SVC00300", "ADDRESS3", "Address 3", FieldType.String, false),
            new("SVC00300", "USERDEF1", "User defined 1", FieldType.String, false),
            new("SVC00300", "USERDEF2", "User defined 2", FieldType.String, false),
            new("SVC00300", "USRDEF03", "User defined 3", FieldType.String, false),
            new("SVC00300", "USRDEF04", "User defined 4", FieldType.String, false),
            new("SVC00300", "USRDEF05", "User defined 5", FieldType.String, false),
            new("SVC00300", "SVC_Register_Date", "Register date", FieldType.Date, false),
            new("RM00101", "CUSTNAME", "Customer name", FieldType.String, false),
            new("SVC00300", "SVC_PM_Date", "PM month", FieldType.List, false)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new(0, ""),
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
                }
            }
        };

        // The list is returned inside a new response object, so callers may change it without
        // affecting later calls.
        return new FieldMetadataResponse { Fields = fields };
    }

    /// <summary>
    /// No forms are defined for equipment; callers get an empty list rather than null.
    /// </summary>
    public static List<FormMetadata> GetForms()
    {
        // The collection expression produces a new empty List<FormMetadata> on each call.
        return [];
    }
}
