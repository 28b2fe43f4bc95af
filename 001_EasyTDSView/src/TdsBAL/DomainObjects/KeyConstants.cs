namespace TdsBAL.DomainObjects
{
    // Keys of the challan page. M_TDSChallan dispatches on Hash["BoundDT"].
    public static class KeyConstants
    {
        public const string KEY_RESULTSET = "BoundDT";
        public const string KEY_ITEMID = "KEY_ITEMID";
        public const string KEY_OPERATION = "KEY_OPERATION";

        // ids of the date pickers in the filter menu
        public const string KEY_FROMDATE = "KEY_FROMDATE";
        public const string KEY_TODATE = "KEY_TODATE";
    }
}
