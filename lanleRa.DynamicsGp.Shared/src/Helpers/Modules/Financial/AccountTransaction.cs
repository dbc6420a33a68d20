/*
 * Describes a general-ledger transaction data source for a query layer. GetTables makes a derived
 * table aliased svGLTrx, the UNION ALL of three SELECTs: work lines (GL10001 with their GL10000
 * headers), open rows (GL20000) and history rows (GL30000), each joined to the GL00100 account
 * master. It then attaches GL00100, and MC40200 from the system database when the version check
 * passes. GetFields publishes the plain and SQL-scripted columns a caller may pick from those
 * aliases, and GetFieldName resolves numeric field identifiers to the same alias and column pairs.
 * GetSplitQueryRestrictions reads the TRXDATE range of the three physical tables and hands it to a
 * month splitter aimed at svGLTrx.TRXDATE.
 */
using lanleRa.ConnectorLib.Filters;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Query;
using lanleRa.Microservice.Shared.Response;
using System.Data.Common;
using System.Text;

namespace lanleRa.DynamicsGp.Shared.Helpers.Modules.Financial;

/// <summary>
/// Every member is static and keeps no state, so the metadata is rebuilt on each call. Alias
/// strings such as svGLTrx and GL00100 must be spelled the same in every method, because nothing
/// here checks them against each other.
/// </summary>
public static class AccountTransaction
{
    /// <summary>
    /// Maps a numeric field identifier to a (table alias, column) pair through a constant switch.
    /// An empty first item marks a computed field, and the second item is then the label of the
    /// scripted field of that name in GetFields. For example, 24450 gives ("", "Account number"),
    /// matching the scripted Account number field. A column can appear under two aliases: 22505
    /// gives svGLTrx.ACTDESCR from the transaction row, and 24451 gives GL00100.ACTDESCR from the
    /// account master.
    /// </summary>
    public static Tuple<string, string> GetFieldName(int fieldNumber)
    {
        // An identifier that is not listed falls to the discard arm and returns null, so callers
        // must check for null before reading Item1 or Item2. The MC40200 entry only resolves
        // against a query when GetTables has added that alias.
        return fieldNumber switch
        {
            22507 => new Tuple<string, string>("", "Account category number"),
            22505 => new Tuple<string, string>("svGLTrx", "ACTDESCR"),
            24451 => new Tuple<string, string>("GL00100", "ACTDESCR"),
            24415 => new Tuple<string, string>("svGLTrx", "ACTINDX"),
            24450 => new Tuple<string, string>("", "Account number"),
            22529 => new Tuple<string, string>("GL00100", "ACTNUMBR_1"),
            22538 => new Tuple<string, string>("GL00100", "ACTNUMBR_10"),
            22530 => new Tuple<string, string>("GL00100", "ACTNUMBR_2"),
            22531 => new Tuple<string, string>("GL00100", "ACTNUMBR_3"),
            22532 => new Tuple<string, string>("GL00100", "ACTNUMBR_4"),
            22533 => new Tuple<string, string>("GL00100", "ACTNUMBR_5"),
            22534 => new Tuple<string, string>("GL00100", "ACTNUMBR_6"),
            22535 => new Tuple<string, string>("GL00100", "ACTNUMBR_7"),
            22536 => new Tuple<string, string>("GL00100", "ACTNUMBR_8"),
            22537 => new Tuple<string, string>("GL00100", "ACTNUMBR_9"),
            22504 => new Tuple<string, string>("svGLTrx", "ACCTTYPE"),
            24403 => new Tuple<string, string>("GL00100", "ACCTTYPE"),
            22508 => new Tuple<string, string>("GL00100", "ACTIVE"),
            22525 => new Tuple<string, string>("GL00100", "ADJINFL"),
            24491 => new Tuple<string, string>("svGLTrx", "Back_Out_JE"),
            22512 => new Tuple<string, string>("svGLTrx", "BALFRCLC"),
            24405 => new Tuple<string, string>("GL00100", "BALFRCLC"),
            24406 => new Tuple<string, string>("svGLTrx", "BACHNUMB"),
            24489 => new Tuple<string, string>("svGLTrx", "BCHSOURC"),
            24471 => new Tuple<string, string>("svGLTrx", "CLOSEDYR"),
            22514 => new Tuple<string, string>("GL00100", "CNVRMTHD"),
            24493 => new Tuple<string, string>("svGLTrx", "Correcting_JE"),
            24487 => new Tuple<string, string>("svGLTrx", "CorrespondingUnit"),
            22517 => new Tuple<string, string>("GL00100", "CREATDDT"),
            24453 => new Tuple<string, string>("svGLTrx", "CRDTAMNT"),
            24401 => new Tuple<string, string>("MC40200", "CURNCYID"),
            24402 => new Tuple<string, string>("svGLTrx", "CURRNIDX"),
            24452 => new Tuple<string, string>("svGLTrx", "DEBITAMT"),
            22510 => new Tuple<string, string>("", "Decimal places"),
            24479 => new Tuple<string, string>("", "Decimal places from account master"),
            24457 => new Tuple<string, string>("svGLTrx", "DENXRATE"),
            24409 => new Tuple<string, string>("svGLTrx", "DSCRIPTN"),
            22513 => new Tuple<string, string>("GL00100", "DSPLKUPS"),
            24456 => new Tuple<string, string>("svGLTrx", "DOCDATE"),
            24404 => new Tuple<string, string>("svGLTrx", "ASI_Document_Status"),
            24469 => new Tuple<string, string>("svGLTrx", "DTAControlNum"),
            24407 => new Tuple<string, string>("svGLTrx", "DTA_GL_Status"),
            24408 => new Tuple<string, string>("svGLTrx", "DTA_Index"),
            24486 => new Tuple<string, string>("svGLTrx", "DTATRXType"),
            24485 => new Tuple<string, string>("svGLTrx", "ERRSTATE"),
            24410 => new Tuple<string, string>("svGLTrx", "EXCHDATE"),
            24411 => new Tuple<string, string>("svGLTrx", "XCHGRATE"),
            24412 => new Tuple<string, string>("svGLTrx", "EXGTBLID"),
            22511 => new Tuple<string, string>("svGLTrx", "FXDORVAR"),
            24418 => new Tuple<string, string>("GL00100", "FXDORVAR"),
            24483 => new Tuple<string, string>("svGLTrx", "GLHDRMSG"),
            24484 => new Tuple<string, string>("svGLTrx", "GLHDRMS2"),
            24470 => new Tuple<string, string>("svGLTrx", "GLHDRVAL"),
            24481 => new Tuple<string, string>("svGLTrx", "GLLINMSG"),
            24482 => new Tuple<string, string>("svGLTrx", "GLLINMS2"),
            24480 => new Tuple<string, string>("svGLTrx", "GLLINVAL"),
            22515 => new Tuple<string, string>("GL00100", "HSTRCLRT"),
            24472 => new Tuple<string, string>("svGLTrx", "HISTRX"),
            24413 => new Tuple<string, string>("svGLTrx", "HSTYEAR"),
            24414 => new Tuple<string, string>("svGLTrx", "ICTRX"),
            24477 => new Tuple<string, string>("svGLTrx", "ICDISTS"),
            22526 => new Tuple<string, string>("GL00100", "INFLAEQU"),
            22527 => new Tuple<string, string>("GL00100", "INFLAREV"),
            24419 => new Tuple<string, string>("svGLTrx", "INTERID"),
            24400 => new Tuple<string, string>("svGLTrx", "JRNENTRY"),
            24416 => new Tuple<string, string>("svGLTrx", "LSTDTEDT"),
            24417 => new Tuple<string, string>("svGLTrx", "LASTUSER"),
            24461 => new Tuple<string, string>("svGLTrx", "LNESTAT"),
            22503 => new Tuple<string, string>("GL00100", "MNACSGMT"),
            24462 => new Tuple<string, string>("svGLTrx", "MCTRXSTT"),
            22518 => new Tuple<string, string>("GL00100", "MODIFDT"),
            22516 => new Tuple<string, string>("svGLTrx", "NOTEINDX"),
            24420 => new Tuple<string, string>("GL00100", "NOTEINDX"),
            24421 => new Tuple<string, string>("svGLTrx", "OPENYEAR"),
            24492 => new Tuple<string, string>("svGLTrx", "Original_JE"),
            24423 => new Tuple<string, string>("svGLTrx", "ORCOMID"),
            24424 => new Tuple<string, string>("svGLTrx", "ORCTRNUM"),
            24454 => new Tuple<string, string>("svGLTrx", "ORCRDAMT"),
            24455 => new Tuple<string, string>("svGLTrx", "ORDBTAMT"),
            24426 => new Tuple<string, string>("svGLTrx", "ORDOCNUM"),
            24425 => new Tuple<string, string>("svGLTrx", "OrigDTASeries"),
            24427 => new Tuple<string, string>("svGLTrx", "ORIGINJE"),
            24428 => new Tuple<string, string>("svGLTrx", "ORMSTRID"),
            24429 => new Tuple<string, string>("svGLTrx", "ORMSTRNM"),
            24430 => new Tuple<string, string>("svGLTrx", "ORPSTDDT"),
            24431 => new Tuple<string, string>("svGLTrx", "OrigSeqNum"),
            24432 => new Tuple<string, string>("svGLTrx", "ORGNTSRC"),
            24433 => new Tuple<string, string>("svGLTrx", "ORTRXSRC"),
            24434 => new Tuple<string, string>("svGLTrx", "ORTRXTYP"),
            24435 => new Tuple<string, string>("svGLTrx", "ORGNATYP"),
            24460 => new Tuple<string, string>("svGLTrx", "PERIODID"),
            24458 => new Tuple<string, string>("svGLTrx", "PPSGNMBR"),
            24436 => new Tuple<string, string>("svGLTrx", "POLLDTRX"),
            22522 => new Tuple<string, string>("GL00100", "PostIvIn"),
            22524 => new Tuple<string, string>("GL00100", "PostPRIn"),
            22523 => new Tuple<string, string>("GL00100", "PostPurchIn"),
            22521 => new Tuple<string, string>("GL00100", "PostSlsIn"),
            24459 => new Tuple<string, string>("svGLTrx", "PSTGNMBR"),
            22506 => new Tuple<string, string>("svGLTrx", "PSTNGTYP"),
            24439 => new Tuple<string, string>("GL00100", "PSTNGTYP"),
            24478 => new Tuple<string, string>("svGLTrx", "PRNTSTUS"),
            24437 => new Tuple<string, string>("svGLTrx", "QKOFSET"),
            24438 => new Tuple<string, string>("svGLTrx", "RTCLCMTD"),
            24440 => new Tuple<string, string>("svGLTrx", "RATETPID"),
            24465 => new Tuple<string, string>("svGLTrx", "RCRNGTRX"),
            24441 => new Tuple<string, string>("svGLTrx", "RCTRXSEQ"),
            24442 => new Tuple<string, string>("svGLTrx", "REFRENCE"),
            24475 => new Tuple<string, string>("svGLTrx", "REVCLYR"),
            24464 => new Tuple<string, string>("svGLTrx", "RVRSNGDT"),
            24476 => new Tuple<string, string>("svGLTrx", "REVHIST"),
            24473 => new Tuple<string, string>("svGLTrx", "REVPRDID"),
            24468 => new Tuple<string, string>("svGLTrx", "RVTRXSRC"),
            24474 => new Tuple<string, string>("svGLTrx", "REVYEAR"),
            24443 => new Tuple<string, string>("svGLTrx", "SQNCLINE"),
            24444 => new Tuple<string, string>("svGLTrx", "SERIES"),
            24445 => new Tuple<string, string>("svGLTrx", "SOURCDOC"),
            24488 => new Tuple<string, string>("svGLTrx", "Tax_Date"),
            24463 => new Tuple<string, string>("svGLTrx", "TIME1"),
            24467 => new Tuple<string, string>("svGLTrx", "TRXTYPE"),
            24447 => new Tuple<string, string>("svGLTrx", "TRXDATE"),
            24448 => new Tuple<string, string>("svGLTrx", "TRXSORCE"),
            22509 => new Tuple<string, string>("GL00100", "TPCLBLNC"),
            22519 => new Tuple<string, string>("GL00100", "USERDEF1"),
            22520 => new Tuple<string, string>("GL00100", "USERDEF2"),
            24449 => new Tuple<string, string>("svGLTrx", "USWHPSTD"),
            24490 => new Tuple<string, string>("svGLTrx", "VOIDED"),
            _ => null
        };
    }

