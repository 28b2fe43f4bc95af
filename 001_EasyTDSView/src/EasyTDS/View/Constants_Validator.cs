namespace EasyTDS.View
{
    // Validation messages.
    public static class Constants_Validator
    {
        public const string MustSelect = "MustSelect";
    }
}
