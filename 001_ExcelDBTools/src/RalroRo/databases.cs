using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Odbc;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Linq;
using System.Net.NetworkInformation;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using ExcelDBTools;
using static ExcelDBTools.AddSql;

namespace RalroRo
{
   /// <summary>
   /// There are no fields, so calls share no state. Every connection is opened and disposed within
   /// one call, except the one handed out by getOpenedSqlServerConnection, which the caller must
   /// close or dispose.
   /// </summary>
   internal class databases
   {   
      /// <summary>
      /// Signature of getSqlServerDatabaseNames, so that it can be run through BeginInvoke and
      /// EndInvoke on a thread-pool thread.
      /// </summary>
      private delegate DataTable getSqlServerDatabaseNamesDelegate(dataConnections dataconnection);
      /// <summary>
      /// Starts the database-name lookup on another thread and hands the async result, a status
      /// text and setStatus to Data.waitForFinish, so a slow connect does not simply block the
      /// caller. The result is whatever getSqlServerDatabaseNames returns, which is null on any
      /// failure.
      /// </summary>
      public static DataTable getDatabaseNamesBackground(dataConnections dataconnection, setStatusDelegate setStatus)
      {
         getSqlServerDatabaseNamesDelegate gsd = new getSqlServerDatabaseNamesDelegate(getSqlServerDatabaseNames);
         IAsyncResult r = gsd.BeginInvoke(dataconnection, null, null);
         Data.waitForFinish(ref r, "Please wait - trying to connect to server - this could take a minute or two", setStatus, null);
         // Closing the wait handle does not lose the result; EndInvoke still collects the return
         // value and completes the asynchronous call.
         r.AsyncWaitHandle.Close();
         return gsd.EndInvoke(r);
      }

      /// <summary>
      /// Lists the databases on the server named in dataconnection after a ping check and returns
      /// them as a one-column table named names. It returns null when the ping fails or anything
      /// throws, and reports the error through MMDerros.error_handler first.
      /// </summary>
      public static DataTable getSqlServerDatabaseNames(dataConnections dataconnection)
      {
         DataTable dt = new DataTable("names");
         try
         {
            // A failed ping stops the lookup before a connection attempt that could take a long
            // time to time out. Hosts that block ICMP fail here even if SQL Server can be reached.
            // Only the host is pinged, without an instance name or port.
            if (pingTest(dataconnection.server.Split('\\', ',')[0]) != IPStatus.Success)
            {
               // This null is the same result callers get for connection or query errors, so the
               // two cases can't be told apart by the return value.
               MMDerros.error_handler("Unable to ping server: " + dataconnection.server, null, null, null);
               return null;
            }
            using SqlConnection conn = getSsConnection(dataconnection);
            // The query names master.dbo.sysdatabases in full, so the Initial Catalog that dbname
            // may add to the connection does not change the result.
            conn.Open();
            // dbid above 4 skips master, tempdb, model and msdb, the system databases.
            using (SqlDataAdapter da = new SqlDataAdapter("SELECT [name] FROM master.dbo.sysdatabases WHERE dbid > 4", conn))
            {
               da.Fill(dt);
               return dt;
            }
         }
         catch (Exception ex)
         { 
            MMDerros.error_handler(ex.Message, ex, new StackTrace(true), null);
            return null;
         }
      }

      /// <summary>
      /// Sends one ICMP echo with a 32-byte payload, the don't-fragment flag and a 120 ms timeout,
      /// and returns its status; a host that answers slower than 120 ms gives TimedOut. Ping.Send
      /// can also throw, for instance on a name that can't be resolved, and
      /// getSqlServerDatabaseNames catches that in its own catch block.
      /// </summary>
      public static IPStatus pingTest(string servername)
      {
         using Ping pingSender = new Ping();
         PingOptions options = new PingOptions();
         options.DontFragment = true;
         const string data = "aaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaa";
         var buffer = Encoding.ASCII.GetBytes(data);
         const int timeout = 120;
         PingReply reply = pingSender.Send(servername, timeout, buffer, options);
         return reply.Status;
      }

      /// <summary>
      /// Returns an open SqlConnection typed as object, or null if Open throws; the exception is
      /// dropped without logging. The caller owns the open connection and must close or dispose it.
      /// </summary>
      internal static object getOpenedSqlServerConnection(dataConnections dataConnectionsRec)
      {
         SqlConnection conn = getSsConnection(dataConnectionsRec);
         try
         {
            conn.Open();
         }
         catch (Exception) { conn = null; }
         return conn;
      }

      /// <summary>
      /// Builds the SqlConnection for the record but does not open it. With a SQL login, server '
      /// db01 ', user sa and timeout 30 give Data
      /// Source=db01;uid=sa;pwd=&lt;password&gt;;Connection Timeout=30. The integrated branch
      /// passes the server name without trimming it.
      /// </summary>
      private static SqlConnection getSsConnection(dataConnections dataconnection)
      {
         SqlConnection conn = new SqlConnection();
         // Unless sqlServerIntegrated is true, the user id and password from the record go into
         // the connection string.
         if (dataconnection.sqlServerIntegrated != true)
         {
            conn.ConnectionString =
                string.Format("Data Source={0};uid={1};pwd={2};Connection Timeout={3}",
                              dataconnection.server.Trim(),
                              dataconnection.sqlServerUserId,
                              dataconnection.password,
                              dataconnection.timeout);
         }
         else
         {
            conn.ConnectionString = string.Format("Data Source={0};Persist Security Info=False;Integrated Security=true;Connection Timeout={1};", dataconnection.server, dataconnection.timeout); 
         }
          
         // A database name is appended last as Initial Catalog, so queries on this connection run
         // in that database unless they name another one. With an empty dbname, the login's
         // default database applies.
         if (!string.IsNullOrEmpty(dataconnection.dbname))
         {
            conn.ConnectionString = string.Format("{0};Initial Catalog={1}", conn.ConnectionString, dataconnection.dbname);
         }
         return conn;
      }

