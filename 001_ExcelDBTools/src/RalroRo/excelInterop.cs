/*
 * Reads Excel workbooks through OLE DB and writes DataSet tables back into them. Connection
 * strings come from templates chosen by file extension, with the header flag applied. Each reader
 * or writer opens its own connection, queries schema or data, and closes it. Failures are logged
 * through MMDerros.error_handler. The DataTable readers then return a one-column table named ERROR
 * whose rows hold the messages, so callers must check the table name. The workbook list is read on
 * a delegate's worker thread while Data.waitForFinish reports status.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.OleDb;
using System.Data;
using System.IO;
using System.Windows.Forms;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.InteropServices;

namespace RalroRo
{
    class excelInterop
    {
        /// <summary>
        /// Both names are trimmed and compared with ==, so case must match exactly. " Name" finds a
        /// column called "Name ", but "name" does not. The first match is returned, and null is
        /// returned when nothing matches.
        /// </summary>
        public static System.Data.DataColumn getColumn(DataTable ds, string colname)
        {
            foreach (DataColumn f in ds.Columns)
            {
                if (f.ColumnName.Trim() == colname.Trim())
                {
                    return f;
                }
            }
            return null;
        }

        /// <summary>
        /// Turns a numeric type code plus the size marker built in returnExcelOledbSchema into a
        /// type name. That marker is the character length, or -1, -2 or -3 taken from the column
        /// flags. For example, code 3 with size -2 gives "counter(1,1)", while code 3 with size 255
        /// gives "Long". Code 128 gives "memo" for -1, "OLE" for 0 and "varchar" otherwise. Unknown
        /// codes give "memo" for -1 and "varchar" for anything else.
        /// </summary>
        private static string GetDataType(int OLEDataType, int ColumnSize, int NumericPrecision, int NumericScale)
        {

            switch (OLEDataType)
            {
                case 2:
                    return "integer";
                case 3:
                    if (ColumnSize == -2)
                    {
                        return "counter(1,1)";
                    }
                    else
                    {
                        return "Long";
                    }

                case 4:
                    return "single";
                case 5:
                    return "double";
                case 6:
                    return "money";
                case 7:
                    return "dateTime";
                case 11:
                    return "bit";
                case 17:
                    return "byte";
                case 72:
                    return "memo";
                case 130:
                    if (ColumnSize == 0) return "memo";
                    else if (ColumnSize == -1) return "memo";
                    return "varchar";
                case 131:
                    return "decimal";
                case 128:
                    if (ColumnSize == -1) { return "memo"; }
                    else if (ColumnSize == 0) { return "OLE"; }
                    else
                    {
                        return "varchar";
                    }
                    
                default:
                    if (ColumnSize == -1)
                    {
                        return "memo";
                    }
                    else
                    {
                        return "varchar";
                    }
            }
        }

        /// <summary>
        /// tableViewSql picks the result. "T" and "V" return the provider's Tables or Views schema.
        /// "C" returns the Columns schema with uniqueness and type names added. "I" returns the
        /// schema table of a SELECT over tableName. Any other code returns an empty table with no
        /// columns. Every exception, including the two argument checks, ends in the ERROR table
        /// built in the catch.
        /// </summary>
        public static DataTable returnExcelOledbSchema(ExcelDBTools.dataConnections dataConnection)
        {
            DataTable RowReturn = new DataTable();
            try
            {

                if (string.IsNullOrEmpty(dataConnection.fileName))
                {
                    throw new System.ArgumentException("No EXCEL file defined for this connection");
                }
                else if (!System.IO.File.Exists(dataConnection.fileName))
                {
                    throw new System.ArgumentException(string.Format("This file does not exist: {0}", dataConnection.fileName));
                }

                using (OleDbConnection olcselectworkbook = new OleDbConnection(getExcelOledbConString(dataConnection.fileName, dataConnection.doesFirstRowContainTitles.Value)))
                {
                    olcselectworkbook.Open();

                    string OleObjectToGet = "";
                    switch (dataConnection.tableViewSql)
                    {


                        case "T":
                            OleObjectToGet = "Tables";
                            RowReturn = olcselectworkbook.GetSchema(OleObjectToGet);
                            break;

                        case "V":
                            OleObjectToGet = "Views";
                            RowReturn = olcselectworkbook.GetSchema(OleObjectToGet);
                            break;

                        case "C":
                            OleObjectToGet = "Columns";
                            string[] restr;
                            // The part after the first dot is the table restriction, and the part
                            // before it becomes TABLE_SCHEMA. "dbo.Sheet1$" gives the schema "dbo"
                            // and the table "Sheet1$". A name without a dot gives a null schema
                            // and the whole name as the table.
                            if (dataConnection.tableName.Contains('.'))
                            {
                                restr = dataConnection.tableName.Split('.');
                            }
                            else
                            {
                                restr = new string[] {
                                    null,
                                    dataConnection.tableName
                                };
                            }

                            string[] Restrictions = new string[] {
                                null,
                                null,
                                restr[1],
                                null
                            };
                            // Three schema reads restrict the same table: generic Columns for the
                            // result rows, Indexes (whose table name is its fifth restriction) for
                            // uniqueness, and the OLE DB Columns table for size and flag details.
                            RowReturn = olcselectworkbook.GetSchema(OleObjectToGet, Restrictions);
                            //Retrieve and concatenate PRIMARY KEY and INDEXES
                            DataTable indexTableDetails = new DataTable();
                            OleObjectToGet = "Indexes";
                            indexTableDetails = olcselectworkbook.GetSchema(OleObjectToGet, new string[] { null, null, null, null, restr[1] });

                            DataTable columnsTableDetails = new DataTable();
                            columnsTableDetails = olcselectworkbook.GetOleDbSchemaTable(OleDbSchemaGuid.Columns, new object[] {
                                null,
                                null,
                                restr[1],
                                null
                            });

                            // The numeric DATA_TYPE column is dropped and added again as a string,
                            // so it can hold names such as "varchar". It moves after IsKey and
                            // IsUnique. This method fills only IsUnique and DATA_TYPE among the
                            // added columns.
                            RowReturn.Columns.Remove("DATA_TYPE");
                            RowReturn.Columns.Add("IsKey", typeof(System.Boolean));
                            RowReturn.Columns.Add("IsUnique", typeof(System.Boolean));
                            RowReturn.Columns.Add("DATA_TYPE", typeof(System.String));
                            RowReturn.Columns.Add("UNIQUE_KEY_FIELDS", typeof(System.String));

                            foreach (DataRow colrow in RowReturn.Rows)
                            {
                                colrow["TABLE_SCHEMA"] = restr[0];

                                //we are getting the type of info from the Indexes Table that we retrieved above
                                foreach (DataRow idxrow in indexTableDetails.Rows)
                                {
                                    // Only the first index row naming the column is read, because
                                    // of the break. If its non_unique text contains "0", the
                                    // column counts as unique. A true value already stored is
                                    // never turned back to false.
                                    if (idxrow["COLUMN_NAME"].ToString() == colrow["COLUMN_NAME"].ToString())
                                    {
                                        bool UNIQUE = (idxrow["non_unique"].ToString().Contains("0")) ? true : false;
                                        if (colrow["IsUnique"].ToString() == "" || colrow["IsUnique"].ToString() == "False")
                                        {
                                            colrow["IsUnique"] = UNIQUE;
                                        }
                                        break;
                                    }
                                }

                                //we are getting the type of info from the Columns Table that we retrieved above
                                //namely the size of the column
                                foreach (DataRow coldetail in columnsTableDetails.Rows)
                                {
                                    // The size comes from CHARACTER_MAXIMUM_LENGTH when it is
                                    // present. Otherwise COLUMN_FLAGS 90 becomes -2, 122 becomes
                                    // -1, and any other flag becomes -3. For example, a text
                                    // column with length 255 and type code 130 ends as "varchar".
                                    // There is no break, so the last matching detail row wins.
                                    if (coldetail["COLUMN_NAME"].ToString() == colrow["COLUMN_NAME"].ToString())
                                    {
                                        int ColumnSize = 0;
                                        int NumericPrecision = 0;
                                        int NumericScale = 0;
                                        if (coldetail["CHARACTER_MAXIMUM_LENGTH"] != DBNull.Value)
                                        {
                                            ColumnSize = System.Convert.ToInt32(coldetail["CHARACTER_MAXIMUM_LENGTH"]);
                                        }
                                        else //we have some other number OLE COLUMN_FLAGS
                                        {
                                            int columnFlags = System.Convert.ToInt32(coldetail["COLUMN_FLAGS"]);
                                            switch (columnFlags)
                                            {
                                                case 90:
                                                    ColumnSize = -2; //counter long autoincrement
                                                    break;
                                                case 122:
                                                    ColumnSize = -1; //memo
                                                    break;

                                                default:
                                                    ColumnSize = -3;
                                                    break;

                                            }

                                        }

                                        if (coldetail["NUMERIC_PRECISION"] == DBNull.Value)
                                        {
                                            NumericPrecision = -1;
                                        }
                                        else
                                        {
                                            NumericPrecision = System.Convert.ToInt32(coldetail["NUMERIC_PRECISION"]);
                                        }

                                        if (coldetail["NUMERIC_SCALE"] == DBNull.Value)
                                        {
                                            NumericScale = -1;
                                        }
                                        else
                                        {
                                            NumericScale = System.Convert.ToInt32(coldetail["NUMERIC_SCALE"]);
                                        }

                                        // A missing type code gives "general". The (int) unboxing
                                        // cast needs the stored value to be an Int32; any other
                                        // boxed type throws, and the whole call ends in the ERROR
                                        // table.
                                        if (coldetail["DATA_TYPE"] == DBNull.Value)
                                        {
                                            colrow["DATA_TYPE"] = "general";
                                        }
                                        else
                                        {
                                            colrow["DATA_TYPE"] = GetDataType((int)coldetail["DATA_TYPE"],
                                                ColumnSize, NumericPrecision, NumericScale);
                                        }
                                    }
                                }
                            }

                            // Each cell is written to the console next to its column name, matched
                            // by position in ItemArray.
                            foreach (DataRow trow in RowReturn.Rows)
                            {
                                int index = 0;
                                foreach (DataColumn j in RowReturn.Columns)
                                {
                                    System.Console.WriteLine(string.Format("{0}, {1}", trow.ItemArray[index], j.ColumnName));
                                    index = index + 1;
                                }
                            }

                            break;
                        case "I":
                            using (OleDbCommand cmd = new OleDbCommand())
                            {
                                cmd.Connection = olcselectworkbook;
                                // tableName goes into the SQL as written, so it must already be a
                                // valid table reference. KeyInfo makes the returned schema table
                                // include key column information.
                                cmd.CommandText = string.Format("SELECT * from {0}", dataConnection.tableName);
                                using (OleDbDataReader rdr = cmd.ExecuteReader(CommandBehavior.KeyInfo))
                                {
                                    RowReturn = rdr.GetSchemaTable();
                                }
                            }
                            break;
                    }

                    olcselectworkbook.Close();
                    return RowReturn;
                }
            }
            catch (Exception z)
            {
                //create a data table and return the error
                MMDerros.error_handler(z.Message, z, new System.Diagnostics.StackTrace(true));
                // The ERROR table has one string column and one row holding the exception message.
                DataTable dtRowReturn = new DataTable("ERROR");
                DataColumn errCol = new DataColumn("ERROR");
                dtRowReturn.Columns.Add(errCol);
                List<string> errList = new List<string>();
                errList.Add(z.Message);
                dtRowReturn.Rows.Add(errList.ToArray());
                return dtRowReturn;
            }
        }

        /// <summary>
        /// Matches the signature of returnExcelWorkbooks, so that method can run through
        /// BeginInvoke and EndInvoke.
        /// </summary>
        public delegate List<string> returnExcelWorkbooksDelegate(string excelFilename, bool hdrhastitles);

        /// <summary>
        /// Every table name in the OLE DB Tables schema is returned, and a name is cleaned only if
        /// it holds "$" or "'". The steps run in order: drop a leading quote, drop a trailing
        /// quote, then drop a trailing "$". For example, "'My Sheet$'" becomes "My Sheet" and
        /// "Sheet1$" becomes "Sheet1". On failure the list holds a single error text, which callers
        /// will see as if it were a sheet name.
        /// </summary>
        public static List<string> returnExcelWorkbooks(string excelFilename, bool hdrHasTitles = false)
        {

            List<string> rtnWorkbooklist = new List<string>();
            try
            {
                using (OleDbConnection olcselectworkbook = new OleDbConnection(getExcelOledbConString(excelFilename, hdrHasTitles)))
                {
                    olcselectworkbook.Open();
                    foreach (DataRow row in olcselectworkbook.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, null).Rows)
                    {
                        String workbookname = row["TABLE_NAME"].ToString();
                        if (workbookname.Contains('$') || workbookname.Contains('\''))
                        {
                            if (workbookname[0] == '\'') { workbookname = workbookname.Substring(1, workbookname.Length - 1); }
                            if (workbookname[workbookname.Length - 1] == '\'') { workbookname = workbookname.Substring(0, workbookname.Length - 1); }
                            if (workbookname[workbookname.Length - 1] == '$') { workbookname = workbookname.Substring(0, workbookname.Length - 1); }
                        }
                        rtnWorkbooklist.Add(workbookname);
                    }
                    olcselectworkbook.Close();
                    return rtnWorkbooklist;
                }
            }
            catch (Exception w)
            {
                rtnWorkbooklist.Add("ERROR reading excel (is this file in use by another process?) - see log");
                MMDerros.error_handler(w.Message);
                return rtnWorkbooklist;
            }
        }

        /// <summary>
        /// Runs returnExcelWorkbooks on a delegate's worker thread with the header flag false. It
        /// blocks in Data.waitForFinish, which shows the status text through setStatus. EndInvoke
        /// then delivers the list into workbooks. The wait handle is closed only after EndInvoke
        /// has returned.
        /// </summary>
        public static void returnExcelWorkbooksBackground(string excelFilename, ref List<string> workbooks, ExcelDBTools.AddSql.setStatusDelegate setStatus)
        {

            excelInterop.returnExcelWorkbooksDelegate rew = new excelInterop.returnExcelWorkbooksDelegate(returnExcelWorkbooks);
            IAsyncResult l = rew.BeginInvoke(excelFilename, false, null, null);
            Data.waitForFinish(ref l, "Retrieving workbooks....", setStatus, null);
            workbooks = rew.EndInvoke(l);
            l.AsyncWaitHandle.Close();
        }

        /// <summary>
        /// Same extension and header rules as getExcelOledbConString. The templates here carry
        /// Mode=ReadWrite and no IMEX setting. "XLS" occurs once in each template, as the Data
        /// Source placeholder, so Replace puts the file path only there. For example, "book.XLSX"
        /// with headerHasTitles false gives the ACE string with that path and HDR=NO.
        /// </summary>
        public static string getExcelOledbConStringForWriting(string excelFilename, bool headerHasTitles = false)
        {
            string excelOLEDBConnectionString =
                "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=XLS;Mode=ReadWrite;Extended Properties=\"Excel 8.0;HDR=Yes\"";

            string excelOLEDBConnectionString2007 =
                "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=XLS;Mode=ReadWrite;Extended Properties=\"Excel 12.0 Xml;HDR=YES\"";
            string fileNameToUse = null;
            string rtnConnectionString = null;

            fileNameToUse = excelFilename;
            // The extension match ignores case. Any other extension yields an empty connection
            // string, and opening that connection will throw.
            switch (Path.GetExtension(fileNameToUse).ToLower())
            {
                case ".xls":
                    //file to excel 2003
                    rtnConnectionString = excelOLEDBConnectionString.Replace("XLS", fileNameToUse);
                    if (!headerHasTitles)
                    {
                        // The .xls template uses "Yes" while the .xlsx template uses "YES". Each
                        // Replace must match its own template's casing, or the header flag is left
                        // unchanged; the path in the string is not touched.
                        rtnConnectionString = rtnConnectionString.Replace("HDR=Yes", "HDR=No");
                    }
                    break;
                case ".xlsx":
                    rtnConnectionString = excelOLEDBConnectionString2007.Replace("XLS", fileNameToUse);
                    if (!headerHasTitles)
                    {
                        rtnConnectionString = rtnConnectionString.Replace("HDR=YES", "HDR=NO");
                    }
                    break;
                default:
                    rtnConnectionString = "";
                    break;
            }
            return rtnConnectionString;
        }

        /// <summary>
        /// Both templates add IMEX=1, and only the .xls template sets Mode=ReadWrite. As in the
        /// writing version, the extension is compared in lower case. Any other extension returns an
        /// empty string, and opening a connection with it throws inside the caller's try.
        /// </summary>
        public static string getExcelOledbConString(string excelFilename, bool headerHasTitles = false)
        {
            string excelOLEDBConnectionString =
                "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=XLS;Mode=ReadWrite;Extended Properties=\"Excel 8.0;HDR=Yes;IMEX=1\"";


            string excelOLEDBConnectionString2007 = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=XLS;Extended Properties=\"Excel 12.0 Xml;HDR=YES;IMEX=1\"";  
      
            string fileNameToUse = null;
            string rtnConnectionString = null;


            fileNameToUse = excelFilename;
            switch (Path.GetExtension(fileNameToUse).ToLower())
            {
                case (".xls"):
                    //file to excel 2003
                    rtnConnectionString = excelOLEDBConnectionString.Replace("XLS", fileNameToUse);
                    // The .xls template spells the flag "HDR=Yes" and the .xlsx template
                    // "HDR=YES". Each Replace must use its own template's casing to take effect.
                    if (!headerHasTitles)
                    {
                        rtnConnectionString = rtnConnectionString.Replace("HDR=Yes", "HDR=No");
                    }
                    break;
                case (".xlsx"):
                    rtnConnectionString = excelOLEDBConnectionString2007.Replace("XLS",fileNameToUse);
                    if (!headerHasTitles)
                    {
                        rtnConnectionString = rtnConnectionString.Replace("HDR=YES", "HDR=NO");
                    }
                    break;
                default:
                    rtnConnectionString = "";
                    break;
            }
            return rtnConnectionString;
        }

        /// <summary>
        /// FinalReleaseComObject drops every runtime reference to the COM object. Passing an object
        /// that is not a COM object throws; that exception is caught and only its message is
        /// logged.
        /// </summary>
        public static void releaseObjectII(object obj)
        {
            try
            {
                System.Runtime.InteropServices.Marshal.FinalReleaseComObject(obj);
                obj = null;
            }
            catch (Exception ex)
            {
                obj = null;
                MMDerros.error_handler(ex.Message);
            }
        }

        /// <summary>
        /// The file is opened with the header flag true. Each table becomes a new sheet named
        /// "&lt;table&gt;_Association". String columns are typed memo, Int32, UInt32 and Double
        /// columns are typed Double, and all others "string". The first failure stops all remaining
        /// tables and rows, and sheets already created stay in the file.
        /// </summary>
        public static bool writeToExcelOleDb(DataSet ds, string excelFileName)
        {
            string sqlType;
            bool returnval = true;
            try
            {
                using (OleDbConnection excelconnection = new OleDbConnection(getExcelOledbConStringForWriting(excelFileName, true)))
                {
                    excelconnection.Open();
                    foreach (DataTable tbl in ds.Tables)
                    {
                        //create table
                        string CreateSQLWorksheet = "CREATE TABLE [" + tbl.TableName.Trim() + "_Association] (";
                        foreach (DataColumn col in tbl.Columns)
                        {
                            // A comma goes before every column except the one at ordinal 0, so the
                            // column list reads "[A] memo,[B] Double".
                            if (col.Ordinal > 0) CreateSQLWorksheet = CreateSQLWorksheet + ",";
                            CreateSQLWorksheet = CreateSQLWorksheet + "[" + col.ColumnName + "]";
                            switch (col.DataType.Name)
                            {
                                case "String":
                                    sqlType = "memo"; break;
                                case "Int32":
                                case "UInt32":
                                case "Double":
                                    sqlType = "Double"; break;
                                default:
                                    sqlType = "string"; break;
                            }
                            CreateSQLWorksheet = CreateSQLWorksheet + " " + sqlType;
                        }
                        CreateSQLWorksheet = CreateSQLWorksheet + ")";
                        // One command object runs the CREATE TABLE and then every INSERT, with its
                        // CommandText replaced each time.
                        using (OleDbCommand ExcelCommand = excelconnection.CreateCommand())
                        {
                            ExcelCommand.CommandText = CreateSQLWorksheet;
                            ExcelCommand.ExecuteNonQuery();

                            //now insert the data
                            string InsertSQLWorksheet = "INSERT INTO [" + tbl.TableName.Trim() + "_Association] VALUES(";
                            foreach (DataRow row in tbl.Rows)
                            {
                                InsertSQLWorksheet = "INSERT INTO [" + tbl.TableName.Trim() + "_Association] VALUES(";
                                for (int i = 0; i < tbl.Columns.Count; i++)
                                {
                                    if (i > 0) InsertSQLWorksheet = InsertSQLWorksheet + ",";
                                    // Each value is inserted as a quoted literal, trimmed and with
                                    // its single quotes removed. "O'Neil " is written as 'ONeil',
                                    // and numbers are quoted as text too.
                                    InsertSQLWorksheet = InsertSQLWorksheet + "'" + row[i].ToString().Trim().Replace("'", "") + "'";
                                }
                                InsertSQLWorksheet = InsertSQLWorksheet + ")";
                                ExcelCommand.CommandText = InsertSQLWorksheet;
                                ExcelCommand.ExecuteNonQuery();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MMDerros.error_handler(ex.Message, ex, new System.Diagnostics.StackTrace(true));
                returnval = false;
            }
            // The return value is false after an error, which the catch also logs.
            return returnval;
        }

        /// <summary>
        /// Reports "Initializing Excel....", then counts the worksheet rows when a worker is given
        /// and reports the total with code 'T'. It then fills a table named EXCEL. For tableViewSql
        /// "S" it runs connectionRec.sql; otherwise it selects everything from the bracketed
        /// tableName. Any failure returns an ERROR table instead.
        /// </summary>
        public static System.Data.DataTable copy_excelDatatolocalwithStatusOLEDB(
            ExcelDBTools.dataConnections connectionRec
            ,string range
            ,bool hdrhastitles
            , int number_of_rows
            , BackgroundWorker backgroundworker
            )
            {
            int progressSent = 0;
            System.Data.DataTable dt_name = new System.Data.DataTable();
            dt_name.TableName = "EXCEL";
            try
            {
                //Loading Excel
                Data.setBackgroundReporting(backgroundworker,'M',0,"Initializing Excel....");
                using (OleDbConnection olcselectworkbook = new OleDbConnection(excelInterop.getExcelOledbConString(connectionRec.fileName, hdrhastitles)))
                {
                    olcselectworkbook.Open();
                    using (OleDbCommand ole_cmd = olcselectworkbook.CreateCommand())
                    {
                        if (backgroundworker != null)
                        {
                            // The count query targets worksheet with "$" appended, while the data
                            // query uses tableName, so both fields must be set when a worker is
                            // passed.
                            ole_cmd.CommandText = string.Format("SELECT  COUNT(*) from [{0}$]", connectionRec.worksheet);
                            int numberofRows = System.Convert.ToInt32(ole_cmd.ExecuteScalar());
                            if (backgroundworker != null)
                            {
                                Data.setBackgroundReporting(backgroundworker,'T',numberofRows,"");
                            }
                        }
                        if (connectionRec.tableViewSql == "S")
                        {
                            ole_cmd.CommandText = connectionRec.sql;
                        }
                        else
                        {
                            ole_cmd.CommandText = string.Format("SELECT * from [{0}]", connectionRec.tableName);
                        }
                        using (OleDbDataAdapter da_excel = new OleDbDataAdapter())
                        {
                            da_excel.SelectCommand = ole_cmd;
                            
                            // Fill creates the columns from the result set and loads every row
                            // into dt_name.
                            da_excel.Fill(dt_name);
                            da_excel.Dispose();
                        }
                    }
                    olcselectworkbook.Dispose();
                }
                if (backgroundworker != null)
                {
                    backgroundworker.ReportProgress(progressSent);
                }
            }
            catch (Exception w)
            {
                MMDerros.error_handler(w.Message, w, new System.Diagnostics.StackTrace(true));
                Data.setBackgroundReporting(backgroundworker,'E',0,"Error!");
                DataTable dtx = new DataTable();
                dtx.TableName = "ERROR";
                DataColumn errCol = new DataColumn();
                errCol.ColumnName = "ERROR";
                dtx.Columns.Add(errCol);
                // When the registry check reports the provider as missing, an install hint is
                // added as the first row. The load message always follows it.
                if (!RalroRo.registry.isExcelOledbProviderInstalled)
                {
                    dtx.Rows.Add(
                        new string[] {
            string.Format("Please install ACCESS Excel Provider from Microsoft: {0}", " https://www.microsoft.com/en-us/download/details.aspx?id=13255")
        });
                }
                dtx.Rows.Add(
                    new string[] {
    string.Format("Error loading your EXCEL spreadsheet: {0}",w.Message)
});
                if ((progressSent > 0))
                {
                    dtx.Rows.Add(
                        new string[] {
        " If this is 2003 saved format (xls) make sure it does not exceed maximum limit of approximately 60000 rows. I was able to load: " + progressSent.ToString()
    });
                }
                return dtx;
            }
            return dt_name;
        }

        /// <summary>
        /// null and DateTime give false. Int16, Int32, Int64, Decimal, Single, Double and Boolean
        /// give true, so true itself counts as numeric. Anything else is accepted if its string
        /// form parses as a double in the current culture. For example, " 42 " gives true, "abc"
        /// gives false, and a byte such as 7 gives true through its text.
        /// </summary>
        public static bool IsNumeric(System.Object Expression)
        {
            if (Expression == null || Expression is DateTime)
                return false;

            if (Expression is Int16 || Expression is Int32 || Expression is Int64 || Expression is Decimal || Expression is Single || Expression is Double || Expression is Boolean)
                return true;
            try
            {
                if (Expression is string)
                    double.Parse(Expression as string);
                else
                    double.Parse(Expression.ToString());
                return true;
            }
            catch
            { } // just dismiss errors but return false
            return false;
        }




    }


}
