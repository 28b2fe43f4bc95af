namespace EasyTDS.View
{
    // Import modes of the import table (ImportTable compares with "Insert" and "Update").
    public static class ImportMode
    {
        public const string Insert = "Insert";
        public const string Update = "Update";
        public const string UpdateInsert = "UpdateInsert";
    }
}