    /// <summary>
    /// Returns the join plan for a query. The first entry carries the whole union SQL from
    /// GetGlTrxView under the name svGLTrx, and the later entries are paired with that name. The
    /// version string decides whether the currency table is joined, and systemDatabase is used only
    /// for that table.
    /// </summary>
    public static List<TableMetadata> GetTables(string systemDatabase, string version)
    {
        // GL00100 is left joined on ACTINDX on both sides, so a transaction row stays even without
        // a matching account row. Each union branch already inner joins GL00100 internally. This
        // outer join is what exposes the master columns under the GL00100 alias that GetFields and
        // GetFieldName use.
        var result = new List<TableMetadata>
        {
            new(GetGlTrxView(), "svGLTrx"),
            new("GL00100", "svGLTrx", JoinMethod.Left, new[] { "ACTINDX", "ACTINDX" })
        };

        // The currency master is added only when VersionHelper.GreaterThan reports the version as
        // above 9.0.281. The Currency ID field in GetFields sits behind the same check, so the two
        // lists agree for any version string.
        if (VersionHelper.GreaterThan(version, "9.0.281"))
        {
            // This is an inner join on CURNCYID. Once this table is present, transaction rows
            // whose currency ID has no row in MC40200 drop out of the results.
            result.Add(new TableMetadata("MC40200", "svGLTrx", JoinMethod.Inner, new[] { "CURNCYID", "CURNCYID" })
            {
                // MC40200 is read from the system database passed in, not from the database that
                // holds the GL tables.
                DatabaseName = systemDatabase
            });
        }

        return result;
    }

