namespace TdsBAL.DomainObjects
{
    // Search keys of the challan page.
    public static class SearchConstants
    {
        public const string BranchID = "BranchID";
        public const string SectionIDString = "SectionIDString";
    }
}
