using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Security.Cryptography;
using System.Text;
using System.Web;
using System.Xml;

namespace HelperLib.Conversion
{
    /// <summary>
    /// Null-safe value conversion: null, DBNull and text that does not parse give the type's
    /// empty value (0, false, "", DateTime.MinValue). Also the string encryption used for keys,
    /// settings and query strings (AES, key and IV derived from a pass phrase and salt, Base64).
    /// ValueConverter forwards here.
    /// </summary>
    public static class C
    {
        public const int NullInt = int.MinValue;

        // key and salt of the one-argument Encrypt/Decrypt
        private const string DefaultPass = "HelperLib.Conversion.C";
        private const string DefaultSalt = "HelperLib.Salt.0F3A";

        private static readonly string[] DateFormats =
        {
            "dd-MM-yyyy", "dd/MM/yyyy", "dd.MM.yyyy", "d-M-yyyy", "d/M/yyyy",
            "dd-MM-yyyy HH:mm:ss", "dd/MM/yyyy HH:mm:ss", "d/M/yyyy H:mm:ss", "d-M-yyyy H:mm:ss",
            "dd/MM/yyyy hh:mm:ss tt", "d/M/yyyy h:mm:ss tt",
            "dd-MMM-yyyy", "dd/MMM/yyyy", "d-MMM-yyyy", "d/MMM/yyyy", "dd MMM yyyy", "d MMM yyyy",
            "dd-MMM-yyyy HH:mm:ss", "dd/MMM/yyyy HH:mm:ss",
            "yyyy-MM-dd", "yyyy/MM/dd", "yyyyMMdd", "yyyy-MM-dd HH:mm:ss", "yyyy-MM-ddTHH:mm:ss",
            "yyyy-MM-dd HH:mm:ss.fff", "yyyy-MM-ddTHH:mm:ss.fff"
        };

        private static bool IsNull(object o)
        {
            return o == null || o == DBNull.Value;
        }

        public static string Str(object o)
        {
            return IsNull(o) ? string.Empty : o.ToString();
        }

        public static string StrDBSafe(object o)
        {
            return Str(o).Replace("'", "''");
        }

        public static bool IsEmpty(object o)
        {
            return IsNull(o) || Str(o).Length == 0;
        }

        public static bool IsBlank(object o)
        {
            return IsNull(o) || Str(o).Trim().Length == 0;
        }

        public static int Int(object o)
        {
            if (IsNull(o))
                return 0;
            if (o is int)
                return (int)o;
            if (o is bool)
                return (bool)o ? 1 : 0;
            if (o is Enum)
                return Convert.ToInt32(o);
            if (o is IConvertible && !(o is string) && !(o is char) && !(o is DateTime))
            {
                try { return Convert.ToInt32(Math.Truncate(Convert.ToDecimal(o))); }
                catch (OverflowException) { return 0; }
            }
            string s = Str(o).Trim();
            int i;
            if (int.TryParse(s, NumberStyles.Integer | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out i))
                return i;
            decimal d;
            if (decimal.TryParse(s, NumberStyles.Any, CultureInfo.InvariantCulture, out d) && d >= int.MinValue && d <= int.MaxValue)
                return (int)decimal.Truncate(d);
            return 0;
        }

        public static short Short(object o)
        {
            int i = Int(o);
            return i < short.MinValue || i > short.MaxValue ? (short)0 : (short)i;
        }

        public static decimal Dec(object o)
        {
            if (IsNull(o))
                return 0m;
            if (o is bool)
                return (bool)o ? 1m : 0m;
            if (o is IConvertible && !(o is string) && !(o is char) && !(o is DateTime))
            {
                try { return Convert.ToDecimal(o); }
                catch (OverflowException) { return 0m; }
            }
            decimal d;
            return decimal.TryParse(Str(o).Trim(), NumberStyles.Any, CultureInfo.InvariantCulture, out d) ? d : 0m;
        }

        public static double Dbl(object o)
        {
            if (IsNull(o))
                return 0d;
            if (o is double)
                return (double)o;
            if (o is bool)
                return (bool)o ? 1d : 0d;
            if (o is IConvertible && !(o is string) && !(o is char) && !(o is DateTime))
                return Convert.ToDouble(o);
            double d;
            return double.TryParse(Str(o).Trim(), NumberStyles.Any, CultureInfo.InvariantCulture, out d) ? d : 0d;
        }

        public static float Flt(object o)
        {
            return (float)Dbl(o);
        }

        public static bool Bool(object o)
        {
            if (IsNull(o))
                return false;
            if (o is bool)
                return (bool)o;
            if (o is IConvertible && !(o is string) && !(o is char) && !(o is DateTime))
                return Dbl(o) != 0d;
            string s = Str(o).Trim().ToLowerInvariant();
            switch (s)
            {
                case "true":
                case "yes":
                case "y":
                case "on":
                case "checked":
                    return true;
                case "":
                case "false":
                case "no":
                case "n":
                case "off":
                    return false;
            }
            return Dbl(s) != 0d;
        }

