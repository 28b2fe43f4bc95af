-- EasyTDS schema for MariaDB 10.11 (the `mysql` engine; see DESIGN.md "Database").
-- Tables and columns that the ORM classes (TdsBAL/ORM/Tbl*.cs), the import definitions
-- (DataImport/Tbl*New.cs, TblBankNew.cs) and the visible SQL name. Types follow each ColumnInfo:
-- Int -> INT, VarChar(n) -> VARCHAR(n) (TEXT above 1024), Bit -> TINYINT(1), DateTime -> DATETIME,
-- Float -> DOUBLE, Text -> LONGTEXT, Image -> LONGBLOB; primary key + identity -> AUTO_INCREMENT.
-- ColumnInfo(name, primary, related, identity, nullable, type, size).
-- Import columns without a size are VARCHAR(255). The server runs with lower_case_table_names=1
-- (SQL Server resolves names without regard to case), so names that differ only in case
-- (tblRegion / TblRegion) are one table holding the columns of both.
-- Left out: tables whose names are hidden strings (TblBankbranch, TblBranch), TblEmployee (no
-- ColumnInfo), names built at run time (Transaction<year>, BDO_S1_Part*_<year>,
-- TDSChalPayment_<year>).
-- No rows: nothing visible reads a table before sign-in; the login set that PostUserConfigure
-- reads (Sys_Pages, Sys_AppResources) comes from hidden SQL (M_Login.ToSet).

SET NAMES utf8mb4;

-- ORM classes. Where Meta gives no table name the class name is used
-- (Meta["Class"]); TblUser and TblUserrole take the names Q_Login uses (tblUser, tblUserRole).

-- TblBank (ORM/TblBank.cs)
CREATE TABLE IF NOT EXISTS `BankMaster` (
  `CompanyFid` INT NOT NULL,
  `BankPid` INT NOT NULL AUTO_INCREMENT,
  `Bankcode` VARCHAR(45) NULL,
  `Bankname` VARCHAR(100) NULL,
  `BankhOaddress` TEXT NULL,
  `Accountwidth` INT NULL,
  PRIMARY KEY (`BankPid`)
) DEFAULT CHARSET=utf8mb4;

-- TblCompany (ORM/TblCompany.cs)
CREATE TABLE IF NOT EXISTS `tbl_company` (
  `CompanyPid` INT NOT NULL AUTO_INCREMENT,
  `CompanygroupFid` INT NULL,
  `Companycode` VARCHAR(45) NULL,
  `Companyguid` VARCHAR(500) NULL,
  `Companymachinecode` VARCHAR(500) NULL,
  `Companyunlockcode` VARCHAR(500) NULL,
  `Companyname` VARCHAR(255) NULL,
  `Address` VARCHAR(255) NULL,
  `Premise` VARCHAR(255) NULL,
  `Road` VARCHAR(255) NULL,
  `Area` VARCHAR(255) NULL,
  `Companycity` VARCHAR(255) NULL,
  `Companypincode` VARCHAR(255) NULL,
  `Companystate` VARCHAR(255) NULL,
  `Companycountry` VARCHAR(255) NULL,
  `Companypan` VARCHAR(50) NULL,
  `Companystdcode` VARCHAR(255) NULL,
  `Companytelephone` VARCHAR(255) NULL,
  `Companyfax` VARCHAR(255) NULL,
  `Companyemail` VARCHAR(255) NULL,
  `Companywebsite` VARCHAR(255) NULL,
  `CommonUserName` TINYINT(1) NULL,
  `EnableAutoRefresh` TINYINT(1) NULL,
  `ReportFolder` VARCHAR(500) NULL,
  `Companylogo` LONGBLOB NULL,
  `Companytitle` VARCHAR(500) NULL,
  `Companycreationdate` DATETIME NULL,
  `Evaluationdays` INT NULL,
  `Companydefaultreportformat` VARCHAR(50) NULL,
  `Auditenable` TINYINT(1) NULL,
  `Auditmaxdays` INT NULL,
  `Sortkeyenabled` TINYINT(1) NULL,
  `SortKey1` VARCHAR(200) NULL,
  `SortKey2` VARCHAR(200) NULL,
  `SortKey3` VARCHAR(200) NULL,
  `EmailconfigFid` INT NULL,
  `DeducteeDuplicationOn` VARCHAR(50) NULL,
  PRIMARY KEY (`CompanyPid`)
) DEFAULT CHARSET=utf8mb4;

-- TblCompanygroup (ORM/TblCompanygroup.cs)
CREATE TABLE IF NOT EXISTS `tbl_companygroup` (
  `CompanygroupPid` INT NOT NULL AUTO_INCREMENT,
  `Companygroupcode` VARCHAR(45) NULL,
  `Companygroupname` VARCHAR(100) NULL,
  PRIMARY KEY (`CompanygroupPid`)
) DEFAULT CHARSET=utf8mb4;

-- TblContracttype (ORM/TblContracttype.cs)
CREATE TABLE IF NOT EXISTS `TblContracttype` (
  `ContracttypePid` VARCHAR(45) NOT NULL,
  `Contracttypename` VARCHAR(45) NULL,
  PRIMARY KEY (`ContracttypePid`)
) DEFAULT CHARSET=utf8mb4;

-- TblDeductee (ORM/TblDeductee.cs)
CREATE TABLE IF NOT EXISTS `TblDeductee` (
  `CompanyFid` INT NOT NULL,
  `DeducteePid` INT NOT NULL AUTO_INCREMENT,
  `BranchFid` INT NOT NULL,
  `DeducteetypeFid` VARCHAR(45) NULL,
  `ContracttypeFid` VARCHAR(45) NULL,
  `DeducteegroupFid` INT NULL,
  `Name` VARCHAR(135) NULL,
  `Deducteecode` VARCHAR(45) NULL,
  `Pan` VARCHAR(20) NULL,
  `Flat` VARCHAR(255) NULL,
  `Premise` VARCHAR(255) NULL,
  `Road` VARCHAR(255) NULL,
  `Area` VARCHAR(255) NULL,
  `Town` VARCHAR(255) NULL,
  `Pincode` VARCHAR(45) NULL,
  `State` VARCHAR(255) NULL,
  `Country` VARCHAR(255) NULL,
  `Phone1` VARCHAR(255) NULL,
  `Phone2` VARCHAR(255) NULL,
  `Email` VARCHAR(255) NULL,
  `Website` VARCHAR(255) NULL,
  `Contactperson` VARCHAR(255) NULL,
  `Contactpersonmobile` VARCHAR(255) NULL,
  `Contactpersonemail` VARCHAR(255) NULL,
  `CreationMode` VARCHAR(10) NULL,
  `Imported` TINYINT(1) NULL,
  `IsLowerRate` TINYINT(1) NULL,
  `CertificateNo` VARCHAR(30) NULL,
  `DefaultReason` VARCHAR(20) NULL,
  `TaxIdentificationNumber` VARCHAR(250) NULL,
  PRIMARY KEY (`DeducteePid`)
) DEFAULT CHARSET=utf8mb4;

