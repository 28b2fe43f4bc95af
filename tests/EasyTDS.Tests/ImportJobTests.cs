using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Reflection;
using System.Web;
using System.Web.SessionState;
using HelperLib.Controller;
using HelperLib.DAL;
using HelperLib.Data;
using HelperLib.Enums;
using HelperLib.View;
using TdsBAL.Core;
using TdsBAL.DataImport;
using TdsBAL.Globals;
using TdsBAL.Model;
using System.Xml;
using Xunit;

namespace EasyTDS.Tests
{
    /// <summary>Visible jobs: staged Excel rows imported, the Tally pages' lists, import progress.</summary>
    [Collection("db")]
    public class ImportJobTests : IDisposable
    {
        private sealed class View : IView
        {
            public Result? Last;
            public void Notify(string message, string exceptionMsg, Result result, string errorCode) { Last = result; }
        }

        private readonly DbFixture db;
        private readonly HttpContext saved = HttpContext.Current;

        // ImportTable keys its progress by the session, and the signed-in values live in the session.
        public ImportJobTests(DbFixture db)
        {
            this.db = db;
            var ctx = new HttpContext(new HttpRequest("", "http://localhost/", ""), new HttpResponse(new StringWriter()));
            SessionStateUtility.AddHttpSessionStateToContext(ctx, new HttpSessionStateContainer("i11", new SessionStateItemCollection(),
                new HttpStaticObjectsCollection(), 20, true, HttpCookieMode.UseCookies, SessionStateMode.InProc, false));
            HttpContext.Current = ctx;
        }

        public void Dispose() { HttpContext.Current = saved; }

        // DataImportUtility stages the sheet (PrepareFields: Bank, mode Insert; PrepareDataImport: each field mapped to
        // its column, read through XLDataTier); DataImportUtility_validator validates (the repeated bank is flagged and
        // Import stays off), deletes duplicates, validates again and imports.
        [Fact]
        public void StagedExcelRowsAreValidatedAndImported()
        {
            var model = new TblBankNew();
            model.ImportMode = "Insert";
            var table = ImportTable.GetTable();
            foreach (var c in table.Columns) c.Tag = c.DisplayName;
            table.DtExcel = new XLDataTier().GetDataTable(table.Columns, Path.Combine(SiteFixture.Root, "tests", "EasyTDS.Tests", "Data", "banks.xlsx"), "Banks");
            Assert.Equal(3, table.DtExcel.Rows.Count);

            table.ErrorLocation.Clear();
            table.Validate();
            Assert.Equal(new[] { 2 }, table.ErrorLocation);
            Assert.Equal(LegendColor.DUPLICATEENTRY, table.DtExcel.Rows[2]["BANKNAME_Color"]);

            table.ErrorLocation.Clear();
            table.DeleteDuplicates();
            table.Validate();
            Assert.Empty(table.ErrorLocation);
            Assert.Equal(2, table.DtExcel.Rows.Count);
            bool result;
            table.Insert(out result);

            Assert.True(result);
            Assert.Equal("HDFC Bank:HDFC0002:2,State Bank of India:SBIN0001:1", db.Scalar(
                "SELECT GROUP_CONCAT(CONCAT(NBAN_NAME, ':', NBRA_CODE, ':', CNBRA_GEOGLOC) ORDER BY NBAN_NAME) FROM TmpBank WHERE NBAN_NAME IN ('HDFC Bank', 'State Bank of India')"));
        }

