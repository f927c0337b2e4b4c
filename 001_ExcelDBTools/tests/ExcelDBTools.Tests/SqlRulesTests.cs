/*
 * Tests the builder's SQL rules without showing the window. The private buildSql, getFinalSql and
 * checkfieldforerrors are called through Ui.Call on an AddSql window whose header and connection
 * are set by hand. Each test gets its own settings database holding one function on the ODBC test
 * connection. The window and the context are disposed together with that database at the end of
 * each test.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RalroRo;
using ValvoLor;
using Xunit;

namespace ExcelDBTools.Tests
{
    /// <summary>
    /// The rules that the builder's SQL rests on: generation, test values and name quoting.
    /// </summary>
    public class SqlRulesTests
    {
        /// <summary>
        /// The window is built on the given context, and its header and connection are then taken
        /// from that same context. Rows the test later changes through db are therefore the same
        /// tracked objects the window holds.
        /// </summary>
        private static AddSql Builder(SettingsWithFunction settings, SeltevanExcelDBEntities db)
        {
            var window = new AddSql(null, settings.SqlId, db, 0);
            window._sqlHdr = db.sqlHdr.Single();
            window._selectedConnection = db.dataConnections.Single();
            return window;
        }

        /// <summary>
        /// A table entry with only its name set and empty lists for its columns and paired tables.
        /// </summary>
        private static sqlTables Table(string name)
        {
            return new sqlTables { schemaAndTableName = name, completeFieldList = new List<string>(), pairedWithTableList = new List<string>() };
        }

        [SettingsDatabaseFact]
        public void TwoTablesAreJoinedOnTheirCommonKeyBeforeTheFilters()
        {
            using (var settings = new SettingsWithFunction())
            using (var db = settings.Reopen())
            using (AddSql window = Builder(settings, db))
            {
                window._tablesSelected.AddRange(new[] { Table("public.customers"), Table("public.orders") });
                window._fieldsSelected.Add(new sqlFields { realTableName = "public.customers", justFieldName = "name" });
                // This where field has no table and names the column both tables share. The
                // expected SQL uses it to join customers.id to orders.id, ahead of the filters.
                window._whereSelected.Add(new sqlFields { justFieldName = "id" });
                // The filters are added with 2 before 1. The expected SQL puts region with ?1
                // before total with ?2, so the filters are ordered and numbered by sqlDtlId.
                window._filtersSelected.Add(new sqlFields { realTableName = "public.orders", justFieldName = "total", sqlDtlId = 2 });
                window._filtersSelected.Add(new sqlFields { realTableName = "public.customers", justFieldName = "region", sqlDtlId = 1 });

                Ui.Call(window, "buildSql");

                // The double spaces after SELECT and after each AND are part of the expected text.
                // The comparison is exact to the space.
                Assert.Equal("SELECT  public.customers.name  FROM public.customers,public.orders WHERE public.customers.id = public.orders.id"
                    + " AND  public.customers.region = ?1 AND  public.orders.total = ?2", window._sqlHdr.sqlCode);
            }
        }

        [SettingsDatabaseFact]
        public void TestSqlPutsConstantsNullsDateLogicAndQuotedTextInPlace()
        {
            using (var settings = new SettingsWithFunction())
            using (var db = settings.Reopen())
            using (AddSql window = Builder(settings, db))
            {
                int id = settings.SqlId;
                // The row for ?1 carries a value, ?2 only a type, ?3 date logic, and ?4 and ?5
                // test values. The expected SQL below shows where each one lands.
                db.sqlDtl.Add(new sqlDtl { SqlId = id, SqlDtlId = 1, paramType = "C", dataType = "numeric", value = "5" });
                db.sqlDtl.Add(new sqlDtl { SqlId = id, SqlDtlId = 2, paramType = "N" });
                db.sqlDtl.Add(new sqlDtl { SqlId = id, SqlDtlId = 3, paramType = "D", effectiveDateLogic = "CURRENT_DATE" });
                db.sqlDtl.Add(new sqlDtl { SqlId = id, SqlDtlId = 4, paramType = "E", dataType = "text", testValue = "O'Brien" });
                db.sqlDtl.Add(new sqlDtl { SqlId = id, SqlDtlId = 5, paramType = "E", dataType = "date", testValue = "2026-03-15" });
                db.SaveChanges();

                // The third element is a bool that the call writes back into the array, which is
                // why it is read after each call. "O" is the connection type of the test
                // connection.
                var arguments = new object[] { "SELECT x FROM t WHERE a = ?1 AND b = ?2 AND c <= ?3 AND d = ?4 AND e = ?5", "O", false };
                string sql = (string)Ui.Call(window, "getFinalSql", arguments);

                // ?2 turns "= ?2" into IS NULL, and ?3 is written out as its date logic. The
                // apostrophe in the text value is doubled, so O'Brien becomes 'O''Brien'. The date
                // is expected in the current culture's short date form, so the assertion builds it
                // the same way.
                Assert.Equal("SELECT x FROM t WHERE a = 5 AND b IS NULL AND c <= CURRENT_DATE AND d = 'O''Brien' AND e = '"
                    + new DateTime(2026, 3, 15).ToShortDateString() + "'", sql);
                // With every constant and test value present, the flag stays false.
                Assert.False((bool)arguments[2]);

                // Blanking the constant of ?1 is expected to set the flag. It is reset first, so
                // only the second call can have set it.
                db.sqlDtl.Single(p => p.SqlDtlId == 1).value = "";
                arguments[2] = false;
                Ui.Call(window, "getFinalSql", arguments);
                Assert.True((bool)arguments[2]);
            }
        }

        [SettingsDatabaseFact]
        public void NamesWithSpacesOrDollarsAreQuotedPartByPart()
        {
            using (var settings = new SettingsWithFunction())
            using (var db = settings.Reopen())
            using (AddSql window = Builder(settings, db))
            {
                // Bracket qualifiers make the quoting visible in the expected strings.
                window._selectedConnection.tableQualifierLeft = "[";
                window._selectedConnection.tableQualifierRight = "]";

                // Each dot-separated part is checked on its own: only a part holding a space or a
                // $ gets wrapped. A name already in brackets and a plain name come back unchanged.
                Assert.Equal("dbo.[Order Lines]", Ui.Call(window, "checkfieldforerrors", "dbo.Order Lines"));
                Assert.Equal("[Sheet1$]", Ui.Call(window, "checkfieldforerrors", "Sheet1$"));
                Assert.Equal("[Order Lines]", Ui.Call(window, "checkfieldforerrors", "[Order Lines]"));
                Assert.Equal("customers", Ui.Call(window, "checkfieldforerrors", "customers"));
            }
        }
    }
}
