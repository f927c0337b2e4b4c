/*
 * Opens SQL Server and ODBC connections from a dataConnections record, reads single values, lists
 * databases and tables, counts rows and copies query results into DataTables whose values are all
 * strings. Every SQL Server connection string comes from getSsConnection. Most methods catch their
 * own exceptions, log them through MMDerros.error_handler and return null, 0 or an error table
 * instead of throwing. getSqlServerDataToLocalWithStatus talks to an optional BackgroundWorker: an
 * 'M' status message, a 'T' target count from getSSNumberOfRows, then the running row count every
 * 100 rows. The bulk read runs inside a transaction that is rolled back when it finishes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Data.Odbc;
using System.Data.SqlClient;
using System.Net.NetworkInformation;

namespace ValvoLor
{
    class databases
    {
        /// <summary>
        /// Matches getSqlServerDatabaseNames so that method can be started with BeginInvoke on a
        /// thread-pool thread.
        /// </summary>
        private delegate DataTable getSqlServerDatabaseNamesDelegate(dataConnections dataconnection);
        public static DataTable getDatabaseNamesBackground(dataConnections dataconnection)
        {
            //
            // Start a background thread and wait for it to return
            //
            getSqlServerDatabaseNamesDelegate d = new getSqlServerDatabaseNamesDelegate(getSqlServerDatabaseNames);
            // The connection attempt runs on another thread while this thread waits below.
            System.IAsyncResult result = d.BeginInvoke(dataconnection, null, null);
            // waitForFinish sleeps in 150 ms steps until IsCompleted turns true, so this call
            // blocks until the server answers or the attempt fails.
            Data.waitForFinish(ref result, "Please wait - trying to connect to server - this could take a minute or two");
            result.AsyncWaitHandle.Close();
            // EndInvoke hands back the delegate's DataTable; getSqlServerDatabaseNames catches its
            // own errors, so a failed ping or login arrives here as null.
            return d.EndInvoke(result);
        }
        //
        // Helper subroutine to return an opened sql server connection
        //
        internal static object getOpenedSqlServerConnection(dataConnections dataConnectionsRec)
        {
            // The caller owns the opened connection and must close it; if Open throws, the error
            // is logged and null is returned.
            SqlConnection con = getSsConnection(dataConnectionsRec);
            try
            {
                con.Open();
                return con;
            }
            catch (Exception ex)
            {
                MMDerros.error_handler(ex.Message, ex, new System.Diagnostics.StackTrace(true), null);

                return null;
            }
        }
        /// <summary>
        /// Helper subroutine to return a single value from a sql server connection
        /// </summary>
        /// <param name="con"></param>
        /// <param name="sql"></param>
        /// <param name="allowMultiple"></param>
        /// <returns></returns>
        public static object getSqlServerSingleData(System.Data.SqlClient.SqlConnection con, string sql, bool allowMultiple)
        {
            // Stays null when the reader returns no rows or an exception is logged;
            // Data.getSingleValueResultFromOpenConnection then turns that null into "NO VALUE
            // FOUND".
            object result = null;
            try
            {
                using (SqlCommand cmd = new SqlCommand())
                {
                    cmd.Connection = con;
                    cmd.CommandText = sql;
                    // ExecuteScalar takes the first column of the first row and ignores any
                    // further rows; it gives null only when no row comes back, while a database
                    // NULL arrives as DBNull and is returned as it is.
                    if (allowMultiple)
                    {
                        result = cmd.ExecuteScalar();
                        if (result == null)
                            result = "NO DATA";
                    }
                    else
                    {
                        // Without allowMultiple exactly one row is expected: the first row's first
                        // column is kept, and a second row replaces it with "MULTIPLE RESULTS
                        // DETECTED" and stops reading. Rows 5 and 7 give the marker; a single row
                        // 5 gives 5.
                        using (var reader = cmd.ExecuteReader())
                        {
                            int num_rows = 0;
                            while (reader.Read())
                            {
                                if (num_rows > 0)
                                {
                                    result = "MULTIPLE RESULTS DETECTED";
                                    break;
                                }

                                if (reader.FieldCount > 0)
                                {
                                    result = reader[0];
                                    num_rows++;
                                }
                                else
                                    result = "NO DATA";
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are logged, not thrown, and whatever result held at that point is
                // returned, usually null.
                MMDerros.error_handler(ex.Message, ex, new System.Diagnostics.StackTrace(true), null);
            }
            return result;
        }
        //
        // Helper subroutine to return a single value from an odbc connection
        //
        internal static object getODBCSingleData(OdbcConnection con, string sql, bool allowMultiple)
        {
            // Same rules as getSqlServerSingleData, over an OdbcConnection; Data uses it for both
            // "O" and "A" records.
            object result = null;
            try
            {
                using (OdbcCommand cmd = new OdbcCommand())
                {
                    cmd.Connection = con;
                    cmd.CommandText = sql;
                    if (allowMultiple)
                    {
                        result = cmd.ExecuteScalar();
                        if (result == null)
                            result = "NO DATA";
                    }
                    else
                    {
                        using (var reader = cmd.ExecuteReader())
                        {
                            int num_rows = 0;
                            while (reader.Read())
                            {
                                if (num_rows > 0)
                                {
                                    result = "MULTIPLE RESULTS DETECTED";
                                    break;
                                }

                                if (reader.FieldCount > 0)
                                {
                                    result = reader[0];
                                    num_rows++;
                                }
                                else
                                    result = "NO DATA";
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MMDerros.error_handler(ex.Message, ex, new System.Diagnostics.StackTrace(true), null);
            }
            return result;
        }
        //
        // Helper subroutine to return Ms Sql Server Database Names
        //
        public static DataTable getSqlServerDatabaseNames(dataConnections dataconnection)
        {
            // Filled with a single [name] column, one row per user database.
            DataTable resultTable = new DataTable("names");
            try
            {
                // Only the host is pinged, without an instance name or port.
                if (pingTest(dataconnection.server.Split('\\', ',')[0]) != IPStatus.Success)
                {
                    // The log names the full server string; null is returned without trying to
                    // open a connection.
                    MMDerros.error_handler("Unable to ping server: " + dataconnection.server, null, null, null);
                    return null;
                }
                using System.Data.SqlClient.SqlConnection con = getSsConnection(dataconnection);
                //
                //Open the ms sql server connection 
                //
                con.Open();
                // dbid above 4 skips master, tempdb, model and msdb, the system databases.
                using (SqlDataAdapter adapter = new SqlDataAdapter("SELECT [name] FROM master.dbo.sysdatabases WHERE dbid > 4", con))
                {
                    // The using declaration above closes con when the try block is left, on
                    // success or on error.
                    adapter.Fill(resultTable);
                    return resultTable;
                }
            }
            catch (Exception ex)
            {
                MMDerros.error_handler(ex.Message, ex, new System.Diagnostics.StackTrace(true), null);
                // A ping failure and a login or query failure both come back as null, told apart
                // only by the logged message.
                return null;
            }
        }
        /// <summary>
        /// Sends one ICMP echo with DontFragment set and returns the reply status; a name that
        /// cannot be resolved makes Send throw, which the caller's try block catches.
        /// </summary>
        public static IPStatus pingTest(string servername)
        {
            using Ping pingSender = new Ping();
            PingOptions options = new PingOptions();

            // Use the default Ttl value which is 128,
            // but change the fragmentation behavior.
            options.DontFragment = true;

            // Create a buffer of 32 bytes of data to be transmitted.
            string data = "aaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaa";
            byte[] buffer = System.Text.Encoding.ASCII.GetBytes(data);
            // Milliseconds, so a reachable server that answers after 120 ms reports TimedOut and
            // is treated as unreachable.
            int timeout = 120;
            PingReply reply = pingSender.Send(servername, timeout, buffer, options);
            return reply.Status;
        }
        /// <summary>
        /// COmmon routine to create sql server connection
        /// </summary>
        /// <param name="dataconnection"></param>
        /// <returns></returns>
        private static SqlConnection getSsConnection(dataConnections dataconnection)
        {
            // Builds the connection without opening it; opening and disposal are left to each
            // caller.
            SqlConnection result = new SqlConnection();
            // Example with SQL login: server " db1 ", user "u" and timeout 30 give "Data
            // Source=db1;uid=u;pwd=...;Connection Timeout=30". The server is trimmed only in this
            // branch.
            if (dataconnection.sqlServerIntegrated != true)
            {
                result.ConnectionString = string.Format("Data Source={0};uid={1};pwd={2};Connection Timeout={3}",
                    dataconnection.server.Trim(),
                    dataconnection.sqlServerUserId,
                    dataconnection.password,
                    dataconnection.timeout);
            }
            else
            {
                // Windows authentication, used only when sqlServerIntegrated is exactly true; user
                // id and password are not sent.
                result.ConnectionString = string.Format("Data Source={0};Persist Security Info=False;Integrated Security=true;Connection Timeout={1};",
                    dataconnection.server,
                    dataconnection.timeout);
            }
            // Appends the database, e.g. "...;Connection Timeout=30;Initial Catalog=Sales";
            // without it the login's default database is used.
            if (!string.IsNullOrEmpty(dataconnection.dbname))
                result.ConnectionString = string.Format("{0};Initial Catalog={1}", result.ConnectionString, dataconnection.dbname);
            return result;
        }



        /// <summary>
        /// Helper routine to return an Odbc connection.
        /// </summary>
        /// <param name="dataConnection"></param>
        /// <returns></returns>
        public static OdbcConnection getODBCOpenedConnection(dataConnections dataConnection)
        {
            // On success the connection comes back open; after a logged failure it comes back as
            // it stood, which may be null or unopened, so callers need to check both.
            OdbcConnection odbcConnection = null;
            try
            {
                switch (dataConnection.connectionType)
                {
                    // DSN connection; Uid and Pwd are appended only when both are non-empty,
                    // otherwise the DSN itself must supply credentials.
                    case "O":
                        //
                        // Obtain an OBCD active connection to a SQl server
                        //
                        odbcConnection = new OdbcConnection(string.Format("dsn={0}", dataConnection.dsn.Trim()));
                        //
                        // If parameters are blank then assume that they are included in ODBC connection string
                        //
                        if (!string.IsNullOrEmpty(dataConnection.sqlServerUserId) && !string.IsNullOrEmpty(dataConnection.password))
                            odbcConnection.ConnectionString = string.Format("{0};Uid={1};Pwd={2}", odbcConnection.ConnectionString, dataConnection.sqlServerUserId, dataConnection.password);
                        break;
                    // Access file through the ODBC Access driver; an empty fileName leaves
                    // odbcConnection null.
                    case "A":
                        //
                        // Obtain an ODBC active connection to an Access Database
                        //
                        if (!string.IsNullOrEmpty(dataConnection.fileName))
                        {
                            odbcConnection = new OdbcConnection(string.Format("Driver={{Microsoft Access Driver (*.mdb, *.accdb)/}};Dbq={0}", dataConnection.fileName));
                            odbcConnection.ConnectionString = string.Format("Driver={{Microsoft Access Driver (*.mdb, *.accdb)}};Dbq={0}", dataConnection.fileName);
                        }
                        break;
                    default:
                        break;
                }
                // For any other connectionType, or an Access record with no file name,
                // odbcConnection is still null, so Open throws and the catch logs it before null
                // is returned.
                odbcConnection.Open();
            }
            catch (Exception ex)
            {
                MMDerros.error_handler(ex.Message, ex, new System.Diagnostics.StackTrace(true), null);
            }
            return odbcConnection;
        }
        //
        // Subroutine to get ms sql server table names
        //
        internal static DataTable returnSSSchemaTables(dataConnections dataConnection)
        {
            // Receives every INFORMATION_SCHEMA.TABLES column: catalog, schema, name and type.
            DataTable schemaTable = new DataTable();
            try
            {
                using (SqlConnection con = getSsConnection(dataConnection))
                {
                    // "T" lists base tables; every other value, including "V" and "S", lists
                    // views.
                    string tablesViews = dataConnection.tableViewSql == "T" ? "BASE TABLE" : "VIEW";
                    con.Open();
                    using (SqlDataAdapter adapter = new SqlDataAdapter(string.Format("select * from INFORMATION_SCHEMA.TABLES WITH (NOLOCK) WHERE TABLE_TYPE = '{0}'", tablesViews), con))
                    {
                        // 0 means no command timeout, so a slow catalog query waits as long as it
                        // takes.
                        adapter.SelectCommand.CommandTimeout = 0;
                        adapter.Fill(schemaTable);
                        con.Close();
                        return schemaTable;
                    }
                }
            }
            catch (Exception ex)
            {
                MMDerros.error_handler(ex.Message, ex, new System.Diagnostics.StackTrace(true), null);
                // null after any logged failure, whether from connecting or from the query.
                return null;
            }
        }

        /// <summary>
        /// Determine number of rows on server
        /// </summary>
        /// <param name="dataConnection"></param>
        /// <returns></returns>
        public static int getSSNumberOfRows(dataConnections dataConnection)
        {
            SqlTransaction sqlTransaction = null;
            try
            {
                using (SqlConnection con = getSsConnection(dataConnection))
                {

                    con.Open();
                    // The count runs inside a transaction that is never committed; it ends when
                    // the connection is disposed.
                    sqlTransaction = con.BeginTransaction();
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        cmd.CommandTimeout = 0;
                        switch (dataConnection.tableViewSql)
                        {
                            case ("T"):
                                // Tables get WITH (NOLOCK), views do not. An empty tableName, or
                                // any tableViewSql outside "T", "V" and "S", leaves the command
                                // text empty, which fails on execution and returns 0 through the
                                // catch.
                                cmd.CommandText = !string.IsNullOrEmpty(dataConnection.tableName) ? String.Format("SELECT COUNT(*) from {0} WITH (NOLOCK)", dataConnection.tableName) : "";
                                break;
                            case ("V"):
                                cmd.CommandText = !string.IsNullOrEmpty(dataConnection.tableName) ? String.Format("SELECT COUNT(*) from {0}", dataConnection.tableName) : "";
                                break;
                            case ("S"):
                                string cleansedSql;
                                // SQL Server rejects ORDER BY inside a derived table without TOP
                                // or OFFSET, so the text from the character before ORDER BY onward
                                // is cut. Example: "SELECT a FROM t ORDER BY a" has ORDER BY at
                                // index 16, keeps Substring(0, 15) = "SELECT a FROM t" and counts
                                // "SELECT COUNT(*) from (SELECT a FROM t) as me". A null sql
                                // throws here and ends in the catch.
                                if (dataConnection.sql.ToUpper().IndexOf("ORDER BY", 0) > 0)
                                    cleansedSql = dataConnection.sql.Substring(0, dataConnection.sql.ToUpper().IndexOf("ORDER BY", 0) - 1);
                                else
                                    cleansedSql = dataConnection.sql;
                                cmd.CommandText = !string.IsNullOrEmpty(dataConnection.sql) ? String.Format("SELECT COUNT(*) from ({0}) as me", cleansedSql) : "";
                                break;
                        }
                        // SqlCommand refuses to execute on a connection with a pending local
                        // transaction unless Transaction is set to it, so this line is required
                        // once BeginTransaction has run.
                        cmd.Transaction = sqlTransaction;
                        cmd.Connection = con;
                        // COUNT(*) comes back as a SQL int, which unboxes straight to int.
                        int result = (int)cmd.ExecuteScalar();
                        con.Close();
                        return result;
                    }
                }
            }
            catch (Exception ex)
            {
                MMDerros.error_handler(ex.Message, ex, new System.Diagnostics.StackTrace(true), null);
                // A failed count returns 0, the same value as an empty source; only the log tells
                // them apart.
                return 0;
            }
        }
        /// <summary>
        /// return sql Server data to local
        /// </summary>
        /// <param name="dataConnection"></param>
        /// <param name="numberOfRecords"></param>
        /// <param name="backgroundworker"></param>
        /// <param name="testonly"></param>
        /// <returns></returns>
        public static DataTable getSqlServerDataToLocalWithStatus(dataConnections dataConnection, long numberOfRecords, BackgroundWorker backgroundworker, bool testonly)
        {
            //
            // Report back some basic information
            //
            Data.setBackgroundReporting(backgroundworker, 'M', 0, "Loading Microsoft Sql Server Data");
            //
            // create local data table to host retrieved results
            //
            DataTable DataTable = new DataTable("sqlServer");
            // Declared outside the try so the catch can roll it back.
            SqlTransaction sqlTransaction = null;
            string columnName;
            int j;
            // Counts rows read, including the one read past the limit that stops the loop.
            int num_rows = 0;
            int targetRows = 0;
            // Counting costs a separate query over the same source, so it runs only when a worker
            // will show progress; the total goes out with directive 'T'.
            if (backgroundworker != null)
            {
                targetRows = databases.getSSNumberOfRows(dataConnection);
                Data.setBackgroundReporting(backgroundworker, 'T', targetRows, "");
            }
            try
            {
                //
                // establish connection to server
                //
                using (SqlConnection con = getSsConnection(dataConnection))
                {
                    //
                    // Connect to database - use transaction to prevent "record locking"
                    //
                    con.Open();
                    // testonly skips the query: only opening the connection is tested, and the
                    // empty table then gets the SUCCESS row below.
                    if (!testonly)
                    {
                        // The read is wrapped in a transaction that is rolled back below, so
                        // nothing it runs is ever committed.
                        sqlTransaction = con.BeginTransaction();
                        using (SqlCommand cmd = new SqlCommand())
                        {
                            //
                            // Change timeout to 0 "never"
                            //
                            cmd.CommandTimeout = 0;
                            // "T" and "V" build SELECT * from tableName; "S" runs sql unchanged,
                            // ORDER BY included, unlike the count query.
                            switch (dataConnection.tableViewSql)
                            {
                                case ("T"):
                                    //
                                    // Attempt to load data from a table, if they provided a table name.
                                    //
                                    cmd.CommandText = !string.IsNullOrEmpty(dataConnection.tableName) ? String.Format("SELECT * from {0} WITH (NOLOCK)", dataConnection.tableName) : "";
                                    break;
                                case ("V"):
                                    //
                                    // Attempt to load data from a view, if they provided a view name.
                                    //
                                    cmd.CommandText = !string.IsNullOrEmpty(dataConnection.tableName) ? String.Format("SELECT * from {0}", dataConnection.tableName) : "";
                                    break;
                                case ("S"):
                                    cmd.CommandText = !string.IsNullOrEmpty(dataConnection.sql) ? dataConnection.sql : "";
                                    break;
                            }
                            cmd.Transaction = sqlTransaction;
                            cmd.Connection = con;
                            using (SqlDataReader sqlReader = cmd.ExecuteReader())
                            {
                                //
                                // Fetch the schema to build the columns.
                                //
                                DataTable schemaTable = sqlReader.GetSchemaTable();
                                // Each schema row describes one result column, and its first item
                                // is the column name.
                                for (int i = 0; i < schemaTable.Rows.Count; i++)
                                {
                                    //
                                    // Deduplicate column name - this is being used as header in Excel
                                    //
                                    columnName = schemaTable.Rows[i].ItemArray[0].ToString();
                                    j = 1;
                                    // Repeated names get suffixes: a second "id" becomes "id-1", a
                                    // third finds "id-1" taken too and becomes "id-1-2". After
                                    // 1000 renames the loop stops and uses the name it last built.
                                    while (DataTable.Columns[columnName] != null)
                                    {
                                        columnName = string.Format("{0}-{1}", columnName, j);
                                        j++;
                                        //
                                        // Break out of de-duplicate loop.
                                        //
                                        if (j > 1000)
                                            break;
                                    }
                                    DataColumn column = new DataColumn(columnName);
                                    DataTable.Columns.Add(column);
                                }

                                while (sqlReader.Read())
                                {
                                    num_rows++;
                                    // 0 means no limit. With a limit of 10, the 11th Read raises
                                    // num_rows to 11 and breaks, so exactly 10 rows are kept.
                                    if (numberOfRecords != 0 && num_rows > numberOfRecords)
                                        break;
                                    // Values are stored as strings from ToString, and database
                                    // NULL becomes "N/A", matching the untyped string columns made
                                    // above.
                                    List<string> newRow = new List<string>();
                                    for (j = 0; j < sqlReader.FieldCount; j++)
                                    {
                                        if (!sqlReader.IsDBNull(j))
                                            newRow.Add(sqlReader.GetValue(j).ToString());
                                        else
                                            newRow.Add("N/A");
                                    }
                                    DataTable.Rows.Add(newRow.ToArray());
                                    // Every 100 rows the worker is checked; a cancel returns null
                                    // at once, and the using blocks close the reader and
                                    // connection.
                                    if (num_rows % 100 == 0)
                                    {
                                        //
                                        // Check for user cancel
                                        //
                                        if (backgroundworker != null)
                                        {
                                            if (backgroundworker.CancellationPending)
                                                return null;
                                            else
                                                backgroundworker.ReportProgress(num_rows);
                                        }
                                    }
                                }
                                sqlReader.Close();
                                // Rolled back rather than committed, so the read leaves the
                                // database unchanged.
                                sqlTransaction.Rollback();
                                con.Close();
                            }
                        }
                    }
                    // Final count, since the loop reports only at multiples of 100.
                    if (backgroundworker != null)
                        backgroundworker.ReportProgress(num_rows);
                    // A query that ran adds its columns even with zero rows, so a table with no
                    // columns here comes from testonly and gets the marker row.
                    if (DataTable.Rows.Count == 0 && DataTable.Columns.Count == 0)
                    {
                        DataColumn column = new DataColumn("SUCCESS");
                        DataTable.Columns.Add(column);
                        List<string> newRow = new List<string>();
                        newRow.Add("Connection was successful!");
                        DataTable.Rows.Add(newRow.ToArray());
                    }
                }
                return DataTable;
            }
            catch (Exception ex)
            {
                try
                {
                    // The rollback is attempted, and any error from it is swallowed so the
                    // original exception's message is the one returned.
                    if (sqlTransaction != null)
                        sqlTransaction.Rollback();
                }
                catch
                { }
                // Failures come back as a table named "ERROR" with one "ERROR" column and one row
                // holding ex.Message, so callers receive a table instead of an exception and must
                // check its name or column.
                DataTable returnTable = new DataTable("ERROR");
                DataColumn column = new DataColumn("ERROR");
                returnTable.Columns.Add(column);
                List<string> newStatement = new List<string>();
                newStatement.Add(ex.Message);
                returnTable.Rows.Add(newStatement.ToArray());
                return returnTable;
            }

        }

    }
}
