/*
 * Builds a small SL system database and a company database through Run when constructed. The
 * system database holds a query-view catalog, module names and companies. The company database
 * holds the customer rows and the view and tables that the catalog entries name. Both databases
 * are reached through the inherited Port and the sa login.
 */
namespace Backend.Tests;

/// <summary>
/// A small SL system database (SLSYS) and company database (SLAPP) on an in-process SQL Server
/// stand-in, created through SqlClient. Catalog rows flagged SystemDatabase = 1 are hidden from the
/// entity list and serve the company-scope error cases.
/// </summary>
public sealed class SlDatabase : StandInDatabase
{
    public SlDatabase()
    {
        // QQ_Customer is the only catalog row with SystemDatabase 0; its ColumnsRemovedMoved and
        // NoteColumns values name columns of its view. The two QQ_dup rows share a name but differ
        // in how they write the view and in their company column. Both companies point at SLAPP,
        // so CpnyID alone separates their data.
        Run("SLSYS", """
            CREATE TABLE QVCatalog (QueryViewName char(30), ViewDescription char(60), CreatedBy char(20), SystemDatabase smallint NOT NULL,
                Module char(2), SQLView char(60), CompanyColumn char(30), ColumnsRemovedMoved varchar(1000), NoteColumns varchar(255));
            INSERT INTO QVCatalog VALUES ('QQ_Customer', 'Customers', '[DynamicsSL]', 0, 'AR', 'dbo.QQ_Customer', 'CpnyID', 'R:Phone,M:Name', 'NoteID');
            INSERT INTO QVCatalog VALUES ('QQ_dup', 'Twice', 'SYSADMIN', 1, 'SY', 'Mixed', 'CpnyID', NULL, NULL);
            INSERT INTO QVCatalog VALUES ('QQ_dup', 'Twice', 'SYSADMIN', 1, 'SY', '[dbo].[Mixed]', 'CmpnyID', NULL, NULL);
            INSERT INTO QVCatalog VALUES ('QQ_glsetup', 'GL setup', 'SYSADMIN', 1, 'GL', 'GLSetup', 'CpnyID', NULL, NULL);
            CREATE TABLE Modules (ModuleCode char(2), ModuleName char(30));
            INSERT INTO Modules VALUES ('AR', 'Accounts Receivable');
            CREATE TABLE Company (CpnyID char(10), CpnyName char(30), DatabaseName char(30));
            INSERT INTO Company VALUES ('0060', 'Demo Co', 'SLAPP');
            INSERT INTO Company VALUES ('0070', 'Other Co', 'SLAPP');
            """);
        // Three customers belong to 0060 and one to 0070. The view renames CustId to "Customer
        // ID", with a space. One name holds an apostrophe, doubled in the literal. Note 1 matches
        // the first customer's NoteID, and the others have 0. Both Mixed and Both carry CpnyID and
        // CmpnyID, and GLSetup fills twelve period columns and leaves the thirteenth blank.
        Run("SLAPP", """
            CREATE TABLE Customer (CustId char(15), Name char(60), CpnyID char(10), Phone char(30), Balance float, NoteID int, Hold smallint);
            INSERT INTO Customer VALUES ('C100', 'Abbott Inc', '0060', '555-0100', 120.5, 1, 0);
            INSERT INTO Customer VALUES ('C200', 'O''Neil Co', '0060', '555-0200', 0, 0, 0);
            INSERT INTO Customer VALUES ('C300', 'Abacus Ltd', '0070', '555-0300', 50, 0, 0);
            INSERT INTO Customer VALUES ('C400', 'Zeta Corp', '0060', '555-0400', 0, 0, 0);
            CREATE VIEW QQ_Customer AS SELECT CustId AS [Customer ID], Name, CpnyID, Phone, Balance, NoteID FROM Customer;
            CREATE TABLE Mixed (CpnyID char(10), CmpnyID char(10));
            CREATE TABLE Both (CpnyID char(10), CmpnyID char(10));
            CREATE TABLE sNote (nId int, sNoteText varchar(max));
            INSERT INTO sNote VALUES (1, 'Pays late');
            CREATE TABLE GLSetup (BudgetYear char(4), NbrPer smallint, BegFiscalYr smallint, FiscalPerEnd00 char(4), FiscalPerEnd01 char(4),
                FiscalPerEnd02 char(4), FiscalPerEnd03 char(4), FiscalPerEnd04 char(4), FiscalPerEnd05 char(4), FiscalPerEnd06 char(4),
                FiscalPerEnd07 char(4), FiscalPerEnd08 char(4), FiscalPerEnd09 char(4), FiscalPerEnd10 char(4), FiscalPerEnd11 char(4), FiscalPerEnd12 char(4));
            INSERT INTO GLSetup VALUES ('2024', 12, 1, '0131', '0229', '0331', '0430', '0531', '0630', '0731', '0831', '0930', '1031', '1130', '1231', '');
            """);
    }

    /// <summary>The request's Service: the stand-in's address and the system database.</summary>
    public Dictionary<string, string> Service => new() { ["Server"] = "127.0.0.1", ["Port"] = Port.ToString(), ["Database"] = "SLSYS" };

    public Dictionary<string, string> Credentials => new() { ["Username"] = "sa", ["Password"] = "Secret" };
}
