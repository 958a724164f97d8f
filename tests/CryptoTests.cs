/*
 * Checks the Crypto helpers directly: the key length is tested before any hashing, and registry
 * values round-trip through a temporary key.
 */
using Xunit;

namespace Advantech.WinCtlLib.Tests {
    public class CryptoTests
    {
        [Fact]
        public void KeyOfTheWrongLengthIsRefused() {
            byte[] md5;
            Assert.False(Crypto.IsValidKey("ABCD1234EFGH567", out md5));
            Assert.Null(md5);
            // Seventeen characters fail just as fifteen do, with or without a phrase; md5 stays
            // null because the length check returns before hashing.
            Assert.False(Crypto.IsValidKey("phrase", "ABCD1234EFGH56789", out md5));
            Assert.Null(md5);
        }

        [Fact]
        public void RegistryValuesAreWrittenAndReadBack() {
            using (var key = new UiHelper.TempRegistryKey()) {
                string value;
                Assert.False(Crypto.GetRegistryKey(key.Path, "Missing", out value));
                Assert.Equal("", value);

                Assert.True(Crypto.SetRegistryKey(key.Path, "Stored", "12345"));
                Assert.True(Crypto.GetRegistryKey(key.Path, "Stored", out value));
                Assert.Equal("12345", value);

                Assert.False(Crypto.SetRegistryKey(@"HKEY_NOWHERE\Software\WinCtlLibTests", "Stored", "1"));
            }
        }
    }
}
