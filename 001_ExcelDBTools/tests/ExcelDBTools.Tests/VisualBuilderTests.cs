/*
 * Drives the AddSql window end to end against the ODBC test database, the way a user would.
 * Program.openFunction opens it for the function that SettingsWithFunction stored. Ui then pumps
 * its messages, clicks its buttons and menu items, and answers its modal boxes; private mouse
 * handlers are invoked by reflection where a real mouse event would be needed. Results are read
 * from the window's trees, its SQL box, the ShowTable form it opens and a fresh settings context.
 * Disposing SettingsWithFunction closes every window a test left open.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using RalroRo;
using ValvoLor;
using Xunit;

namespace ExcelDBTools.Tests
{
    /// <summary>
    /// The visual builder started as ExcelDBTools.exe SqlId, on the PostgreSQL data source.
    /// </summary>
    public class VisualBuilderTests
    {
        /// <summary>
        /// Hand-written SQL with one filter parameter. Passing it to SettingsWithFunction stores it
        /// with manual override on.
        /// </summary>
        private const string RegionSql = "SELECT c.name FROM public.customers c WHERE c.region = ?1";

        /// <summary>
        /// The SqlId is passed as the only command-line argument. The one-second pump lets the
        /// window's queued messages run before the test reads its controls.
        /// </summary>
        private static AddSql Open(SettingsWithFunction settings)
        {
            var window = (AddSql)Program.openFunction(new[] { settings.SqlId.ToString() });
            window.Show();
            Ui.Pump(1000);
            return window;
        }

        /// <summary>
        /// Returns the texts of the children of the single top-level node named group. Single
        /// throws if that group is missing or appears twice.
        /// </summary>
        private static string[] Children(TreeView tree, string group)
        {
            return tree.Nodes.Cast<TreeNode>().Single(n => n.Text == group).Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray();
        }

        /// <summary>
        /// Expects exactly one ShowTable to be open and returns its caption text and the DataTable
        /// behind its grid.
        /// </summary>
        private static DataTable ShownTable(out string caption)
        {
            ShowTable shown = Application.OpenForms.OfType<ShowTable>().Single();
            caption = Ui.Control(shown, "LBcaption").Text;
            return (DataTable)((DataGridView)Ui.Control(shown, "DGVdata")).DataSource;
        }

        [SettingsDatabaseFact]
        public void TablesAndViewsAppearAndTheFilterMenuNarrowsThem()
        {
            using (var settings = new SettingsWithFunction())
            {
                AddSql window = Open(settings);
                var tree = (TreeView)Ui.Control(window, "TVtablesAndViews");
                Assert.Contains("public.customers", Children(tree, "Tables"));
                Assert.Contains("public.orders", Children(tree, "Tables"));
                Assert.Contains("public.customer_orders", Children(tree, "Views"));

                // The answer is queued before the click because the menu item opens a modal
                // InputBox. Ui's timer types "cust" into it while the modal loop runs.
                Ui.AnswerInputBox("cust");
                Ui.Field<ToolStripMenuItem>(window, "smnFilterTables").PerformClick();

                // The filter is expected to leave only tables whose names contain the text, while
                // the view is still listed under Views.
                Assert.Equal(new[] { "public.customers" }, Children(tree, "Tables"));
                Assert.Contains("public.customer_orders", Children(tree, "Views"));
            }
        }

        /// <summary>
        /// Ticks a node of one of the builder's trees as a click on its checkbox does.
        /// </summary>
        private static void Tick(AddSql window, string treeName, string parent, string child)
        {
            // Looks up the child node by exact text under the named group, failing if either is
            // absent.
            var tree = (TreeView)Ui.Control(window, treeName);
            TreeNode node = tree.Nodes.Cast<TreeNode>().Single(n => n.Text == parent).Nodes.Cast<TreeNode>().Single(n => n.Text == child);
            node.Checked = true;
            // Setting Checked does not call the click handler. The handler named after the tree is
            // invoked by reflection with a single left click on the node.
            Ui.Call(window, treeName + "_NodeMouseClick", tree, new TreeNodeMouseClickEventArgs(node, MouseButtons.Left, 1, 0, 0));
        }

        [SettingsDatabaseFact]
        public void TickingATableListsItsColumnsAndTickingAValueAndAFilterWritesTheSqlAndItsParameterRow()
        {
            using (var settings = new SettingsWithFunction())
            {
                AddSql window = Open(settings);
                Tick(window, "TVtablesAndViews", "Tables", "public.customers");
                // Ticking a table is expected to list its columns in both the result-column tree
                // and the filter tree.
                Assert.Equal(new[] { "id", "name", "region" }, Children((TreeView)Ui.Control(window, "TVresultColumns"), "public.customers"));
                Assert.Equal(new[] { "id", "name", "region" }, Children((TreeView)Ui.Control(window, "TVfilters"), "public.customers"));

                Tick(window, "TVresultColumns", "public.customers", "name");
                Tick(window, "TVfilters", "public.customers", "id");

                // Runs of spaces are allowed where the builder writes more than one, and the first
                // filter must appear as ?1.
                Assert.Matches(@"^SELECT +public\.customers\.name +FROM public\.customers WHERE +public\.customers\.id = \?1$", window.TBmultilineSql.Text);
                using (var db = settings.Reopen())
                {
                    // Ticking the filter is expected to save one parameter row at once, visible
                    // from a separate context. Its database type is integer, and dataType is what
                    // Data.getDataType gives for that type.
                    sqlDtl parameter = db.sqlDtl.Single();
                    Assert.Equal("id", parameter.paramName);
                    Assert.Equal("integer", parameter.sqlDBDataType);
                    Assert.Equal(Data.getDataType("integer"), parameter.dataType);
                }
            }
        }

        [SettingsDatabaseFact]
        public void TheManualEditorRefusesAnUpdateAndParsesASelectIntoTableFieldFilterAndParameterRow()
        {
            using (var settings = new SettingsWithFunction())
            {
                AddSql window = Open(settings);
                // The editor is given the builder window, whose state is checked after each save.
                var editor = new ModifySqlManually(window);
                editor.Show();
                Ui.Control(editor, "TBsql").Text = "UPDATE customers SET name = 'x'";
                ((Button)Ui.Control(editor, "BTsave")).PerformClick();
                // An UPDATE is expected to be refused with exactly this one message and to leave
                // manual override off.
                Assert.Equal(new[] { "UPDATE statements are not allowed!" }, ((ListBox)Ui.Control(editor, "LBmessages")).Items.Cast<string>());
                Assert.False(window._sqlHdr.manualOverride);

                Ui.Control(editor, "TBsql").Text = RegionSql;
                ((Button)Ui.Control(editor, "BTsave")).PerformClick();

                // A valid SELECT is expected to close the editor, tick manual SQL and be parsed
                // back. The alias c resolves to public.customers, c.name becomes the result field,
                // and the region filter becomes parameter 1 with type E.
                Assert.True(editor.IsDisposed);
                Assert.True(window.CBmanualSql.Checked);
                Assert.Equal(RegionSql, window.TBmultilineSql.Text);
                Assert.Equal("public.customers", window._tablesSelected.Single().schemaAndTableName);
                Assert.Equal("name", window._fieldsSelected.Single().justFieldName);
                Assert.Equal("region", window._filtersSelected.Single().justFieldName);
                Assert.Equal(1, window._filtersSelected.Single().sqlDtlId);
                using (var db = settings.Reopen())
                {
                    Assert.Equal(RegionSql, db.sqlHdr.Single().sqlCode);
                    Assert.True(db.sqlHdr.Single().manualOverride);
                    var parameter = db.sqlDtl.Single();
                    Assert.Equal(1, parameter.SqlDtlId);
                    Assert.Equal("region", parameter.paramName);
                    Assert.Equal("E", parameter.paramType);
                }
            }
        }

        /// <summary>
        /// Saves hand-written SQL through the manual editor, as the user does.
        /// </summary>
        private static void SaveByHand(AddSql window, string sql)
        {
            // Shows the editor, enters the SQL and presses save; callers check the outcome
            // themselves.
            var editor = new ModifySqlManually(window);
            editor.Show();
            Ui.Control(editor, "TBsql").Text = sql;
            ((Button)Ui.Control(editor, "BTsave")).PerformClick();
        }

        [SettingsDatabaseFact]
        public void EachFilterOfHandWrittenSqlIsTypedFromItsOwnTable()
        {
            using (var settings = new SettingsWithFunction())
            {
                // Two filters come from two aliases. Each is expected to be typed from its own
                // table: region as text from customers, total as numeric from orders.
                SaveByHand(Open(settings),
                    "SELECT c.name FROM public.customers c, public.orders o WHERE c.id = o.customer_id AND c.region = ?1 AND o.total > ?2");

                using (var db = settings.Reopen())
                {
                    Assert.Equal(new[] { "text", "numeric" }, db.sqlDtl.OrderBy(p => p.SqlDtlId).Select(p => p.sqlDBDataType));
                }
            }
        }

        [SettingsDatabaseFact]
        public void TablesNamedInAnotherOrderThanTheyWereLoadedKeepTheirOwnColumns()
        {
            using (var settings = new SettingsWithFunction())
            {
                AddSql window = Open(settings);
                // The second statement names customers first, although orders was already loaded
                // by the first statement. Each table must still list its own columns in the filter
                // tree.
                foreach (string sql in new[] { "SELECT o.total FROM public.orders o WHERE o.id = ?1",
                                               "SELECT c.name FROM public.customers c, public.orders o WHERE c.region = ?1" })
                {
                    SaveByHand(window, sql);
                }

                var filters = (TreeView)Ui.Control(window, "TVfilters");
                Assert.Equal(new[] { "id", "name", "region" }, Children(filters, "public.customers"));
                Assert.Equal(new[] { "id", "customer_id", "total", "ordered_on" }, Children(filters, "public.orders"));
            }
        }

        [SettingsDatabaseFact]
        public void TestSqlAsksForAMissingTestValueThenShowsTheRowsOfTheValue()
        {
            // The function starts with RegionSql and manual override on, and no test value is set
            // for ?1.
            using (var settings = new SettingsWithFunction(RegionSql))
            {
                AddSql window = Open(settings);
                var testSql = Ui.Field<ToolStripButton>(window, "TSBtestSql");

                // The OK answer is queued before the click that opens the box. With ?1 lacking a
                // test value, a warning and no result window are expected.
                Ui.AnswerMessageBox(DialogResult.OK);
                testSql.PerformClick();
                Assert.StartsWith("Some test values or constants are missing", Ui.LastMessage);
                Assert.Empty(Application.OpenForms.OfType<ShowTable>());

                var grid = Ui.Field<DataGridView>(window, "DGVparameters");
                // The value is typed into the first parameter row as a user would. The test run
                // then substitutes 'north' for ?1 in the caption's SQL.
                grid.Rows[0].Cells["testValueDataGridViewTextBoxColumn"].Value = "north";
                testSql.PerformClick();

                string caption;
                DataTable rows = ShownTable(out caption);
                Assert.Equal("SQL Server: SELECT c.name FROM public.customers c WHERE c.region = 'north'", caption);
                // The names are sorted before comparing, so row order from the database does not
                // matter.
                Assert.Equal(new[] { "Ada", "Cleo" }, rows.Rows.Cast<DataRow>().Select(r => r["name"].ToString()).OrderBy(n => n));
            }
        }

        [SettingsDatabaseFact]
        public void ShowDataOfATableFromItsRightClickMenu()
        {
            using (var settings = new SettingsWithFunction())
            {
                AddSql window = Open(settings);
                var tree = (TreeView)Ui.Control(window, "TVtablesAndViews");
                // The group is expanded and the node scrolled to the top so it has on-screen
                // bounds. The right click is then sent to the MouseUp handler at a point just
                // inside the node.
                tree.Nodes[0].Expand();
                Ui.Pump(100);
                TreeNode orders = tree.Nodes[0].Nodes.Cast<TreeNode>().Single(n => n.Text == "public.orders");
                tree.TopNode = orders;
                Ui.Pump(100);
                Ui.Call(window, "TVtablesAndViews_MouseUp", tree, new MouseEventArgs(MouseButtons.Right, 1, orders.Bounds.X + 2, orders.Bounds.Y + 2, 0));
                Ui.Field<ToolStripMenuItem>(window, "tsmiShowData").PerformClick();

                string caption;
                DataTable rows = ShownTable(out caption);
                Assert.Equal("SQL Server: public.orders", caption);
                // The orders table in the test data source is expected to hold three rows.
                Assert.Equal(3, rows.Rows.Count);
            }
        }

        [SettingsDatabaseFact]
        public void ResetClearsSelectionsSqlAndParameterRows()
        {
            using (var settings = new SettingsWithFunction(RegionSql))
            {
                AddSql window = Open(settings);
                Assert.Single(window._filtersSelected);

                // Reset asks for confirmation first; Yes is queued before the click.
                Ui.AnswerMessageBox(DialogResult.Yes);
                Ui.Field<ToolStripButton>(window, "TSBreset").PerformClick();

                Assert.Empty(window._tablesSelected);
                Assert.Empty(window._fieldsSelected);
                Assert.Empty(window._filtersSelected);
                Assert.False(window.CBmanualSql.Checked);
                // After reset, the SQL box is expected to show the placeholder statement. The
                // database is expected to have no parameter rows and manual override off.
                Assert.Equal("SELECT <myField> FROM <myTable> WHERE <myFilterField> = ?1", window.TBmultilineSql.Text);
                using (var db = settings.Reopen())
                {
                    Assert.Empty(db.sqlDtl);
                    Assert.False(db.sqlHdr.Single().manualOverride);
                }
            }
        }

        [SettingsDatabaseFact]
        public void TheWarningOpensWhenExcelIsRunningAndGoingOnStartsExcel()
        {
            // Copies /bin/sleep under the name EXCEL so that a process of that name runs for 60
            // seconds during the test.
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            string excel = Path.Combine(folder, "EXCEL");
            File.Copy("/bin/sleep", excel);
            Process running = Process.Start(excel, "60");
            string path = Environment.GetEnvironmentVariable("PATH");
            try
            {
                using (var settings = new SettingsWithFunction())
                {
                    Open(settings);
                    // Opening the builder while that process runs is expected to show exactly one
                    // warning window.
                    ExcelCloseWarning warning = Application.OpenForms.OfType<ExcelCloseWarning>().Single();
                    ((Button)Ui.Control(warning, "BTclose")).PerformClick();
                    Assert.Empty(Application.OpenForms.OfType<ExcelCloseWarning>());

                    // Going on anyway starts Excel: here an EXCEL.EXE on PATH that leaves a mark.
                    File.WriteAllText(Path.Combine(folder, "EXCEL.EXE"), "#!/bin/sh\ntouch \"$0.started\"\n");
                    // The script is made executable and its folder put first on PATH. Starting
                    // EXCEL.EXE then runs the script, which creates a mark file beside itself.
                    Process.Start("chmod", "+x " + Path.Combine(folder, "EXCEL.EXE")).WaitForExit();
                    Environment.SetEnvironmentVariable("PATH", folder + ":" + path);
                    Open(settings);
                    warning = Application.OpenForms.OfType<ExcelCloseWarning>().Single();
                    ((Button)Ui.Control(warning, "BTcontinue")).PerformClick();
                    var watch = Stopwatch.StartNew();
                    // Pumps for up to five seconds while waiting for the mark, because the start
                    // is not awaited.
                    while (!File.Exists(Path.Combine(folder, "EXCEL.EXE.started")) && watch.ElapsedMilliseconds < 5000)
                    {
                        Ui.Pump(100);
                    }
                    Assert.True(File.Exists(Path.Combine(folder, "EXCEL.EXE.started")));
                }
            }
            finally
            {
                // PATH is restored, the sleeper killed and the folder deleted, even when an
                // assertion fails.
                Environment.SetEnvironmentVariable("PATH", path);
                running.Kill();
                running.WaitForExit();
                Directory.Delete(folder, true);
            }
        }
    }
}
