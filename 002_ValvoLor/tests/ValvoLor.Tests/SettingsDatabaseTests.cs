/*
 * Opens the settings database from an existing file. The test copies the shipped clean database to
 * a unique temp path, then checks its version row and the resulting connection string.
 */
using System;
using System.IO;
using System.Linq;
using ExcelDBTools.Tests;
using Xunit;

namespace ValvoLor.Tests
{
    public class SettingsDatabaseTests
    {
        [SettingsDatabaseFact]
        public void AnExistingSharedFileIsTheOneOpened()
        {
            string shared = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".sdf");
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CleanDB.sdf"), shared);
            try
            {
                SeltevanExcelDBEntities db = util.getSettingsDatabaseConnection(false, shared);

                Assert.Equal(1, db.dbVersion.Single().version);
                Assert.Equal("Data Source=" + shared + ";", util._connectionString);
            }
            finally
            {
                // This runs even when an assertion fails, so a failed check still removes the
                // copy.
                File.Delete(shared);
            }
        }
    }
}
