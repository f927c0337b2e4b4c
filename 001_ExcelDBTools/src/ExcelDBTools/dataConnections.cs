/*
 * Row shape for saved data connections, with fields for file sources (file name, worksheet,
 * delimiter, text qualifier, title row), server sources (server, database, integrated flag, user
 * id, password), a DSN, and the table, view or SQL to read. Nullable value types allow NULL in the
 * matching columns.
 */
using System;

namespace ExcelDBTools
{
    public class dataConnections
    {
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
        public bool? sqlServerIntegrated { get; set; }
        public string sqlServerUserId { get; set; }
        public string password { get; set; }
        public string server { get; set; }
        public string dbname { get; set; }
        public string tableViewSql { get; set; }
        public string tableName { get; set; }
        public string viewName { get; set; }
        public string sql { get; set; }
        public string tableQualifierLeft { get; set; }
        public string tableQualifierRight { get; set; }
        public string dsn { get; set; }
        public bool? systemGenerated { get; set; }
        /// <summary>
        /// This is the only value-type column here that cannot be null.
        /// </summary>
        public int connectionId { get; set; }
        /// <summary>
        /// Being a short, this allows at most 32767.
        /// </summary>
        public short? timeout { get; set; }
    }
}
