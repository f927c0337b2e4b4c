/*
 * Plain property bag describing one configured data source, read by Data and databases to build
 * connection strings and queries. connectionType picks the branch those switches take, such as "S"
 * for SQL Server and "O" or "A" for ODBC.
 */
using System;

namespace ValvoLor
{
    /// <summary>
    /// Object used to host user specified data exchanges
    /// </summary>
    public class dataConnections
    {
        public string cachedExcelFileName { get; set; }
        public string action { get; set; }
        public string connectionType { get; set; }
        public string userid { get; set; }
        public DateTime? dateAdded { get; set; }
        public string description { get; set; }
        public string fileName { get; set; }
        public bool? doesFirstRowContainTitles { get; set; }
        public string worksheet { get; set; }
        public string delimiter { get; set; }
        public string textQualifier { get; set; }
        /// <summary>
        /// Compared with != true when building the connection string, so both null and false mean
        /// SQL login with sqlServerUserId and password.
        /// </summary>
        public bool? sqlServerIntegrated { get; set; }
        public string sqlServerUserId { get; set; }
        public string password { get; set; }
        public string server { get; set; }
        public string dbname { get; set; }
        /// <summary>
        /// "T", "V" or "S" makes the SQL Server code query tableName as a table, tableName as a
        /// view, or run sql as written.
        /// </summary>
        public string tableViewSql { get; set; }
        public string tableName { get; set; }
        public string viewName { get; set; }
        public string sql { get; set; }
        public string tableQualifierLeft { get; set; }
        public string tableQualifierRight { get; set; }
        public string dsn { get; set; }
        public bool? systemGenerated { get; set; }
        public int connectionId { get; set; }
        public Int16? timeout { get; set; }
    }

}
