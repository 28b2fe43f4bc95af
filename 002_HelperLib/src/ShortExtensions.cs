using System;
using System.Web;
using HelperLib.Conversion;

namespace HelperLib
{
    /// <summary>
    /// Short forms of C's conversions as extensions. They live in the root namespace so that code
    /// inside HelperLib.* finds them before BaseExtensions (no IsEmpty ambiguity there).
    /// </summary>
    public static class ShortExtensions
    {
        public static string Str(this object o)
        {
            return C.Str(o);
        }

        public static int Int(this object o)
        {
            return C.Int(o);
        }

        public static bool Bool(this object o)
        {
            return C.Bool(o);
        }

        public static double Dbl(this object o)
        {
            return C.Dbl(o);
        }

        public static DateTime Date(this object o)
        {
            return C.Date(o);
        }

        public static bool IsBlank(this string s)
        {
            return C.IsBlank(s);
        }

        public static bool IsEmpty(this object o)
        {
            return C.IsEmpty(o);
        }

        /// <summary>
        /// The value as an ISO date (yyyy-MM-dd) that SQL and DateTime.Parse read in any culture;
        /// "" when blank, the text itself when it is no date.
        /// </summary>
        public static string FormatDate(this object o)
        {
            if (C.IsBlank(o))
                return string.Empty;
            DateTime d = C.Date(o);
            return d == DateTime.MinValue ? C.Str(o) : d.ToString("yyyy-MM-dd");
        }

        /// <summary>
        /// The text escaped for use inside a JavaScript string literal (no quotes added).
        /// </summary>
        public static string JSEncode(this object o)
        {
            return HttpUtility.JavaScriptStringEncode(C.Str(o));
        }
    }
}