    /// <summary>
    /// Stacks the three status-specific SELECTs with UNION ALL: work first, then open, then
    /// history. UNION ALL keeps duplicates and does not sort. It takes its column names from the
    /// first branch, so the work SELECT fixes the names callers see. Every branch must list the
    /// same number of columns, in the same order, with compatible types.
    /// </summary>
    private static string GetGlTrxView()
    {
        var sql = new StringBuilder();
        // Each branch is wrapped as a derived table with its own alias, since a subquery in FROM
        // needs one. The aliases svGLTrxWork, svGlTrxOpen and svGlTrxHist are referenced nowhere
        // else in this class.
        sql.Append("select * from (" + GetGlWorkTrxView() + ") svGLTrxWork ");
        sql.Append("union all select * from (" + GetGlOpenTrxView() + ") svGlTrxOpen ");
        sql.Append("union all select * from (" + GetGlHistTrxView() + ") svGlTrxHist");
        return sql.ToString();
    }

    /// <summary>
    /// Builds the SELECT for work transactions: GL10001 line rows joined to their GL10000 header by
    /// JRNENTRY, and to GL00100 by ACTINDX. Columns the work tables do not carry are emitted as
    /// constants such as 0 or '', so the list lines up position by position with the open and
    /// history branches.
    /// </summary>
    private static string GetGlWorkTrxView()
    {
        var sql = new StringBuilder();
        // JRNENTRY and BACHNUMB come from the header. Only this branch supplies real batch number
        // and batch source values; the open and history branches emit empty strings for both.
        sql.Append("select GL10000.JRNENTRY, GL10000.BACHNUMB, BCHSOURC, RCTRXSEQ, SOURCDOC, REFRENCE, DSCRIPTN, TRXDATE, ");
        // ACTINDX, BALFRCLC and other columns that GL00100 also has are qualified with GL10001, so
        // the line's own value is taken rather than the account master's.
        sql.Append("GL10001.ACTINDX, 0 as POLLDTRX, RVRSNGDT, RCRNGTRX, GL10001.BALFRCLC, PSTGSTUS, LASTUSER, LSTDTEDT, USWHPSTD, ");
        // ORGNTSRC, ORGNATYP and QKOFSET are constants in this branch, while the open and history
        // branches read them from their tables.
        sql.Append("'' as ORGNTSRC, 0 as ORGNATYP, 0 as QKOFSET, TRXTYPE, GL10001.SQNCLINE, TRXSORCE, RVTRXSRC, SERIES, ORTRXTYP, ");
        sql.Append("ORCTRNUM, ORMSTRID, ORMSTRNM, ORDOCNUM, ORPSTDDT, ORTRXSRC, OrigDTASeries, OrigSeqNum, ");
        // CURNCYID passes through unqualified, and GetTables joins MC40200 to the union on this
        // column.
        sql.Append("DTA_GL_Status, DTAControlNum, DTATRXType, DTA_Index, CURNCYID, GL10001.CURRNIDX, GL10001.RATETPID, ");
        // NOTEINDX is qualified with GL10000, so work rows carry the header's note index. The Note
        // script in GetFields then reads it as svGLTrx.NOTEINDX.
        sql.Append("GL10001.EXGTBLID, GL10001.XCHGRATE, GL10001.EXCHDATE, GL10001.TIME1, GL10001.RTCLCMTD, GL10000.NOTEINDX, CRDTAMNT, DEBITAMT, ORCRDAMT, ");
        // HSTYEAR is 0 here and in the open branch; only history fills it. OPENYEAR is real in the
        // work and open branches and 0 in history.
        sql.Append("ORDBTAMT, PERIODID, OPENYEAR, 0 as HSTYEAR, CLOSEDYR, HISTRX, REVPRDID, REVYEAR, REVCLYR, ");
        sql.Append("REVHIST, ERRSTATE, ICTRX, ORCOMID, ORIGINJE, ICDISTS, PRNTSTUS, DOCDATE, ");
        // TRXAMNT and ORIGAMT are 0 in all three branches.
        sql.Append("ACTDESCR, GL10001.ACCTTYPE, GL10001.PSTNGTYP, 0 as TRXAMNT, GL10001.FXDORVAR, INTERID, 0 as ORIGAMT, GL10001.DECPLACS, GLHDRMSG, ");
        sql.Append("GLHDRMS2, GLHDRVAL, GLLINMSG, GLLINMS2, GLLINVAL, GL10001.DENXRATE, GL10001.MCTRXSTT, 0 as PPSGNMBR, 0 as PSTGNMBR, ");
        // Account-master columns whose names clash with transaction columns get an ASI_ prefix,
        // and NOTEINDX becomes NOTEINDX1, so the union output has no duplicate names. Master-only
        // columns such as MNACSGMT keep their names.
        sql.Append("LNESTAT, GL00100.ACCTTYPE as ASI_Account_Type, GL00100.PSTNGTYP as ASI_Posting_Type, MNACSGMT, ACCATNUM, ACTIVE, TPCLBLNC, ");
        sql.Append("GL00100.DECPLACS as ASI_Decimal_Places, GL00100.ACTDESCR as ASI_Account_Description, ");
        sql.Append("GL00100.FXDORVAR as ASI_Fixed_Or_Variable, GL00100.BALFRCLC as ASI_Balance_For_Calculat, ");
        sql.Append("DSPLKUPS, CNVRMTHD, HSTRCLRT, GL00100.NOTEINDX as NOTEINDX1, CREATDDT, MODIFDT, USERDEF1, USERDEF2, PostSlsIn, ");
        sql.Append("PostIvIn, PostPurchIn, PostPRIn, ADJINFL, INFLAEQU, INFLAREV, '' as ALIAS, CorrespondingUnit, ");
        // Back-out and correcting journal columns are constants here, while the open and history
        // branches read them from their tables.
        sql.Append("Tax_Date, VOIDED, 0 as Back_Out_JE, 0 as Back_Out_JE_Year, Original_JE, Original_JE_Year, ");
        // ASI_Document_Status is the only column that says which source a row came from: 0 here, 1
        // for open, 2 for history. These values match the Work, Open and History list items in
        // GetFields.
        sql.Append("Original_JE_Seq_Num, 0 as Correcting_JE, 0 as Correcting_JE_Year, 0 as ASI_Document_Status ");
        // with (NOLOCK) is a SQL Server table hint that reads without taking shared locks, so
        // uncommitted changes can be seen. The inner joins drop any line that lacks a header or an
        // account master row.
        sql.Append("from GL10001 with (NOLOCK) inner join GL10000 with (NOLOCK) on GL10000.JRNENTRY = GL10001.JRNENTRY ");
        sql.Append("inner join GL00100 with (NOLOCK) on GL10001.ACTINDX = GL00100.ACTINDX ");
        return sql.ToString();
    }

