namespace EasyTDS.View
{
    // Report names.
    public static class Modules
    {
        public const string en_TDSRegister = "TDS_Register.rpt";
    }
}
