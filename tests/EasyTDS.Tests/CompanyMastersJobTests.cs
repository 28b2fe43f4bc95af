using System;
using System.Collections.Generic;
using EasyTDS.View;
using HelperLib.Enums;
using TdsBAL.Core;
using TdsBAL.Globals;
using TdsBAL.Model;
using TdsBAL.ORM;
using Xunit;

namespace EasyTDS.Tests
{
    // Visible jobs of the company, role, region, branch and bank pages, called as the pages call them.
    [Collection("db")]
    public class CompanyMastersJobTests
    {
        private readonly DbFixture db;

        public CompanyMastersJobTests(DbFixture db)
        {
            this.db = db;
        }

        [Fact]
        public void BankView_GridCommandDeletesTheRowThenStopsInTheAudit()
        {
            var id = Convert.ToInt32(db.Scalar("INSERT INTO BankMaster (CompanyFid, Bankcode, Bankname) VALUES (0, @p0, @p1); SELECT LAST_INSERT_ID();", "I7-DEL", "Delete me"));

            // the client's delete: {BankPid}; the row goes, then AuditController stops at MsSqlContext4's hidden mode key
            var ex = Assert.Throws<KeyNotFoundException>(() => Bank_View.GridCommand("delete", "dgData", new Dictionary<string, object> { ["BankPid"] = id }));
            Assert.Contains("#2044104540", ex.Message);
            Assert.Equal(0L, Convert.ToInt64(db.Scalar("SELECT COUNT(*) FROM BankMaster WHERE BankPid=@p0", id)));

            // the client's load with the HCONST paging keys: the list query stops at MsSqlValueContext's hidden mode key
            var args = new Dictionary<string, object> { ["CurritemIndex"] = 0, ["ORDER_BY"] = "", ["PAGE_NUMBER"] = 1, ["ROWS_PER_PAGE"] = 50 };
            Assert.Contains("#2044104540", Assert.Throws<KeyNotFoundException>(() => Bank_View.GridCommand("loadData", "dgData", args)).Message);
        }

        [Fact]
        public void RegionAdd_OpeningLoadsTheRegion()
        {
            var id = Convert.ToInt32(db.Scalar("INSERT INTO tblRegion (COMPANY_FID, REGIONCODE, REGIONNAME) VALUES (0, @p0, @p1); SELECT LAST_INSERT_ID();", "I7-N", "North"));

            // Region_Add.LoadData: Ctr.Load(new TblRegion { RegionPid = ItemID })
            var model = new M_region();
            var region = new TblRegion { RegionPid = id };
            model.Load(region);
            Assert.Equal(Result.Ok, model.ResultType);
            Assert.Equal("I7-N", region.Regioncode);
            Assert.Equal("North", region.Regionname);
        }

        [Fact]
        public void ManageRolesAdd_OpeningReadsTheCompanyRow()
        {
            var id = Convert.ToInt32(db.Scalar("INSERT INTO Company_Addresses (user_role_code, user_role_name, comments) VALUES (@p0, @p1, @p2); SELECT LAST_INSERT_ID();", "ACC", "Accounts", "books"));
            try
            {
                Users.CompanyID = id;
                // ManageRoles_Add.LoadData: Ctr.ToTable with ParamKeys.Type = "FETCH_USERROLES" and "id"
                var model = new M_CompanyManageRoles();
                var table = model.ToTable(new Dictionary<string, object> { [ParamKeys.Type] = "FETCH_USERROLES", ["id"] = 0 });
                Assert.Equal(Result.Ok, model.ResultType);
                Assert.Equal(1, table.Rows.Count);
                Assert.Equal("ACC", table.Rows[0]["user_role_code"]);
                Assert.Equal("Accounts", table.Rows[0]["user_role_name"]);
                Assert.Equal("books", table.Rows[0]["comments"]);
            }
            finally
            {
                Users.CompanyID = 0;
            }
        }

        [Fact]
        public void BranchAddAndView_CheckBranchCountAgainstTheLicence()
        {
            Users.BranchCount = 1;
            try
            {
                db.Scalar("DELETE FROM tblStatistics");
                Assert.Equal(string.Empty, TDSHelper.CheckBranchCount(Constants.CHANGE));

                db.Scalar("INSERT INTO tblStatistics (NoOfBranch) VALUES (1)");
                // Branch_Add (INIT=Change): a new branch would pass the limit; Branch_View (View) warns only above it
                Assert.Equal(ErrorConstants.LimitedBranch, TDSHelper.CheckBranchCount(Constants.CHANGE));
                Assert.Equal(string.Empty, TDSHelper.CheckBranchCount(Constants.VIEW));

                db.Scalar("UPDATE tblStatistics SET NoOfBranch = 2");
                Assert.Equal(ErrorConstants.LimitedBranch, TDSHelper.CheckBranchCount(Constants.VIEW));
            }
            finally
            {
                db.Scalar("DELETE FROM tblStatistics");
            }
        }
    }
}
