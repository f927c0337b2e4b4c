/*
 * Tests Parser on T-SQL read by TSql120Parser. A join of two schema-qualified tables yields both
 * tables in FROM order, with aliases and bare names. A bare SELECT, a UNION of two SELECTs or an
 * UPDATE yields no tables. The last case builds the SELECT by hand and checks that
 * getListOfFilters keeps both numbered parameters when one sits inside a function call.
 */
using System.Collections.Generic;
using System.Linq;
using ExcelDBTools.classes;
using Microsoft.SqlServer.TransactSql.ScriptDom;
using RalroRo;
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

            // For "sales.customers c" the three properties read sales.customers, c and customers.
            Assert.Equal(new[] { "sales.customers", "sales.orders" }, tables.Select(t => t.schemaAndTableName));
            Assert.Equal(new[] { "c", "o" }, tables.Select(t => t.tableAlias));
            Assert.Equal(new[] { "customers", "orders" }, tables.Select(t => t.justTableName));
        }

        [Fact]
        public void AQueryWithNoTableListGivesNoTables()
        {
            var parser = new TSql120Parser(true);

            Assert.Empty(Parser.GetTableNamesFromQueryString("SELECT 1", parser));
            Assert.Empty(Parser.GetTableNamesFromQueryString("SELECT a FROM t UNION SELECT b FROM u", parser));
            Assert.Empty(Parser.GetTableNamesFromQueryString("UPDATE t SET a = 1", parser));
        }

        [Fact]
        public void AFunctionInTheFiltersKeepsEveryNumberedParameter()
        {
            const string sql = "SELECT c.name FROM customers c WHERE REPLACE(c.name, @1, '') = @2";
            var parser = new TSql120Parser(true);
            IList<ParseError> errors;
            // The first statement of the first batch is taken from the script; the error list is
            // not looked at.
            var statement = (SelectStatement)((TSqlScript)parser.Parse(new System.IO.StringReader(sql), out errors)).Batches[0].Statements[0];
            var query = (QuerySpecification)statement.QueryExpression;

            List<sqlFields> filters = Parser.getListOfFilters(statement, query.SelectElements, query.WhereClause,
                Parser.GetTableNamesFromQueryString(sql, parser), new List<sqlFields>());

            // The ids are sorted before comparing, so the order in which filters are found does
            // not matter.
            Assert.Equal(new[] { 1, 2 }, filters.Select(f => f.sqlDtlId).OrderBy(id => id));
        }
    }
}