        /// <summary>
        /// Day-first text (dd-MM-yyyy, dd/MM/yyyy, dd-MMM-yyyy), ISO text, then the current and
        /// invariant cultures; DateTime.MinValue if none fits.
        /// </summary>
        public static DateTime Date(object o)
        {
            if (IsNull(o))
                return DateTime.MinValue;
            if (o is DateTime)
                return (DateTime)o;
            if (o is DateTimeOffset)
                return ((DateTimeOffset)o).DateTime;
            string s = Str(o).Trim();
            if (s.Length == 0)
                return DateTime.MinValue;
            DateTime d;
            if (DateTime.TryParseExact(s, DateFormats, CultureInfo.InvariantCulture, DateTimeStyles.AllowWhiteSpaces, out d))
                return d;
            if (DateTime.TryParse(s, CultureInfo.CurrentCulture, DateTimeStyles.AllowWhiteSpaces, out d))
                return d;
            if (DateTime.TryParse(s, CultureInfo.InvariantCulture, DateTimeStyles.AllowWhiteSpaces, out d))
                return d;
            return DateTime.MinValue;
        }

        /// <summary>
        /// value read with the exact format (any date form when format is blank); null if it does not fit.
        /// </summary>
        public static DateTime? DateParse(string value, string format)
        {
            if (IsBlank(value))
                return null;
            DateTime d;
            if (IsBlank(format))
            {
                d = Date(value);
                return d == DateTime.MinValue ? (DateTime?)null : d;
            }
            if (DateTime.TryParseExact(value.Trim(), format, CultureInfo.InvariantCulture, DateTimeStyles.AllowWhiteSpaces, out d))
                return d;
            return null;
        }

        /// <summary>
        /// The value as a JavaScript/JSON literal: numbers and booleans bare, text quoted and escaped.
        /// </summary>
        public static string JSEncode(object o)
        {
            if (IsNull(o))
                return "\"\"";
            if (o is bool)
                return (bool)o ? "true" : "false";
            if (o is int || o is long || o is short || o is byte || o is decimal || o is double
                || o is float || o is uint || o is ulong || o is ushort || o is sbyte)
                return Convert.ToString(o, CultureInfo.InvariantCulture);
            return HttpUtility.JavaScriptStringEncode(Str(o), true);
        }

        /// <summary>
        /// The attribute's value, or "" when the node has no such attribute.
        /// </summary>
        public static string Attr(XmlNode node, string attribute)
        {
            if (node == null || node.Attributes == null)
                return string.Empty;
            XmlAttribute a = node.Attributes[attribute];
            return a == null ? string.Empty : a.Value;
        }

        /// <summary>
        /// Writes the data set to path in binary form (read back by FileIO.Deserialize).
        /// </summary>
        public static void Serialize(string path, DataSet ds)
        {
            ds.RemotingFormat = SerializationFormat.Binary;
            using (FileStream fs = new FileStream(path, FileMode.Create, FileAccess.Write))
            {
                new BinaryFormatter().Serialize(fs, ds);
            }
        }

        #region Encryption

        public static string Encrypt(string plainText)
        {
            return Encrypt(plainText, DefaultPass, DefaultSalt);
        }

        /// <summary>
        /// AES of the UTF-8 text under a key and IV derived from pass and salt, as Base64. The same
        /// text, pass and salt always give the same result, so it can name settings.
        /// </summary>
        public static string Encrypt(string plainText, string pass, string salt)
        {
            byte[] data = Encoding.UTF8.GetBytes(plainText ?? string.Empty);
            using (SymmetricAlgorithm aes = CreateCipher(pass, salt))
            using (ICryptoTransform enc = aes.CreateEncryptor())
            {
                return Convert.ToBase64String(enc.TransformFinalBlock(data, 0, data.Length));
            }
        }

        public static string Decrypt(string cipherText)
        {
            return Decrypt(cipherText, DefaultPass, DefaultSalt);
        }

        /// <summary>
        /// Reverses Encrypt; "" for blank input or text that was not encrypted with this pass and salt.
        /// </summary>
        public static string Decrypt(string cipherText, string pass, string salt)
        {
            if (IsBlank(cipherText))
                return string.Empty;
            try
            {
                byte[] data = Convert.FromBase64String(cipherText.Trim());
                using (SymmetricAlgorithm aes = CreateCipher(pass, salt))
                using (ICryptoTransform dec = aes.CreateDecryptor())
                {
                    return Encoding.UTF8.GetString(dec.TransformFinalBlock(data, 0, data.Length));
                }
            }
            catch (FormatException)
            {
                return string.Empty;
            }
            catch (CryptographicException)
            {
                return string.Empty;
            }
        }

        private static SymmetricAlgorithm CreateCipher(string pass, string salt)
        {
            // Rfc2898DeriveBytes wants at least 8 bytes of salt
            byte[] saltBytes = Encoding.UTF8.GetBytes((salt ?? string.Empty).PadRight(8, '.'));
            using (Rfc2898DeriveBytes kdf = new Rfc2898DeriveBytes(pass ?? string.Empty, saltBytes, 1000))
            {
                RijndaelManaged aes = new RijndaelManaged();
                aes.Mode = CipherMode.CBC;
                aes.Padding = PaddingMode.PKCS7;
                aes.KeySize = 256;
                aes.BlockSize = 128;
                aes.Key = kdf.GetBytes(32);
                aes.IV = kdf.GetBytes(16);
                return aes;
            }
        }

        #endregion
    }
}