      /// <summary>
      /// Builds an ODBC connection but does not open it: connectionType O uses a DSN, and A uses an
      /// Access file through the Access ODBC driver. Any other type, or A with an empty fileName,
      /// returns null, and each caller then throws at its first use of it and returns its error
      /// result.
      /// </summary>
      private static OdbcConnection getODBCConnections(dataConnections dataConnection)                                  
      {
         OdbcConnection conn = null;
         switch (dataConnection.connectionType)
         {
            case "O":
               conn = new OdbcConnection(string.Format("dsn={0}", dataConnection.dsn.Trim()));
               // Credentials are appended only when both the user id and the password are
               // non-empty; otherwise only the DSN name is passed.
               if (!string.IsNullOrEmpty(dataConnection.sqlServerUserId) && !string.IsNullOrEmpty(dataConnection.password))
               {
                  conn.ConnectionString = string.Format("{0};Uid={1};Pwd={2}", conn.ConnectionString, dataConnection.sqlServerUserId, dataConnection.password);
               }
               break;
            case "A":
               if (!string.IsNullOrEmpty(dataConnection.fileName))
               {
                  conn = new OdbcConnection(string.Format(@"Driver={{Microsoft Access Driver (*.mdb, *.accdb)/}};Dbq={0}", dataConnection.fileName));
                  // Dbq carries the Access database file path, taken as is from fileName.
                  conn.ConnectionString = string.Format(@"Driver={{Microsoft Access Driver (*.mdb, *.accdb)}};Dbq={0}", dataConnection.fileName);
               }
               break;
         }
          
         return conn;

      }        
      public static DataTable returnSSSchemaTables(dataConnections dataConnection)
      {
         DataTable dt = new DataTable(); 
         try
         {                           
         using (SqlConnection conn = getSsConnection(dataConnection))
            {
               // Each case replaces this value, so only the switch decides the collection name.
               string schemaType = dataConnection.tableViewSql == "T" ? "Tables" : "Views"; 
               conn.Open();
               switch (dataConnection.tableViewSql)
               {
                  case "T":
                     schemaType = "Tables";
                     dt = conn.GetSchema(schemaType);
                     break;
                  case "V":
                     schemaType = "Views";
                     dt = conn.GetSchema(schemaType);
                     break;
                  case "C":
                     schemaType = "Columns";
                     // C needs tableName in schema.table form; a name without a dot makes
                     // values[1] throw and the ERROR table comes back. Only the table part becomes
                     // a restriction, so columns of same-named tables in other schemas are listed
                     // too.
                     var values = dataConnection.tableName.Split('.'); 
                     var restrictions = new string[4] { null, null, values[1], null }; // (catalog, owner, name, type)
                     dt = conn.GetSchema(schemaType, restrictions);
                     DataTable indexes=new DataTable();
                     using (var cmd = new SqlCommand())
                     {
                        cmd.Connection = conn;
                        // sp_helpindex receives the full name as a parameter. The IF EXISTS guard
                        // means an unknown object returns no result set, so indexes stays empty
                        // and no column is marked as a key.
                        cmd.CommandText = "IF EXISTS (SELECT * FROM dbo.sysobjects WHERE id = object_id (@tableName)) execute sp_helpindex @tableName";
                        cmd.Parameters.AddWithValue("@tableName", dataConnection.tableName);
                        using (var da = new SqlDataAdapter(cmd))
                        {
                           da.Fill(indexes);                           
                        }                        
                     }
                     // These columns are added after GetSchema, so every row starts with DBNull in
                     // them; rows no index matches keep DBNull, not false.
                     dt.Columns.Add("IsKey", typeof(bool));
                     dt.Columns.Add("IsUnique", typeof(bool));
                     dt.Columns.Add("UNIQUE_KEY_FIELDS", typeof(string));
                     // Every column named in an index's comma-separated index_keys is flagged.
                     // Index_keys 'OrderId, LineNo' with description 'clustered, unique, primary
                     // key located on PRIMARY' sets IsKey and IsUnique to true on both columns and
                     // UNIQUE_KEY_FIELDS to 'OrderId, LineNo'.
                     foreach (DataRow dr in indexes.Rows)
                     {
                        // Contains is case-sensitive, so only the lowercase word unique counts.
                        var isUnique = dr["index_description"].ToString().Contains("unique") ? true : false;
                        var keyFields = dr["index_keys"].ToString().Split(',');
                        foreach (DataRow dr2 in dt.Rows)
                        {
                           foreach (var s in keyFields)
                           {
                              if (dr2["COLUMN_NAME"].ToString() == s.Trim())
                              {
                                 dr2["IsKey"] = true;
                                 // A column keeps the first unique index that reaches it. Once
                                 // IsUnique is true, later indexes still set IsKey but no longer
                                 // replace IsUnique or UNIQUE_KEY_FIELDS, while a non-unique
                                 // index's values can be replaced by a later index.
                                 if (dr2["IsUnique"].ToString() == "" || dr2["IsUnique"].ToString() == "False")
                                 {
                                    dr2["IsUnique"] = isUnique;
                                    dr2["UNIQUE_KEY_FIELDS"] = dr["index_keys"].ToString();
                                 }
                                 // Stops scanning this index's keys once the column has matched;
                                 // the outer loop moves on to the next table row.
                                 break;
                              }
                           }
                        }
                     }                                         
                     break;
                  case "I":
                     using (var cmd = new SqlCommand())
                     {
                        cmd.Connection = conn;
                        // tableName goes into the SQL text as written, so it must already be a
                        // valid object name, quoted if it needs to be. KeyInfo makes
                        // GetSchemaTable include key and base-table details, and no data rows are
                        // read through this reader.
                        cmd.CommandText = $"SELECT * from {dataConnection.tableName}";                        
                        using (SqlDataReader dr = cmd.ExecuteReader(CommandBehavior.KeyInfo))
                        {
                           dt = dr.GetSchemaTable();                           
                        }                        
                     }
                     break;                  
               }

               return dt;
            }
         }
         catch (Exception ex)
         {
            MMDerros.error_handler(ex.Message, ex, new StackTrace(true), null);
            
            // The error comes back as data rather than as a thrown exception: a table named ERROR
            // with one ERROR column and one row holding ex.Message.
            DataTable dterr = new DataTable("ERROR");
            DataColumn Errorlog = new DataColumn("ERROR");
            dterr.Columns.Add(Errorlog);
            var dc = new List<string>();
            dc.Add(ex.Message);
            dterr.Rows.Add(dc.ToArray());
            return dterr;
         }
      }
      /// <summary>
      /// ODBC counterpart of returnSSSchemaTables for DSN and Access connections, with the same
      /// codes and the same ERROR table on failure. For C it merges three sources for each column:
      /// the driver's Columns schema, its Indexes schema, and an INFORMATION_SCHEMA.COLUMNS query
      /// for data types.
      /// </summary>
      internal static DataTable returnODBCSchemaTables(dataConnections dataConnection)
      {
         DataTable dt = new DataTable();
         try
         {
            using (OdbcConnection conn = getODBCConnections(dataConnection))
            {
               conn.Open();
               string schemaType;
               switch (dataConnection.tableViewSql)
               {                  
                  // INFORMATION_SCHEMA.TABLES is tried first. A driver that throws on it has the
                  // error ignored, and the resulting empty table, like a query that returns no
                  // rows, sends the code to GetSchema("Tables") below.
                  case "T":
                     try
                     {
                        using (OdbcDataAdapter da = new OdbcDataAdapter(new OdbcCommand("SELECT * from INFORMATION_SCHEMA.TABLES", conn)))
                        {
                            da.Fill(dt);
                        }
                     }
                     catch (Exception)
                     {
                     }
                     if (dt.Rows.Count == 0)
                     {
                        schemaType = "Tables";
                        dt = conn.GetSchema(schemaType);
                     }
                     // The renames match these columns to the INFORMATION_SCHEMA.TABLES spelling
                     // tried above, so for Access both ways of filling dt end with the same column
                     // names.
                     if (dt != null && dt.Columns.Count > 0 && dataConnection.connectionType == "A")
                     {
                        for (int i = 0; i < dt.Columns.Count; i++)
                        {
                           if (dt.Columns[i].ColumnName == "TABLE_SCHEM") dt.Columns[i].ColumnName = "TABLE_SCHEMA";
                           if (dt.Columns[i].ColumnName == "TABLE_NAM") dt.Columns[i].ColumnName = "TABLE_NAME";
                        }
                     }
                     break;
                  case "V":
                     schemaType = "Views";
                     dt = conn.GetSchema(schemaType);
                     break;
                  case "C":
                     schemaType = "Columns";
                     string sqlColumn = "";
                     var columnParameters = new List<string>();
                     // tableName may be schema.table or a bare table name. For dbo.Orders, Columns
                     // is restricted to owner dbo and name Orders, and both values are bound to
                     // the two ? markers; Orders alone restricts only the name. With three or more
                     // parts, restrictions stays null and sqlColumn stays empty, and an empty
                     // first part skips the whole block and leaves dt empty.
                     var values = dataConnection.tableName.Split('.'); 
                     string[] restrictions = null;
                     if (!string.IsNullOrEmpty(values[0]))
                     {
                        if (values.Count() == 2)
                        {
                           restrictions = new string[4] { null, values[0], values[1], null };//(catalog, owner, name, type)
                           sqlColumn = "SELECT table_catalog, table_schema,table_name,column_name, data_type FROM INFORMATION_SCHEMA.COLUMNS WHERE  TABLE_SCHEMA = ? AND TABLE_NAME = ?";
                           columnParameters.Add(values[0]);
                           columnParameters.Add(values[1]);
                        }
                        else if (values.Count() == 1)
                        {
                           restrictions = new string[4] { null, null, values[0], null }; // (catalog, owner, name, type)
                           sqlColumn = "SELECT table_catalog, table_schema,table_name,column_name, data_type FROM INFORMATION_SCHEMA.COLUMNS WHERE    TABLE_NAME = ?";
                           columnParameters.Add(values[0]);
                        }
                        try
                        {
                           // If the driver rejects the restrictions, the unrestricted call returns
                           // the columns of every table, and all of them go through the key and
                           // type merge below.
                           dt = conn.GetSchema(schemaType, restrictions);
                        }
                        catch (Exception ex)
                        {
                           dt = conn.GetSchema(schemaType);
                        }
                        DataTable indexes = new DataTable();
                        schemaType = "Indexes";
                        try
                        {
                           // Index rows use the same restrictions, with the same unrestricted
                           // fallback.
                           indexes = conn.GetSchema(schemaType, restrictions);
                        }
                        catch (Exception ex)
                        {
                           indexes = conn.GetSchema(schemaType);
                        }
                        DataTable types = new DataTable();
                        using (var typesCommand = new OdbcCommand(sqlColumn, conn))
                        {
                           // ODBC binds ? markers by position, so the name given here does not
                           // matter; only the order of columnParameters does.
                           foreach (var parameterValue in columnParameters) typesCommand.Parameters.AddWithValue("?", parameterValue);
                           using (var adapt = new OdbcDataAdapter(typesCommand))
                           {
                              try
                              {
                                 // A failed type query is ignored, and DATA_TYPE then stays DBNull
                                 // for every row; an empty sqlColumn, as with three-part names,
                                 // ends up here.
                                 adapt.Fill(types);
                              }
                              catch (Exception ex){}
                           }
                        }
                        // The driver's DATA_TYPE column is dropped and re-added at the end as
                        // text, to be filled from the INFORMATION_SCHEMA type names. If the
                        // Columns table has no DATA_TYPE column, Remove throws and the ERROR table
                        // is returned.
                        dt.Columns.Remove("DATA_TYPE");
                        dt.Columns.Add("IsKey", typeof(bool));
                        dt.Columns.Add("IsUnique", typeof(bool));
                        dt.Columns.Add("TABLE_SCHEMA", typeof(string));
                        dt.Columns.Add("DATA_TYPE", typeof(string));
                        dt.Columns.Add("UNIQUE_KEY_FIELDS", typeof(string));
                        foreach (DataRow dr in dt.Rows)
                        {
                           // TABLE_SCHEMA gets the first name part, which for a bare name like
                           // Orders is the table name itself.
                           dr["TABLE_SCHEMA"] = values[0];
                           // The first index row naming the column decides. NON_UNIQUE is read as
                           // text, and a 0 in it counts as unique; a column in no index keeps
                           // DBNull in IsKey and IsUnique.
                           foreach (DataRow dr2 in indexes.Rows)
                           {
                              if (dr2["COLUMN_NAME"].ToString() == dr["COLUMN_NAME"].ToString())
                              {
                                 var isUnique = dr2["non_unique"].ToString().Contains("0") ? true : false;
                                 dr["IsKey"] = true;
                                 if (dr["IsUnique"].ToString() == "" || dr["IsUnique"].ToString() == "False") dr["IsUnique"] = isUnique;
                                 break;
                              }
                           }
                           // There is no break here, so when several type rows share the column
                           // name, as with a bare name found in more than one schema, the last
                           // one's type wins.
                           foreach (DataRow dr3 in types.Rows)
                           {
                              if (dr3["COLUMN_NAME"].ToString() == dr["COLUMN_NAME"].ToString())
                              {
                                 dr["DATA_TYPE"] = dr3["DATA_TYPE"];
                              }
                           }
                        }                    
                     }
                     
                     break;
                  case "I":
                     using (var cmd = new OdbcCommand())
                     {
                        cmd.Connection = conn;
                        cmd.CommandText = $"SELECT * from {dataConnection.tableName}";
                        using (OdbcDataReader dr = cmd.ExecuteReader(CommandBehavior.KeyInfo))
                        {
                           dt = dr.GetSchemaTable();
                        }
                     }
                     break;                  
               }

               return dt;
            }
         }
         catch (Exception ex)
         {
            MMDerros.error_handler(ex.Message, ex, new StackTrace(true), null);

            DataTable dterr = new DataTable("ERROR");
            DataColumn Errorlog = new DataColumn("ERROR");
            dterr.Columns.Add(Errorlog);
            var dc = new List<string>();
            dc.Add(ex.Message);
            dterr.Rows.Add(dc.ToArray());
            return dterr;
         }
      }
      internal static DataTable returnAccessODBCSchemaTables(dataConnections dataConnection)
      {
         DataTable dt = new DataTable();
         try
         {
            using (OdbcConnection conn = getODBCConnections(dataConnection))
            {
               conn.Open();
               string schemaType;
               switch (dataConnection.tableViewSql)
               {
                  case "T":
                     try
                     {
                        using (OdbcDataAdapter da = new OdbcDataAdapter(new OdbcCommand("SELECT * from INFORMATION_SCHEMA.TABLES", conn)))
                        {
                            da.Fill(dt);
                        }
                     }
                     catch (Exception)
                     {
                     }
                     if (dt.Rows.Count == 0)
                     {
                        schemaType = "Tables";
                        dt = conn.GetSchema(schemaType);
                     }
                     if (dt != null && dt.Columns.Count > 0 && dataConnection.connectionType == "A")
                     {
                        for (int i = 0; i < dt.Columns.Count; i++)
                        {
                           if (dt.Columns[i].ColumnName == "TABLE_SCHEM") dt.Columns[i].ColumnName = "TABLE_SCHEMA";
                           if (dt.Columns[i].ColumnName == "TABLE_NAM") dt.Columns[i].ColumnName = "TABLE_NAME";
                        }
                     }
                     break;
                  case "V":
                     schemaType = "Views";
                     dt = conn.GetSchema(schemaType);
                     break;
                  case "C":
                     schemaType = "Columns";
                     var values = dataConnection.tableName.Split('.'); 
                     string[] restrictions = null;
                     // Name splitting works as in returnODBCSchemaTables: schema.table restricts
                     // owner and name, a bare name restricts only the name, and an empty first
                     // part leaves dt empty.
                     if (!string.IsNullOrEmpty(values[0]))
                     {
                        if (values.Count() == 2)
                        {
                           restrictions = new string[4] { null, values[0], values[1], null };//(catalog, owner, name, type)
                        }
                        else if (values.Count() == 1)
                        {
                           restrictions = new string[4] { null, null, values[0], null }; // (catalog, owner, name, type)
                        }
                        try
                        {
                           dt = conn.GetSchema(schemaType, restrictions);
                        }
                        catch (Exception ex)
                        {
                           dt = conn.GetSchema(schemaType);
                        }
                        DataTable indexes = new DataTable();
                        schemaType = "Indexes";
                        try
                        {
                           indexes = conn.GetSchema(schemaType, restrictions);
                        }
                        catch (Exception ex)
                        {
                           indexes = conn.GetSchema(schemaType);
                        }
                        dt.Columns.Remove("DATA_TYPE");
                        dt.Columns.Add("IsKey", typeof(bool));
                        dt.Columns.Add("IsUnique", typeof(bool));
                        dt.Columns.Add("TABLE_SCHEMA", typeof(string));
                        dt.Columns.Add("DATA_TYPE", typeof(string));
                        dt.Columns.Add("UNIQUE_KEY_FIELDS", typeof(string));
                        foreach (DataRow dr in dt.Rows)
                        {
                           dr["TABLE_SCHEMA"] = values[0];
                           foreach (DataRow dr2 in indexes.Rows)
                           {
                              if (dr2["COLUMN_NAME"].ToString() == dr["COLUMN_NAME"].ToString())
                              {
                                 var isUnique = dr2["non_unique"].ToString().Contains("0") ? true : false;
                                 dr["IsKey"] = true;
                                 if (dr["IsUnique"].ToString() == "" || dr["IsUnique"].ToString() == "False") dr["IsUnique"] = isUnique;
                                 break;
                              }
                           }
                           // The driver's type name is copied as text into the re-added DATA_TYPE
                           // column, so there is one type column in the same place as in the other
                           // ODBC path.
                           dr["DATA_TYPE"] = dr["TYPE_NAME"];
                        }                    
                     }
                     
                     break;
                  case "I":
                     using (var cmd = new OdbcCommand())
                     {
                        cmd.Connection = conn;
                        cmd.CommandText = $"SELECT * from {dataConnection.tableName}";
                        using (OdbcDataReader dr = cmd.ExecuteReader(CommandBehavior.KeyInfo))
                        {
                           dt = dr.GetSchemaTable();
                        }
                     }
                     break;                  
               }

               return dt;
            }
         }
         catch (Exception ex)
         {
            MMDerros.error_handler(ex.Message, ex, new StackTrace(true), null);

            DataTable dterr = new DataTable("ERROR");
            DataColumn Errorlog = new DataColumn("ERROR");
            dterr.Columns.Add(Errorlog);
            var dc = new List<string>();
            dc.Add(ex.Message);
            dterr.Rows.Add(dc.ToArray());
            return dterr;
         }
      }

      
      /// <summary>
      /// Counts the rows tableViewSql selects, used as the progress total by
      /// getSqlServerDataToLocalWithStatus. Any error returns 0, including an unknown code or an
      /// empty name, because CommandText is then empty and ExecuteScalar throws; that 0 looks the
      /// same as an empty table.
      /// </summary>
      public static int getSSNumberOfRows(dataConnections dataConnection)
      {
         SqlTransaction myTrans = null;
         try
         {   
            using (SqlConnection conn = getSsConnection(dataConnection))
            {
               conn.Open();
               // The transaction is never committed, and disposing the connection rolls it back,
               // so the count leaves nothing behind.
               myTrans = conn.BeginTransaction();
               using (SqlCommand command = new SqlCommand())
               {
                  // A timeout of 0 removes the command limit, so counting a large table or a slow
                  // query waits as long as the server takes.
                  command.CommandTimeout = 0;
                  switch (dataConnection.tableViewSql)
                  {
                     case "T":
                        // NOLOCK reads without waiting on other sessions' locks, so the count can
                        // include uncommitted rows.
                        command.CommandText = !string.IsNullOrEmpty(dataConnection.tableName) ? string.Format("SELECT COUNT(*) from {0} WITH (NOLOCK)", dataConnection.tableName) : "";
                        break;
                     case "V":
                        command.CommandText = !string.IsNullOrEmpty(dataConnection.tableName) ? string.Format("SELECT COUNT(*) from {0}", dataConnection.tableName) : "";
                        break;
                     case "S":
                        // SQL Server rejects ORDER BY in a derived table unless TOP, OFFSET or FOR
                        // XML is also given, so the text from the first ORDER BY onward is cut off
                        // along with the one character before it. 'SELECT a FROM t ORDER BY a' has
                        // ORDER BY at index 16 and becomes 'SELECT a FROM t'. The search ignores
                        // case, and an ORDER BY at index 0 is not cut.
                        var sqlnoOrderBy1 = dataConnection.sql.ToUpper().IndexOf("ORDER BY") <= 0 ? dataConnection.sql : dataConnection.sql.Substring(0, dataConnection.sql.ToUpper().IndexOf("ORDER BY") - 1);                        
                        command.CommandText = !string.IsNullOrEmpty(dataConnection.sql) ? string.Format("SELECT COUNT(*) from ({0}) as me", sqlnoOrderBy1) : "";                       
                        break;
                  }
                  
                  command.Transaction = myTrans;
                  command.Connection = conn;
                  // COUNT(*) returns int, so the unboxing cast holds; a failing query throws here
                  // and the catch returns 0.
                  int ii = (int)command.ExecuteScalar();
                  conn.Close();
                  return ii;
               }
            }
         }
         catch (Exception ex)
         {
            MMDerros.error_handler(ex.Message, ex, new StackTrace(true), null);
            return 0;
         }
      }
      /// <summary>
      /// ODBC version of getSSNumberOfRows, used by getODBCDataWithStatus. ORDER BY is not removed
      /// from S text, WITH (NOLOCK) is written into the T query whatever the driver, and errors
      /// return 0 without being logged.
      /// </summary>
      public static int getODBCNumberOfRows(dataConnections dataConnection)
      {
         OdbcTransaction myTrans = null;
         try
         {
            using (OdbcConnection conn = getODBCConnections(dataConnection))
            {
               conn.Open();
               myTrans = conn.BeginTransaction(); using (OdbcCommand command = new OdbcCommand())
               {
                     command.CommandTimeout = 0;
                     switch (dataConnection.tableViewSql)
                     {
                        case "T":
                           command.CommandText = !string.IsNullOrEmpty(dataConnection.tableName) ? string.Format("SELECT COUNT(*) from {0} WITH (NOLOCK)", dataConnection.tableName) : "";
                           break;
                        case "V":
                           command.CommandText = !string.IsNullOrEmpty(dataConnection.tableName) ? string.Format("SELECT COUNT(*) from {0}", dataConnection.tableName) : "";
                           break;
                        case "S":
                           command.CommandText = !string.IsNullOrEmpty(dataConnection.sql) ? string.Format("SELECT COUNT(*) from ({0}) as me", dataConnection.sql) : "";
                           break;
                        default:
                           break;
                     }
                     command.Connection = conn;                     
                     command.Transaction = myTrans;
                     // The unboxing cast needs the driver to return the count as an int; a count
                     // of another type throws InvalidCastException, and the method returns 0.
                     int ii = (int)command.ExecuteScalar();                     
                     // The explicit rollback ends the read-only transaction before the connection
                     // closes.
                     myTrans.Rollback();
                     conn.Close();
                     return ii;
                  
               }
            }
         }
         catch (Exception ex) 
         {                 
            return 0;
         }
      }


