namespace TdsBAL.DomainObjects
{
    // Filter keys, filter-menu texts and values of the challan page.
    public static class DataViewConstants
    {
        // SectionID and the checked sections are joined with it, then trimmed of ','
        public const string CSVColumnSeperator = ",";
        public const string CorporateDeductees = "CorporateDeductees";
        public const string NonCorporateDeductees = "NonCorporateDeductees";
        public const string FilterByDateRange = "FilterByDateRange";
        public const string FilterByFrom = "FilterByFrom";
        public const string FilterByTo = "FilterByTo";
        public const string FilterChallanMode = "FilterChallanMode";
        public const string FilterDateRange = "FilterDateRange";
        public const string FilterGroup = "FilterGroup";
        public const string FilterGroups = "FilterGroups";
        public const string FilterMode = "FilterMode";
        public const string FilterMonth = "FilterMonth";
        public const string FilterMonths = "FilterMonths";
        public const string FilterQuarter = "FilterQuarter";
        public const string FilterQuarters = "FilterQuarters";
        public const string FilterValue = "FilterValue";
        public const string Grid_DataSource = "Grid_DataSource";
        public const string IsConductDeductees = "IsConductDeductees";
        public const string SectionIDString = "SectionIDString";
        public const string SectionIDText = "SectionIDText";
    }
}
