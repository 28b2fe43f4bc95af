/*
 * Holds the logged-in user's company, user, role and year details as static properties. Most of
 * them read and write an entry of Store.DataStore.Local under a key equal to the property name,
 * converting on read through ValueConverter. LoadFromSet copies the first row of the Company, User
 * and Year tables of a LiteSet into these properties, so other code can read them afterwards
 * without the set. The table properties fix a primary key when assigned. The two count properties
 * never report less than the AppManager demo limits. ApplicableBranch and ApplicableTAN turn the
 * stored role into an SQL condition.
 */
using System.Linq;
using HelperLib;
using HelperLib.Conversion;
using HelperLib.Extensions;
using Store = HelperLib.Store;

namespace TdsBAL.Globals
{
    /// <summary>
    /// Has only static members, so the public constructor adds nothing and all instances see the
    /// same stored values.
    /// </summary>
    public class Users
    {
        public Users()
        {
        }

        public static int YearMasterID
        {
            get { return ValueConverter.Int(Store.DataStore.Local["YearMasterID"]); }
            set { Store.DataStore.Local["YearMasterID"] = value; }
        }

        public static int AssessmentYear
        {
            get { return ValueConverter.Int(Store.DataStore.Local["AssessmentYear"]); }
            set { Store.DataStore.Local["AssessmentYear"] = value; }
        }
        public static int YearID
        {
            // LoadFromSet fills this from the Year table's FinYearID column.
            get { return ValueConverter.Int(Store.DataStore.Local["YearID"]); }
            set { Store.DataStore.Local["YearID"] = value; }
        }

        /// <summary>
        /// LoadFromSet does not set this; it holds whatever other code last assigned.
        /// </summary>
        public static string ChangePwdReason
        {
            get { return ValueConverter.Str(Store.DataStore.Local["ChangePwdReason"]); }
            set { Store.DataStore.Local["ChangePwdReason"] = value; }
        }
        public static HelperLib.Data.LiteTable dtPages
        {
            get
            {
                // This is a direct cast rather than a conversion: a null entry comes back as null,
                // and a stored object that is not a LiteTable throws InvalidCastException.
                return (HelperLib.Data.LiteTable)Store.DataStore.Local["dtPages"];
            }
            set
            {
                // The primary key is set on the PageGUID column before storing, so rows can be
                // looked up by PageGUID once the table is read back. A null value skips this step
                // and is stored as null, which avoids a NullReferenceException on value.Columns.
                if (value != null)
                    value.PrimaryKey = new HelperLib.Data.LiteColumn[1] { value.Columns["PageGUID"] };
                Store.DataStore.Local["dtPages"] = value;
            }
        }
        public static HelperLib.Data.LiteTable DtCustomData
        {
            get
            {
                return (HelperLib.Data.LiteTable)Store.DataStore.Local["DtCustomData"];
            }
            set
            {
                // Unlike dtPages and DtAppResources, no primary key is set here; the table is
                // stored as given.
                Store.DataStore.Local["DtCustomData"] = value;
            }
        }
        public static HelperLib.Data.LiteTable DtWebPart
        {
            get
            {
                return (HelperLib.Data.LiteTable)Store.DataStore.Local["DtWebPart"];
            }
            set
            {
                Store.DataStore.Local["DtWebPart"] = value;
            }
        }
        public static HelperLib.Data.LiteTable DtAppResources
        {
            get
            {
                return (HelperLib.Data.LiteTable)Store.DataStore.Local["DtAppResources"];
            }
            set
            {
                // Keys the table on ResourceName before storing it, so resources can be looked up
                // by name. A null value is stored without this step.
                if (value != null)
                    value.PrimaryKey = new HelperLib.Data.LiteColumn[1] { value.Columns["ResourceName"] };
                Store.DataStore.Local["DtAppResources"] = value;
            }
        }

        /// <summary>
        /// Like ChangePwdReason, LoginTried and IsCompanyRegistered, this is not set by
        /// LoadFromSet.
        /// </summary>
        public static bool ChangePwd
        {
            get { return ValueConverter.Bool(Store.DataStore.Local["ChangePwd"]); }
            set { Store.DataStore.Local["ChangePwd"] = value; }
        }


