using System;
using System.Collections.Generic;
using HelperLib.Conversion;


namespace HelperLib.Extensions
{
    public static class BaseExtensions
    {
        #region Methods

        public static bool IsEmpty(this object o)
        {
            return C.IsEmpty(o);
        }

        public static bool IsBlank(this object o)
        {
            return C.IsBlank(o);
        }

        public static bool C2Bool(this object bl)
        {
            return C.Bool(bl);
        }

        public static Decimal C2Dec(this object dec)
        {
            return C.Dec(dec);
        }

        public static double C2Dbl(this object dbl)
        {
            return C.Dbl(dbl);
        }

        public static float C2Flt(this object flt)
        {
            return C.Flt(flt);
        }

        public static int C2Int(this object intr)
        {
            return C.Int(intr);
        }

        public static int C2IntID(this object str)
        {
            if (str == null)
            {
                return C.NullInt;
            }
            
            return C.Int(str);
        }

        public static short C2Short(this object sh)
        {
            return C.Short(sh);
        }

        public static String C2Str(this object str)
        {
            return C.Str(str);
        }

        public static String C2StrID(this object str)
        {
            if (str.IsBlank() || C.Str(str).Trim() == "(null)")
            {
                return null;
            }
            else
            {
                return C.Str(str);
            }
        }

        public static String C2StrDBSafe(this object str)
        {
            return C.StrDBSafe(str);
        }

        public static DateTime C2Date(this object str)
        {
            return C.Date(str);
        }

        /// <summary>
        /// Gets a value from within a dictionary with a key of T1.
        /// If the value does not exist, it will return 'default(T2)'.
        /// </summary>
        /// <typeparam name="T1">The key being looked for.</typeparam>
        /// <typeparam name="T2">The resulting item that T1 is a key for if it exists.</typeparam>
        public static T2 Get<T1, T2>(this Dictionary<T1, T2> dic, T1 key)
        {
            T2 value;
            dic.TryGetValue(key, out value);
            return value;
        }

        /// <summary>
        /// Gets a value from a dictionary by key of type 'T1', and if it doesn't exist
        /// simply creates a new instance of type 'T2' and returns it.
        /// </summary>
        public static T2 GetNewIfNull<T1, T2>(this Dictionary<T1, T2> dic, T1 key) where T2 : new()
        {
            T2 type;
            dic.TryGetValue(key, out type);
            if (type == null)
            {
                type = default(T2) == null ? new T2() : default(T2);
            }
            return type;
        }
        #endregion
    }
}