        // The lookups that Validate loads (ImportTable.GetDataSet) hold the company's stored rows: a stored master
        // entry is found, and a bank already stored is flagged on insert.
        [Fact]
        public void LookupsHoldTheCompanysStoredRows()
        {
            Users.CompanyID = 15;
            db.Scalar("INSERT INTO tblCountries (CountryKID, CountryName, CompanyVID) VALUES ('91', 'India', 15)");
            var table = new ImportTable { TableName = "tblBranches" };
            table.Columns.Add(new ColumnInfo { DisplayName = "Country", ColumnName = "CountryKID", IsForeign = true, ForeignTable = "tblCountries", ForeignTableID = "CountryKID", ForeignTableTag = "CountryName" });
            var sheet = new DataTable();
            sheet.Columns.Add("Country");
            sheet.Rows.Add("India");
            table.MasterEntryNotFound(table.GetDataSet(), sheet.Rows[0], 0);
            Assert.Empty(table.ErrorLocation);

            db.Scalar("INSERT INTO TmpBank (NBAN_NAME, NBRA_CODE, CompanyVID) VALUES ('Stored Bank', 'STB0001', 15)");
            var bank = new TblBankNew { ImportMode = "Insert", DtExcel = new DataTable() };
            foreach (var c in bank.Columns) bank.DtExcel.Columns.Add(c.DisplayName);
            bank.DtExcel.Rows.Add("Stored Bank", "STB0002", "Fort", "1");
            bank.Validate();
            Assert.Equal(LegendColor.DATAINDATABASE, bank.DtExcel.Rows[0]["BANKNAME_Color"]);
        }

        // DuplicateEntry and DeleteDuplicates read the unique column by its name, in whatever order the sheet has it.
        [Fact]
        public void DuplicatesAreFoundByColumnName()
        {
            var table = new TblBankNew { ImportMode = "Insert", DtExcel = new DataTable() };
            foreach (var name in new[] { "BRANCHCODE", "BANKNAME", "BRANCHNAME", "GEOGRAPHICALLOCATION" }) table.DtExcel.Columns.Add(name);
            table.DtExcel.Rows.Add("CNRB0001", "Canara Twin", "Fort", "1");
            table.DtExcel.Rows.Add("CNRB0002", "Canara Twin", "Andheri", "2");

            table.DuplicateEntry();
            Assert.Equal(new[] { 1 }, table.ErrorLocation);
            table.DeleteDuplicates();
            Assert.Equal(1, table.DtExcel.Rows.Count);
        }

        // The validator's checks: an empty required cell, a number column holding text.
        [Fact]
        public void ValidateFlagsEmptyRequiredAndMistypedCells()
        {
            var table = new TblBankNew();
            table.ImportMode = "Insert";
            table.DtExcel = new DataTable();
            foreach (var c in table.Columns) table.DtExcel.Columns.Add(c.DisplayName);
            table.DtExcel.Rows.Add("Canara Bank", "", "Fort", "north");

            table.Validate();

            Assert.Equal(LegendColor.COMPULSORYDATA, table.DtExcel.Rows[0]["BRANCHCODE_Color"]);
            Assert.Equal(LegendColor.DATATYPEMISMATCH, table.DtExcel.Rows[0]["GEOGRAPHICALLOCATION_Color"]);
            Assert.False(table.DtExcel.Columns.Contains("BANKNAME_Color"));
        }

        // The payment sheet's PAN check (TblTransactionNew.InValidData): a well-formed PAN passes, one inside other text does not.
        [Fact]
        public void TransactionPanCheckTakesAWholeValidPan()
        {
            var table = new TblTransactionNew();
            var dt = new DataTable();
            foreach (var name in new[] { "Deductee PAN", "Challan No", "Mode of Payment" }) dt.Columns.Add(name);
            dt.Rows.Add("ABCPK1234L", "", "");
            dt.Rows.Add("XABCPK1234LX", "", "");

            table.InValidData(null, dt.Rows[0], 0);
            Assert.False(dt.Columns.Contains("Deductee PAN_Color"));
            table.InValidData(null, dt.Rows[1], 1);
            Assert.Equal(LegendColor.INVALIDDATA, dt.Rows[1]["Deductee PAN_Color"]);
        }

