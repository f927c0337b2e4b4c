/*
 * Checks two behaviours of the settings database. A first connection in an empty data home is
 * expected to create the database file from the template at version 1. Rows saved on one
 * connection are expected to be visible on the next. A forced connection is expected to replace
 * the file, with the earlier file still present beside it under another name.
 */
using System.IO;
using System.Linq;
using RalroRo;
using ValvoLor;
using Xunit;

namespace ExcelDBTools.Tests
{
    public class SettingsDatabaseTests
    {
        [SettingsDatabaseFact]
        public void IsMadeFromTheTemplateAndKeepsWhatIsSaved()
        {
            using (var home = new TemporaryDataHome())
            {
                // All four arguments are false or empty here. The second test sets only the first
                // one to true, which forces a new file.
                SeltevanExcelDBEntities db = util.getSettingsDatabaseConnection(false, false, "", false);
                Assert.True(File.Exists(Path.Combine(home.SettingsFolder, "SeltevanExcelDB.sdf")));
                Assert.Equal(1, db.dbVersion.Single().version);

                db.sqlHdr.Add(new sqlHdr { functionName = "customerName", manualOverride = false });
                db.SaveChanges();

                SeltevanExcelDBEntities second = util.getSettingsDatabaseConnection(false, false, "", false);
                sqlHdr saved = second.sqlHdr.Single();
                Assert.Equal("customerName", saved.functionName);
                // A second connection reads the row back from storage. A key above zero shows that
                // the database assigned it on save.
                Assert.True(saved.SqlId > 0);
            }
        }

        [SettingsDatabaseFact]
        public void ForcedOverwriteKeepsTheOldFileAside()
        {
            using (var home = new TemporaryDataHome())
            {
                SeltevanExcelDBEntities db = util.getSettingsDatabaseConnection(false, false, "", false);
                db.sqlHdr.Add(new sqlHdr { functionName = "old", manualOverride = false });
                db.SaveChanges();

                SeltevanExcelDBEntities fresh = util.getSettingsDatabaseConnection(true, false, "", false);

                Assert.Empty(fresh.sqlHdr);
                // The kept copy is the only file with the database's name prefix that does not end
                // in .sdf. Single throws if the overwrite left no such file or more than one.
                string kept = Directory.GetFiles(home.SettingsFolder, "SeltevanExcelDB*").Single(f => !f.EndsWith(".sdf"));
                SeltevanExcelDBEntities old = new SeltevanExcelDBEntities(string.Format("Data Source={0};", kept));
                Assert.Equal("old", old.sqlHdr.Single().functionName);
            }
        }
    }
}