-- TblDeducteegroup (ORM/TblDeducteegroup.cs)
CREATE TABLE IF NOT EXISTS `TblDeducteegroup` (
  `DeducteegroupPid` INT NOT NULL AUTO_INCREMENT,
  `Groupname` VARCHAR(250) NULL,
  `CompanyFid` INT NULL,
  PRIMARY KEY (`DeducteegroupPid`)
) DEFAULT CHARSET=utf8mb4;

-- TblDeducteetype (ORM/TblDeducteetype.cs)
CREATE TABLE IF NOT EXISTS `TblDeducteetype` (
  `DeducteetypePid` VARCHAR(45) NOT NULL,
  `Deducteetypename` VARCHAR(45) NULL,
  `IsCorporate` TINYINT(1) NULL,
  PRIMARY KEY (`DeducteetypePid`)
) DEFAULT CHARSET=utf8mb4;

-- TblPages (ORM/TblPages.cs)
CREATE TABLE IF NOT EXISTS `TblPages` (
  `PageId` INT NOT NULL,
  `elemtype` VARCHAR(45) NULL,
  `title` VARCHAR(275) NULL,
  `isroot` TINYINT(1) NULL,
  `isparent` TINYINT(1) NULL,
  `parentid` VARCHAR(75) NULL,
  `menuindex` DOUBLE NULL,
  `prefix` VARCHAR(245) NULL,
  `url` VARCHAR(65) NULL,
  `pagetype` VARCHAR(245) NULL,
  `querystring` VARCHAR(245) NULL,
  `suffix` VARCHAR(245) NULL,
  `img` VARCHAR(50) NULL,
  `tip` VARCHAR(85) NULL,
  `tgt` VARCHAR(45) NULL,
  `usertype` LONGTEXT NULL,
  `toolbaritem` TINYINT(1) NULL,
  `relatedmenuid` INT NULL,
  `isnotapplicable` INT NULL,
  `AddRights` LONGTEXT NULL,
  `EditRights` LONGTEXT NULL,
  `DeleteRights` LONGTEXT NULL,
  `ResFid` VARCHAR(150) NULL,
  `NotresFid` VARCHAR(150) NULL,
  `specialcss` VARCHAR(200) NULL,
  `isgroup` TINYINT(1) NULL,
  `DebugItem` TINYINT(1) NULL,
  `relatedtools` VARCHAR(250) NULL,
  PRIMARY KEY (`PageId`)
) DEFAULT CHARSET=utf8mb4;

-- TblPanregistration (ORM/TblPanregistration.cs)
CREATE TABLE IF NOT EXISTS `tblPANregistration` (
  `PANREGISTRATION_PID` INT NOT NULL AUTO_INCREMENT,
  `COMPANY_FID` INT NULL,
  `PAN_NAME` VARCHAR(50) NULL,
  `PAN_NUMBER` VARCHAR(50) NULL,
  `ADDRESS` VARCHAR(500) NULL,
  `PREMISE` VARCHAR(250) NULL,
  `ROAD` VARCHAR(250) NULL,
  `AREA` VARCHAR(150) NULL,
  `CITY` VARCHAR(150) NULL,
  `PINCODE` VARCHAR(50) NULL,
  `STATE` VARCHAR(150) NULL,
  `COUNTRY` VARCHAR(150) NULL,
  `STDCODE` VARCHAR(10) NULL,
  `TELEPHONE` VARCHAR(50) NULL,
  `FAX` VARCHAR(50) NULL,
  `ISFIRSTPAN` TINYINT(1) NULL,
  PRIMARY KEY (`PANREGISTRATION_PID`)
) DEFAULT CHARSET=utf8mb4;

-- TblReasonfordeduction (ORM/TblReasonfordeduction.cs)
CREATE TABLE IF NOT EXISTS `tblReasonfordeduction` (
  `REASONFORDEDUCTION_PID` INT NOT NULL AUTO_INCREMENT,
  `TDSYEARMASTER_FID` VARCHAR(50) NULL,
  `REASONFORDEDUCTIONCODE` VARCHAR(45) NULL,
  `REASONFORDEDUCTIONNAME` VARCHAR(255) NULL,
  PRIMARY KEY (`REASONFORDEDUCTION_PID`)
) DEFAULT CHARSET=utf8mb4;

-- TblRegion (ORM/TblRegion.cs); also the import target TblRegion (DataImport/TblRegionNew.cs:
-- RegionName = REGIONNAME, RegionID, and RegionCode = REGIONCODE read by TblTanRegistrationNew).
CREATE TABLE IF NOT EXISTS `tblRegion` (
  `REGION_PID` INT NOT NULL AUTO_INCREMENT,
  `COMPANY_FID` INT NULL,
  `REGIONCODE` VARCHAR(45) NULL,
  `REGIONNAME` VARCHAR(100) NULL,
  `RegionID` VARCHAR(255) NULL,
  `CompanyVID` INT NULL,
  PRIMARY KEY (`REGION_PID`)
) DEFAULT CHARSET=utf8mb4;