    /// <summary>
    /// Builds the branch over GL20000 joined to GL00100 by ACTINDX. It has no header table, so the
    /// batch columns and the work-only flags become constants.
    /// </summary>
    private static string GetGlOpenTrxView()
    {
        var sql = new StringBuilder();
        // '' as BACHNUMB and as BCHSOURC keep the column positions aligned with the work branch.
        sql.Append("select GL20000.JRNENTRY, '' as BACHNUMB, '' as BCHSOURC, RCTRXSEQ, SOURCDOC, REFRENCE, DSCRIPTN, TRXDATE, ");
        // '1900-01-01' is a string literal filling the RVRSNGDT column. It is converted to the
        // column type the union settles on, so these rows report that fixed date rather than NULL.
        sql.Append("GL20000.ACTINDX, POLLDTRX, '1900-01-01' as RVRSNGDT, 0 as RCRNGTRX, 0 as BALFRCLC, 0 as PSTGSTUS, LASTUSER, LSTDTEDT, USWHPSTD, ");
        sql.Append("ORGNTSRC, ORGNATYP, QKOFSET, 0 as TRXTYPE, 0 as SQNCLINE, TRXSORCE, '' as RVTRXSRC, SERIES, ORTRXTYP, ");
        sql.Append("ORCTRNUM, ORMSTRID, ORMSTRNM, ORDOCNUM, ORPSTDDT, ORTRXSRC, OrigDTASeries, OrigSeqNum, ");
        sql.Append("DTA_GL_Status, '' as DTAControlNum, 0 as DTATRXType, DTA_Index, CURNCYID, CURRNIDX, RATETPID, ");
        // GL20000.NOTEINDX is qualified because GL00100 also has NOTEINDX, which is exposed
        // separately as NOTEINDX1.
        sql.Append("EXGTBLID, XCHGRATE, EXCHDATE, TIME1, RTCLCMTD, GL20000.NOTEINDX, CRDTAMNT, DEBITAMT, ORCRDAMT, ");
        // The reversing and closed-year columns are 0 for every row of this branch.
        sql.Append("ORDBTAMT, PERIODID, OPENYEAR, 0 as HSTYEAR, 0 as CLOSEDYR, 0 as HISTRX, 0 as REVPRDID, 0 as REVYEAR, 0 as REVCLYR, ");
        sql.Append("0 as REVHIST, 0 as ERRSTATE, ICTRX, ORCOMID, ORIGINJE, 0 as ICDISTS, 0 as PRNTSTUS, DOCDATE, ");
        // In this branch and in history, the message and validity columns hold the literal text
        // '0x00000000'; only the work branch reads them from GL10001.
        sql.Append("ACTDESCR, ACCTTYPE, PSTNGTYP, 0 as TRXAMNT, FXDORVAR, '' as INTERID, 0 as ORIGAMT, DECPLACS, '0x00000000' as GLHDRMSG, ");
        sql.Append("'0x00000000' as GLHDRMS2, '0x00000000' as GLHDRVAL, '0x00000000' as GLLINMSG, '0x00000000' as GLLINMS2, ");
        // PPSGNMBR and PSTGNMBR are read here and in history, but are 0 in the work branch.
        sql.Append("'0x00000000' as GLLINVAL, DENXRATE, MCTRXSTT, PPSGNMBR, PSTGNMBR, ");
        sql.Append("0 as LNESTAT, GL00100.ACCTTYPE as ASI_Account_Type, GL00100.PSTNGTYP as ASI_Posting_Type, MNACSGMT, ACCATNUM, ACTIVE, TPCLBLNC, ");
        sql.Append("GL00100.DECPLACS as ASI_Decimal_Places, GL00100.ACTDESCR as ASI_Account_Description, ");
        sql.Append("GL00100.FXDORVAR as ASI_Fixed_Or_Variable, GL00100.BALFRCLC as ASI_Balance_For_Calculat, ");
        sql.Append("DSPLKUPS, CNVRMTHD, HSTRCLRT, GL00100.NOTEINDX as NOTEINDX1, CREATDDT, MODIFDT, USERDEF1, USERDEF2, PostSlsIn, ");
        sql.Append("PostIvIn, PostPurchIn, PostPRIn, ADJINFL, INFLAEQU, INFLAREV, '' as ALIAS, CorrespondingUnit, ");
        // Tax_Date gets the same fixed literal date as RVRSNGDT. VOIDED and the back-out and
        // correcting columns are read from GL20000.
        sql.Append("'1900-01-01' as Tax_Date, VOIDED, Back_Out_JE, Back_Out_JE_Year, Original_JE, Original_JE_Year, ");
        // 1 marks open rows, matching the Open item of the Document status list.
        sql.Append("Original_JE_Seq_Num, Correcting_JE, Correcting_JE_Year, 1 as ASI_Document_Status ");
        // The inner join drops open rows whose ACTINDX has no GL00100 row.
        sql.Append("from GL20000 with (NOLOCK) inner join GL00100 with (NOLOCK) on GL20000.ACTINDX = GL00100.ACTINDX ");
        return sql.ToString();
    }