        public static int LoginTried
        {
            get { return ValueConverter.Int(Store.DataStore.Local["LoginTried"]); }
            set { Store.DataStore.Local["LoginTried"] = value; }
        }

        public static int CompanyID
        {
            get { return ValueConverter.Int(Store.DataStore.Local["CompanyID"]); }
            set { Store.DataStore.Local["CompanyID"] = value; }
        }

        public static string CompanyCode
        {
            get { return ValueConverter.Str(Store.DataStore.Local["CompanyCode"]); }
            set { Store.DataStore.Local["CompanyCode"] = value; }
        }

        public static string CompanyGUID
        {
            get { return ValueConverter.Str(Store.DataStore.Local["CompanyGUID"]); }
            set { Store.DataStore.Local["CompanyGUID"] = value; }
        }

        public static string CompanyUnlockCode
        {
            get { return ValueConverter.Str(Store.DataStore.Local["CompanyUnlockCode"]); }
            set { Store.DataStore.Local["CompanyUnlockCode"] = value; }
        }

        public static bool IsCompanyRegistered
        {
            get { return ValueConverter.Bool(Store.DataStore.Local["IsCompanyRegistered"]); }
            set { Store.DataStore.Local["IsCompanyRegistered"] = value; }
        }

        public static string CompanyMachineCode
        {
            get { return ValueConverter.Str(Store.DataStore.Local["CompanyMachineCode"]); }
            set { Store.DataStore.Local["CompanyMachineCode"] = value; }
        }

        public static string CompanyName
        {
            get { return ValueConverter.Str(Store.DataStore.Local["CompanyName"]); }
            set { Store.DataStore.Local["CompanyName"] = value; }
        }

        public static string CompanyAddress1
        {
            get { return ValueConverter.Str(Store.DataStore.Local["CompanyAddress1"]); }
            set { Store.DataStore.Local["CompanyAddress1"] = value; }
        }

        public static string CompanyAddress2
        {
            get { return ValueConverter.Str(Store.DataStore.Local["CompanyAddress2"]); }
            set { Store.DataStore.Local["CompanyAddress2"] = value; }
        }

        public static string CompanyAddress3
        {
            get { return ValueConverter.Str(Store.DataStore.Local["CompanyAddress3"]); }
            set { Store.DataStore.Local["CompanyAddress3"] = value; }
        }

        public static string CompanyAddress4
        {
            get { return ValueConverter.Str(Store.DataStore.Local["CompanyAddress4"]); }
            set { Store.DataStore.Local["CompanyAddress4"] = value; }
        }

        /// <summary>
        /// CompanyAddress is stored separately from CompanyAddress1 to CompanyAddress4, and
        /// LoadFromSet does not fill it.
        /// </summary>
        public static string CompanyAddress
        {
            get { return ValueConverter.Str(Store.DataStore.Local["CompanyAddress"]); }
            set { Store.DataStore.Local["CompanyAddress"] = value; }
        }
        public static string CompanyCity
        {
            get { return ValueConverter.Str(Store.DataStore.Local["CompanyCity"]); }
            set { Store.DataStore.Local["CompanyCity"] = value; }
        }

        public static string CompanyPincode
        {
            get { return ValueConverter.Str(Store.DataStore.Local["CompanyPincode"]); }
            set { Store.DataStore.Local["CompanyPincode"] = value; }
        }

        public static string CompanyState
        {
            get { return ValueConverter.Str(Store.DataStore.Local["CompanyState"]); }
            set { Store.DataStore.Local["CompanyState"] = value; }
        }

        public static string CompanyCountry
        {
            get { return ValueConverter.Str(Store.DataStore.Local["CompanyCountry"]); }
            set { Store.DataStore.Local["CompanyCountry"] = value; }
        }