      /// <summary>
      /// Loads rows from an ODBC source as text into a table named sqlServer while reporting to
      /// backgroundworker. In test mode it only opens the connection; that, an empty command, or a
      /// result with no columns yields a one-row SUCCESS table. It returns null when cancelled and
      /// the ERROR table on failure.
      /// </summary>
      internal static DataTable getODBCDataWithStatus(dataConnections dataConnection, int numberOfRecords, BackgroundWorker backgroundworker, bool testonly)
      {
         Data.setBackgroundReporting(backgroundworker, 'M', 0, "Loading ODBC Data");
         DataTable dt = new DataTable("sqlServer");
         OdbcTransaction myTrans = null;
         string columnName; int x; int recordsRead = 0; var recordCount = 0;
         // Counting costs an extra query, so it runs only when there is a worker to report to;
         // without one, recordCount stays 0.
         if (backgroundworker != null)
         {
            recordCount = getODBCNumberOfRows(dataConnection);
            Data.setBackgroundReporting(backgroundworker, 'T', recordCount, "");
         }
         try
         {
            using (OdbcConnection conn = getODBCConnections(dataConnection))
            {
               // Allows 99 seconds to open the connection; the command itself keeps OdbcCommand's
               // default timeout.
               conn.ConnectionTimeout = 99;
               conn.Open();
               if (!testonly)
               {
                  using (OdbcCommand command = new OdbcCommand())
                  {
                     // Drivers whose name contains PSQL get LIMIT n after the name, and all others
                     // get TOP n; numberOfRecords 0 means no limit. Table Orders with 50 gives
                     // 'SELECT * from Orders limit 50' or 'SELECT TOP 50 *  from Orders'.
                     if(conn.Driver.ToUpper().Contains("PSQL"))
                     {
                        switch (dataConnection.tableViewSql)
                        {
                           case "A": break;
                           case "T":
                              // T reads tableName but V reads viewName. Code A and unknown codes
                              // leave CommandText empty.
                              command.CommandText = !string.IsNullOrEmpty(dataConnection.tableName) ? string.Format("SELECT * from {0} {1}", dataConnection.tableName, numberOfRecords == 0 ? "" : string.Format("limit {0}", numberOfRecords)) : @"";
                              break;
                           case "V":
                              command.CommandText = !string.IsNullOrEmpty(dataConnection.viewName) ? string.Format("SELECT * from {0} {1}", dataConnection.viewName, numberOfRecords == 0 ? "" : string.Format("limit {0}", numberOfRecords)) : @"";
                              break;
                           case "S":
                              // Square brackets are removed from free SQL, so [Order Details] is
                              // sent as Order Details.
                              command.CommandText = !string.IsNullOrEmpty(dataConnection.sql) ? dataConnection.sql.Replace("[","").Replace("]","") : @"";
                              break;
                        }
                     }
                     else
                     {
                        switch (dataConnection.tableViewSql)
                        {
                           case "A": break;
                           case "T":
                              command.CommandText = !string.IsNullOrEmpty(dataConnection.tableName) ? string.Format("SELECT {1} from {0}", dataConnection.tableName, numberOfRecords == 0 ? "*" : string.Format("TOP {0} * ", numberOfRecords)) : @"";
                              break;
                           case "V":
                              command.CommandText = !string.IsNullOrEmpty(dataConnection.viewName) ? string.Format("SELECT {1} from {0}", dataConnection.viewName, numberOfRecords == 0 ? " *" : string.Format("TOP {0} * ", numberOfRecords)) : @"";
                              break;
                           case "S":
                              command.CommandText = !string.IsNullOrEmpty(dataConnection.sql) ? dataConnection.sql.Replace("[", "").Replace("]", "") : @"";
                              break;
                        }
                     }
                     // An empty command skips the read entirely, and the result falls through to
                     // the SUCCESS table.
                     if (!string.IsNullOrEmpty(command.CommandText))
                     {
                        // The read runs in a transaction that is rolled back afterwards, so
                        // nothing the statement changes is kept.
                        myTrans = conn.BeginTransaction();
                        command.Connection = conn;
                        command.Transaction = myTrans;
                        using (OdbcDataReader dr = command.ExecuteReader())
                        {
                           using (DataTable dtSchema = dr.GetSchemaTable())
                           {
                              // Column names come from the first schema-table column, ColumnName.
                              // Duplicates get a numeric suffix: Id, Id, Id become Id, Id-1 and
                              // Id-1-2, because each retry appends to the already suffixed name.
                              // After 1000 tries the loop stops, Add throws, and the ERROR table
                              // is returned.
                              for (x = 0; x < dtSchema.Rows.Count; x++)
                              {
                                 columnName = dtSchema.Rows[x].ItemArray[0].ToString();
                                 var y = 1; 
                                 while (dt.Columns[columnName] != null)
                                 {
                                    columnName = string.Format("{0}-{1}", columnName, y);
                                    y++;
                                    if (y > 1000) break; 
                                 }
                                 DataColumn dc = new DataColumn(columnName);
                                 dt.Columns.Add(dc);
                              }
                              // With numberOfRecords 500, the 501st Read raises recordsRead to 501
                              // and breaks, so 500 rows are kept. The limit also applies to S
                              // text, whose SQL gets no TOP or LIMIT.
                              while (dr.Read())
                              {
                                 recordsRead++;
                                 if (numberOfRecords != 0)
                                    if (recordsRead > numberOfRecords) break;
                                 List<string> dc = new List<string>();
                                 for (int i = 0; i < dr.FieldCount; i++)
                                 {
                                    // Every value is stored as its ToString text. DBNull becomes
                                    // an empty string, and numbers and dates use the current
                                    // culture's formatting.
                                    if (dr.GetValue(i) != null) dc.Add(dr.GetValue(i).ToString());
                                    else dc.Add("N/A"); 
                                 }
                                 dt.Rows.Add(dc.ToArray());
                                 // Every 100th row checks for cancellation and reports
                                 // recordsRead. Cancelling returns null rather than an ERROR
                                 // table, and the using blocks then close the reader and the
                                 // connection.
                                 if (recordsRead % 100 == 0)
                                 {
                                    if (backgroundworker != null)
                                    {
                                       if (backgroundworker.CancellationPending == true) return null;
                                       else backgroundworker.ReportProgress(recordsRead);
                                    }
                                 }
                              }
                              dr.Close();
                              myTrans.Rollback();
                           }
                        }
                     }

                  }
                  conn.Close();
               }

            }
            // A table with neither columns nor rows means nothing was read, as in test mode, and
            // it is replaced by the SUCCESS message.
            if (dt.Rows.Count == 0 && dt.Columns.Count == 0)
            {
               DataColumn Testrslt = new DataColumn("SUCCESS");
               dt.Columns.Add(Testrslt);
               var dc = new List<string>();
               dc.Add("Connection was successful!");
               dt.Rows.Add(dc.ToArray());
            }
            return dt;
         }
         catch (Exception ex) { 
            DataTable dterr = new DataTable("ERROR");
            DataColumn Errorlog = new DataColumn("ERROR");
            dterr.Columns.Add(Errorlog);
            var dc = new List<string>();
            dc.Add(ex.Message);
            dterr.Rows.Add(dc.ToArray());
            return dterr;
         }
      }
      /// <summary>
      /// SQL Server version of getODBCDataWithStatus, with the same column naming, row limit, text
      /// conversion, progress, cancellation and SUCCESS or ERROR tables. Tables are read WITH
      /// (NOLOCK) and limited by TOP, V also reads tableName, S text runs unchanged with its
      /// brackets, and the command has no timeout.
      /// </summary>
      public static DataTable getSqlServerDataToLocalWithStatus(dataConnections dataConnection, long numberOfRecords, BackgroundWorker backgroundworker, bool testonly)
      {
         Data.setBackgroundReporting(backgroundworker, 'M', 0, "Loading Microsoft Sql Server Data");
         DataTable dt = new DataTable("sqlServer");    
         SqlTransaction myTrans = null; 
         string columnName; int x; int recordsRead = 0; var recordCount = 0;
         if (backgroundworker != null)
         {
            recordCount = getSSNumberOfRows(dataConnection);
            Data.setBackgroundReporting(backgroundworker, 'T', recordCount, "");
         }
         try 
         {
			using (SqlConnection conn = getSsConnection(dataConnection))
			{ 
               conn.Open();
               if (!testonly)
               {
                  // The transaction is begun only when data is read; in test mode none exists, and
                  // the catch below has nothing to roll back.
                  myTrans = conn.BeginTransaction();
                  using (SqlCommand command = new SqlCommand())
                  {
                     command.CommandTimeout = 0;
                     switch (dataConnection.tableViewSql)
                     {
                        case "T":
                           command.CommandText = !string.IsNullOrEmpty(dataConnection.tableName) ? string.Format("SELECT {1} from {0} WITH (NOLOCK)", dataConnection.tableName, numberOfRecords == 0 ? "*" : string.Format("TOP {0} * ", numberOfRecords)) : @"";
                           break;
                        case "V":
                           command.CommandText = !string.IsNullOrEmpty(dataConnection.tableName) ? string.Format("SELECT {1} from {0}", dataConnection.tableName, numberOfRecords == 0 ? "*" : string.Format("TOP {0} * ", numberOfRecords)) : @"";
                           break;
                        case "S":
                           command.CommandText = !string.IsNullOrEmpty(dataConnection.sql) ? dataConnection.sql : @"";
                           break;
                     }
                     command.Transaction = myTrans;
                     command.Connection = conn;
                     using (SqlDataReader dr = command.ExecuteReader())
                     {
                       using (DataTable dtSchema = dr.GetSchemaTable())
                        {                      
							     for (x = 0; x < dtSchema.Rows.Count; x++)
							     {
								    columnName = dtSchema.Rows[x].ItemArray[0].ToString();
								    var y = 1;
								    while (dt.Columns[columnName] != null)
								    {
								        columnName = string.Format("{0}-{1}", columnName, y);
								        y++;
								        if (y > 1000) break;
								    }
								    DataColumn dc = new DataColumn(columnName);
								    dt.Columns.Add(dc);
                           }
                           while (dr.Read())
                           {
                              recordsRead++;
                              if (numberOfRecords != 0)
                                 if (recordsRead > numberOfRecords) break;
                              List<string> dc = new List<string>();
                              for (int i = 0; i < dr.FieldCount; i++)
                              {
                                 if (dr.GetValue(i) != null) dc.Add(dr.GetValue(i).ToString());
                                 else dc.Add("N/A"); 
                              }
                              dt.Rows.Add(dc.ToArray());
                              if (recordsRead % 100 == 0)
                              {
                                 if (backgroundworker != null)
                                 {
                                    if (backgroundworker.CancellationPending == true) return null;
                                    else backgroundworker.ReportProgress(recordsRead);
                                 }
                              }
                           }
                           dr.Close();
                           // Rolling back keeps the read from leaving changes. It also sets the
                           // transaction's Connection to null, which the catch checks before
                           // trying another rollback.
                           myTrans.Rollback();
                           conn.Close();
                        }
                     }
                  }
               }
               // This final report covers the last partial hundred, for example rows 1201 to 1250;
               // in test mode it reports 0.
               if (backgroundworker != null) backgroundworker.ReportProgress(recordsRead);               
               if (dt.Rows.Count == 0 && dt.Columns.Count == 0)
               {
                  DataColumn Testrslt = new DataColumn("SUCCESS");
                  dt.Columns.Add(Testrslt);
                  var dc = new List<string>();
                  dc.Add("Connection was successful!");
                  dt.Rows.Add(dc.ToArray());
               }
            }
            return dt;
         }
         catch (Exception ex) {
            // SqlTransaction.Connection becomes null once the transaction is rolled back or
            // committed, so only a transaction still open when the error hit is rolled back here.
            // An error from that rollback is ignored so that the ERROR table still comes back.
            try { if (myTrans != null && myTrans.Connection != null) myTrans.Rollback(); } catch { }
            DataTable dterr = new DataTable("ERROR");
            DataColumn Errorlog = new DataColumn("ERROR");
            dterr.Columns.Add(Errorlog);
            var dc = new List<string>();
            dc.Add(ex.Message);
            dterr.Rows.Add(dc.ToArray());
            return dterr;
         }
      }

