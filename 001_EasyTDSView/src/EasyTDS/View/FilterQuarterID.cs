namespace EasyTDS.View
{
    // Quarter ids that the certificate page compares its QuarterID with.
    public static class FilterQuarterID
    {
        public const string Q1 = "Q1";
        public const string Q2 = "Q2";
        public const string Q3 = "Q3";
        public const string Q4 = "Q4";
    }
}
