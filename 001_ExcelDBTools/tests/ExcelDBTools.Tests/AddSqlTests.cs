/*
 * Checks AddSql.isSqlValid on a window built with null schemas and a null database. A SELECT with
 * a numbered parameter comes back as a table named SUCCESS, and an UPDATE comes back named ERROR
 * with exactly one Messages row refusing it.
 */
using System.Data;
using System.Linq;
using Xunit;

namespace ExcelDBTools.Tests
{
    public class AddSqlTests
    {
        [Fact]
        public void isSqlValidAcceptsASelectAndRefusesAnUpdate()
        {
            using (var window = new AddSql(null, 0, null, 0))
            {
                DataTable select = window.isSqlValid("SELECT c.name FROM public.customers c WHERE c.region = ?1");
                Assert.Equal("SUCCESS", select.TableName);

                DataTable update = window.isSqlValid("UPDATE customers SET name = 'x'");
                Assert.Equal("ERROR", update.TableName);
                Assert.Equal(new[] { "UPDATE statements are not allowed!" }, update.Rows.Cast<DataRow>().Select(r => r["Messages"].ToString()));
            }
        }
    }
}