      /// <summary>
      /// Collects DSN names from the current user's registry hive first, then from the machine's,
      /// keeping names that appear in both. Only names are returned, not drivers.
      /// </summary>
      public static List<string> EnumDsn()
      {
         List<string> results = new List<string>();
         results.AddRange(EnumDsn(Registry.CurrentUser));
         results.AddRange(EnumDsn(Registry.LocalMachine));
         return results;
      }

      /// <summary>
      /// Reads the value names of the ODBC Data Sources key, one per DSN; a missing key yields
      /// nothing. Registry.LocalMachine is seen in the registry view of the process's bitness. As
      /// an iterator, this keeps the key open until enumeration ends, which EnumDsn() finishes at
      /// once through AddRange.
      /// </summary>
      private static IEnumerable<string> EnumDsn(RegistryKey rootKey)
      {
         using (RegistryKey regKey = rootKey.OpenSubKey(@"Software\ODBC\ODBC.INI\ODBC Data Sources"))
         {
            if (regKey != null)
            {
               foreach (string dsn in regKey.GetValueNames())
               {
                  string driver = regKey.GetValue(dsn, string.Empty).ToString();
                  yield return dsn;
               }
            }
         }
      }
      /// <summary>
      /// Declares SQLAllocEnv and SQLDataSources from the ODBC driver manager with 64-bit handle
      /// and length parameters; GetUserSystemDSN tries these and the 32-bit declarations below.
      /// </summary>
      private static class OdbcWrapperLong
      {
         [DllImport("odbc32.dll", CallingConvention = CallingConvention.StdCall)]
         public static extern int SQLDataSources(long EnvHandle, long Direction, StringBuilder ServerName, long ServerNameBufferLenIn, ref long ServerNameBufferLenOut, StringBuilder Driver, long DriverBufferLenIn, ref long DriverBufferLenOut);

