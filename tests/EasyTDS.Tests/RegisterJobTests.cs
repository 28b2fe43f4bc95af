using System;
using System.Collections.Generic;
using System.Linq;
using HelperLib.Configurator;
using HelperLib.Controller;
using HelperLib.Data;
using HelperLib.Enums;
using HelperLib.View;
using TdsBAL.Core;
using TdsBAL.Globals;
using TdsBAL.Model;
using Xunit;

namespace EasyTDS.Tests
{
    /// <summary>
    /// Visible jobs: the six registers. Each test makes the page's model calls with the keys the page
    /// sends, then runs the report's procedure (named by its layout in 001_EasyTDSView/src/Report/) with the
    /// parameters that the page stores for Print.
    /// </summary>
    [Collection("db")]
    public class RegisterJobTests : IDisposable
    {
        private sealed class View : IView
        {
            public Result? Last;
            public void Notify(string message, string exceptionMsg, Result result, string errorCode) { Last = result; }
        }

        private const int Company = 910;
        private static readonly DateTime From = new DateTime(2023, 4, 1), To = new DateTime(2024, 3, 31);
        private readonly DbFixture db;
        private readonly IController ctr;
        private readonly int x, y;

        public RegisterJobTests(DbFixture db)
        {
            this.db = db;
            Users.CompanyID = Company;
            Users.AssessmentYear = 20242025;
            ctr = new Controller(new View()) { };
            ctr.DataModel = new M_TDSRegister();
            db.Scalar("INSERT INTO TblTdssection (TDSSectionPID, TDSSectionCode, TDSSectionName) VALUES ('9101', '194H', '194H Commission'), ('9102', '194I', '194I Rent')");
            db.Scalar("INSERT INTO TblDeductee (CompanyFid, BranchFid, DeducteetypeFid, Name, Pan) VALUES (910, 1, 'IND', 'R Xavier', 'AAAPX0001X'), (910, 1, 'CO', 'R Yamuna', 'AAACY0001Y')");
            x = Convert.ToInt32(db.Scalar("SELECT DeducteePid FROM TblDeductee WHERE Name = 'R Xavier'"));
            y = Convert.ToInt32(db.Scalar("SELECT DeducteePid FROM TblDeductee WHERE Name = 'R Yamuna'"));
            db.Scalar("INSERT INTO DeducteePayment (CompanyID, DID, SectionID, PaymentDate, AmountPaid) VALUES (910, @p0, '9101', '2023-04-20', 15000), (910, @p0, '9101', '2023-08-05', 25000), (910, @p1, '9101', '2023-06-15', 40000), (910, @p1, '9102', '2023-07-01', 60000), (910, @p0, '9101', '2024-05-01', 99)", x, y);
            db.Scalar("INSERT INTO TblBranch (CompanyFid, Branchcode, Branchname) VALUES (910, 'RMUM', 'R Mumbai')");
            db.Scalar("INSERT INTO TDSChallan (CompanyID, BranchID, SectionID, ChallanSerialNo, DateOfDeposition, TDSAmount, Surcharge, EduCess, Interest, OtherTax) VALUES (910, (SELECT BranchPid FROM TblBranch WHERE Branchcode = 'RMUM'), '9101', '201', '2023-05-07', 750, 0, 0, 0, 0), (910, NULL, '9101', '202', '2023-07-10', 2000, 0, 0, 30, 0), (910, NULL, '9102', '203', '2023-08-20', 6000, 0, 0, 90, 0)");
            db.Scalar("INSERT INTO TDSCertificate (CompanyID, DeducteeID, SectionID, QuarterID, CertificateNo, DateofIssue) VALUES (910, @p0, '9101', 'Q1', 'C-0001', '2023-08-10')", y);
        }

        // the rows go again after each test (other tests count whole tables)
        public void Dispose()
        {
            Users.CompanyID = 0;
            db.Scalar("DELETE FROM TblTdssection WHERE TDSSectionPID IN ('9101', '9102'); DELETE FROM TblDeductee WHERE CompanyFid = 910; DELETE FROM DeducteePayment WHERE CompanyID = 910; DELETE FROM TblBranch WHERE CompanyFid = 910; DELETE FROM TDSChallan WHERE CompanyID = 910; DELETE FROM TDSCertificate WHERE CompanyID = 910");
        }

        // the report's rows: its procedure with the "@" parameters of its layout
        private LiteTable Report(string procedure, params object[] nameValues)
        {
            var p = new Dictionary<string, object>();
            for (int i = 0; i < nameValues.Length; i += 2) p["@" + nameValues[i]] = nameValues[i + 1];
            var dtr = HCfg.NewDatatier;
            var t = dtr.GetLiteTable(procedure, p);
            Assert.True(t != null, dtr.ErrorMessage);
            return t;
        }

        private static string[] Col(LiteTable t, string col)
        {
            return t.Rows.Select(r => Convert.ToString(r[col])).ToArray();
        }

        private string[] Sections(Dictionary<string, object> hash, string text, string value)
        {
            var t = TDSHelper.SectionList(hash);
            return t.Rows.Where(r => r[value].ToString().StartsWith("910")).Select(r => r[value] + "=" + r[text]).ToArray();
        }