-- TblTanregistration (ORM/TblTanregistration.cs)
CREATE TABLE IF NOT EXISTS `tbl_tanregistration` (
  `CompanyFid` INT NOT NULL,
  `TanregistrationPid` INT NOT NULL AUTO_INCREMENT,
  `Tanregistrationname` VARCHAR(45) NULL,
  `Tanregistrationno` VARCHAR(45) NULL,
  `Tdscircle` VARCHAR(255) NULL,
  `Address` VARCHAR(255) NULL,
  `Premise` VARCHAR(255) NULL,
  `Road` VARCHAR(255) NULL,
  `Area` VARCHAR(255) NULL,
  `Tanregistrationcity` VARCHAR(255) NULL,
  `Tanregistrationpincode` VARCHAR(255) NULL,
  `Tanregistrationstate` VARCHAR(255) NULL,
  `Tanregistrationcountry` VARCHAR(255) NULL,
  `Tansigningauthority` VARCHAR(255) NULL,
  `Tansigningauthoritydesignation` VARCHAR(255) NULL,
  `Tantype` VARCHAR(1) NULL,
  `Tanregistrationemail` VARCHAR(150) NULL,
  `Tanregistrationstdcode` VARCHAR(50) NULL,
  `Tanregistrationchangeofaddress` TINYINT(1) NULL,
  `Tanregistrationplace` VARCHAR(150) NULL,
  `TanregistrationpaoCode` VARCHAR(150) NULL,
  `TanregistrationddoCode` VARCHAR(150) NULL,
  `TanregistrationMinistryName` VARCHAR(150) NULL,
  `TanregistrationMinistryNameOther` VARCHAR(150) NULL,
  `TanregistrationpaoRegistration` VARCHAR(150) NULL,
  `TanregistrationddoRegistration` VARCHAR(150) NULL,
  `Tanregistrationtelephoneno` VARCHAR(150) NULL,
  `Tanregistrationcitaddress` VARCHAR(500) NULL,
  `Tanregistrationcitcity` VARCHAR(50) NULL,
  `Tanregistrationcitpincode` VARCHAR(50) NULL,
  `Imported` TINYINT(1) NULL,
  `Tanregistrationmobile` VARCHAR(50) NULL,
  `AltTanregistrationno` VARCHAR(45) NULL,
  `EmprStdcode` VARCHAR(45) NULL,
  `EmprTelephoneno` VARCHAR(45) NULL,
  `EmprEmail` VARCHAR(45) NULL,
  `RespStdcode` VARCHAR(45) NULL,
  `RespTelephoneno` VARCHAR(45) NULL,
  `RespEmail` VARCHAR(45) NULL,
  `PanregistrationFid` INT NULL,
  `RespPan` VARCHAR(20) NULL,
  `ResponsiblePersonAddress1` VARCHAR(255) NULL,
  `ResponsiblePersonAddress2` VARCHAR(255) NULL,
  `ResponsiblePersonAddress3` VARCHAR(255) NULL,
  `ResponsiblePersonAddress4` VARCHAR(255) NULL,
  `ResponsiblePersonAddress5` VARCHAR(255) NULL,
  `ResponsiblePersonState` VARCHAR(255) NULL,
  `ResponsiblePersonPIN` VARCHAR(255) NULL,
  `ResPersonAltStdCode` VARCHAR(255) NULL,
  `ResPersonAltTelNo` VARCHAR(255) NULL,
  `ResPersonAltEmail` VARCHAR(255) NULL,
  `ResponsiblePersonPlace` VARCHAR(255) NULL,
  `tanbranchname` VARCHAR(255) NULL,
  `gstno` VARCHAR(250) NULL,
  PRIMARY KEY (`TanregistrationPid`)
) DEFAULT CHARSET=utf8mb4;

-- TblTdsSectionNumber (ORM/TblTdsSectionNumber.cs)
CREATE TABLE IF NOT EXISTS `TblTdsSectionNumber` (
  `TDSSectionNumberPID` INT NOT NULL AUTO_INCREMENT,
  `CompanyFID` INT NULL,
  `TDSYearFID` INT NULL,
  `TanRegistrationFID` INT NULL,
  `TDSSectionFID` VARCHAR(45) NULL,
  `TDSCertificatenoprefix` VARCHAR(50) NULL,
  `TDSCertificatenopsuffix` VARCHAR(50) NULL,
  PRIMARY KEY (`TDSSectionNumberPID`)
) DEFAULT CHARSET=utf8mb4;

-- TblTdssection (ORM/TblTdssection.cs)
CREATE TABLE IF NOT EXISTS `TblTdssection` (
  `TDSSectionPID` VARCHAR(45) NOT NULL,
  `TDSYearMasterFID` VARCHAR(50) NULL,
  `TDSSectionCode` VARCHAR(45) NULL,
  `TDSSectionName` VARCHAR(1000) NULL,
  `IsTDSSection` TINYINT(1) NULL,
  `IsTCSSection` TINYINT(1) NULL,
  `FormNo` VARCHAR(45) NULL,
  `CertificateType` VARCHAR(45) NULL,
  PRIMARY KEY (`TDSSectionPID`)
) DEFAULT CHARSET=utf8mb4;

-- TblTdsyear (ORM/TblTdsyear.cs)
CREATE TABLE IF NOT EXISTS `TblTdsyear` (
  `TDSYearPID` INT NOT NULL AUTO_INCREMENT,
  `CompanyFID` INT NOT NULL,
  `TDSYearMasterFID` VARCHAR(50) NULL,
  `IsPeriodLocked` TINYINT(1) NULL,
  PRIMARY KEY (`TDSYearPID`)
) DEFAULT CHARSET=utf8mb4;

-- TblTdsyearmaster (ORM/TblTdsyearmaster.cs)
CREATE TABLE IF NOT EXISTS `TblTdsyearmaster` (
  `TDSYearMasterPID` VARCHAR(50) NOT NULL,
  `TDSYearMasterName` VARCHAR(45) NOT NULL,
  `TDSYearMasterStartMonth` VARCHAR(6) NOT NULL,
  `TDSYearMasterStartYear` INT NOT NULL,
  `TDSYearMasterStartMonthVal` INT NOT NULL,
  `TDSYearMasterEndMonth` VARCHAR(6) NOT NULL,
  `TDSYearMasterEndYear` INT NOT NULL,
  `TDSYearMasterEndMonthVal` INT NOT NULL,
  `TDSYearMasterAssessmentYear` VARCHAR(20) NOT NULL,
  `DefaultTDSYearDeclarationFormPath` VARCHAR(1024) NULL,
  `DefaultMaxDeclarationDate` DATETIME NULL,
  PRIMARY KEY (`TDSYearMasterPID`)
) DEFAULT CHARSET=utf8mb4;

-- TblUser (ORM/TblUser.cs)
CREATE TABLE IF NOT EXISTS `tblUser` (
  `userPID` INT NOT NULL AUTO_INCREMENT,
  `companyFID` INT NULL,
  `userroleFID` INT NULL,
  `fullname` VARCHAR(125) NULL,
  `email` VARCHAR(125) NULL,
  `loginusername` VARCHAR(125) NULL,
  `loginpassword` VARCHAR(125) NULL,
  `passwordchangedate` DATETIME NULL,
  `isuserdisabled` TINYINT(1) NULL,
  `defaultreportformat` VARCHAR(50) NULL,
  `applicabledate` DATETIME NULL,
  `ValidFromDate` DATETIME NULL,
  `LogUserFID` INT NULL,
  `LogDateTimeStamp` DATETIME NULL,
  PRIMARY KEY (`userPID`)
) DEFAULT CHARSET=utf8mb4;

