// Stand-in for Crystal Reports (CrystalDecisions.Shared), written from the project's calls.
namespace CrystalDecisions.Shared
{
    public enum ExportFormatType
    {
        WordForWindows,
        Excel,
        PortableDocFormat,
        HTML32,
        HTML40
    }

    public enum ExportDestinationType
    {
        NoDestination,
        DiskFile
    }
}
