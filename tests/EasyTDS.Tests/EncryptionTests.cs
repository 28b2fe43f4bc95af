using HelperLib.Conversion;
using Xunit;

namespace EasyTDS.Tests
{
    public class EncryptionTests
    {
        [Fact]
        public void EncryptDecryptRoundTripsUnderKeyAndSalt()
        {
            string cipher = ValueConverter.Encrypt("cdkey-123", "pass", "saltvalue");
            Assert.NotEqual("cdkey-123", cipher);
            Assert.Equal(cipher, C.Encrypt("cdkey-123", "pass", "saltvalue"));
            Assert.Equal("cdkey-123", C.Decrypt(cipher, "pass", "saltvalue"));
            Assert.NotEqual("cdkey-123", C.Decrypt(cipher, "other", "saltvalue"));

            string plain = "permissions,1,2";
            Assert.Equal(plain, plain.Encrypt().Decrypt());
            Assert.Equal(plain, C.Decrypt(C.Encrypt(plain)));
        }
    }
}
