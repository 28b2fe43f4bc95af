/*
 * SQL pieces of TallyImportQueryProvider.ToSet. Their text is not part of this tree; each holds
 * its own name.
 */
internal static class GetSetQuery
{
    // TallyImportMasterUtility (Mode SHOW): company, years, deductee types, sections, the branches that
    // Users.ApplicableBranch lets the user see (spliced between the two pieces), and TANs (indexes 0-5)
    public const string GetQueryFrSource = "/*------getdataset<Company>------*/ SELECT CompanyPid AS CompanyID, Companyname AS CompanyName FROM tbl_company WHERE CompanyPid = @CompanyID; "
        + "/*------getdataset<Year>------*/ SELECT m.TDSYearMasterPID AS Id, m.TDSYearMasterAssessmentYear AS AssessmentYear FROM TblTdsyear y JOIN TblTdsyearmaster m ON m.TDSYearMasterPID = y.TDSYearMasterFID WHERE y.CompanyFID = @CompanyID ORDER BY m.TDSYearMasterStartYear; "
        + "/*------getdataset<DeducteeCategory>------*/ SELECT DeducteetypePid AS CategoryId, Deducteetypename AS Category FROM TblDeducteetype ORDER BY Deducteetypename; "
        + "/*------getdataset<Section>------*/ SELECT TDSSectionPID AS SectionID, TDSSectionName AS SectionName FROM TblTdssection ORDER BY TDSSectionCode; "
        + "/*------getdataset<Branch>------*/ SELECT BranchID, BranchName FROM (SELECT BranchPid AS BranchID, Branchname AS BranchName, CAST(BranchPid AS CHAR) AS GUID FROM TblBranch WHERE CompanyFid = @CompanyID) b WHERE ";
    public const string EndQueryFrSource = " ORDER BY BranchName; "
        + "/*------getdataset<TAN>------*/ SELECT TanregistrationPid AS TanId, Tanregistrationno AS TanNo FROM tbl_tanregistration WHERE CompanyFid = @CompanyID ORDER BY Tanregistrationno";
}
