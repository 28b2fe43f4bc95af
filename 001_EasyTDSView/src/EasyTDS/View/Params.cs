namespace EasyTDS.View
{
    // Keys and query-string keys of the certificate pages.
    public static class Params
    {
        public const string ItemID = "ItemID";
        public const string SectionID = "SectionID";
        public const string Section = "Section";
        public const string DeducteeID = "DeducteeID";
        public const string QuarterID = "QuarterID";
        public const string TDSPageType = "TDSPageType";
        public const string CertificateType = "CertificateType";
        public const string Actions = "Actions";
        public const string TanRegID = "TanRegID";
        public const string DateofIssue = "DateofIssue";
        public const string Name = "Name";
        public const string FatherName = "FatherName";
        public const string PlaceofIssue = "PlaceofIssue";
        public const string Designation = "Designation";
        public const string AckNo = "AckNo";
        public const string CheckBoxstatus = "CheckBoxstatus";
        public const string CertificateNumber = "CertificateNumber";
        public const string CertificateNumberSeries = "CertificateNumberSeries";
        public const string Preffix = "Preffix";
        public const string Suffix = "Suffix";
        public const string Signatory = "Signatory";
        public const string OutParameters = "OutParameters";
    }
}