        public static string CompanyPAN
        {
            get { return ValueConverter.Str(Store.DataStore.Local["CompanyPAN"]); }
            set { Store.DataStore.Local["CompanyPAN"] = value; }
        }
        public static string CompanySTDCode
        {
            get { return ValueConverter.Str(Store.DataStore.Local["CompanySTDCode"]); }
            set { Store.DataStore.Local["CompanySTDCode"] = value; }
        }

        public static string CompanyEmail
        {
            get { return ValueConverter.Str(Store.DataStore.Local["CompanyEmail"]); }
            set { Store.DataStore.Local["CompanyEmail"] = value; }
        }

        public static string CompanyTelephone
        {
            get { return ValueConverter.Str(Store.DataStore.Local["CompanyTelephone"]); }
            set { Store.DataStore.Local["CompanyTelephone"] = value; }
        }

        public static string CompanyFax
        {
            get { return ValueConverter.Str(Store.DataStore.Local["CompanyFax"]); }
            set { Store.DataStore.Local["CompanyFax"] = value; }
        }

        public static string CompanyWebsite
        {
            get { return ValueConverter.Str(Store.DataStore.Local["CompanyWebsite"]); }
            set { Store.DataStore.Local["CompanyWebsite"] = value; }
        }

        public static string CompanyDefaultReportFormat
        {
            get { return ValueConverter.Str(Store.DataStore.Local["CompanyDefaultReportFormat"]); }
            set { Store.DataStore.Local["CompanyDefaultReportFormat"] = value; }
        }
        public static int TANRegistrationCount
        {
            get
            {
                // Acts as a floor: a stored count at or below AppManager.DemoTANLimit returns the
                // limit itself. If the limit were 5, a stored 3 would give 5 and a stored 8 would
                // give 8. The entry is read and converted twice, once for the test and once for
                // the result.
                if (ValueConverter.Int(Store.DataStore.Local["TANRegistrationCount"]) <= AppManager.DemoTANLimit)
                    return AppManager.DemoTANLimit;
                else
                    return ValueConverter.Int(Store.DataStore.Local["TANRegistrationCount"]);
            }
            // The raw value is stored unchanged and the floor applies only on read, so reading
            // right after setting can return a larger number than was set.
            set { Store.DataStore.Local["TANRegistrationCount"] = value; }
        }

        public static int BranchCount
        {
            get
            {
                // Uses the same floor as TANRegistrationCount but with AppManager.DemoBranchLimit,
                // so the result is the larger of the stored count and that limit.
                if (ValueConverter.Int(Store.DataStore.Local["BranchCount"]) <= AppManager.DemoBranchLimit)
                    return AppManager.DemoBranchLimit;
                else
                    return ValueConverter.Int(Store.DataStore.Local["BranchCount"]);
            }
            set { Store.DataStore.Local["BranchCount"] = value; }
        }

        public static int UserID
        {
            get { return ValueConverter.Int(Store.DataStore.Local["UserID"]); }
            set { Store.DataStore.Local["UserID"] = value; }
        }

        public static int UserRoleID
        {
            get { return ValueConverter.Int(Store.DataStore.Local["UserRoleID"]); }
            set { Store.DataStore.Local["UserRoleID"] = value; }
        }

        public static string LoginUsername
        {
            get { return ValueConverter.Str(Store.DataStore.Local["LoginUsername"]); }
            set { Store.DataStore.Local["LoginUsername"] = value; }
        }

        /// <summary>
        /// LoadFromSet does not fill this property.
        /// </summary>
        public static string LoginUserFullName
        {
            get { return ValueConverter.Str(Store.DataStore.Local["LoginUserFullName"]); }
            set { Store.DataStore.Local["LoginUserFullName"] = value; }
        }

        public static string LoginPassword
        {
            get { return ValueConverter.Str(Store.DataStore.Local["LoginPassword"]); }
            set { Store.DataStore.Local["LoginPassword"] = value; }
        }

        public static string PasswordChangeDate
        {
            get { return ValueConverter.Str(Store.DataStore.Local["PasswordChangeDate"]); }
            set { Store.DataStore.Local["PasswordChangeDate"] = value; }
        }

        public static bool IsUserDisabled
        {
            get { return ValueConverter.Bool(Store.DataStore.Local["IsUserDisabled"]); }
            set { Store.DataStore.Local["IsUserDisabled"] = value; }
        }

