namespace EasyTDS.View
{
    // Report formats of the print page; the export formats are also the file extension.
    public static class ReportFormat
    {
        public const string VIEWER = "VIEWER";
        public const string USER = "USER";
        public const string PDF = "pdf";
        public const string HTML = "html";
        public const string EXCEL = "xls";
        public const string WORD = "doc";
    }
}