        [Fact]
        public void TDSRegister_ListsSectionsDeducteesAndReportsPayments()
        {
            // LoadData: FILLCONTROLS, then the section list; LoadDedutees: DEDUCTEELIST
            var hash = new Dictionary<string, object> { { "Mode", "FILLCONTROLS" } };
            Assert.NotNull(ctr.ToSet(hash));
            Assert.Equal(new[] { "9101=194H Commission", "9102=194I Rent" }, Sections(hash, "Description", "SectionID"));
            var deductees = ctr.ToTable(new Dictionary<string, object> { { "Mode", "DEDUCTEELIST" }, { "sectionid", "9101" }, { "DeducteeType", "All" }, { "startdate", "2023-04-01" }, { "todate", "2024-03-31" } });
            Assert.Equal(new[] { "R Xavier", "R Yamuna" }, Col(deductees, "DeducteeFullName"));

            var rows = Report("TDSRegisterReport", "startdate", From, "todate", To, "sectionid", "9101", "companyid", Company, "deducteeid", x, "deducteetypeid", "All");
            Assert.Equal(new[] { "15000", "25000" }, Col(rows, "AmountPaid"));
        }

        [Fact]
        public void ChallanRegister_ReportsSummaryAndDetail()
        {
            var hash = new Dictionary<string, object> { { EasyTDS.View.ParamKeys.Type, "SECTION_LIST" } };
            Assert.NotNull(ctr.ToTable(hash));
            Assert.Equal(new[] { "9101=194H Commission", "9102=194I Rent" }, Sections(hash, "name", "section_id"));

            var summary = Report("ChallanRegisterSummary", "Startdate_Display", From, "Todate_Display", To, "Challanstatus", "9101", "CompanyID", Company);
            Assert.Equal(new[] { "2023-05=750", "2023-07=2030" }, summary.Rows.Select(r => r["Month"] + "=" + r["Total"]).ToArray());
            var detail = Report("ChallanRegisterDetail", "Startdate_Display", From, "Todate_Display", To, "Challanstatus", "9102", "CompanyID", Company);
            Assert.Equal(new[] { "203" }, Col(detail, "ChallanSerialNo"));
        }

        [Fact]
        public void ChallanBranchWise_ReportsQuarterMonthsPerBranch()
        {
            // btnPrint_Click, quarter Q1: months 4, 5 and 6
            var rows = Report("BranchWiseChallanReport", "Start_Month", 4, "Middle_Month", 5, "End_Month", 6, "CompanyID", Company);
            Assert.Equal(new[] { "R Mumbai" }, Col(rows, "Branch"));
            Assert.Equal(new[] { "750" }, Col(rows, "Month2"));
        }

        [Fact]
        public void CertificateRegister_ListsDeducteesAndReportsCertificatesAndAudit()
        {
            var hash = new Dictionary<string, object> { { Constants.MODE, Constants.LIST } };
            Assert.NotNull(ctr.ToTable(hash));
            Assert.Equal(new[] { "9101=194H Commission", "9102=194I Rent" }, Sections(hash, Constants.ANAME, Constants.ACODE));
            var deductees = ctr.ToTable(new Dictionary<string, object> { { Constants.MODE, Constants._DEDUCTEE }, { Constants._SECTION, "9102" }, { Constants._STARTDATE, "2023-04-01" }, { Constants._TODATE, "2024-03-31" } });
            Assert.Equal(new[] { "R Yamuna" }, Col(deductees, Constants.TXTGRIDDATA));

            Assert.Equal(new[] { "C-0001" }, Col(Report("CertificateRegisterReport", "_STARTDATE", From, "_TODATE", To, "Section", "9101", "COMPANYID", Company, "CODE", 0), "CertificateNo"));
            var audit = Report("AuditRegisterReport", "_STARTDATE", From, "_TODATE", To, "Section", "9101", "COMPANYID", Company, "CODE", 0, "_INTEREST", 18);
            Assert.Equal(new[] { "R Xavier=40000", "R Yamuna=40000" }, audit.Rows.Select(r => r["Deductee"] + "=" + r["AmountPaid"]).ToArray());
        }

        [Fact]
        public void CertificateNotIssuedRegister_ReportsDeducteesWithoutCertificate()
        {
            var deductees = ctr.ToTable(new Dictionary<string, object> { { Constants.MODE, Constants._DEDUCTEE }, { Constants._SECTION, "9101" }, { Constants._STARTDATE, "2023-04-01" }, { Constants._TODATE, "2024-03-31" } });
            Assert.Equal(new[] { x.ToString(), y.ToString() }, Col(deductees, Constants.VALGRIDDATA));

            var rows = Report("CertificateNotIssuedReport", "_STARTDATE", From, "_TODATE", To, "Section", "9101", "COMPANYID", Company, "CODE", 0);
            Assert.Equal(new[] { "R Xavier" }, Col(rows, "Deductee"));
        }

        [Fact]
        public void InterestPenaltyReport_ReportsChallansOfTheSection()
        {
            var hash = new Dictionary<string, object> { { "Mode", "One" } };
            Assert.NotNull(ctr.ToTable(hash));
            Assert.Equal(new[] { "9101=194H Commission", "9102=194I Rent" }, Sections(hash, "Description", "ID"));

            var rows = Report("InterestOnLateDepositReport", "DateFrom", From, "DateTo", To, "SectionID", "9101", "CompanyID", Company, "intrestRate", AppManager.IntrestRate);
            Assert.Equal(new[] { "201", "202" }, Col(rows, "ChallanSerialNo"));
        }

        // Export.ExportToCSV (TDSHelper.ExportToCSV): a file that can't be written is reported, not passed over.
        [Fact]
        public void CsvExportReportsAFileItCannotWrite()
        {
            var dt = new System.Data.DataTable();
            dt.Columns.Add("Name");
            dt.Rows.Add("A");
            Assert.ThrowsAny<System.IO.IOException>(() => TDSHelper.ExportToCSV(dt, System.IO.Path.Combine(System.IO.Path.GetTempPath(), "no-such-folder", "x.csv")));
        }
    }
}