-- TblUserBranches (ORM/TblUserBranches.cs)
CREATE TABLE IF NOT EXISTS `TblUserBranches` (
  `userbranchPID` INT NOT NULL AUTO_INCREMENT,
  `userFID` INT NULL,
  `branchFID` INT NULL,
  `companyFID` INT NULL,
  PRIMARY KEY (`userbranchPID`)
) DEFAULT CHARSET=utf8mb4;

-- TblUsercustomisation (ORM/TblUsercustomisation.cs)
CREATE TABLE IF NOT EXISTS `TblUsercustomisation` (
  `customPID` INT NOT NULL AUTO_INCREMENT,
  `userFID` INT NULL,
  `companyFID` INT NULL,
  PRIMARY KEY (`customPID`)
) DEFAULT CHARSET=utf8mb4;

-- TblUserrole (ORM/TblUserrole.cs)
CREATE TABLE IF NOT EXISTS `tblUserRole` (
  `userrolePID` INT NOT NULL AUTO_INCREMENT,
  `companyFID` INT NULL,
  `userrolename` VARCHAR(75) NULL,
  `userrolecode` VARCHAR(20) NULL,
  `issystemdefined` TINYINT(1) NULL,
  `comments` VARCHAR(350) NULL,
  `isdeactivated` TINYINT(1) NULL,
  `deactivationdate` DATETIME NULL,
  PRIMARY KEY (`userrolePID`)
) DEFAULT CHARSET=utf8mb4;

-- Import definitions (ImportTable subclasses).
-- TblRegionNew (DataImport/TblRegionNew.cs): table tblRegion above.

-- TblBankNew (TblBankNew.cs)
CREATE TABLE IF NOT EXISTS `TmpBank` (
  `NBAN_NAME` VARCHAR(255) NOT NULL,
  `NBRA_CODE` VARCHAR(255) NOT NULL,
  `NBRA_NAME` VARCHAR(255) NULL,
  `CNBRA_GEOGLOC` INT NULL,
  `COMPANYCODE` VARCHAR(45) NULL,
  `CompanyVID` INT NULL
) DEFAULT CHARSET=utf8mb4;

-- TblTanRegistrationNew (DataImport/TblTanRegistrationNew.cs)
CREATE TABLE IF NOT EXISTS `Tbl_TAN_Registration` (
  `User_ID` VARCHAR(255) NOT NULL,
  `Tan_Number` VARCHAR(255) NOT NULL,
  `RegNo` VARCHAR(255) NULL,
  `Registration_For` VARCHAR(255) NOT NULL,
  `Registration_Add` VARCHAR(255) NULL,
  `Company_Name` VARCHAR(255) NULL,
  `Salutation_Title` VARCHAR(255) NULL,
  `Contact_Person` VARCHAR(255) NULL,
  `Contact_Person_Designation` VARCHAR(255) NULL,
  `Contact_Person_Address` VARCHAR(255) NULL,
  `Contact_Person_Country` VARCHAR(255) NULL,
  `District` INT NULL,
  `Taluka` VARCHAR(255) NULL,
  `Region` VARCHAR(255) NULL,
  `Contact_Person_State` VARCHAR(255) NULL,
  `PinCode` VARCHAR(255) NULL,
  `Telephone_Number` VARCHAR(255) NULL,
  `Contact_Person_Fax_Number` VARCHAR(255) NULL,
  `Contact_Person_Mobile_Number` VARCHAR(255) NULL,
  `Contact_Person_Email_Id` VARCHAR(255) NULL,
  `Relationship_With_Assessee` INT NULL,
  `Emailid1` VARCHAR(255) NULL,
  `Name` VARCHAR(255) NULL,
  `FatherName` VARCHAR(255) NULL,
  `PAN` VARCHAR(255) NOT NULL,
  `AccessNo` VARCHAR(255) NULL,
  `Film5No` VARCHAR(255) NULL,
  `Fax5No` VARCHAR(255) NULL,
  `Password` VARCHAR(255) NULL,
  `TANStatusCode` VARCHAR(255) NULL,
  `TANStatus` VARCHAR(255) NULL,
  `TANStatusDate` VARCHAR(255) NULL,
  `ContactPerson_District` INT NULL,
  `DSCSerialNo` VARCHAR(255) NULL,
  `DSCSupplierCode` VARCHAR(255) NULL,
  `DSCSupplierName` VARCHAR(255) NULL,
  `DSCExpiryDate` VARCHAR(255) NULL,
  `Branch_Or_Division` VARCHAR(255) NULL,
  `AO_Code` VARCHAR(255) NULL,
  `AO_Range` VARCHAR(255) NULL,
  `AO_Type` VARCHAR(255) NULL,
  `AO_District` VARCHAR(255) NULL,
  `AddressChangeDate` VARCHAR(255) NULL,
  `AddressChangeBit` VARCHAR(255) NULL,
  `AddressChangeNote` VARCHAR(255) NULL,
  `Dir_Reg_Online` VARCHAR(255) NOT NULL,
  `CompanyVID` INT NULL
) DEFAULT CHARSET=utf8mb4;

-- TblDeducteeNew (DataImport/TblDeducteeNew.cs)
CREATE TABLE IF NOT EXISTS `TblDeducteeNew` (
  `NatureCode` VARCHAR(255) NULL,
  `BranchMasterID` VARCHAR(255) NOT NULL,
  `AccountMasterID` VARCHAR(255) NOT NULL,
  `DeducteeCode` VARCHAR(255) NOT NULL,
  `PAN` VARCHAR(255) NULL,
  `AccountHead` VARCHAR(255) NULL,
  `DeducteeStatus` TINYINT(1) NULL,
  `STaxNo` VARCHAR(255) NULL,
  `TypeOfScheme` VARCHAR(255) NULL,
  `Constant` VARCHAR(255) NULL,
  `ConstantDescription` VARCHAR(255) NULL,
  `ConstantFile` VARCHAR(255) NULL,
  `Category` VARCHAR(255) NULL,
  `ApplicableFrom` VARCHAR(255) NULL,
  `ApplicableUpto` VARCHAR(255) NULL,
  `CommissionMasterID` INT NULL,
  `Amount` VARCHAR(255) NULL,
  `EXCESSSTaxNo` VARCHAR(255) NULL,
  `NatureOfIndustry` VARCHAR(255) NULL,
  `BusinessStatus` VARCHAR(255) NULL,
  `BusinessStatusYear` VARCHAR(255) NULL,
  `AnnualTurnOver` VARCHAR(255) NULL,
  `AuthorisedCapital` VARCHAR(255) NULL,
  `PaidupCapital` VARCHAR(255) NULL,
  `Remarks` VARCHAR(255) NULL,
  `DeducteeStatusMasterID` VARCHAR(255) NULL,
  `TanNumber` VARCHAR(255) NULL,
  `DeducteeCatName` VARCHAR(255) NULL,
  `DeducteeType` VARCHAR(255) NULL,
  `ComprehensiveAddress` VARCHAR(255) NULL,
  `PersonToContact` VARCHAR(255) NULL,
  `Phone` VARCHAR(255) NULL,
  `Mobile` VARCHAR(255) NULL,
  `Email` VARCHAR(255) NULL,
  `Fax` VARCHAR(255) NULL,
  `AccountNumber` VARCHAR(255) NULL,
  `tdsYearMasterID` INT NULL,
  `Deleted` TINYINT(1) NULL,
  `tdsCompanyMasterID` INT NULL
) DEFAULT CHARSET=utf8mb4;

