using System;
using System.Collections.Generic;
using HelperLib.Enums;
using TdsBAL.Globals;
using TdsBAL.Model;
using TdsBAL.ORM;
using Xunit;

namespace EasyTDS.Tests
{
    // Openings of Employee_Add / EmployeeTest_Add (job 22) and TDSSectionNumber_Add (job 23).
    [Collection("db")]
    public class EmployeeJobTests
    {
        private readonly DbFixture db;

        public EmployeeJobTests(DbFixture db)
        {
            this.db = db;
        }

        private int Insert(string sql, params object[] values)
        {
            return Convert.ToInt32(db.Scalar(sql + "; SELECT LAST_INSERT_ID()", values));
        }

        [Fact]
        public void EmployeeAdd_LoadDataListsCompanyBranchesAndGradesAndReadsTheEmployee()
        {
            int branch = Insert("INSERT INTO TblBranch (CompanyFid, Branchcode, Branchname) VALUES (41, 'MUM', 'Mumbai')");
            Insert("INSERT INTO TblBranch (CompanyFid, Branchcode, Branchname) VALUES (42, 'OTH', 'Other company')");
            int grade = Insert("INSERT INTO TblGrade (CompanyFid, Gradename) VALUES (41, 'Officer')");
            int emp = Insert("INSERT INTO TblEmployee (CompanyFid, Employeecode, Fname, BranchFid, GradeFid) VALUES (41, 'E001', 'Asha Rao', @p0, @p1)", branch, grade);
            Users.CompanyID = 41;
            try
            {
                // the Hash of Employee_Add.LoadData (Ctr.ToSet)
                var model = new M_Employee();
                var ds = model.ToSet(new Dictionary<string, object> { ["Mode"] = "Select", ["ItemID"] = emp });
                Assert.Equal(Result.Ok, model.ResultType);
                Assert.Equal("Mumbai", ds.Tables["Branch"].Rows[0]["sBranchName"]);
                Assert.Equal(1, ds.Tables["Branch"].Rows.Count);
                Assert.Equal(grade, Convert.ToInt32(ds.Tables["Grade"].Rows[0]["nGradeID"]));
                var row = ds.Tables["Employees"].Rows[0];
                Assert.Equal("E001", row["sEmpCode"]);
                Assert.Equal("Asha Rao", row["sEmpName"]);
                Assert.Equal(branch, Convert.ToInt32(row["nBranchID"]));

                // a new employee (no ItemID): the lists, no employee row
                ds = model.ToSet(new Dictionary<string, object> { ["Mode"] = "Select", ["ItemID"] = 0 });
                Assert.Equal(0, ds.Tables["Employees"].Rows.Count);
            }
            finally
            {
                Users.CompanyID = 0;
            }
        }

        [Fact]
        public void TDSSectionNumberAdd_LoadDataReadsPrefixAndSuffix()
        {
            int id = Insert("INSERT INTO TblTdsSectionNumber (CompanyFID, TanRegistrationFID, TDSSectionFID, TDSCertificatenoprefix, TDSCertificatenopsuffix) VALUES (41, 1, '194C', 'MUM/C/', '/2025')");

            // TDSSectionNumber_Add.LoadData: Ctr.Load(new TblTdsSectionNumber { SectionNumberPid = id })
            var model = new M_SectionNumber();
            var tbl = new TblTdsSectionNumber();
            tbl.SectionNumberPid = id;
            model.Load(tbl);
            Assert.Equal(Result.Ok, model.ResultType);
            Assert.Equal("MUM/C/", tbl.Tdscertificatenoprefix);
            Assert.Equal("/2025", tbl.Tdscertificatenopsuffix);
        }
    }
}
