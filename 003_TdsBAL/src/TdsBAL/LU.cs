/*
 * Columns of the page table (Users.dtPages) that BasePage reads to find a page's rights.
 */
namespace TdsBAL
{
    public static class LU
    {
        public const string pgID = "pgID";
        public const string pgEdit = "pgEdit";
        public const string pgView = "pgView";
        public const string pgPrint = "pgPrint";
    }
}
