/*
 * Keys and mode values that M_Bank and M_AuditReport read from the dictionary a page hands them.
 * The values are what Bank_Add, BankBranch_Add and Bank_View put in that dictionary; keys that no
 * visible page sets carry their own names.
 */
namespace TdsBAL.Model
{
    public static class HCONST
    {
        // mode key and its values
        public const string CUSTOM_OPERATION = "Mode";
        public const string BANK = "Bank_Save";
        public const string BANK_BRANCH = "BankBranch_Save";
        public const string BANK_SEARCH = "Get_PageData";
        public const string BANK_DELETE = "Delete";
        public const string BANK_BRANCH_SEARCH = "BANK_BRANCH_SEARCH";
        public const string BANKBRANCH_DELETE = "BANKBRANCH_DELETE";

        // field keys
        public const string BANK_PID = "BankPid";
        public const string BANKBRANCH_PID = "BankBranchPid";
        public const string BANKBRANCHCODE = "BankCode";
        public const string BANKBRANCHNAME = "BankName";
        public const string BANKHOADDRESS = "BankAddress";
        public const string BANKACCOUNTWIDTH = "AcLength";
        public const string BANKBRANCHADDRESS = "BankBranchAddress";
        public const string BANKBRANCHTELEPHONE = "BankBranchTelephone";
        public const string MICRCODE = "MICRCode";
        public const string BSRCODE = "BSRCode";
        public const string USERNO = "UserNo";
        public const string IFSCODE = "IFSCode";
        public const string FOREIGNBRANCH = "ForeignBranch";
        public const string SWIFTCODE = "SwiftCode";
        public const string BSBCODE = "BSBCode";

        // TblBank column keys (TblBank Store), unique scope and delete-constraint tables
        public const string BANKCODE = "Bankcode";
        public const string BANKDELETE = "BankPid";
        public const string BANKBRANCH_MSG = "CompanyFid";
        public const string BANKCONSTRAINT = "BANKCONSTRAINT";

        // paging keys of the grid arguments
        public const string ORDER_BY = "ORDER_BY";
        public const string PAGE_NUMBER = "PAGE_NUMBER";
        public const string ROWS_PER_PAGE = "ROWS_PER_PAGE";
        public const string TOTAL_RECORD_COUNT = "TOTAL_RECORD_COUNT";
    }
}
