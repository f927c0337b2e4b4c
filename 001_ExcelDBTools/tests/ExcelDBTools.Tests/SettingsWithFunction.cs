using System;
using RalroRo;
using ValvoLor;

namespace ExcelDBTools.Tests
{
    /// <summary>
    /// A new settings database holding one function header on a connection to the tests' ODBC
    /// data source (tests/odbc: PostgreSQL through the DSN exceldbtools_test named by ODBCINI). A
    /// function given its SQL has manual override on.
    /// </summary>
    public sealed class SettingsWithFunction : IDisposable
    {
        private readonly TemporaryDataHome _home = new TemporaryDataHome();

        public SettingsWithFunction(string sqlCode = null)
        {
            SeltevanExcelDBEntities db = util.getSettingsDatabaseConnection(false, false, "", false);
            var connection = new dataConnections
            {
                connectionType = "O",
                dsn = "exceldbtools_test",
                sqlServerUserId = "exceldbtools",
                password = "exceldbtools",
                tableQualifierLeft = "\"",
                tableQualifierRight = "\""
            };
            db.dataConnections.Add(connection);
            db.SaveChanges();
            var header = new sqlHdr { connectionId = connection.connectionId, functionName = "regionCustomers", functionDescr = "Customers of a region", sqlCode = sqlCode, manualOverride = sqlCode != null };
            db.sqlHdr.Add(header);
            db.SaveChanges();
            SqlId = header.SqlId;
        }

        public int SqlId { get; }

        /// <summary>
        /// A fresh context on the same database, to see what the windows saved.
        /// </summary>
        public SeltevanExcelDBEntities Reopen()
        {
            return util.getSettingsDatabaseConnection(false, false, "", false);
        }

        public void Dispose()
        {
            Ui.CloseAll();
            _home.Dispose();
        }
    }
}
