using System.Linq;
using ExcelDBTools.classes;
using Microsoft.SqlServer.TransactSql.ScriptDom;
using Xunit;

namespace ExcelDBTools.Tests
{
    public class ParserTests
    {
        [Fact]
        public void JoinOfTwoSchemaQualifiedTablesGivesBothWithAliases()
        {
            var tables = Parser.GetTableNamesFromQueryString(
                "SELECT c.name, o.total FROM sales.customers c JOIN sales.orders o ON c.id = o.customer_id WHERE c.region = @1",
                new TSql120Parser(true));

            Assert.Equal(new[] { "sales.customers", "sales.orders" }, tables.Select(t => t.schemaAndTableName));
            Assert.Equal(new[] { "c", "o" }, tables.Select(t => t.tableAlias));
            Assert.Equal(new[] { "customers", "orders" }, tables.Select(t => t.justTableName));
        }
    }
}
