// Stand-in for Crystal Reports (CrystalDecisions.Shared), written from the project's calls.
namespace CrystalDecisions.Shared
{
    public class ExportOptions
    {
        public object DestinationOptions { get; set; }
        public object FormatOptions { get; set; }
        public ExportDestinationType ExportDestinationType { get; set; }
        public ExportFormatType ExportFormatType { get; set; }
    }

    public class DiskFileDestinationOptions
    {
        public string DiskFileName { get; set; }
    }

    public class HTMLFormatOptions
    {
        public string HTMLBaseFolderName { get; set; }
        public string HTMLFileName { get; set; }
    }

    public class ExcelFormatOptions
    {
        public bool ExcelUseConstantColumnWidth { get; set; }
    }
}
