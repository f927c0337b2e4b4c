using System.Runtime.InteropServices;
using Xunit;

namespace ExcelDBTools.Tests
{
    /// <summary>
    /// A test that opens the settings database: the SQLite engine behind it ships for linux-x64
    /// only, so elsewhere the test is skipped.
    /// </summary>
    public sealed class SettingsDatabaseFactAttribute : FactAttribute
    {
        public SettingsDatabaseFactAttribute()
        {
            if (RuntimeInformation.ProcessArchitecture != Architecture.X64)
            {
                Skip = "the SQLite engine of the settings database is served for linux-x64 only";
            }
        }
    }
}