        // TallyImportMasterUtility.btnSubmit1_Click: the parties of the uploaded Tally XML (ParseQuarterlyXML) are
        // imported into TblDeducteeNew for the chosen TAN, not deleted, the company's lookups in their subqueries.
        [Fact]
        public void TallyMasterPartiesAreImported()
        {
            Users.CompanyID = 13;
            Users.YearMasterID = 4;
            var td = new TblDeducteeNew();
            td.ImportMode = "EXCEL";
            var dt = new DataTable();
            foreach (var c in td.Columns) dt.Columns.Add(c.DisplayName);
            var party = new Dictionary<string, string> { { "TanNumber", "PNEA11111A" }, { "Deductee Code", "ABCPK1234L" }, { "DeducteeCatName", "Supplier" },
                { "DeducteeType", "Govt - Central Government" }, { "ComprehensiveAddress", "12 MG Road, Pune" }, { "Phone", "020111" }, { "Mobile", "98200" } };
            var row = dt.NewRow();
            foreach (var kv in party) row[kv.Key] = kv.Value;
            dt.Rows.Add(row);
            td.DtExcel = dt;
            bool result;
            td.Insert(out result);

            Assert.True(result);
            Assert.Equal("PNEA11111A|Supplier|Govt - Central Government|12 MG Road, Pune|020111|98200|4|0", db.Scalar(
                "SELECT CONCAT_WS('|', TanNumber, DeducteeCatName, DeducteeType, ComprehensiveAddress, Phone, Mobile, tdsYearMasterID, Deleted) FROM TblDeducteeNew WHERE DeducteeCode = 'ABCPK1234L' AND tdsCompanyMasterID = 13"));
        }

        // DataImportUtility_validator.btnImportData_Click in update mode (TblDeducteeNew.Update): a sheet row updates the deductee of its own code.
        [Fact]
        public void DeducteeUpdateChangesOnlyTheRowsOwnDeductee()
        {
            Users.CompanyID = 14;
            Users.YearMasterID = 4;
            var td = new TblDeducteeNew();
            var dt = new DataTable();
            foreach (var c in td.Columns) dt.Columns.Add(c.DisplayName);
            foreach (var code in new[] { "UPD1", "UPD2" })
            {
                var row = dt.NewRow();
                row["Deductee Code"] = code;
                row["Phone"] = "111";
                dt.Rows.Add(row);
            }
            td.DtExcel = dt;
            bool result;
            td.Insert(out result);
            Assert.True(result);

            dt.Rows.RemoveAt(1);
            dt.Rows[0]["Phone"] = "222";
            td.Update(out result);

            Assert.True(result);
            Assert.Equal("UPD1:222,UPD2:111", db.Scalar(
                "SELECT GROUP_CONCAT(CONCAT(DeducteeCode, ':', Phone) ORDER BY DeducteeCode) FROM TblDeducteeNew WHERE tdsCompanyMasterID = 14"));
        }

        // ProgressBarStatus shows what the import published under the key of the session (Status in the query string).
        [Fact]
        public void ImportPublishesItsProgress()
        {
            var table = new TblBankNew();
            table.ImportMode = "Insert";
            table.DtExcel = new DataTable();
            foreach (var c in table.Columns) table.DtExcel.Columns.Add(c.DisplayName);
            table.DtExcel.Rows.Add("Progress Bank", "PRG0001", "Main", "3");
            bool result;
            table.Insert(out result);

            var status = ProgressInfo.GetEntityStatus(table.GetUniqueID());
            Assert.True(result);
            Assert.Equal(100, Math.Floor(status.CurrentPosition / status.Count * 100));
            Assert.Equal("Importing Data", status.Name);
            Assert.Equal(1L, db.Scalar("SELECT COUNT(*) FROM TmpBank WHERE NBAN_NAME = 'Progress Bank'"));
        }