        public static string UserDeactivationApplicableDate
        {
            get { return ValueConverter.Str(Store.DataStore.Local["UserDeactivationApplicableDate"]); }
            set { Store.DataStore.Local["UserDeactivationApplicableDate"] = value; }
        }

        public static string LoginUserDefaultReportFormat
        {
            get { return ValueConverter.Str(Store.DataStore.Local["LoginUserDefaultReportFormat"]); }
            set { Store.DataStore.Local["LoginUserDefaultReportFormat"] = value; }
        }

        public static string ReportFolder
        {
            get { return ValueConverter.Str(Store.DataStore.Local["ReportFolder"]); }
            set { Store.DataStore.Local["ReportFolder"] = value; }
        }

        public static string UserRoleName
        {
            get { return ValueConverter.Str(Store.DataStore.Local["UserRoleName"]); }
            set { Store.DataStore.Local["UserRoleName"] = value; }
        }

        /// <summary>
        /// ApplicableBranch and ApplicableTAN compare this exactly against "SystemAdministrator"
        /// and "CompanyAdministrator", so the spelling and case of the stored code decide which
        /// filter is returned.
        /// </summary>
        public static string UserRoleCode
        {
            get { return ValueConverter.Str(Store.DataStore.Local["UserRoleCode"]); }
            set { Store.DataStore.Local["UserRoleCode"] = value; }
        }

        public static bool RoleIsSystemDefined
        {
            get { return ValueConverter.Bool(Store.DataStore.Local["RoleIsSystemDefined"]); }
            set { Store.DataStore.Local["RoleIsSystemDefined"] = value; }
        }

        public static bool RoleIsDeactivated
        {
            get { return ValueConverter.Bool(Store.DataStore.Local["RoleIsDeactivated"]); }
            set { Store.DataStore.Local["RoleIsDeactivated"] = value; }
        }

        public static string RoleDeactivationDate
        {
            get { return ValueConverter.Str(Store.DataStore.Local["RoleDeactivationDate"]); }
            set { Store.DataStore.Local["RoleDeactivationDate"] = value; }
        }

        /// <summary>
        /// When this is true, ApplicableBranch and ApplicableTAN return "1=1" whatever the role
        /// code is.
        /// </summary>
        public static bool allBranches
        {
            get { return ValueConverter.Bool(Store.DataStore.Local["allBranches"]); }
            set { Store.DataStore.Local["allBranches"] = value; }
        }

        /// <summary>
        /// Returns SQL condition text, not data. Administrator role codes, or allBranches being
        /// true, give "1=1", which filters nothing. Every other role gets a subquery that limits
        /// GUID to the NodeGUID values listed in DivTreeUserAccess for that role.
        /// </summary>
        public static string ApplicableBranch
        {
            get
            {
                // The fragment names the parameter @UserRoleID without supplying it, so whichever
                // command embeds the text must bind @UserRoleID itself.
                if (UserRoleCode == "SystemAdministrator" || UserRoleCode == "CompanyAdministrator"
                    || allBranches.C2Bool() == true)
                    return "1=1";
                else
                    return "GUID in (Select NodeGUID from DivTreeUserAccess Where UserRoleID=@UserRoleID)";
            }
        }

        public static string ApplicableTAN
        {
            get
            {
                if (UserRoleCode == "SystemAdministrator" || UserRoleCode == "CompanyAdministrator"
                    || allBranches.C2Bool() == true)
                    return "1=1";
                else
                    return "GUID in (Select NodeGUID from TANTreeUserAccess Where UserRoleID=@UserRoleID)";
            }
        }

