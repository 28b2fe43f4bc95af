/*
 * Messages shown when a delete is refused; callers replace # with the record kind or the month
 * list.
 */
namespace TdsBAL.Globals
{
    public struct DeleteFailureReason
    {
        public const string MASTERDELETE = "The selected # cannot be deleted as it is in use.";
        public const string EMPLOYEEDELETE = "The selected employee cannot be deleted as related record(s) are present in # .... month(s).";
    }
}