         [DllImport("odbc32.dll", CallingConvention = CallingConvention.StdCall)]
         public static extern int SQLAllocEnv(ref long EnvHandle);
      }
      /// <summary>
      /// Declares the same two functions with 32-bit handle and length parameters.
      /// </summary>
      private static class OdbcWrapperInt
      {
         [DllImport("odbc32.dll", CallingConvention = CallingConvention.StdCall)]
         public static extern int SQLDataSources(int EnvHandle, int Direction, StringBuilder ServerName, int ServerNameBufferLenIn, ref int ServerNameBufferLenOut, StringBuilder Driver, int DriverBufferLenIn, ref int DriverBufferLenOut);

         [DllImport("odbc32.dll", CallingConvention = CallingConvention.StdCall)]
         public static extern int SQLAllocEnv(ref int EnvHandle);
      }

      /// <summary>
      /// Asks the ODBC driver manager for every user and system DSN name through SQLDataSources.
      /// The 64-bit pass runs only on Windows NT with major version 6 or higher and minor version
      /// above 1, so 6.2 and 6.3 qualify while 6.1 and 10.0 do not; the 32-bit pass always runs.
      /// Both passes append to one list, so a name found by both appears twice, and failures are
      /// logged while the names found so far are still returned.
      /// </summary>
      public static List<string> GetUserSystemDSN()
      {
         OperatingSystem os = System.Environment.OSVersion;         
         List<string> DSNs = new List<string>();
         if (os.Platform == PlatformID.Win32NT && System.Environment.OSVersion.Version.Major >= 6 && System.Environment.OSVersion.Version.Minor > 1)
         {
            try
            {
               long envHandle = 0;
               // -1 is SQL_ERROR; any other result is taken as a usable environment handle.
               if (OdbcWrapperLong.SQLAllocEnv(ref envHandle) != -1)
               {
                  int direction = 0;
                  var serverName = new StringBuilder(1024);
                  var driver = new StringBuilder(1024);
                  long nameLen = 0;
                  long driverLen = 0;
                  long driverAllocLen = driver.Capacity;
                  // direction holds the return code, not the fetch direction. The loop runs while
                  // SQLDataSources returns 0 (SQL_SUCCESS) and stops on 100 (SQL_NO_DATA) after
                  // the last DSN, or on any other code; the 1 passed each time is SQL_FETCH_NEXT,
                  // which continues from the previous call on the same handle.
                  while (direction == 0)
                  {
                     direction = OdbcWrapperLong.SQLDataSources(envHandle, 1, serverName, serverName.Capacity, ref driverLen, driver, driverAllocLen, ref nameLen);
                     // Names are added only on success, so the buffer left from the last
                     // successful call is not added a second time when the end is reached.
                     if (!string.IsNullOrEmpty(serverName.ToString()) && direction == 0) DSNs.Add(serverName.ToString().Trim());
                  }
               }
            }
            catch (Exception ex)
            {
               MMDerros.error_handler(ex.Message, ex, new StackTrace(true), null);
            }
         }

         try { 
            int envHandle = 0;
            if (OdbcWrapperInt.SQLAllocEnv(ref envHandle) != -1)
            {
               int direction = 0;
               var serverName = new StringBuilder(1024);
               var driver = new StringBuilder(1024);
               int nameLen = 0;
               int driverLen = 0;
               int driverAllocLen = driver.Capacity;
               while (direction == 0)
               {
                  // This is the same loop as above with 32-bit arguments, and here nameLen
                  // receives the name length and driverLen the driver length.
                  direction = OdbcWrapperInt.SQLDataSources(envHandle, 1, serverName, serverName.Capacity, ref nameLen, driver, driverAllocLen, ref driverLen);
                  if (!string.IsNullOrEmpty(serverName.ToString()) && direction == 0) DSNs.Add(serverName.ToString().Trim());
               }
            }
         }
         catch (Exception ex)
         {
             MMDerros.error_handler(ex.Message, ex, new StackTrace(true), null); 
         }
         return DSNs;
      }
   }
}
