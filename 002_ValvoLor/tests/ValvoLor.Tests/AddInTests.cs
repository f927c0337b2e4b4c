/*
 * Tests the add-in through its ribbon button. The registry value is pointed at a database file
 * that does not exist. The error viewer is then expected to list the fallback message and the
 * local database path. Tests in this assembly run one at a time, as the process-wide environment
 * variable and registry value set here require.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using ExcelDBTools.Tests;
using ExcelDna.Integration.CustomUI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ValvoLor.Tests
{
    public class AddInTests
    {
        private class Button : IRibbonControl
        {
            public string Id => "ShowErrorViewer";
        }

        private static ErrorViewer Press(Ribbon ribbon)
        {
            // Presses the button, then pumps pending messages once before looking up the single
            // open ErrorViewer.
            ribbon.OnShowErrorViewer(new Button());
            Application.DoEvents();
            return Application.OpenForms.OfType<ErrorViewer>().Single();
        }

        private static string[] Lines(ErrorViewer viewer)
        {
            return ((ListBox)viewer.Controls.Find("LBmessages", true).Single()).Items.Cast<string>().ToArray();
        }

        [SettingsDatabaseFact]
        public void TheRibbonButtonShowsTheErrorViewerWithTheDatabaseItOpened()
        {
            string dataHome = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            string missing = Path.Combine(dataHome, "missing", "SeltevanExcelDB.sdf");
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", dataHome);
            // The value points into a folder that is never created, so the file cannot exist.
            registry.write_registry_value("", "_seltevan5", missing, true);
            var addIn = new AddIn();
            try
            {
                addIn.AutoOpen();
                ErrorViewer first = Press(new Ribbon());
                Assert.Contains($"shared database does not exist {missing}, reverting to local", Lines(first));
                // The local database path is expected under the temporary data home.
                Assert.Contains(Path.Combine(dataHome, "Seltevan,LLC", "SeltevanExcelDB.sdf"), Lines(first));

                // After the first viewer is closed, pressing again is expected to open a new,
                // undisposed viewer rather than the closed one.
                first.Close();
                ErrorViewer second = Press(new Ribbon());
                Assert.NotSame(first, second);
                Assert.False(second.IsDisposed);
                second.Close();
            }
            finally
            {
                // Closes the add-in, clears the registry value and unsets XDG_DATA_HOME, even when
                // an assertion fails.
                addIn.AutoClose();
                registry.write_registry_value("", "_seltevan5", "", false);
                Environment.SetEnvironmentVariable("XDG_DATA_HOME", null);
            }
        }
    }
}
