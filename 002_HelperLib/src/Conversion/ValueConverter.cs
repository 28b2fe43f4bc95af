using System;

namespace HelperLib.Conversion
{
    /// <summary>
    /// The converter under the name the business layer uses; every member forwards to C.
    /// </summary>
    public static class ValueConverter
    {
        public const int NullInt = C.NullInt;

        public static string Str(object o) { return C.Str(o); }

        public static string StrDBSafe(object o) { return C.StrDBSafe(o); }

        public static int Int(object o) { return C.Int(o); }

        public static bool Bool(object o) { return C.Bool(o); }

        public static double Dbl(object o) { return C.Dbl(o); }

        public static DateTime Date(object o) { return C.Date(o); }

        public static bool IsEmpty(object o) { return C.IsEmpty(o); }

        public static bool IsBlank(object o) { return C.IsBlank(o); }

        public static string Encrypt(string plainText) { return C.Encrypt(plainText); }

        public static string Encrypt(string plainText, string pass, string salt) { return C.Encrypt(plainText, pass, salt); }

        public static string Decrypt(string cipherText) { return C.Decrypt(cipherText); }

        public static string Decrypt(string cipherText, string pass, string salt) { return C.Decrypt(cipherText, pass, salt); }

        /// <summary>
        /// Equal as text (null and DBNull read as "").
        /// </summary>
        public static bool Eq(object a, object b)
        {
            return C.Str(a) == C.Str(b);
        }
    }
}