    /// <summary>
    /// Mirrors the open branch column for column over GL30000. It differs only in that OPENYEAR is
    /// 0, HSTYEAR is read from the table, and the status constant is 2.
    /// </summary>
    private static string GetGlHistTrxView()
    {
        var sql = new StringBuilder();
        // The text is wrapped differently from the open branch, but the column order must stay
        // identical, since UNION ALL pairs columns by position.
        sql.Append("select GL30000.JRNENTRY, '' as BACHNUMB, '' as BCHSOURC, RCTRXSEQ, SOURCDOC, REFRENCE, DSCRIPTN, TRXDATE, GL30000.ACTINDX, POLLDTRX,  ");
        sql.Append("'1900-01-01' as RVRSNGDT, 0 as RCRNGTRX, 0 as BALFRCLC, 0 as PSTGSTUS, LASTUSER, LSTDTEDT, USWHPSTD, ORGNTSRC, ORGNATYP, QKOFSET, 0 as TRXTYPE,  ");
        sql.Append("0 as SQNCLINE, TRXSORCE, '' as RVTRXSRC, SERIES, ORTRXTYP, ORCTRNUM, ORMSTRID, ORMSTRNM, ORDOCNUM, ORPSTDDT, ORTRXSRC, OrigDTASeries,  ");
        sql.Append("OrigSeqNum, DTA_GL_Status, '' as DTAControlNum, 0 as DTATRXType, DTA_Index, CURNCYID, CURRNIDX, RATETPID, EXGTBLID, XCHGRATE, EXCHDATE, TIME1, ");
        // OPENYEAR is 0 and HSTYEAR is real here, the reverse of the open branch.
        sql.Append("RTCLCMTD, GL30000.NOTEINDX, CRDTAMNT, DEBITAMT, ORCRDAMT, ORDBTAMT, PERIODID, 0 as OPENYEAR, HSTYEAR, 0 as CLOSEDYR, 0 as HISTRX,  ");
        sql.Append("0 as REVPRDID, 0 as REVYEAR, 0 as REVCLYR, 0 as REVHIST, 0 as ERRSTATE, ICTRX, ORCOMID, ORIGINJE, 0 as ICDISTS, 0 as PRNTSTUS, DOCDATE, ACTDESCR, ");
        sql.Append("ACCTTYPE, PSTNGTYP, 0 as TRXAMNT, FXDORVAR, '' as INTERID, 0 as ORIGAMT, DECPLACS, '0x00000000' as GLHDRMSG, '0x00000000' as GLHDRMS2,  ");
        sql.Append("'0x00000000' as GLHDRVAL, '0x00000000' as GLLINMSG, '0x00000000' as GLLINMS2, '0x00000000' as GLLINVAL, DENXRATE, MCTRXSTT, PPSGNMBR,  ");
        sql.Append("PSTGNMBR, 0 as LNESTAT, GL00100.ACCTTYPE as ASI_Account_Type, GL00100.PSTNGTYP as ASI_Posting_Type, MNACSGMT, ACCATNUM, ACTIVE, TPCLBLNC,  ");
        sql.Append("GL00100.DECPLACS as ASI_Decimal_Places, GL00100.ACTDESCR as ASI_Account_Description, GL00100.FXDORVAR as ASI_Fixed_Or_Variable,  ");
        sql.Append("GL00100.BALFRCLC as ASI_Balance_For_Calculat, DSPLKUPS, CNVRMTHD, HSTRCLRT, GL00100.NOTEINDX as NOTEINDX1, CREATDDT, MODIFDT, USERDEF1, ");
        sql.Append("USERDEF2, PostSlsIn, PostIvIn, PostPurchIn, PostPRIn, ADJINFL, INFLAEQU, INFLAREV, '' as ALIAS, CorrespondingUnit, '1900-01-01' as Tax_Date, VOIDED,  ");
        // 2 marks history rows, matching the History item of the Document status list.
        sql.Append("Back_Out_JE, Back_Out_JE_Year, Original_JE, Original_JE_Year, Original_JE_Seq_Num, Correcting_JE, Correcting_JE_Year, 2 as ASI_Document_Status ");
        // Same join rule as the other branches: rows without a GL00100 match are left out.
        sql.Append("FROM GL30000 with (NOLOCK) INNER JOIN GL00100 with (NOLOCK) ON GL30000.ACTINDX = GL00100.ACTINDX ");
        return sql.ToString();
    }