        // TallyImportUtility's upload (Import_Excel_Tally_Xml): each ledger entry of a voucher gives its own name and amount.
        [Fact]
        public void TallyUploadReadsEachLedgerEntry()
        {
            // Mono's Page reads the site's configuration when it is made, which a request made up here can't give.
            var context = HttpContext.Current;
            HttpContext.Current = null;
            var page = new EasyTDS.View.TallyImportUtility();
            HttpContext.Current = context;
            foreach (var control in new Dictionary<string, object> { ["txtGrossAmt"] = new Telerik.Web.UI.RadTextBox { Text = "" },
                ["rcbLedgerNames1"] = new Telerik.Web.UI.RadComboBox(), ["rcbLedgerNames2"] = new Telerik.Web.UI.RadComboBox(),
                ["ddlSection"] = new System.Web.UI.WebControls.DropDownList() })
                typeof(EasyTDS.View.TallyImportUtility).GetField(control.Key, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(page, control.Value);
            var xml = new XmlDocument();
            xml.LoadXml("<ENVELOPE><BODY><DATA><TALLYMESSAGE><VOUCHER>" +
                "<ALLLEDGERENTRIES.LIST><LEDGERNAME>Rent Paid</LEDGERNAME><AMOUNT>-12000.50</AMOUNT></ALLLEDGERENTRIES.LIST>" +
                "<ALLLEDGERENTRIES.LIST><LEDGERNAME>TDS on Rent</LEDGERNAME><AMOUNT>1200.05</AMOUNT></ALLLEDGERENTRIES.LIST>" +
                "</VOUCHER></TALLYMESSAGE></DATA></BODY></ENVELOPE>");

            typeof(EasyTDS.View.TallyImportUtility).GetMethod("Import_Excel_Tally_Xml", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(page, new object[] { xml });

            var row = ((DataTable)HttpContext.Current.Session["XML_FILE"]).Rows[0];
            Assert.Equal(new object[] { "Rent Paid", "-12000.5", "TDS on Rent", "1200.05" },
                new[] { row["Ledger1"], row["AmountOfLedger1"], row["Ledger2"], row["AmountOfLedger2"] });
        }

        // TallyImportMasterUtility.SetComboData: years, deductee types and TANs of the signed-in company.
        [Fact]
        public void TallyMasterPageListsYearsTypesAndTans()
        {
            db.Scalar("INSERT INTO TblTdsyearmaster (TDSYearMasterPID, TDSYearMasterName, TDSYearMasterStartMonth, TDSYearMasterStartYear, TDSYearMasterStartMonthVal, TDSYearMasterEndMonth, TDSYearMasterEndYear, TDSYearMasterEndMonthVal, TDSYearMasterAssessmentYear) VALUES ('I11-24', 'FY 2024-25', 'Apr', 2024, 4, 'Mar', 2025, 3, '2025-2026')");
            db.Scalar("INSERT INTO TblTdsyear (CompanyFID, TDSYearMasterFID) VALUES (11, 'I11-24'), (12, 'I11-24')");
            db.Scalar("INSERT INTO tbl_tanregistration (CompanyFid, Tanregistrationno) VALUES (11, 'PNEA11111A'), (11, 'PNEB22222B'), (12, 'SRTC33333C')");
            db.Scalar("INSERT INTO TblDeducteetype (DeducteetypePid, Deducteetypename) VALUES ('I11-OT', 'Other')");
            Users.CompanyID = 11;

            IController ctr = new Controller(new View());
            ctr.DataModel = new M_TallyImportUtility();
            var ls = ctr.ToSet(new Dictionary<string, object> { { "Mode", "SHOW" } });

            Assert.Equal("2025-2026", ls.Tables[1].Rows[0]["AssessmentYear"]);
            Assert.Equal(1, ls.Tables[1].Rows.Count);
            Assert.Contains(ls.Tables[2].Rows, r => (string)r["Category"] == "Other");
            Assert.Equal(new object[] { "PNEA11111A", "PNEB22222B" }, new[] { ls.Tables[5].Rows[0]["TanNo"], ls.Tables[5].Rows[1]["TanNo"] });
            Assert.Equal(2, ls.Tables[5].Rows.Count);
        }

        // TallyImportUtility.btnUpload_Click: the sections that the ledgers are mapped to (TDSHelper.AllSectionList).
        [Fact]
        public void TallyUploadListsSections()
        {
            db.Scalar("INSERT INTO TblTdssection (TDSSectionPID, TDSSectionCode, TDSSectionName) VALUES ('I11-194A', '194A', '194A Interest'), ('I11-194I', '194I', '194I Rent')");

            var sections = TDSHelper.AllSectionList(new Dictionary<string, object>());

            Assert.Contains(sections.Rows, r => (string)r["SectionID"] == "I11-194A" && (string)r["SectionName"] == "194A Interest");
            Assert.Contains(sections.Rows, r => (string)r["SectionID"] == "I11-194I" && (string)r["SectionName"] == "194I Rent");
        }
    }
}
