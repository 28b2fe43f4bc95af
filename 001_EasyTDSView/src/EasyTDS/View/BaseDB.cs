namespace EasyTDS.View
{
    // Column names of the import page's year and TAN lists, copied into the combo items' attributes.
    public static class BaseDB
    {
        public static class Fields
        {
            public static class tblTDSYear
            {
                public const string UID = "UID";
            }

            public static class Master
            {
                public static class tblTAN
                {
                    public const string ID = "ID";
                }
            }
        }
    }
}