    /// <summary>
    /// Builds the selectable field list. Most entries name a column on svGLTrx, GL00100 or MC40200.
    /// Entries with an empty table carry a SQL Script run inside the query, which can reference
    /// those aliases: the Note script looks up SY03900 by svGLTrx.NOTEINDX, and the master note
    /// uses GL00100.NOTEINDX. The connection is used only to find which account segment columns
    /// GL00100 has.
    /// </summary>
    public static FieldMetadataResponse GetFields(DbConnection db, string version)
    {
        // Lookup scripts use top 1 with isnull, so a missing row yields '' instead of NULL. The
        // Business object key script joins a fixed prefix (its doubled C# backslashes each become
        // one), the JRNENTRY, '~' and TRXDATE formatted as M/d/yyyy. So journal entry 1234 gives
        // the prefix, then 1234~, then the date. The Decimal places scripts subtract 1 from
        // DECPLACS, so a stored 3 shows as 2.
        var fields = new List<FieldMetadata>
        {
            new("svGLTrx", "JRNENTRY", "Journal entry", FieldType.NUMBER, 2, true),
            new("svGLTrx", "SERIES", "Series", FieldType.LIST, true) { ListItems = new List<FieldListItemMetadata>
            {
                new(1, "All"),
                new(2, "Financial"),
                new(3, "Sales"),
                new(4, "Purchasing"),
                new(5, "Inventory"),
                new(6, "Payroll"),
                new(7, "Project")
            } },
            new("svGLTrx", "TRXDATE", "Transaction date", FieldType.DATE, true),
            new("", "Account number", FieldType.STRING, false) { Script = "isnull((select top 1 rtrim(ACTNUMST) from GL00105 where ACTINDX = GL00100.ACTINDX),'')", ScriptLanguage = ScriptLanguage.SQL.ToString()},
            new("svGLTrx", "ACTDESCR", "Account description", FieldType.STRING, true),
            new("svGLTrx", "CRDTAMNT", "Credit amount", FieldType.DECIMAL, true),
            new("svGLTrx", "DEBITAMT", "Debit amount", FieldType.DECIMAL, true),
            new("svGLTrx", "CURRNIDX", "Currency index", FieldType.NUMBER, false){SummaryMethod = SummaryMethod.NONE.ToString() },
            new("svGLTrx", "BACHNUMB", "Batch number", FieldType.STRING, false),
            new("svGLTrx", "DTA_GL_Status", "DTA GL status", FieldType.NUMBER, false){SummaryMethod = SummaryMethod.NONE.ToString() },
            new("svGLTrx", "DTA_Index", "DTA index", FieldType.NUMERIC, false){DecimalPlaces = 0, SummaryMethod = SummaryMethod.NONE.ToString() },
            new("svGLTrx", "DSCRIPTN", "Description", FieldType.STRING, false),
            new("svGLTrx", "EXCHDATE", "Exchange date", FieldType.DATE, false),
            new("svGLTrx", "XCHGRATE", "Exchange rate", FieldType.NUMERIC, false){DecimalPlaces = 5, SummaryMethod = SummaryMethod.NONE.ToString() },
            new("svGLTrx", "EXGTBLID", "Exchange table ID", FieldType.STRING, false),
            new("svGLTrx", "HSTYEAR", "History year", FieldType.NUMBER, false){SummaryMethod = SummaryMethod.NONE.ToString() },
            new("svGLTrx", "ICTRX", "Intercompany transaction", FieldType.TRUE_FALSE, false),
            new("svGLTrx", "ACTINDX", "Account index", FieldType.NUMBER, 1, false){SummaryMethod = SummaryMethod.NONE.ToString() },
            new("svGLTrx", "LSTDTEDT", "Last date edited", FieldType.DATE, false),
            new("svGLTrx", "LASTUSER", "Last user", FieldType.STRING, false),
            new("svGLTrx", "INTERID", "Intercompany ID", FieldType.STRING, false),
            new("svGLTrx", "NOTEINDX", "Note index", FieldType.NUMERIC, false){DecimalPlaces = 0, SummaryMethod = SummaryMethod.NONE.ToString() },
            new("", "Note", FieldType.TEXT, false) { Script = "isnull((select top 1 TXTFIELD from SY03900 where NOTEINDX = svGLTrx.NOTEINDX),'')", ScriptLanguage = ScriptLanguage.SQL.ToString()},
            new("", "Business object key", FieldType.STRING, false){Script = "'0\\GL\\Transaction Entry\\' + CAST(svGLTrx.JRNENTRY AS VARCHAR) + '~' + FORMAT(svGLTrx.TRXDATE, 'M/d/yyyy')", ScriptLanguage = ScriptLanguage.SQL.ToString()},
            new("svGLTrx", "OPENYEAR", "Open year", FieldType.NUMBER, 6, false){SummaryMethod = SummaryMethod.NONE.ToString() },
            new("svGLTrx", "ORCOMID", "Originating company ID", FieldType.STRING, false),
            new("svGLTrx", "ORCTRNUM", "Originating control number", FieldType.STRING, false),
            new("svGLTrx", "ORDOCNUM", "Originating document number", FieldType.STRING, false),
            new("svGLTrx", "ORIGINJE", "Originating journal entry", FieldType.NUMBER, false){SummaryMethod = SummaryMethod.NONE.ToString() },
            new("svGLTrx", "ORMSTRID", "Originating master ID", FieldType.STRING, false),
            new("svGLTrx", "ORMSTRNM", "Originating master name", FieldType.STRING, false),
            new("svGLTrx", "ORPSTDDT", "Originating posted date", FieldType.DATE, false),
            new("svGLTrx", "OrigSeqNum", "Originating sequence number", FieldType.NUMBER, false){SummaryMethod = SummaryMethod.NONE.ToString() },
            new("svGLTrx", "ORGNTSRC", "Originating source", FieldType.STRING, false),
            new("svGLTrx", "ORTRXSRC", "Originating transaction source", FieldType.STRING, false),
            new("svGLTrx", "POLLDTRX", "Polled transaction", FieldType.TRUE_FALSE, false),
            new("svGLTrx", "QKOFSET", "Quick offset", FieldType.NUMBER, false){SummaryMethod = SummaryMethod.NONE.ToString() },
            new("svGLTrx", "RATETPID", "Rate type ID", FieldType.STRING, false),
            new("svGLTrx", "RCTRXSEQ", "Recurring transaction sequence", FieldType.NUMERIC, false){DecimalPlaces = 0, SummaryMethod = SummaryMethod.NONE.ToString() },
            new("svGLTrx", "REFRENCE", "Reference", FieldType.STRING, false),
            new("svGLTrx", "SQNCLINE", "Sequence number", FieldType.NUMERIC, false){DecimalPlaces = 0, SummaryMethod = SummaryMethod.NONE.ToString() },
            new("svGLTrx", "SOURCDOC", "Source document", FieldType.STRING, false),
            new("svGLTrx", "TRXSORCE", "Transaction source", FieldType.STRING, false),
            new("svGLTrx", "USWHPSTD", "User who posted", FieldType.STRING, false),
            new("svGLTrx", "ORCRDAMT", "Originating credit amount", FieldType.DECIMAL, false),
            new("svGLTrx", "ORDBTAMT", "Originating debit amount", FieldType.DECIMAL, false),
            new("svGLTrx", "DOCDATE", "Document date", FieldType.DATE, false),
            new("svGLTrx", "DENXRATE", "Denomination exchange rate", FieldType.NUMERIC, false){DecimalPlaces = 5, SummaryMethod = SummaryMethod.NONE.ToString() },
            new("svGLTrx", "PPSGNMBR", "Period posting number", FieldType.NUMBER, false){SummaryMethod = SummaryMethod.NONE.ToString() },
            new("svGLTrx", "PSTGNMBR", "Posting number", FieldType.NUMBER, false){SummaryMethod = SummaryMethod.NONE.ToString() },
            new("svGLTrx", "PERIODID", "Period ID", FieldType.NUMBER, false){SummaryMethod = SummaryMethod.NONE.ToString() },
            new("svGLTrx", "TIME1", "Exchange time", FieldType.TIME, false),
            new("svGLTrx", "RVRSNGDT", "Reversing date", FieldType.DATE, false),
            new("svGLTrx", "RCRNGTRX", "Recurring transaction", FieldType.TRUE_FALSE, false),
            new("svGLTrx", "RVTRXSRC", "Reversing transaction source", FieldType.STRING, false),
            new("svGLTrx", "DTAControlNum", "DTA control number", FieldType.STRING, false),
            new("svGLTrx", "CLOSEDYR", "Closed year", FieldType.NUMBER, false){SummaryMethod = SummaryMethod.NONE.ToString() },
            new("svGLTrx", "HISTRX", "History transaction", FieldType.TRUE_FALSE, false),
            new("svGLTrx", "REVPRDID", "Reversing period ID", FieldType.NUMBER, false){SummaryMethod = SummaryMethod.NONE.ToString() },
            new("svGLTrx", "REVYEAR", "Reversing year", FieldType.NUMBER, false){SummaryMethod = SummaryMethod.NONE.ToString() },
            new("svGLTrx", "REVCLYR", "Reversing closed year", FieldType.NUMBER, false){SummaryMethod = SummaryMethod.NONE.ToString() },
            new("svGLTrx", "REVHIST", "Reversing history transaction", FieldType.TRUE_FALSE, false),
            new("svGLTrx", "ICDISTS", "Intercompany distributions", FieldType.TRUE_FALSE, false),
            new("svGLTrx", "PRNTSTUS", "Printing status", FieldType.NUMBER, false){SummaryMethod = SummaryMethod.NONE.ToString() },
            new("", "Decimal places", FieldType.NUMBER, false){Script = "svGLTrx.DECPLACS - 1", SummaryMethod = SummaryMethod.NONE.ToString(), ScriptLanguage = ScriptLanguage.SQL.ToString()},
            new("svGLTrx", "GLLINMSG", "GL line messages", FieldType.STRING, false),
            new("svGLTrx", "GLLINMS2", "GL line messages 2", FieldType.STRING, false),
            new("svGLTrx", "GLHDRMSG", "GL header messages", FieldType.STRING, false),
            new("svGLTrx", "GLHDRMS2", "GL header messages 2", FieldType.STRING, false),
            new("svGLTrx", "ERRSTATE", "Error state", FieldType.NUMBER, false){SummaryMethod = SummaryMethod.NONE.ToString() },
            new("svGLTrx", "DTATRXType", "DTA transaction type", FieldType.NUMBER, false){SummaryMethod = SummaryMethod.NONE.ToString() },
            new("GL00100", "MNACSGMT", "Main account segment", FieldType.STRING, false),
            new("GL00100", "ACTDESCR", "Account description from account master", FieldType.STRING, false),
            new("", "Account category number", FieldType.STRING, false) { Script = "isnull((select top 1 rtrim(ACCATDSC) from GL00102 where ACCATNUM = GL00100.ACCATNUM),'')", ScriptLanguage = ScriptLanguage.SQL.ToString() },
            new("GL00100", "ACTIVE", "Active", FieldType.TRUE_FALSE, false),
            new("GL00100", "DSPLKUPS", "Display in lookups", FieldType.STRING, false),
            new("GL00100", "HSTRCLRT", "Historical rate", FieldType.DECIMAL, false),
            new("GL00100", "NOTEINDX", "Note index from account master", FieldType.NUMERIC, false){DecimalPlaces = 0, SummaryMethod = SummaryMethod.NONE.ToString() },
            new("", "Note from account master", FieldType.TEXT, false) { Script = "isnull((select top 1 TXTFIELD from SY03900 where NOTEINDX = GL00100.NOTEINDX),'')", ScriptLanguage = ScriptLanguage.SQL.ToString() },
            new("GL00100", "CREATDDT", "Created date", FieldType.DATE, false),
            new("GL00100", "MODIFDT", "Modified date", FieldType.DATE, false),
            new("GL00100", "USERDEF1", "User defined 1", FieldType.STRING, false),
            new("GL00100", "USERDEF2", "User defined 2", FieldType.STRING, false),
            new("GL00100", "ADJINFL", "Adjust for inflation", FieldType.TRUE_FALSE, false),
            new("GL00100", "INFLAEQU", "Inflation equity account index", FieldType.NUMBER, false){SummaryMethod = SummaryMethod.NONE.ToString() },
            new("GL00100", "INFLAREV", "Inflation revenue account index", FieldType.NUMBER, false){SummaryMethod = SummaryMethod.NONE.ToString() },
            new("svGLTrx", "CorrespondingUnit", "Corresponding unit", FieldType.STRING, false),
            new("svGLTrx", "Tax_Date", "Tax date", FieldType.DATE, false),
            new("svGLTrx", "BCHSOURC", "Batch source", FieldType.STRING, 4, false),
            new("svGLTrx", "VOIDED", "Voided", FieldType.TRUE_FALSE, false),
            new("svGLTrx", "Back_Out_JE", "Back out journal entry", FieldType.NUMBER, false){SummaryMethod = SummaryMethod.NONE.ToString() },
            new("svGLTrx", "Original_JE", "Original journal entry", FieldType.NUMBER, false){SummaryMethod = SummaryMethod.NONE.ToString() },
            new("svGLTrx", "Correcting_JE", "Correcting journal entry", FieldType.NUMBER, false){SummaryMethod = SummaryMethod.NONE.ToString() },
            new("svGLTrx", "ACCTTYPE", "Account type", FieldType.LIST, false){ListItems = new List<FieldListItemMetadata>
            {
                new(1, "Posting account"),
                new(2, "Unit account"),
                new(3, "Posting allocation account"),
                new(4, "Unit allocation account")
            } },
            new("svGLTrx", "ASI_Document_Status", "Document status", FieldType.LIST, 3, false){ListItems = new List<FieldListItemMetadata>
            {
                new(0, "Work"),
                new(1, "Open"),
                new(2, "History")
            } },
            new("svGLTrx", "BALFRCLC", "Balance for calculation", FieldType.LIST, false){ListItems = new List<FieldListItemMetadata>
            {
                new(0, "Net change"),
                new(1, "Period balances")
            } },
            new("svGLTrx", "FXDORVAR", "Fixed or variable", FieldType.LIST, false){ListItems = new List<FieldListItemMetadata>
            {
                new(0, ""),
                new(1, "Fixed allocation"),
                new(2, "Variable allocation")
            } },
            new("svGLTrx", "OrigDTASeries", "Originating DTA series", FieldType.LIST, false){ListItems = new List<FieldListItemMetadata>
            {
                new(0, ""),
                new(1, "All"),
                new(2, "Financial"),
                new(3, "Sales"),
                new(4, "Purchasing"),
                new(5, "Inventory"),
                new(6, "Payroll"),
                new(7, "Project")
            } },
            new("svGLTrx", "ORTRXTYP", "Originating transaction type", FieldType.LIST, false){ListItems = new List<FieldListItemMetadata>
            {
                new(1, "Standard"),
                new(2, "Reversing"),
                new(3, "Clearing")
            } },
            new("svGLTrx", "ORGNATYP", "Originating type", FieldType.LIST, 5, false){ListItems = new List<FieldListItemMetadata>
            {
                new(0, ""),
                new(1, "Normal"),
                new(2, "Clearing"),
                new(3, "Recurring"),
                new(4, "Business form")
            } },
            new("svGLTrx", "RTCLCMTD", "Rate calculation method", FieldType.LIST, false){ListItems = new List<FieldListItemMetadata>
            {
                new(0, ""),
                new(1, "Multiply"),
                new(2, "Divide")
            } },
            new("svGLTrx", "PSTNGTYP", "Posting type", FieldType.LIST, false){ListItems = new List<FieldListItemMetadata>
            {
                new(0, "Balance sheet"),
                new(1, "Profit and loss")
            } },
            new("svGLTrx", "LNESTAT", "Line status", FieldType.LIST, false){ListItems = new List<FieldListItemMetadata>
            {
                new(1, "Gain or loss"),
                new(2, "Normal rounding"),
                new(3, "One sided"),
                new(4, "Other rounding"),
                new(5, "Standard"),
                new(6, "Unit account"),
                new(7, "Exchange rate variance")
            } },
            new("svGLTrx", "MCTRXSTT", "Multicurrency transaction state", FieldType.LIST, false){ListItems = new List<FieldListItemMetadata>
            {
                new(0, ""),
                new(1, "No Euro"),
                new(2, "Non-Denomination to non-denomination"),
                new(3, "Non-denomination to Euro"),
                new(4, "Non-Denomination to denomination"),
                new(5, "Denomination to non-denomination"),
                new(6, "Denomination to denomination"),
                new(7, "Denomination to Euro"),
                new(8, "Euro to denomination"),
                new(9, "Euro to non-denomination")
            } },
            new("svGLTrx", "TRXTYPE", "Transaction type", FieldType.LIST, false){ListItems = new List<FieldListItemMetadata>
            {
                new(0, ""),
                new(1, "Standard"),
                new(2, "Reversing"),
                new(3, "Clearing")
            } },
            new("svGLTrx", "GLHDRVAL", "GL header valid", FieldType.LIST, false){ListItems = new List<FieldListItemMetadata>
            {
                new(1, "Valid account number"),
                new(2, "Valid journal entry"),
                new(3, "Valid posting date")
            } },
            new("svGLTrx", "GLLINVAL", "GL line valid", FieldType.LIST, false){ListItems = new List<FieldListItemMetadata>
            {
                new(1, "Valid account number"),
                new(2, "Valid offset account number")
            } },
            new("GL00100", "ACCTTYPE", "Account type from account master", FieldType.LIST, false){ListItems = new List<FieldListItemMetadata>
            {
                new(1, "Posting account"),
                new(2, "Unit account"),
                new(3, "Posting allocation account"),
                new(4, "Unit allocation account")
            } },
            new("GL00100", "PSTNGTYP", "Posting type from account master", FieldType.LIST, false){ListItems = new List<FieldListItemMetadata>
            {
                new(0, "Balance sheet"),
                new(1, "Profit and loss")
            } },
            new("GL00100", "TPCLBLNC", "Typical balance", FieldType.LIST, false){ListItems = new List<FieldListItemMetadata>
            {
                new(0, "Debit"),
                new(1, "Credit")
            } },
            new("GL00100", "FXDORVAR", "Fixed or variable from account master", FieldType.LIST, false){ListItems = new List<FieldListItemMetadata>
            {
                new(0, ""),
                new(1, "Fixed allocation"),
                new(2, "Variable allocation")
            } },
            new("GL00100", "BALFRCLC", "Balance for calculation from account master", FieldType.LIST, false){ListItems = new List<FieldListItemMetadata>
            {
                new(0, "Net change"),
                new(1, "Period balances")
            } },
            new("GL00100", "CNVRMTHD", "Conversion method", FieldType.LIST, false){ListItems = new List<FieldListItemMetadata>
            {
                new(1, "Current"),
                new(2, "Weighted average"),
                new(3, "Historical")
            } },
            new("GL00100", "PostSlsIn", "Post sales in", FieldType.LIST, false){ListItems = new List<FieldListItemMetadata>
            {
                new(1, "Detail"),
                new(2, "Summary")
            } },
            new("GL00100", "PostIvIn", "Post inventory in", FieldType.LIST, false){ListItems = new List<FieldListItemMetadata>
            {
                new(1, "Detail"),
                new(2, "Summary")
            } },
            new("GL00100", "PostPurchIn", "Post purchasing in", FieldType.LIST, false){ListItems = new List<FieldListItemMetadata>
            {
                new(1, "Detail"),
                new(2, "Summary")
            } },
            new("GL00100", "PostPRIn", "Post payroll in", FieldType.LIST, false){ListItems = new List<FieldListItemMetadata>
            {
                new(1, "Detail"),
                new(2, "Summary")
            } },
            new("", "Decimal places from account master", FieldType.NUMBER, false){Script = "GL00100.DECPLACS - 1", ScriptLanguage = ScriptLanguage.SQL.ToString() }
        };

        // Same version check as in GetTables, so Currency ID is offered only when MC40200 is part
        // of the join.
        if (VersionHelper.GreaterThan(version, "9.0.281"))
        {
            fields.Add(new FieldMetadata("MC40200", "CURNCYID", "Currency ID", FieldType.STRING, false));
        }

        // Reads GL00100's actual column names through the live connection, because the loop below
        // adds only the segment columns that exist.
        var segmentFields = DatabaseHelper.GetTableFieldNames(db, "GL00100");
        // Probes ACTNUMBR_1 through ACTNUMBR_11. If GL00100 has ACTNUMBR_1 to ACTNUMBR_4, exactly
        // four fields labelled Segment 1 to Segment 4 are appended, in numeric order, after the
        // fixed fields.
        for (var x = 1; x <= 11; x++)
        {
            var fieldName = $"ACTNUMBR_{x}";
            // Names that are not present are skipped silently. A missing ACTNUMBR_3, for example,
            // just leaves Segment 3 out of the list.
            if (segmentFields.Contains(fieldName))
            {
                fields.Add(new FieldMetadata("GL00100", fieldName, $"Segment {x}", lanleRa.Microservice.Shared.Enums.FieldType.STRING, false));
            }
        }

        return new FieldMetadataResponse { Fields = fields };
    }

