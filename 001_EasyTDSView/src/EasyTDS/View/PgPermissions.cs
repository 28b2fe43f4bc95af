namespace EasyTDS.View
{
    // Permission marks that GetPermissions joins, and the item attribute that names one.
    public static class PgPermissions
    {
        public const string Edit = "Edit";
        public const string View = "View";
        public const string Print = "Print";
        public const string Name = "Name";
    }
}
