/*
 * Reads and writes Excel workbooks through the OLE DB Jet provider for .xls and the ACE provider
 * for .xlsx, building the connection string from the file extension. The read helpers open a
 * connection with getExcelOledbConString and return sheet names, a provider schema table, or a
 * single value from an ad hoc SQL query. writeToExcelOleDb uses the read-write connection string
 * instead, creating one sheet per DataTable and inserting its rows as text. For a column schema
 * read, three provider result sets (Columns, Indexes and the OLE DB Columns schema) are merged
 * into one table, with GetDataType turning provider type codes into type names.
 * getOpenedOledbConnection hands back an open connection that the caller passes to
 * copy_excelDatatolocalwithStatusOLEDB and must close itself; most failures are logged through
 * MMDerros.error_handler and returned as an ERROR table, an error line, false, or an ERROR string.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.OleDb;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.IO;

using ExcelDna.Integration;

namespace ValvoLor
{
    class excelInterop
    {

        /// <summary>
        /// Has the same parameters and return type as returnExcelWorkbooks, so that method can be
        /// bound to this delegate and invoked through it.
        /// </summary>
        public delegate List<string> returnExcelWorkbooksDelegate(string excelFilename,bool hdrhastitles);
        /// <summary>
        /// Returns the first column whose name equals colname once both are trimmed. The match is
        /// case-sensitive: "Name " finds a column called Name, but "name" does not. Returns null
        /// when no column matches.
        /// </summary>
        public static DataColumn getColumn(DataTable ds, string colname)
        {
            foreach (DataColumn cl in ds.Columns)
            {
                if (cl.ColumnName.Trim() == colname.Trim())
                {
                    return cl;
                }
            }

            return null;
        }
        /// <summary>
        /// Maps a provider type code and a size hint to a type name. The size hint is either a real
        /// character length or one of the sentinels set in returnExcelOledbSchema: -1 for memo
        /// flags, -2 for text flags, -3 otherwise.
        /// </summary>
        private static string GetDataType(int OLEDataType, int ColumnSize,int NumericPrecision,int NumericScale)
        {
            
            switch (OLEDataType )
            {
                case 2: //2Integer/*OleDbType.SmallInt*/:
                
                    return "integer";
                
                case 3: //integer/*OleDb Type.Integer*/:
                    // Only a size of exactly -2 gives counter; any other size for this code,
                    // including a real length, gives Long.
                    if (ColumnSize == -2)  //counter
                    {                        
                        return "counter(1,1)"; 
                    
                    }
                    else
                    {
                        return "Long"; 
                    
                    }
                case 4: //4Single/* OleDbType.Single*/:
                    return "single";

                case 5: //5
                    return "double";

                case 6://6
                    return "money";

                case 7://7
                    return "datetime";

                case 11://bit
                    return "bit";

                case 17://17
                    return "byte";
                    
                case 72:
                    return "memo";

                case 130:
                    // Both 0 and -1 mean memo here. A positive length such as 255, or the -2 text
                    // sentinel, gives varchar. Example: a null length with COLUMN_FLAGS 122
                    // becomes -1 upstream and maps to memo.
                    if (ColumnSize == 0) 
                    {
                        return "memo";
                    }
                    if (ColumnSize == -1)  //memo
                    {                    
                        return "memo";                     
                    }
                    else
                    {
                        return "varchar"; 

                    }
                case 131:
                    return "decimal";




                case 128://BLOB
                    // For this code -1 gives memo and 0 gives OLE; every other size, including the
                    // -2 and -3 sentinels, gives varchar.
                    if (ColumnSize == -1)  //memo
                    {                       
                        return "memo";                       
                    }
                    else
                    {
                   
                        if (ColumnSize == 0) 
                        {
                            return "OLE";
                   
                        }
                        else
                        {
                            return "varchar";
                
                        }
                     }
                default:
                    // Codes not listed fall back on the size alone: -1 gives memo and anything
                    // else gives varchar.
                    if (ColumnSize == -1)  //memo
                    {                      
                        return "memo";                      
                    }
                    else
                    {
                        
                        return "varchar"; 
                   
                    }
            }
        }

        public static DataTable returnExcelOledbSchema(dataConnections dataConnection)
        {
            DataTable d = new DataTable();
            OleDbConnection cn;

            string schemaName;
            try
            {
                // The flag chooses HDR=Yes or HDR=No, which decides whether the provider treats
                // the first row as column names.
                string connectionString = getExcelOledbConString(dataConnection.fileName, (bool)dataConnection.doesFirstRowContainTitles);
                using (cn = new OleDbConnection(connectionString))
                {
                    cn.Open();
                    // The codes are compared exactly, so a lowercase code falls through to the
                    // default case.
                    switch (dataConnection.tableViewSql)
                    {
                        case "T":
                            schemaName = "Tables";
                            d = cn.GetSchema(schemaName);
                            break;
                        case "V":
                            schemaName = "Views";
                            d = cn.GetSchema(schemaName);
                            break;
                        case "C":
                            schemaName = "Columns";
                            string [] restr;
                            // A dotted name is split into schema and table, so "S.Sheet1$" gives
                            // {"S","Sheet1$"}; a name with no dot gets a null schema. restr[1]
                            // filters the schema reads and restr[0] is written into TABLE_SCHEMA
                            // below.
                            if (dataConnection.tableName.Contains('.'))
                            {
                                restr = (dataConnection.tableName.Split('.'));
                            }
                            else
                            {
                                restr = new string[] { null, dataConnection.tableName };
                            }

                            // Only the table restriction is set, so the Columns and Indexes
                            // schemas are filtered to this one table; Indexes takes the table name
                            // as its fifth restriction.
                            string[] Restrictions = { null, null, restr[1], null };

                            d = cn.GetSchema(schemaName, Restrictions);

                            //return indexes also for primary and foreign key checking
                            DataTable Indexes = new DataTable();
                            schemaName = "Indexes";
                            // Index rows are matched to columns later by COLUMN_NAME alone.
                            Indexes = cn.GetSchema(schemaName, new string[] { null, null, null, null, restr[1] });

                            //return schemaTable for max attribute data type checking
                            DataTable schemaTable = new DataTable();                
                          
                            // This third read supplies CHARACTER_MAXIMUM_LENGTH, COLUMN_FLAGS,
                            // precision, scale and the numeric DATA_TYPE code that GetDataType
                            // needs.
                            schemaTable = cn.GetOleDbSchemaTable(OleDbSchemaGuid.Columns,new object[] {null, null, restr[1], null});
                           
                            // The provider's DATA_TYPE column is dropped and added again as a
                            // string, so it can hold a type name instead of a code. Because it and
                            // the three new columns are appended at the end, the column order of
                            // the result differs from the raw schema.
                            d.Columns.Remove("DATA_TYPE");  //remove excel DataType
                            d.Columns.Add("IsKey", System.Type.GetType("System.Boolean")); //has to be added as well in sql server for insert.
                            d.Columns.Add("IsUnique", System.Type.GetType("System.Boolean")); //has to be added as well in sql server for insert.
                            d.Columns.Add("DATA_TYPE", System.Type.GetType("System.String")); //has to be added as well in sql server for insert.
                            d.Columns.Add("UNIQUE_KEY_FIELDS", System.Type.GetType("System.String")); //has to be added as well in sql server for insert.
                            
                            // For each column row, the Indexes rows set IsUnique and the provider
                            // column rows set DATA_TYPE. A column with no match in either keeps
                            // null in those added columns.
                            foreach (DataRow dr in d.Rows)
                            {
                                dr["TABLE_SCHEMA"] = restr[0];
                            
                                foreach (DataRow dr2 in Indexes.Rows)
                                {
                                    if (dr2["COLUMN_NAME"].ToString() == dr["COLUMN_NAME"].ToString())
                                    {
                                        // z is true when the index row's non_unique text contains
                                        // 0, meaning a unique index. Because of the break below,
                                        // only the first index row naming this column is checked.
                                        // IsUnique is written only while it is still empty or
                                        // False.
                                        bool z = ((dr2["non_unique"].ToString().Contains("0"))) ? true : false;
                                        //means it is unique and now we need all the rows inside this table with that column name to mark is as a unique key field.
                                        if ((dr["IsUnique"].ToString() == "") || (dr["IsUnique"].ToString() == "False"))
                                        {
                                            
                                            dr["IsUnique"] = z;
                                            
                                        }

                                        break;

                                    }
                                }
                                foreach (DataRow dr2 in schemaTable.Rows)
                                {
                                    if (dr2["COLUMN_NAME"].ToString() == dr["COLUMN_NAME"].ToString())
                                    {
                                        int CHARACTER_MAXIMUM_LENGTH;
                                       

                                        // A real length from the schema is used when present.
                                        // Otherwise COLUMN_FLAGS picks a negative sentinel: 90
                                        // gives -2, 122 gives -1, and any other value gives -3.
                                        // GetDataType tests for these sentinels.
                                        if (dr2["CHARACTER_MAXIMUM_LENGTH"] != DBNull.Value)
                                        {
                                            CHARACTER_MAXIMUM_LENGTH = Convert.ToInt32(dr2["CHARACTER_MAXIMUM_LENGTH"]);
                                        }
                                        else
                                        {
                                            switch (Convert.ToInt32(dr2["COLUMN_FLAGS"]))
                                            {
                                                case 90://text
                                                    {
                                                        CHARACTER_MAXIMUM_LENGTH = -2;
                                                        break;
                                                    }
                                                case 122://memo
                                                    {
                                                        CHARACTER_MAXIMUM_LENGTH = -1;
                                                        break;
                                                    }
                                                default://ole
                                                    {
                                                        CHARACTER_MAXIMUM_LENGTH = -3;
                                                        break;
                                                    }


                                            }

                                        }



                                        int NUMERIC_PRECISION;
                                        int NUMERIC_SCALE;

                                        // A missing precision or scale becomes -1 before it is
                                        // passed on.
                                        if (dr2["NUMERIC_PRECISION"]==DBNull.Value)
                                        {
                                            NUMERIC_PRECISION = -1;
                                        }
                                        else
                                        {
                                            NUMERIC_PRECISION = Convert.ToInt32(dr2["NUMERIC_PRECISION"]);
                                        
                                        }

                                        if (dr2["NUMERIC_SCALE"] == DBNull.Value)
                                        {
                                            NUMERIC_SCALE = -1;
                                        }
                                        else
                                        {
                                            NUMERIC_SCALE = Convert.ToInt32(dr2["NUMERIC_SCALE"]);

                                        }

                                        // A null type code gives "general". Otherwise the unboxed
                                        // code and the length or sentinel choose the name; for
                                        // example, code 130 with length 255 gives varchar.
                                        if(dr2["DATA_TYPE"] == DBNull.Value)
                                        {
                                             dr["DATA_TYPE"] = "general";
                                        }
                                        else
                                        {
                                            dr["DATA_TYPE"] = GetDataType((int)dr2["DATA_TYPE"], CHARACTER_MAXIMUM_LENGTH, NUMERIC_PRECISION, NUMERIC_SCALE);
                                        }

                                    }
                                }
                            }
                            //print out all rows of table to see what we have.
                            foreach (DataRow dr in d.Rows)
                            {

                                // Writes every cell of the result, paired with its column name, to
                                // the console; the returned table is not changed.
                                int j1 = 0;
                                foreach (DataColumn dc in d.Columns)
                                {
                                    Console.WriteLine(string.Format("{0}, {1}", dr.ItemArray[j1],dc.ColumnName));
                                    j1++;
                                }
                            }
                            

                            break;
                        case "I":
                            //using done coz we need to close the connection before returning the datatable otherwise it won't be visible on excel datagridview.
                            using (OleDbCommand cmd = new OleDbCommand())
                            {
                                cmd.Connection = cn;
                                // The table name goes into the FROM clause exactly as stored, so
                                // it must already be in a form the provider accepts.
                                cmd.CommandText = string.Format("SELECT * from {0}", dataConnection.tableName);
                                // KeyInfo asks the provider to add key and base-table details to
                                // the schema table that GetSchemaTable returns.
                                using (OleDbDataReader drSchema = cmd.ExecuteReader(CommandBehavior.KeyInfo))
                                {
                                    // Get the schema table from the OleDbDataReader
                                    d = drSchema.GetSchemaTable();
                                }

                            }
                            break;
                        default:
                            // An unrecognised code leaves d as the empty table created at the
                            // start.
                            break;

                    }

                    cn.Close();
                    return d;


                }
               
            }
            catch (Exception e1)
            {
                // The error is logged with a stack trace, then returned as a table named ERROR
                // with one ERROR column and a single row holding the message. This is the same
                // shape flatFiles.return_ff_data returns when its shape check fails.
                MMDerros.error_handler(e1.Message, e1, new System.Diagnostics.StackTrace(true));
                //return the error back to excel

                DataTable eDT = new DataTable("ERROR");
                DataColumn Col = new DataColumn("ERROR");
                eDT.Columns.Add(Col);
                List<string> errList = new List<string>();
                errList.Add(e1.Message);
                eDT.Rows.Add(errList.ToArray());
                return eDT;

            }
}


        /// <summary>
        /// Lists the sheet and range names in the workbook. A name containing $ or a quote is
        /// cleaned by removing the leading quote, then the trailing quote, then a trailing $, in
        /// that order, so a quoted name still loses its $. Example: 'My Sheet$' becomes My Sheet.
        /// Names with neither character are added unchanged.
        /// </summary>
        public static List<string> returnExcelWorkbooks(string excelFilename,bool hdrHasTitles=false)
        {
            List<string> s = new List<string>();
            try
            {
                DataTable sheets = new DataTable();


                string connectionString = getExcelOledbConString(excelFilename, hdrHasTitles);

                using (OleDbConnection excelConnection = new OleDbConnection(connectionString))
                {
                    excelConnection.Open();
                    // With no restrictions, the schema read returns every table the provider
                    // reports for the workbook.
                    foreach (DataRow dt in excelConnection.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, null).Rows)
                    {
                        string workbook = dt["TABLE_NAME"].ToString();
                        if (workbook.Contains('$') || workbook.Contains('\''))
                        {
                            if (workbook[0] == '\'')
                            {
                                workbook = workbook.Substring(1, workbook.Length - 1);
                            }

                            if (workbook[workbook.Length - 1] == '\'')
                            {
                                workbook = workbook.Substring(0, workbook.Length - 1);
                            }

                            if (workbook[workbook.Length - 1] == '$')
                            {
                                workbook = workbook.Substring(0, workbook.Length - 1);
                            }
                        }
                        s.Add(workbook);



                    }
                    excelConnection.Close();

                }


                    return s;
            }
            catch (Exception e1)
            {
                // On failure, one error line is appended after any names already collected, and
                // the message is logged without a stack trace.
                s.Add("ERROR reading excel (is this file in use by another process?) - see log");
                MMDerros.error_handler(e1.Message);
                return s;
            }
        }
       
        
        /// <summary>
        /// Builds the connection string used for writing. Unlike getExcelOledbConString, it leaves
        /// out IMEX=1, and for .xlsx it also leaves out ReadOnly=true, so sheets can be created and
        /// rows inserted. Example: "out.XLSX" with headerHasTitles true gives the ACE template with
        /// Data Source=out.XLSX and HDR=YES.
        /// </summary>
        public static string getExcelOledbConStringForWriting(string excelFilename, bool headerHasTitles = false)
        {

            string xlsConnectionString = @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=XLS;Mode=ReadWrite;Extended Properties=""Excel 8.0;HDR=Yes""";
            string xlsxConnectionString = @"Provider=Microsoft.ACE.OLEDB.12.0;Data Source=XLS;Mode=ReadWrite;Extended Properties=""Excel 12.0 Xml;HDR=YES""";

            string connectionStringExcelFormatHeader = "";
            string connectionToExcelFileString;

             connectionToExcelFileString = excelFilename;
             string ext = Path.GetExtension(connectionToExcelFileString).ToLower();
             switch (ext)
             {
                 case ".xls":
                     // Replace is case-sensitive, and XLS appears only in the Data Source value of
                     // each template, so only the file path is substituted there.
                     connectionStringExcelFormatHeader = (xlsConnectionString.Replace("XLS", connectionToExcelFileString));
                     if (!headerHasTitles)
                     {
                         // HDR is toggled by replacing its case-specific setting. That is "HDR=Yes"
                         // in the xls template and "HDR=YES" in the xlsx one, so each branch has to
                         // match its own template; the path in the string is not touched.
                         connectionStringExcelFormatHeader = connectionStringExcelFormatHeader.Replace("HDR=Yes", "HDR=No");
                     }
                     break;
                 case ".xlsx":
                     connectionStringExcelFormatHeader = (xlsxConnectionString.Replace("XLS", connectionToExcelFileString));
                     if (!headerHasTitles)
                     {
                         connectionStringExcelFormatHeader = connectionStringExcelFormatHeader.Replace("HDR=YES", "HDR=NO");
                     }
                     break;
                 // An extension other than .xls or .xlsx gives an empty string, and opening a
                 // connection with it fails.
                 default:
                     connectionStringExcelFormatHeader = "";
                     break;
             }


             return connectionStringExcelFormatHeader;
        }

        /// <summary>
        /// Read connection string. IMEX=1 reads mixed-type columns as text. The match on the
        /// extension ignores case; any other extension gives an empty string, and opening a
        /// connection with it fails.
        /// </summary>
        public static string getExcelOledbConString(string excelFilename, bool headerHasTitles=false)
        {

            string xlsConnectionString = @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=XLS;Mode=ReadWrite;Extended Properties=""Excel 8.0;HDR=Yes;IMEX=1""";
            string xlsxConnectionString = @"Provider=Microsoft.ACE.OLEDB.12.0;Data Source=XLS;Extended Properties=""Excel 12.0 Xml;HDR=YES;IMEX=1;ReadOnly=true""";

            string connectionStringExcelFormatHeader = "";
            string connectionToExcelFileString;

            connectionToExcelFileString = excelFilename;
            string ext = Path.GetExtension(connectionToExcelFileString).ToLower();
            switch (ext)
            {
                case ".xls":
                    connectionStringExcelFormatHeader = (xlsConnectionString.Replace("XLS", connectionToExcelFileString));
                    if (!headerHasTitles)
                    {
                        connectionStringExcelFormatHeader = connectionStringExcelFormatHeader.Replace("HDR=Yes", "HDR=No");
                    }
                    break;
                case ".xlsx":
                    connectionStringExcelFormatHeader = (xlsxConnectionString.Replace("XLS", connectionToExcelFileString));
                    if (!headerHasTitles)
                    {
                        connectionStringExcelFormatHeader = connectionStringExcelFormatHeader.Replace("HDR=YES", "HDR=NO");
                    }
                    break;
                default:
                    connectionStringExcelFormatHeader = "";
                    break;
            }


            return connectionStringExcelFormatHeader;
        }
        /// <summary>
        /// Calls FinalReleaseComObject, which brings the wrapper's reference count to zero so the
        /// COM object can be released. Assigning null clears only this method's parameter, so the
        /// caller's variable still points to the released wrapper, and using it afterwards throws.
        /// A failure is logged and not rethrown.
        /// </summary>
        public static void releaseObjectII(object obj)
        {
            try
            {
                Marshal.FinalReleaseComObject(obj);
                obj = null;

            }
            catch (Exception ex)
            {
                obj = null;
                MMDerros.error_handler(ex.Message);
                
            }
        }
        /// <summary>
        /// For each DataTable, creates a sheet named TableName_Association and inserts every row as
        /// quoted text. A failure is logged and returns false.
        /// </summary>
        public static Boolean writeToExcelOleDb(DataSet ds, string excelFileName)
        {

            string dt;
            Boolean success = true;
            try
            {



                // HDR is always Yes for writing, so the provider treats the first row of each
                // sheet as the column names used by CREATE TABLE and INSERT.
                string connectionString = getExcelOledbConStringForWriting(excelFileName,true);

                using (OleDbConnection excelConnection = new OleDbConnection(connectionString))
                {
                    excelConnection.Open();


                    foreach (DataTable dtable in ds.Tables)
                    {

                        //EXTREMELY IMPORTANT!: EXCEL Data types are not normal, see here for identifying proper excel data type (including string which is "memo"): http://support.microsoft.com/kb/214344

                        string q = "CREATE TABLE [" + dtable.TableName.Trim() + "_Association]" + " (";
                        // A comma goes before every column except the one at ordinal 0. Example: a
                        // table Orders with Id (Int32) and Name (String) gives CREATE TABLE
                        // [Orders_Association] ([Id] Double,[Name] memo).
                        foreach (DataColumn dr in dtable.Columns)
                        {
                            if (dr.Ordinal > 0)
                            {
                                q = q + ",";
                            }
                            q = q + "[" + dr.ColumnName + "]";

                            //http://support.microsoft.com/kb/214344
                            switch (dr.DataType.Name)
                            {
                                case "String":
                                    dt = "memo";
                                    break;
                                case "Int32":
                                    dt = "Double";
                                    break;
                                case "UInt32":
                                    dt = "Double";
                                    break;
                                case "Double":
                                    dt = "Double";
                                    break;
                                default:
                                    dt = "string";
                                    break;
                            }

                            q = q + " " + dt;

                        }
                        q = q + ")";
                        // Any failure in CREATE TABLE or INSERT ends the whole write through the
                        // catch. No transaction is used, so sheets and rows written before the
                        // failure are not rolled back here.
                        using (OleDbCommand cmd = excelConnection.CreateCommand())
                        {
                            cmd.CommandText = q;
                            cmd.ExecuteNonQuery();
                            string g = "INSERT INTO [" + dtable.TableName.Trim() + "_Association]" + " VALUES(";

                            foreach (DataRow dr1 in dtable.Rows )
                            {
                                g = "INSERT INTO [" + dtable.TableName.Trim() + "_Association]" + " VALUES(";
                                for (int i = 0; i < dtable.Columns.Count; i++)
                                {
                                    if (i > 0)
                                    {
                                        g = g + ",";
                                    }

                                    // Every value is trimmed, stripped of single quotes and
                                    // quoted, so all cells go in as text whatever the column type.
                                    // For example, 5 and "O'Neil " become '5' and 'ONeil', and a
                                    // DBNull becomes ''.
                                    g = g + "'" + dr1[i].ToString().Trim().Replace("'","") + "'";
                                }
                                g = g + ")";
                                cmd.CommandText = g;
                                cmd.ExecuteNonQuery();

                            }

                        }
                    }
                }

            }
            catch (Exception e)
            {
                MMDerros.error_handler(e.Message, e, new System.Diagnostics.StackTrace(true));
                success = false;
            }

            return success;
            }

        /*
         * SQLEFUNCTION1 abstract preamble, all these do out of process queries that are run within a spreadsheet, not associated with datasources
         */
        public static OleDbConnection getOpenedOledbConnection(dataConnections connectionRec,string localFolder, out string errorMessage)
        {
           errorMessage = "";
           connectionRec.cachedExcelFileName = util.getTempFileNameForExcel(connectionRec.fileName,localFolder); //we will use a cachedExcelFile for queries in excel.  The reason for this is these SQLEFUNCTIONx functions are very different from other filetypes where there are tabels that are mapped to file types.  For excel, we allow better queries joining multiple sheets within a data file.  To do this, we can't sure the file that is used to map the spreadsheet to the dbase, we need to clone it, and work against that.
            
            
            try
            {
                // The connection targets cachedExcelFileName rather than fileName. The record
                // keeps that cached name even when opening fails.
                string connectionString = getExcelOledbConString(connectionRec.cachedExcelFileName, (bool)connectionRec.doesFirstRowContainTitles);
                // The connection is opened but not disposed here, so the caller has to close it.
                // Null means it failed, and errorMessage then says why.
                OleDbConnection cn = new OleDbConnection(connectionString);
                cn.Open();
                return cn;

            }
            catch (Exception e)
            {

                MMDerros.error_handler(e.Message, e, new System.Diagnostics.StackTrace(true));
                errorMessage = e.Message;
                return null;
            }
            
        }
        /// <summary>
        /// Runs sql on an already open connection and returns one value; the connection is neither
        /// opened nor closed here. With allowMultiple set, ExecuteScalar returns the first column
        /// of the first row, ignores the rest, and an empty result becomes "NO DATA". Without it,
        /// the reader returns the first column of the first row but switches to "MULTIPLE RESULTS
        /// DETECTED" as soon as a second row is read.
        /// </summary>
        public static object copy_excelDatatolocalwithStatusOLEDB(OleDbConnection cn, string sql,bool allowMultiple)
        {
            object theObject = null;
            List<string> s = new List<string>();
            
          
            try
            {

                
                DataTable sheets = new DataTable();

                using (OleDbCommand cmd = cn.CreateCommand())
                {
                    cmd.CommandText = sql;
                    if (allowMultiple)
                    {
                        theObject = cmd.ExecuteScalar();
                        if (theObject == null) theObject = "NO DATA";
                    }

                    else
                    {
                        using (OleDbDataReader dr = cmd.ExecuteReader())
                        {
                            int recordcount = 0;
                            // If the query returns no rows, the loop body never runs and null is
                            // returned.
                            while (dr.Read())
                            {

                                if (recordcount > 0)
                                {
                                    theObject = "MULTIPLE RESULTS DETECTED";
                                    break;
                                }

                                if (dr.FieldCount > 0)
                                {
                                    theObject = dr[0];
                                    recordcount++;
                                }
                                else theObject = "NO DATA";

                            }
                        }

                    }
                   


                }

                

                return theObject;
            
                
            }
            catch (Exception e1)
            {

                // Errors come back as a string that starts with ERROR: and, unlike the other
                // methods here, are not logged.
                return string.Format("ERROR: {0}", e1.Message);

            }
        }

        /// <summary>
        /// Null and DateTime are never numeric; the listed primitive types, bool included, always
        /// are. Any other value is tested by parsing its text as a double in the current culture:
        /// "12.5" and a byte value of 7 give true, while "abc" gives false. A parse exception is
        /// swallowed and becomes false.
        /// </summary>
        public static bool IsNumeric(object Expression)
        {
            if (Expression == null || Expression is DateTime)
            {
                return false;
            }

            if (Expression is short || Expression is int || Expression is long || Expression is decimal || Expression is float || Expression is double || Expression is bool)
            {
                return true;
            }

            try
            {
                if (Expression is string)
                {
                    double.Parse(Expression as string);
                }
                else
                {
                    double.Parse(Expression.ToString());
                }
                return true;
            }
            catch
            {
            }
            return false;
        }

    }

}