        /// <summary>
        /// Expects the set to hold tables named Company, User and Year, and reads only row 0 of
        /// each. Assignments go one by one through the property setters, so if reading a later
        /// table fails, the properties already assigned keep their new values.
        /// </summary>
        internal static void LoadFromSet(HelperLib.Data.LiteSet set)
        {
            // Properties such as CompanyAddress, IsCompanyRegistered, TANRegistrationCount,
            // BranchCount, ChangePwd, LoginTried and LoginUserFullName are not touched here and
            // keep their prior values.
            HelperLib.Data.LiteRow row = set.Tables["Company"].Rows[0];
            // Column names differ from property names in places: ID feeds CompanyID, and Address1
            // to Address4 feed CompanyAddress1 to CompanyAddress4.
            CompanyID = ValueConverter.Int(row["ID"]);
            CompanyGUID = ValueConverter.Str(row["GUID"]);
            CompanyUnlockCode = ValueConverter.Str(row["CompanyUnlockCode"]);
            CompanyMachineCode = ValueConverter.Str(row["CompanyMachineCode"]);
            CompanyCode = ValueConverter.Str(row["CompanyCode"]);
            CompanyName = ValueConverter.Str(row["CompanyName"]);
            CompanyPAN = ValueConverter.Str(row["CompanyPAN"]);
            CompanyAddress1 = ValueConverter.Str(row["Address1"]);
            CompanyAddress2 = ValueConverter.Str(row["Address2"]);
            CompanyAddress3 = ValueConverter.Str(row["Address3"]);
            CompanyAddress4 = ValueConverter.Str(row["Address4"]);
            CompanyCity = ValueConverter.Str(row["CompanyCity"]);
            CompanyCountry = ValueConverter.Str(row["CompanyCountry"]);
            CompanyEmail = ValueConverter.Str(row["CompanyEmail"]);
            CompanyFax = ValueConverter.Str(row["CompanyFax"]);
            CompanyPincode = ValueConverter.Str(row["CompanyPincode"]);
            CompanyState = ValueConverter.Str(row["CompanyState"]);
            CompanySTDCode = ValueConverter.Str(row["CompanySTDCode"]);
            CompanyTelephone = ValueConverter.Str(row["CompanyTelephone"]);
            CompanyWebsite = ValueConverter.Str(row["CompanyWebsite"]);
            CompanyDefaultReportFormat = ValueConverter.Str(row["CompanyDefaultReportFormat"]);

            // The row variable is reused for the User table, and its LoginUserID column feeds
            // UserID.
            row = set.Tables["User"].Rows[0];
            UserID = ValueConverter.Int(row["LoginUserID"]);
            LoginUsername = ValueConverter.Str(row["LoginUsername"]);
            LoginPassword = ValueConverter.Str(row["LoginPassword"]);
            UserDeactivationApplicableDate = ValueConverter.Str(row["UserDeactivationApplicableDate"]);
            IsUserDisabled = ValueConverter.Bool(row["IsUserDisabled"]);
            PasswordChangeDate = ValueConverter.Str(row["PasswordChangeDate"]);
            // The DeactivationDate, IsDeactivated and IsSystemDefined columns go to the
            // Role-prefixed properties, and DefaultReportFormat goes to
            // LoginUserDefaultReportFormat.
            RoleDeactivationDate = ValueConverter.Str(row["DeactivationDate"]);
            RoleIsDeactivated = ValueConverter.Bool(row["IsDeactivated"]);
            RoleIsSystemDefined = ValueConverter.Bool(row["IsSystemDefined"]);
            // The UserRoleCode and allBranches values set here decide what ApplicableBranch and
            // ApplicableTAN return.
            UserRoleCode = ValueConverter.Str(row["UserRoleCode"]);
            UserRoleName = ValueConverter.Str(row["UserRoleName"]);
            UserRoleID = ValueConverter.Int(row["UserRoleID"]);
            allBranches = ValueConverter.Bool(row["allBranches"]);
            LoginUserDefaultReportFormat = ValueConverter.Str(row["DefaultReportFormat"]);

            // The Year section converts with the C2Int extension instead of ValueConverter.
            // AssessmentYearID feeds both YearMasterID and AssessmentYear, so right after a load
            // the two are equal.
            row = set.Tables["Year"].Rows[0];
            YearMasterID = row["AssessmentYearID"].C2Int();
            AssessmentYear = row["AssessmentYearID"].C2Int();
            YearID = row["FinYearID"].C2Int();
        }
    }
}
