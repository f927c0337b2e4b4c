/*
 * Round-trips a value through the add-in's registry helpers in the current user's hive, and checks
 * that a never-written name yields the caller's default.
 */
using Microsoft.Win32;
using Xunit;

namespace ValvoLor.Tests
{
    public class RegistryTests
    {
        [Fact]
        public void AnEncryptedValueReadsBackDecryptedAndAMissingKeyGivesTheDefault()
        {
            registry.write_registry_value("", "_roundTrip", "/data/shared/SeltevanExcelDB.sdf", true);

            using (RegistryKey stored = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\dravitra.com\exceldbtools\values\"))
            {
                // The raw stored value must differ from the plaintext, which shows it was
                // encrypted.
                Assert.NotEqual("/data/shared/SeltevanExcelDB.sdf", stored.GetValue("_roundTrip"));
            }
            Assert.Equal("/data/shared/SeltevanExcelDB.sdf", registry.read_registry_value("", "_roundTrip", "none", true));
            Assert.Equal("none", registry.read_registry_value("", "_neverWritten", "none", true));
        }
    }
}
