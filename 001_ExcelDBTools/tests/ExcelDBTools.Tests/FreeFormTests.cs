/*
 * Runs the freeform path of Program.openFunction against a settings database that holds one
 * function, answering two input prompts. 0 is refused with the 1-17 range message, then 3 gives a
 * default SQL with three numbered parameters, three grid rows, three stored parameter names and
 * one placeholder table name.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ExcelDBTools.Tests
{
    public class FreeFormTests
    {
        [SettingsDatabaseFact]
        public void TheNumberOfParametersGivesTheDefaultSqlAndItsRows()
        {
            using (var settings = new SettingsWithFunction())
            {
                // The answers are taken in order, so the refused 0 must come before the accepted
                // 3.
                Ui.AnswerInputBox("0", "3");
                var window = (AddFreeFormSql)Program.openFunction(new[] { settings.SqlId.ToString(), "freeform" });
                window.Show();
                Ui.Pump();

                Assert.Equal("Value out of range (1-17)", Ui.LastInputBoxError);
                Assert.Equal("SELECT <resultValue> FROM <tableName1> WHERE  <field1> = ?1 AND <field2> = ?2 AND <field3> = ?3",
                    Ui.Control(window, "TBmultilineSql").Text);
                Assert.Equal(3, ((DataGridView)Ui.Control(window, "DGVparameters")).Rows.Count);
                using (var db = settings.Reopen())
                {
                    Assert.Equal(new[] { "<field1>", "<field2>", "<field3>" }, db.sqlDtl.OrderBy(p => p.SqlDtlId).Select(p => p.paramName));
                    Assert.Equal("<tableName1>", db.sqlTableNames.Single().sqlTableName);
                }
            }
        }
    }
}
