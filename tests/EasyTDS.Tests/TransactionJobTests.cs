using System;
using System.Collections.Generic;
using HelperLib.Controller;
using HelperLib.Enums;
using HelperLib.View;
using TdsBAL.Core;
using TdsBAL.Globals;
using TdsBAL.Model;
using TdsBAL.Utils;
using Xunit;

namespace EasyTDS.Tests
{
    /// <summary>Visible jobs: bulk delete (DeleteAllTransaction_View) and the Form 3BA and challan prints.</summary>
    [Collection("db")]
    public class TransactionJobTests
    {
        private sealed class View : IView
        {
            public Result? Last;
            public void Notify(string message, string exceptionMsg, Result result, string errorCode) { Last = result; }
        }

        private readonly DbFixture db;

        public TransactionJobTests(DbFixture db)
        {
            this.db = db;
        }

        // DeleteAllTransaction_View: LoadSectionList and btnPrint_Click, with the keys the page sends.
        [Fact]
        public void BulkDeleteListsSectionsAndDeletesPayments()
        {
            db.Scalar("INSERT INTO TblTdssection (TDSSectionPID, TDSSectionName, FormNo) VALUES ('194C', '194C Contractors', '26Q'), ('194J', '194J Professionals', '26Q'), ('195', '195 Non-residents', '27Q')");
            db.Scalar("INSERT INTO DeducteePayment (CompanyID, SectionID, PaymentDate, AmountPaid, Imported) VALUES (7, '194C', '2023-05-10', 100, 0), (7, '194C', '2023-06-10', 200, 1), (7, '194J', '2023-06-10', 300, 1), (7, '194C', '2024-05-10', 400, 0), (8, '194C', '2023-05-10', 500, 0)");
            db.Scalar("INSERT INTO TblDeductee (CompanyFid, BranchFid, Name) VALUES (7, 1, 'A'), (7, 1, 'B'), (8, 1, 'C')");

            var view = new View();
            IController ctr = new Controller(view);
            ctr.DataModel = new M_TDSRegister();

            var sections = ctr.ToTable(new Dictionary<string, object> { { "Mode", "SectionListForm26Q" } });
            Assert.Equal(new[] { "194C", "194J" }, new[] { sections.Rows[0]["nSectionID"], sections.Rows[1]["nSectionID"] });
            Assert.Equal(2, sections.Rows.Count);

            Func<string, string, Dictionary<string, object>> hash = (section, type) => new Dictionary<string, object>
            {
                { "FromDate", new DateTime(2023, 4, 1) }, { "ToDate", new DateTime(2024, 3, 31) }, { "nSectionID", section },
                { "CompanyID", 7 }, { "TransType", type }, { "EntityType", "tdetails" }, { "Mode", "DeleteAllTransaction" }
            };

            ctr.Delete(hash("194C", "IMP"));
            Assert.Equal(Result.Success, view.Last);
            Assert.Equal(3L, db.Scalar("SELECT COUNT(*) FROM DeducteePayment WHERE CompanyID = 7"));

            ctr.Delete(hash("194C", "ALL"));
            Assert.Equal("300,400", db.Scalar("SELECT GROUP_CONCAT(CAST(AmountPaid AS INT) ORDER BY AmountPaid) FROM DeducteePayment WHERE CompanyID = 7"));
            Assert.Equal(1L, db.Scalar("SELECT COUNT(*) FROM DeducteePayment WHERE CompanyID = 8"));

            ctr.Delete(hash(string.Empty, "DED"));
            Assert.Equal("C", db.Scalar("SELECT GROUP_CONCAT(Name) FROM TblDeductee"));
        }

        // DeducteeComputation_Delete.RadToolBar1_ButtonClick ("abhilogs"): the parameters Form3BA reads under the key.
        [Fact]
        public void Form3BAPrintStoresItsParameters()
        {
            var ay = Users.AssessmentYear;
            Users.AssessmentYear = 20242025;
            try
            {
                var reportParams = new Dictionary<string, object>();
                reportParams["DED_ID"] = 12;
                reportParams["YEAR"] = TDSUtils.SplitAssessmentYear();
                var year = reportParams["YEAR"].ToString().Split('-')[0];
                reportParams["TO_DATE"] = HelperLib.Conversion.C.Date(DateTime.DaysInMonth(int.Parse(year), 3) + "/3/" + year).ToString("MM/dd/yyyy");

                var stored = ReportParameters.GetReportParams(ReportParameters.SetReportParams(reportParams));
                Assert.Equal("2024-2025", stored["YEAR"]);
                Assert.Equal("03/31/2024", stored["TO_DATE"]);
                Assert.Equal(12, stored["DED_ID"]);
            }
            finally { Users.AssessmentYear = ay; }
        }

        // TDSChallan_View.btnPrint_Click: the parameters Print.aspx (fromSP) hands to the report.
        [Fact]
        public void ChallanPrintStoresItsParameters()
        {
            var ay = Users.AssessmentYear;
            Users.AssessmentYear = 20232024;
            try
            {
                var hash = new Dictionary<string, object> { { "Deposit_Id", 5 }, { "AssessmentYearCurr", TDSUtils.SplitAssessmentYear() }, { "Section_Id", 2 } };

                var stored = ReportParameters.GetReportParams(ReportParameters.SetReportParams(hash));
                Assert.Equal("2023-2024", stored["AssessmentYearCurr"]);
                Assert.Equal(5, stored["Deposit_Id"]);
            }
            finally { Users.AssessmentYear = ay; }
        }
    }
}
