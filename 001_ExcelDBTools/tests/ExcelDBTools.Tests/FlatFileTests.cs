/*
 * Tests the flat-file path of Data. Each case writes text to a temp file and loads it through
 * getDataBackground as a type F connection whose first row holds the titles. It then checks the
 * columns and rows, or the ERROR table that comes back.
 */
using System.Data;
using System.IO;
using System.Linq;
using RalroRo;
using Xunit;

namespace ExcelDBTools.Tests
{
    public class FlatFileTests
    {
        /// <summary>
        /// The delimiter is given as "[,]" and the qualifier is empty unless a case passes one.
        /// With a null status delegate the wait loop reports nothing.
        /// </summary>
        private static DataTable Load(string text, string qualifier = "")
        {
            string file = Path.GetTempFileName();
            File.WriteAllText(file, text);
            var connection = new dataConnections { connectionType = "F", fileName = file, delimiter = "[,]", textQualifier = qualifier, doesFirstRowContainTitles = true };
            DataTable table = null;
            Data.getDataBackground(ref table, connection, 0, false, null, null);
            File.Delete(file);
            return table;
        }

        [Fact]
        public void AFlatFileConnectionGivesTheFileRows()
        {
            DataTable table = Load("id,name\n1,Ada\n2,Brian\n");

            Assert.Equal(new[] { "id", "name" }, table.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
            Assert.Equal(new[] { "Ada", "Brian" }, table.Rows.Cast<DataRow>().Select(r => r["name"].ToString()));
        }

        [Fact]
        public void NoQualifierARepeatedTitleAndAWiderRowStillLoad()
        {
            // The duplicate title and the row one field wider than the header still load. The
            // second "name" becomes column "3" and the extra field becomes column "4", named by
            // position.
            DataTable table = Load("id,name,name\n1,Ada,Lovelace\n2,Brian,Kernighan,extra\n", null);

            Assert.Equal(new[] { "id", "name", "3", "4" }, table.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
            Assert.Equal(new[] { "Lovelace", "Kernighan" }, table.Rows.Cast<DataRow>().Select(r => r["3"].ToString()));
            Assert.Equal("extra", table.Rows[1]["4"]);
        }

        [Fact]
        public void ALineWithFewerFieldsGivesTheErrorTable()
        {
            DataTable table = Load("id,name\n1,Ada\n2\n");

            Assert.Equal("ERROR", table.TableName);
            Assert.StartsWith("ERROR: The number of columns in flat file is not the same", table.Rows[0][0].ToString());
        }
    }
}