    /// <summary>
    /// Returns one form, built by ModuleHelper.GetEditNoteForm from a title and two key strings
    /// passed through unchanged.
    /// </summary>
    public static List<FormMetadata> GetForms()
    {
        return new List<FormMetadata>
        {
            ModuleHelper.GetEditNoteForm("Edit account transaction note", "gl-account-transaction", "gl-account-transaction-note")
        };
    }

    /// <summary>
    /// Computes date-split restrictions so a query over svGLTrx can be run in pieces. Each physical
    /// table is asked for its own TRXDATE start and end, rather than querying the union view.
    /// </summary>
    public static async Task<List<QueryRestrictionModel>> GetSplitQueryRestrictions(DbConnection db)
    {
        // The work branch takes TRXDATE from the header, so GL10000 rather than GL10001 gives its
        // range. The three awaits run one after another on the same connection.
        var workStartEnd = await QueryHelper.GetStartEndDates(db, "GL10000", "TRXDATE");
        var openStartEnd = await QueryHelper.GetStartEndDates(db, "GL20000", "TRXDATE");
        var histStartEnd = await QueryHelper.GetStartEndDates(db, "GL30000", "TRXDATE");

        // The ?. operators turn a null tuple from any table into a null argument instead of
        // throwing. The bounds DateRangeHelper picks from the three starts and three ends define
        // the range.
        var minDate = DateRangeHelper.GetMinDate(workStartEnd?.Item1, openStartEnd?.Item1, histStartEnd?.Item1);
        var maxDate = DateRangeHelper.GetMaxDate(workStartEnd?.Item2, openStartEnd?.Item2, histStartEnd?.Item2);

        // If either bound is null there is nothing to split, and the method returns null rather
        // than an empty list, so callers must handle null.
        if (minDate == null || maxDate == null)
        {
            return null;
        }

        // The restrictions target TRXDATE on svGLTrx, the alias GetTables gives the union, so they
        // cover rows from all three branches at once.
        return SplitRestrictionHelper.GetMonthRestrictions(minDate.Value, maxDate.Value, "TRXDATE", "svGLTrx");
    }
}