-- Import look-up tables (ForeignTable / ForeignTableID / ForeignTableTag / UniqueConstraints,
-- CompanyVID of ImportTable.GetDataSet, and the filters Deleted / tdsCompanyMasterID of
-- TblDeducteeNew.GetDataSet).
CREATE TABLE IF NOT EXISTS `Tbl_Users_Login` (
  `User_ID` VARCHAR(255) NULL,
  `Login_UserName` VARCHAR(255) NULL,
  `Tan_Number` VARCHAR(255) NULL,
  `CompanyVID` INT NULL
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `TblDistrict` (
  `DistrictID` INT NULL,
  `CompanyVID` INT NULL
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `TblDeductorType` (
  `DeductorTypeId` INT NULL,
  `CompanyVID` INT NULL
) DEFAULT CHARSET=utf8mb4;

-- TblBranchNew (DataImport/TblBranchNew.cs): HelperLib.Data.DB.Table.tblBranches, its look-ups
-- tblCountries / tblStates, and tblStatistics (NoOfBranch, read by ValidImport).
CREATE TABLE IF NOT EXISTS `tblBranches` (
  `BranchName` VARCHAR(255) NOT NULL,
  `BranchCode` VARCHAR(255) NOT NULL,
  `CountryKID` VARCHAR(255) NOT NULL,
  `StateKID` VARCHAR(255) NOT NULL,
  `Address1` VARCHAR(255) NULL,
  `Address2` VARCHAR(255) NULL,
  `ContactPerson` VARCHAR(255) NULL,
  `Email` VARCHAR(255) NULL,
  `Telephone` VARCHAR(255) NULL,
  `Telephone2` VARCHAR(255) NULL,
  `Fax` VARCHAR(255) NULL,
  `Fax2` VARCHAR(255) NULL,
  `CompanyVID` INT NULL
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `tblCountries` (
  `CountryKID` VARCHAR(255) NULL,
  `CountryName` VARCHAR(255) NULL,
  `CompanyVID` INT NULL
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `tblStates` (
  `StateKID` VARCHAR(255) NULL,
  `StateName` VARCHAR(255) NULL,
  `CountryKID` VARCHAR(255) NULL,
  `CompanyVID` INT NULL
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `tblStatistics` (
  `NoOfBranch` INT NULL
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `tblBranchMaster` (
  `BranchMasterID` VARCHAR(255) NULL,
  `BranchTag` VARCHAR(255) NULL,
  `Deleted` TINYINT(1) NULL,
  `tdsCompanyMasterID` INT NULL
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `tblAccountMaster` (
  `AccountMasterTag` VARCHAR(255) NULL,
  `AccountName` VARCHAR(255) NULL,
  `AccountHeadUQNo` VARCHAR(255) NULL,
  `Deleted` TINYINT(1) NULL,
  `tdsCompanyMasterID` INT NULL
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `tblMasterData` (
  `MasterDataTag` VARCHAR(255) NULL,
  `MasterName` VARCHAR(255) NULL,
  `DeducteeStatus` TINYINT(1) NULL,
  `Deleted` TINYINT(1) NULL,
  `tdsCompanyMasterID` INT NULL
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `tblTypeOfScheme` (
  `TypeOfSchemeTag` VARCHAR(255) NULL,
  `TypeOfScheme` VARCHAR(255) NULL,
  `Deleted` TINYINT(1) NULL,
  `tdsCompanyMasterID` INT NULL
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `tblCommissionTypeMaster` (
  `CommissionTypeTag` INT NULL,
  `Deleted` TINYINT(1) NULL,
  `tdsCompanyMasterID` INT NULL
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `tblDeducteeStatus` (
  `DeducteeStatusName` VARCHAR(255) NULL,
  `DeducteeStatus` VARCHAR(255) NULL,
  `Deleted` TINYINT(1) NULL,
  `tdsCompanyMasterID` INT NULL
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `ta_mst_rows` (
  `sheetname` VARCHAR(255) NULL,
  `ColumnTag` VARCHAR(255) NULL
) DEFAULT CHARSET=utf8mb4;

-- TblTransactionNew: look-ups (ForeignTable) and GetDataSet / Insert.
CREATE TABLE IF NOT EXISTS `yr` (
  `TDSYear` VARCHAR(255) NULL,
  `YearMasterID` VARCHAR(255) NULL
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `branch` (
  `BranchName` VARCHAR(255) NULL
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `Deductee` (
  `DeducteeMasterID` INT NULL,
  `CompanyID` INT NULL,
  `BranchMasterID` INT NULL,
  `DeducteePAN` VARCHAR(255) NULL,
  `DeducteeCode` VARCHAR(255) NULL,
  `TotalPANNo` VARCHAR(255) NULL,
  `TANPAN` VARCHAR(255) NULL,
  `DeptPAN` VARCHAR(255) NULL,
  `TAN` VARCHAR(255) NULL,
  `Branch` VARCHAR(255) NULL
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `CompanyTAN` (
  `CompanyID` INT NULL,
  `CompanyBranchMasterID` INT NULL,
  `TANMasterID` INT NULL,
  `TAN` VARCHAR(255) NULL,
  `BranchID` VARCHAR(255) NULL,
  `Branch` VARCHAR(255) NULL,
  `channo` VARCHAR(255) NULL
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `ModeOfPayment` (
  `ModeOfPaymentMasterID` INT NULL,
  `CompanyID` INT NULL,
  `ModeTitle` VARCHAR(255) NULL
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `TemplateImportFields` (
  `CompanyID` INT NULL,
  `Fields` VARCHAR(4000) NULL
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `YEAR` (
  `YearMasterID` INT NULL,
  `StartDate` DATETIME NULL,
  `EndDate` DATETIME NULL
) DEFAULT CHARSET=utf8mb4;

-- Other tables named by visible SQL.
-- Q_Login.cs
CREATE TABLE IF NOT EXISTS `tblCompany` (
  `CompanyPID` INT NOT NULL AUTO_INCREMENT,
  `IsDeactivated` TINYINT(1) NULL,
  PRIMARY KEY (`CompanyPID`)
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `tblUserLog` (
  `LogUserFID` INT NULL,
  `CompanyFID` INT NULL,
  `UserFID` INT NULL
) DEFAULT CHARSET=utf8mb4;

-- AppDebug.cs (read on the sqlserver engine only)
CREATE TABLE IF NOT EXISTS `DebugCode` (
  `debug` TINYINT(1) NULL,
  `debugResource` TINYINT(1) NULL,
  `debugApp` TINYINT(1) NULL,
  `debugHDSN` VARCHAR(255) NULL
) DEFAULT CHARSET=utf8mb4;

-- Users.cs (ApplicableBranch predicates)
CREATE TABLE IF NOT EXISTS `DivTreeUserAccess` (
  `NodeGUID` VARCHAR(100) NULL,
  `UserRoleID` INT NULL
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `TANTreeUserAccess` (
  `NodeGUID` VARCHAR(100) NULL,
  `UserRoleID` INT NULL
) DEFAULT CHARSET=utf8mb4;

-- AuditController.cs
CREATE TABLE IF NOT EXISTS `Bank` (
  `Bank_ID` INT NOT NULL AUTO_INCREMENT,
  `Bank_Name` VARCHAR(255) NULL,
  PRIMARY KEY (`Bank_ID`)
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `Bank_Branch` (
  `Bank_Branch_ID` INT NOT NULL AUTO_INCREMENT,
  `Bank_ID` INT NULL,
  `Branch_Name` VARCHAR(255) NULL,
  `Branch_Code` VARCHAR(45) NULL,
  PRIMARY KEY (`Bank_Branch_ID`)
) DEFAULT CHARSET=utf8mb4;

-- MsSqlEngine.cs, MsSqlContext3.cs
CREATE TABLE IF NOT EXISTS `cashflowheader` (
  `CFHID` INT NULL,
  `CFHName` VARCHAR(255) NULL
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `compdist` (
  `compdist_id` INT NULL,
  `yearmaster_id` INT NULL
) DEFAULT CHARSET=utf8mb4;

-- BranchQueryFactory.cs, TallyImportQueryProvider.cs
CREATE TABLE IF NOT EXISTS `TDS_EMPLOYEE_SALARY` (
  `ApplicableBranch` INT NULL
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `TDS_COMPANY_EMPLOYER` (
  `DestinationID` INT NULL
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `PRO_EMPLOYEE_MASTER` (
  `DestinationID` INT NULL
) DEFAULT CHARSET=utf8mb4;

-- BDOCorporationAssesment.cs
CREATE TABLE IF NOT EXISTS `Corporation_OfficeHolderSalary` (
  `ID` INT NOT NULL AUTO_INCREMENT,
  `GrossAmount` DOUBLE NULL,
  `type` INT NULL,
  PRIMARY KEY (`ID`)
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `Device_Registration` (
  `Registration` VARCHAR(255) NULL,
  `DEviceToken` VARCHAR(500) NULL,
  `Corporation_Name` VARCHAR(255) NULL
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `Company_Corporation` (
  `Corporation_ID` INT NOT NULL AUTO_INCREMENT,
  `Corporation_Name` VARCHAR(255) NULL,
  `Corporation_Tin` VARCHAR(50) NULL,
  `Corporation_Address` VARCHAR(500) NULL,
  `Corporation_Office` VARCHAR(255) NULL,
  `Corporation_Telephone` VARCHAR(50) NULL,
  `Corporation_Email` VARCHAR(255) NULL,
  `Corporation_Activity` VARCHAR(255) NULL,
  `Corporation_City` VARCHAR(255) NULL,
  `Industry_Type_ID` INT NULL,
  `Industry_Class_ID` INT NULL,
  `Name` VARCHAR(255) NULL,
  `Year` VARCHAR(10) NULL,
  PRIMARY KEY (`Corporation_ID`)
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `BDO_Industry_Type` (
  `ID` INT NOT NULL AUTO_INCREMENT,
  `Description` VARCHAR(255) NULL,
  PRIMARY KEY (`ID`)
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `BDO_Industry_Class` (
  `ID` INT NOT NULL AUTO_INCREMENT,
  `Code` VARCHAR(45) NULL,
  `Description` VARCHAR(255) NULL,
  PRIMARY KEY (`ID`)
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `Company_Addresses` (
  `ID` INT NOT NULL AUTO_INCREMENT,
  `Email` VARCHAR(255) NULL,
  `Attn` VARCHAR(255) NULL,
  `Syndicate` VARCHAR(255) NULL,
  `ISSyndicate` TINYINT(1) NULL,
  `DrivingSchool` VARCHAR(255) NULL,
  `ISDrivingSchool` TINYINT(1) NULL,
  `Insurance` VARCHAR(255) NULL,
  `ISInsurance` TINYINT(1) NULL,
  `Theater` VARCHAR(255) NULL,
  `ISTheater` TINYINT(1) NULL,
  `Electric` VARCHAR(255) NULL,
  `ISElectric` TINYINT(1) NULL,
  `Warehouse` VARCHAR(255) NULL,
  `ISWarehouse` TINYINT(1) NULL,
  `Indepedure` VARCHAR(255) NULL,
  `ISIndepedure` TINYINT(1) NULL,
  `Fair_Of_Production` VARCHAR(255) NULL,
  `ISFair_Of_Production` TINYINT(1) NULL,
  `Pension_Goes_To_Employer` VARCHAR(255) NULL,
  `ISPension_Goes_To_Employer` TINYINT(1) NULL,
  `Pension_Goes_To_Insurance` VARCHAR(255) NULL,
  `ISPension_Goes_To_Insurance` TINYINT(1) NULL,
  PRIMARY KEY (`ID`)
) DEFAULT CHARSET=utf8mb4;

-- M_TDSChallan.cs
CREATE TABLE IF NOT EXISTS `TDSChalPayment` (
  `CompanyId` INT NULL,
  `TDSChallanId` INT NULL,
  `FormOrder` INT NULL,
  `TaxAmount` DOUBLE NULL,
  `SurchargeAmount` DOUBLE NULL,
  `EduCessAmount` DOUBLE NULL,
  `InterestAmount` DOUBLE NULL
) DEFAULT CHARSET=utf8mb4;

-- ImportTable.cs
CREATE TABLE IF NOT EXISTS `areas` (
  `AreaName` VARCHAR(255) NULL
) DEFAULT CHARSET=utf8mb4;

-- DeleteAllTransaction_View: the deductee payments that the bulk delete removes by
-- company, section and payment date (Imported = 1 for imported ones). The payment table of
-- DeducteePayment_Add is named by hidden SQL; the columns take the names that page uses.
CREATE TABLE IF NOT EXISTS `DeducteePayment` (
  `ID` INT NOT NULL AUTO_INCREMENT,
  `CompanyID` INT NULL,
  `DID` INT NULL,
  `SectionID` VARCHAR(45) NULL,
  `PaymentDate` DATETIME NULL,
  `AmountPaid` DOUBLE NULL,
  `Imported` TINYINT(1) NULL,
  PRIMARY KEY (`ID`)
) DEFAULT CHARSET=utf8mb4;

-- ManageRoles_Add opens a role through CompanyContext's FETCH_USERROLES query
-- (SELECT * FROM Company_Addresses WHERE ID = company) and reads these columns of its row.
ALTER TABLE `Company_Addresses`
  ADD COLUMN IF NOT EXISTS `user_role_code` VARCHAR(20) NULL,
  ADD COLUMN IF NOT EXISTS `user_role_name` VARCHAR(75) NULL,
  ADD COLUMN IF NOT EXISTS `is_deactivated` TINYINT(1) NULL,
  ADD COLUMN IF NOT EXISTS `Deactivation_Date` DATETIME NULL,
  ADD COLUMN IF NOT EXISTS `comments` VARCHAR(350) NULL;

-- Employee_Add / Employee_View: EmployeeQueryFactory's SQL. TblEmployee and TblBranch give
-- no table name (BaseORM takes the class name) and hide their column keys; the columns take the visible
-- property names. TblGrade is the grade list that TblEmployee.GradeFid points to.
CREATE TABLE IF NOT EXISTS `TblEmployee` (
  `EmployeePid` INT NOT NULL AUTO_INCREMENT,
  `CompanyFid` INT NULL,
  `Employeecode` VARCHAR(50) NULL,
  `Fname` VARCHAR(100) NULL,
  `BranchFid` INT NULL,
  `GradeFid` INT NULL,
  PRIMARY KEY (`EmployeePid`)
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `TblBranch` (
  `BranchPid` INT NOT NULL AUTO_INCREMENT,
  `CompanyFid` INT NULL,
  `Branchcode` VARCHAR(45) NULL,
  `Branchname` VARCHAR(100) NULL,
  PRIMARY KEY (`BranchPid`)
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `TblGrade` (
  `GradePid` INT NOT NULL AUTO_INCREMENT,
  `CompanyFid` INT NULL,
  `Gradename` VARCHAR(100) NULL,
  PRIMARY KEY (`GradePid`)
) DEFAULT CHARSET=utf8mb4;

-- Registers. Challans and issued certificates are written by hidden SQL (TDSChallan_Add,
-- TDSCertificate); these tables hold the columns the registers report. The report layouts in
-- 001_EasyTDSView/src/Report/ name the procedures below; Print runs them through the Crystal stand-in
-- with the parameters that each register page sets (the procedure parameters carry those names).
CREATE TABLE IF NOT EXISTS `TDSChallan` (
  `TDSChallanId` INT NOT NULL AUTO_INCREMENT,
  `CompanyID` INT NULL,
  `BranchID` INT NULL,
  `SectionID` VARCHAR(45) NULL,
  `ChallanSerialNo` VARCHAR(45) NULL,
  `BSRCode` VARCHAR(20) NULL,
  `DateOfDeposition` DATETIME NULL,
  `TDSAmount` DOUBLE NULL,
  `Surcharge` DOUBLE NULL,
  `EduCess` DOUBLE NULL,
  `Interest` DOUBLE NULL,
  `OtherTax` DOUBLE NULL,
  PRIMARY KEY (`TDSChallanId`)
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `TDSCertificate` (
  `ID` INT NOT NULL AUTO_INCREMENT,
  `CompanyID` INT NULL,
  `DeducteeID` INT NULL,
  `SectionID` VARCHAR(45) NULL,
  `QuarterID` VARCHAR(10) NULL,
  `CertificateNo` VARCHAR(50) NULL,
  `DateofIssue` DATETIME NULL,
  PRIMARY KEY (`ID`)
) DEFAULT CHARSET=utf8mb4;

-- TDSRegister (TDS_Register.rpt): the section's payments of the period, all deductees or one, of a deductee type or all.
CREATE OR REPLACE PROCEDURE `TDSRegisterReport`(IN startdate DATETIME, IN todate DATETIME, IN sectionid VARCHAR(45), IN companyid INT, IN deducteeid INT, IN deducteetypeid VARCHAR(45))
  SELECT d.Name AS Deductee, d.Pan AS PAN, s.TDSSectionCode AS Section, p.PaymentDate, p.AmountPaid
  FROM DeducteePayment p JOIN TblDeductee d ON d.DeducteePid = p.DID JOIN TblTdssection s ON s.TDSSectionPID = p.SectionID
  WHERE p.CompanyID = companyid AND p.SectionID = sectionid AND p.PaymentDate BETWEEN startdate AND todate
    AND (deducteeid = 0 OR p.DID = deducteeid) AND (deducteetypeid = 'All' OR d.DeducteetypeFid = deducteetypeid)
  ORDER BY p.PaymentDate, d.Name;

-- ChallanRegister: the section's challans deposited in the period, one row each (detailed) or per month (summary).
CREATE OR REPLACE PROCEDURE `ChallanRegisterDetail`(IN Startdate_Display DATETIME, IN Todate_Display DATETIME, IN Challanstatus VARCHAR(45), IN CompanyID INT)
  SELECT c.ChallanSerialNo, c.BSRCode, c.DateOfDeposition, s.TDSSectionCode AS Section, c.TDSAmount, c.Surcharge, c.EduCess, c.Interest, c.OtherTax,
    c.TDSAmount + c.Surcharge + c.EduCess + c.Interest + c.OtherTax AS Total
  FROM TDSChallan c JOIN TblTdssection s ON s.TDSSectionPID = c.SectionID
  WHERE c.CompanyID = CompanyID AND c.SectionID = Challanstatus AND c.DateOfDeposition BETWEEN Startdate_Display AND Todate_Display
  ORDER BY c.DateOfDeposition;

CREATE OR REPLACE PROCEDURE `ChallanRegisterSummary`(IN Startdate_Display DATETIME, IN Todate_Display DATETIME, IN Challanstatus VARCHAR(45), IN CompanyID INT)
  SELECT DATE_FORMAT(c.DateOfDeposition, '%Y-%m') AS Month, COUNT(*) AS Challans, SUM(c.TDSAmount + c.Surcharge + c.EduCess + c.Interest + c.OtherTax) AS Total
  FROM TDSChallan c
  WHERE c.CompanyID = CompanyID AND c.SectionID = Challanstatus AND c.DateOfDeposition BETWEEN Startdate_Display AND Todate_Display
  GROUP BY DATE_FORMAT(c.DateOfDeposition, '%Y-%m') ORDER BY Month;

-- ChallanBranchWise: the tax deposited per branch in each month of the quarter.
CREATE OR REPLACE PROCEDURE `BranchWiseChallanReport`(IN Start_Month INT, IN Middle_Month INT, IN End_Month INT, IN CompanyID INT)
  SELECT b.Branchname AS Branch, SUM(IF(MONTH(c.DateOfDeposition) = Start_Month, c.TDSAmount, 0)) AS Month1,
    SUM(IF(MONTH(c.DateOfDeposition) = Middle_Month, c.TDSAmount, 0)) AS Month2, SUM(IF(MONTH(c.DateOfDeposition) = End_Month, c.TDSAmount, 0)) AS Month3,
    SUM(c.TDSAmount) AS Total
  FROM TDSChallan c LEFT JOIN TblBranch b ON b.BranchPid = c.BranchID
  WHERE c.CompanyID = CompanyID AND MONTH(c.DateOfDeposition) IN (Start_Month, Middle_Month, End_Month)
  GROUP BY c.BranchID, b.Branchname ORDER BY b.Branchname;

-- CertificateRegister: the section's certificates issued in the period (CODE 0: all deductees), one row each or per deductee.
CREATE OR REPLACE PROCEDURE `CertificateRegisterReport`(IN _STARTDATE DATETIME, IN _TODATE DATETIME, IN Section VARCHAR(45), IN COMPANYID INT, IN CODE INT)
  SELECT c.CertificateNo, c.DateofIssue, c.QuarterID, d.Name AS Deductee, d.Pan AS PAN
  FROM TDSCertificate c JOIN TblDeductee d ON d.DeducteePid = c.DeducteeID
  WHERE c.CompanyID = COMPANYID AND c.SectionID = Section AND c.DateofIssue BETWEEN _STARTDATE AND _TODATE AND (CODE = 0 OR c.DeducteeID = CODE)
  ORDER BY c.DateofIssue, c.CertificateNo;

CREATE OR REPLACE PROCEDURE `CertificateRegisterSummary`(IN _STARTDATE DATETIME, IN _TODATE DATETIME, IN Section VARCHAR(45), IN COMPANYID INT, IN CODE INT)
  SELECT d.Name AS Deductee, d.Pan AS PAN, COUNT(*) AS Certificates
  FROM TDSCertificate c JOIN TblDeductee d ON d.DeducteePid = c.DeducteeID
  WHERE c.CompanyID = COMPANYID AND c.SectionID = Section AND c.DateofIssue BETWEEN _STARTDATE AND _TODATE AND (CODE = 0 OR c.DeducteeID = CODE)
  GROUP BY d.DeducteePid, d.Name, d.Pan ORDER BY d.Name;

-- CertificateRegister with _CALLER=Audit: the section's payments of the period per deductee, with the interest rate given.
CREATE OR REPLACE PROCEDURE `AuditRegisterReport`(IN _STARTDATE DATETIME, IN _TODATE DATETIME, IN Section VARCHAR(45), IN COMPANYID INT, IN CODE INT, IN _INTEREST DOUBLE)
  SELECT d.Name AS Deductee, d.Pan AS PAN, COUNT(*) AS Payments, SUM(p.AmountPaid) AS AmountPaid, _INTEREST AS InterestRate
  FROM DeducteePayment p JOIN TblDeductee d ON d.DeducteePid = p.DID
  WHERE p.CompanyID = COMPANYID AND p.SectionID = Section AND p.PaymentDate BETWEEN _STARTDATE AND _TODATE AND (CODE = 0 OR p.DID = CODE)
  GROUP BY d.DeducteePid, d.Name, d.Pan ORDER BY d.Name;

-- CertificateNotIssuedRegister: deductees with payments in the section and period and no certificate for the section.
CREATE OR REPLACE PROCEDURE `CertificateNotIssuedReport`(IN _STARTDATE DATETIME, IN _TODATE DATETIME, IN Section VARCHAR(45), IN COMPANYID INT, IN CODE INT)
  SELECT d.Name AS Deductee, d.Pan AS PAN, SUM(p.AmountPaid) AS AmountPaid
  FROM DeducteePayment p JOIN TblDeductee d ON d.DeducteePid = p.DID
  WHERE p.CompanyID = COMPANYID AND p.SectionID = Section AND p.PaymentDate BETWEEN _STARTDATE AND _TODATE AND (CODE = 0 OR p.DID = CODE)
    AND NOT EXISTS (SELECT 1 FROM TDSCertificate c WHERE c.CompanyID = p.CompanyID AND c.DeducteeID = p.DID AND c.SectionID = p.SectionID)
  GROUP BY d.DeducteePid, d.Name, d.Pan ORDER BY d.Name;

-- InterestPenaltyReport (Deposit_Consolidated_Wise.rpt): the section's challans of the period with their interest and the rate.
CREATE OR REPLACE PROCEDURE `InterestOnLateDepositReport`(IN DateFrom DATETIME, IN DateTo DATETIME, IN SectionID VARCHAR(45), IN CompanyID INT, IN intrestRate DOUBLE)
  SELECT c.ChallanSerialNo, c.DateOfDeposition, c.TDSAmount, c.Interest, intrestRate AS InterestRate
  FROM TDSChallan c
  WHERE c.CompanyID = CompanyID AND c.SectionID = SectionID AND c.DateOfDeposition BETWEEN DateFrom AND DateTo
  ORDER BY c.DateOfDeposition;

-- Server.aspx ComboMasterEntry: its insert reads the new key with SQL Server's scope_identity().
CREATE OR REPLACE FUNCTION `scope_identity`() RETURNS BIGINT NOT DETERMINISTIC NO SQL RETURN LAST_INSERT_ID();
