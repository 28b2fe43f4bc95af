/*
 * Names shared by the import tables: the import mode that adds rows (ImportTable compares
 * ImportMode with "Insert" and "Update"), and the name columns of the country and state lookup
 * tables that foreign cells are matched against.
 */
namespace TdsBAL.DataImport
{
    public partial class ImportTable
    {
        public const string ImportMode_Add = "Insert";
        public const string CountryNameTag = "CountryName";
        public const string StateNameTag = "StateName";
    }
}
