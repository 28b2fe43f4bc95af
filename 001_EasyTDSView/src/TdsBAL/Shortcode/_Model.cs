namespace TdsBAL.Shortcode
{
    // Keys, commands and methods of the challan, challan-statistics and TDS-details grid pages.
    // M_TDSChallan and M_TDSStatistics dispatch on Hash["BoundDT"]; M_TDSChallan lists on
    // "GetPagedList" and deletes on "Delete", and the paged list puts its row count under "Status".
    public static class _Model
    {
        public const string _Method = "BoundDT";
        public const string GetTDSChallanList = "GetPagedList";
        public const string DeleteTanRegistration = "Delete";
        public const string _Total = "Status";

        // format of the dates put into the SQL filter
        public const string _DateStringFormatSQLQry = "yyyy-MM-dd";

        public const string _Command = "_Command";
        public const string _Action = "_Action";
        public const string _Data = "_Data";
        public const string _Filter = "_Filter";
        public const string Result = "Result";
        public const string Message = "Message";
        public const string _GetList = "_GetList";
        public const string _Delete = "_Delete";
        public const string _View = "_View";
        public const string _Refresh = "_Refresh";
        public const string AssessmentYearCurr = "AssessmentYearCurr";
        public const string CompanyIdCurr = "CompanyIdCurr";
        public const string GetTDSChallanStat = "GetTDSChallanStat";
        public const string GetTDSChallanStatFooterTotal = "GetTDSChallanStatFooterTotal";
        public const string GetTDSDetailsEmpWise2 = "GetTDSDetailsEmpWise2";
    }
}
