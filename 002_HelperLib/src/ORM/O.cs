namespace HelperLib.ORM
{
    /// <summary>
    /// BaseORM Meta key names under other names.
    /// </summary>
    public static class O
    {
        public const string PPhysicalTableName = BaseORM.Table;
        public const string PIdColumnName = BaseORM.PrimaryKeyName;
        public const string PIsIdentity = BaseORM.HasIdentity;
    }
}
