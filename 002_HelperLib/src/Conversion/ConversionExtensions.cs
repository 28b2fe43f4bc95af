namespace HelperLib.Conversion
{
    /// <summary>
    /// Encrypt/Decrypt as extensions of string (C's key and salt unless given).
    /// </summary>
    public static class ConversionExtensions
    {
        public static string Encrypt(this string plainText)
        {
            return C.Encrypt(plainText);
        }

        public static string Decrypt(this string cipherText)
        {
            return C.Decrypt(cipherText);
        }

        public static string Decrypt(this string cipherText, string pass, string salt)
        {
            return C.Decrypt(cipherText, pass, salt);
        }
    }
}
