/*
 * Builds or checks the single SELECT statement stored in one sqlHdr row, using three check-box
 * trees: the connection's tables and views, the columns to return, and the filter fields. Checking
 * nodes changes the shared lists _tablesSelected, _fieldsSelected, _filtersSelected and
 * _whereSelected. doWork then loads column schemas into _fieldsAll, redraws the field and filter
 * trees, writes the SQL with buildSql and re-parses it with the T-SQL ScriptDom parser to refresh
 * those lists. Each filter becomes a ?n placeholder backed by a sqlDtl parameter row, which
 * parseParameters creates, types, prunes and binds to the grid. Test and show actions replace the
 * placeholders with constants or test values and hand the result to the connection for display.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Entity;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using Microsoft.SqlServer.TransactSql.ScriptDom;
using System.Text.RegularExpressions;
using ExcelDBTools.classes;
using ExcelDBTools;
using RalroRo;
using ValvoLor;

namespace ExcelDBTools
{
    /// <summary>
    /// Holds the editing state for one sqlHdr. The click handlers change the selection lists and
    /// then call doWork, buildSql or parseParameters, which bring the trees, the SQL text and the
    /// parameter rows back in line with those lists.
    /// </summary>
    public class AddSql : Form
    {
        /// <summary>
        /// Matches runs of two or more whitespace characters, newlines included. prepareSql
        /// collapses each run to one space, so its reserved-word search, which looks for a word
        /// between single spaces, still finds it after line breaks or double spaces.
        /// </summary>
        private readonly static Regex trimmer = new Regex(@"\s\s+");
        private ModifySqlManually _ModifySqlManuallyWindowHandle;

        /// <summary>
        /// A value of 1 turns on the running-Excel check in AddSql_Load and TBexcel_Click; any
        /// other value skips it.
        /// </summary>
        public int _showExcelWarning;
        public openedConnectionsSchemas _openedConnectionSchema;
        public int _sqlId;
        public dataConnections _selectedConnection;
        public sqlHdr _sqlHdr;
        /// <summary>
        /// The caller's context. Every read and save of sqlHdr, sqlDtl, dataConnections, dataTypes
        /// and paramTypes in this form goes through it, so edits to tracked rows are persisted by
        /// whichever SaveChanges call runs next.
        /// </summary>
        public SeltevanExcelDBEntities _db;
        /// <summary>
        /// Set to true only while AddSql_FormClosing saves; the grid's editing-control handler also
        /// sets it back to false.
        /// </summary>
        public bool _initData = false;
        /// <summary>
        /// Words that prepareSql wraps in brackets before parsing. PUBLIC is a reserved T-SQL
        /// keyword, so used bare as a schema name it would be a parse error.
        /// </summary>
        public string[] _reservedWords = new string[] { "public" };
        public string[] _sqlFunctions = new string[] { "SUBSTRING", "LEFT", "RIGHT", "CONCAT", "ASCII" };
        /// <summary>
        /// Case-insensitive substring filters for the table and view branches of the first tree; an
        /// empty string shows every entry.
        /// </summary>
        public string _tableFilter = "";
        public string _viewFilter = "";

        /// <summary>
        /// Tables for the FROM clause, in the order buildSql lists them. Each entry also carries
        /// completeFieldList and pairedWithTableList, which populateFieldsAndFilters and buildSql
        /// rebuild.
        /// </summary>
        public List<sqlTables> _tablesSelected = new List<sqlTables>();
        /// <summary>
        /// Columns for the SELECT list, each written as table.field by buildSql.
        /// </summary>
        public List<sqlFields> _fieldsSelected = new List<sqlFields>();
        /// <summary>
        /// WHERE parameters. Each entry's sqlDtlId n becomes the placeholder ?n in the SQL and the
        /// key of a sqlDtl row in parseParameters.
        /// </summary>
        public List<sqlFields> _filtersSelected = new List<sqlFields>();
        /// <summary>
        /// Join fields that have no table. buildSql equates each of them between every pair of
        /// selected tables.
        /// </summary>
        public List<sqlFields> _whereSelected = new List<sqlFields>();
        public List<string> _uniqueIndexes = new List<string>();
        public List<string> _nonUniqueIndexes = new List<string>();

        /// <summary>
        /// Column schema for each selected table, each DataTable renamed to the table's
        /// schemaAndTableName. This code reads COLUMN_NAME, DATA_TYPE, TABLE_CATALOG, TABLE_SCHEMA,
        /// TABLE_NAME, IsKey and IsUnique from the rows. Tables whose schema load failed are not
        /// added.
        /// </summary>
        public List<DataTable> _fieldsAll = new List<DataTable>();

        /// <summary>
        /// SQL parser, to dissect the SQL-string
        /// </summary>
        public TSql120Parser _sqlParser = new TSql120Parser(true);
        /// <summary>
        /// A second parser instance, handed to Parser.GetTableNamesFromQueryString while _sqlParser
        /// does the full parse. The true argument turns on quoted identifiers, so double-quoted
        /// text parses as a name.
        /// </summary>
        public TSql120Parser _sqlParser120 = new TSql120Parser(true);

        /// <summary>
        /// Constructor, with the opened connection schema and the SQL to edit
        /// </summary>
        /// <param name="oCs">Schema of the opened connection</param>
        /// <param name="sqlId">Id of the SQL header</param>
        /// <param name="inDb">Database context</param>
        /// <param name="showExcelWarning">1 to warn when Excel is running</param>
        public AddSql(openedConnectionsSchemas oCs, int sqlId, SeltevanExcelDBEntities inDb, int showExcelWarning)
        {
            // Only stores the arguments. The header, the connection and the trees are loaded
            // later, in AddSql_Load and AddSql_Shown.
            _openedConnectionSchema = oCs;
            _sqlId = sqlId;
            _db = inDb;
            // Creates the controls, so the NodeMouseClick subscriptions below must come after it.
            InitializeComponent();
            _showExcelWarning = showExcelWarning;

            // These three handlers drive the editing: table checks call doWork, column checks call
            // buildSql, and filter checks call parseParameters and then buildSql.
            TVtablesAndViews.NodeMouseClick += TVtablesAndViews_NodeMouseClick;
            TVresultColumns.NodeMouseClick += TVresultColumns_NodeMouseClick;
            TVfilters.NodeMouseClick += TVfilters_NodeMouseClick;
        }

        public delegate void myDelegatePopulateTreeTablesAndViews();

        /// <summary>
        /// Managed copy of the native tree-view item record. The field order and sequential layout
        /// must match the native record exactly, so that SendMessage reads hItem, mask and the
        /// state fields from the right offsets.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        private struct TVITEM
        {
            public int mask;
            public IntPtr hItem;
            public int state;
            public int stateMask;
            [MarshalAs(UnmanagedType.LPTStr)]
            public String lpszText;
            public int cchTextMax;
            public int iImage;
            public int iSelectedImage;
            public int cChildren;
            public IntPtr lParam;
        }

        /// <summary>
        /// Declared with ref TVITEM, so the struct is marshalled as a pointer passed in lParam.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        private static extern IntPtr SendMessage(IntPtr hWnd, int Msg, IntPtr wParam, ref TVITEM lParam);

        /// <summary>
        /// TVIF_STATE tells the control that only state and stateMask are valid.
        /// TVIS_STATEIMAGEMASK covers bits 12 to 15, the state image index that draws the checkbox.
        /// </summary>
        private const int TVIF_STATE = 0x8;
        private const int TVIS_STATEIMAGEMASK = 0xF000;
        private const int TV_FIRST = 0x1100;
        /// <summary>
        /// 0x1100 + 63 gives 0x113F, the wide-character set-item message, which fits CharSet.Auto
        /// on Unicode Windows.
        /// </summary>
        private const int TVM_SETITEM = TV_FIRST + 63;

        /// <summary>
        /// Removes the checkbox from one node by setting its state image index to 0. node.Handle
        /// must already exist, so each call site runs this after adding the node to its tree. The
        /// nodes passed here are the group headers: the Tables or Worksheets and Views roots, and
        /// the table and common-group nodes in the column and filter trees.
        /// </summary>
        public void HideCheckBox(TreeView tvw, TreeNode node)
        {
            TVITEM tvi = new TVITEM();
            tvi.hItem = node.Handle;
            tvi.mask = TVIF_STATE;
            tvi.stateMask = TVIS_STATEIMAGEMASK;
            tvi.state = 0;
            SendMessage(tvw.Handle, TVM_SETITEM, IntPtr.Zero, ref tvi);
        }

        /// <summary>
        /// Runs before the form is first shown. It warns about a running Excel when enabled, then
        /// loads the header and its connection; the heavy loading waits for AddSql_Shown.
        /// </summary>
        private void AddSql_Load(object sender, EventArgs e)
        {
            // loadAllControls clears this text when loading succeeds.
            toolStripStatusLabel1.Text = "Loading Form....";
            if (_showExcelWarning == 1)
            {
                if (checkIfExcelIsRunning())
                {
                    showWarningThatExcelIsRunning();
                }
            }

            // The header with _sqlId must exist. SingleOrDefault returns null otherwise and the
            // next line dereferences it; more than one match throws.
            _sqlHdr = _db.sqlHdr.SingleOrDefault(p => p.SqlId == _sqlId);
            _selectedConnection = _db.dataConnections.SingleOrDefault(p => p.connectionId == _sqlHdr.connectionId);
            LBsqlDescription.Text = _sqlHdr.functionName + " : " + _sqlHdr.functionDescr;
            TBmultilineSql.Text = _sqlHdr.sqlCode;
        }

        /// <summary>
        /// Returns the name of the first DataTable in _fieldsAll that has the column, or "" if none
        /// has it. Only the stored column name is upper-cased, so fieldName must already be in
        /// upper case: "ORDERID" finds a column OrderId, but "OrderId" does not.
        /// </summary>
        private string getTableNameFromField(string fieldName)
        {
            string result = "";
            foreach (DataTable dt in _fieldsAll)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    if (dr["COLUMN_NAME"].ToString().ToUpper() == fieldName)
                    {
                        return dt.TableName;
                    }
                }
            }

            return result;
        }

        private void AddSql_Shown(object sender, EventArgs e)
        {
            // DoEvents lets the form finish painting before loadAllControls runs on the UI thread
            // and blocks it while the schemas load.
            Application.DoEvents();
            loadAllControls();
        }

        // START SQL PARSER AREA
        /// <summary>
        /// Method, that executes the parsing and handling of the SQL-statement
        /// </summary>
        /// <param name="showMessage">Show parse errors in a message box</param>
        /// <returns>True, if successful, else False</returns>
        public bool parseSql(bool showMessage)
        {
            // No empty string allowed in the SQL
            try
            {
                // A null or empty sqlCode skips everything and returns true, leaving the selection
                // lists as they were.
                if (!string.IsNullOrEmpty(_sqlHdr.sqlCode))
                {
                    // GET TABLES
                    string myTempSql = prepareSql(_sqlHdr.sqlCode);
                    // _tablesSelected is replaced by the tables the helper finds in the prepared
                    // text. The schema load, the field list and the filter list below all depend
                    // on this new list.
                    _tablesSelected = Parser.GetTableNamesFromQueryString(myTempSql,_sqlParser120);

                    // Create a string reader, to read through the SQL-string
                    using (StringReader reader = new StringReader(myTempSql))
                    {
                        // Variable to store any parse errors that occur
                        IList<ParseError> errors;

                        // Parse the SQL-statement
                        TSqlScript sqlTree = _sqlParser.Parse(reader, out errors) as TSqlScript;

                        // No parsing errors?
                        if (errors == null || errors.Count == 0)
                        {
                            // Go over the batches and statements in the script
                            foreach (TSqlBatch batch in sqlTree.Batches)
                            {
                                foreach (TSqlStatement statement in batch.Statements)
                                {
                                    // See if this query specification is a SELECT
                                    if (statement is SelectStatement)
                                    {
                                        // These casts accept only a SELECT whose QueryExpression
                                        // is a QuerySpecification. Any other shape throws, and the
                                        // catch below reports it and returns false.
                                        IList<SelectElement> selectElements =
                                            ((QuerySpecification)((SelectStatement)statement).QueryExpression)
                                                .SelectElements;
                                        var wc = ((QuerySpecification) ((SelectStatement) statement).QueryExpression).WhereClause;
                                        var jC =
                                            ((QuerySpecification) ((SelectStatement) statement).QueryExpression)
                                                .FromClause;
                                        // Loads schemas for newly found tables and drops those no
                                        // longer referenced, so _fieldsAll matches _tablesSelected
                                        // before fields and filters are matched against it.
                                        getTableSchemaAndindexes();

                                        // _fieldsSelected and, below, _filtersSelected are rebuilt
                                        // from the parse, replacing whatever the trees had added.
                                        _fieldsSelected =
                                            Parser.getListOfFields(statement, selectElements, _tablesSelected);
                                        // When no filter is chosen, buildSql writes
                                        // <myFilterField> = ?1 and prepareSql turns it into
                                        // myFilterField. In that case the filter list is left as
                                        // it is instead of being parsed from the placeholder.
                                        if (!myTempSql.Contains("myFilterField"))
                                        {
                                            _filtersSelected = Parser.getListOfFilters(statement, selectElements, wc,
                                                _tablesSelected, _whereSelected);
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            //Error as part of sql statement
                            if (showMessage)
                            {
                                // Joins every parser message into one box, one message per line.
                                string myError = "";
                                foreach (ParseError error in errors)
                                {
                                    myError = string.Format("{0}{1}\n", myError, error.Message);
                                }
                                MessageBox.Show(myError, "use CTL-C to copy to clipboard", MessageBoxButtons.OK);

                            }
                            // A parse error returns here before the field and filter lists are
                            // touched; only _tablesSelected has already been replaced above.
                            return false;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Hmm something went wrong! But what...?
                MMDerros.error_handler(string.Format("{0} Failed: {1}", _sqlHdr.sqlCode, ex.Message), ex,
                    new StackTrace(true));
                // The logged message includes the raw SQL; callers only see false.
                return false;
            }
            return true;
        }


        /// <summary>
        /// Parses sqlCode after prepareSql and returns a one-column table of messages, using
        /// TableName as the verdict. The verdict is ERROR, with one row per parse error or per
        /// data-changing statement, or SUCCESS, with a single congratulation row. Example: "DELETE
        /// FROM t" parses cleanly but gives ERROR with the row "DELETE statements are not
        /// allowed!"; a batch holding an UPDATE and an INSERT gives two rows.
        /// </summary>
        public DataTable isSqlValid(string sqlCode)
        {
            DataTable myResult = new DataTable();
            DataColumn dc = new DataColumn("Messages");
            myResult.Columns.Add(dc);

            IList<ParseError> errors;
            using (StringReader reader = new StringReader(prepareSql(sqlCode)))
            {
                // Parse the SQL-statement
                TSqlScript sqlTree = _sqlParser.Parse(reader, out errors) as TSqlScript;

                // No parsing errors?
                if (errors.Count > 0)
                {
                    // The ERROR name tells the caller the SQL failed; the rows hold the parser
                    // messages in order.
                    myResult.TableName = "ERROR";
                    foreach (ParseError error in errors)
                    {
                        myResult.Rows.Add(error.Message);
                    }
                }
                else
                {
                    // Set by any DELETE, UPDATE or INSERT in any batch. Each such statement adds
                    // its own message, so every offender is listed, not just the first.
                    Boolean hasAUpdateStatement = false;
                    // Go over the batches and statements in the script
                    foreach (TSqlBatch batch in sqlTree.Batches)
                    {
                        foreach (TSqlStatement statement in batch.Statements)
                        {
                            // See if this statement changes data
                            if (statement is DeleteStatement)
                            {
                                hasAUpdateStatement = true;
                                myResult.Rows.Add("DELETE statements are not allowed!");
                            }
                            if (statement is UpdateStatement)
                            {
                                hasAUpdateStatement = true;
                                myResult.Rows.Add("UPDATE statements are not allowed!");
                            }
                            if (statement is InsertStatement)
                            {
                                hasAUpdateStatement = true;
                                myResult.Rows.Add("INSERT statements are not allowed!");
                            }
                        }
                    }
                    if (hasAUpdateStatement)
                    {
                        myResult.TableName = "ERROR";                        
                        return myResult;
                    }
                    else
                    {
                        myResult.TableName = "SUCCESS";
                        myResult.Rows.Add("Congratulations - there were no errors.");
                    }
                }
            }
            return myResult;
        }

        private string prepareSql(string sql)
        {
            string result = sql.Replace("?", "@")
                .Replace("<myField>", "myField")
                .Replace("<myTable>", "myTable")
                .Replace("<myFilterField>", "myFilterField");

            // Replace is case-sensitive, so only these three spellings are bracketed here.
            result = result.Replace("Public.", "[Public].");
            result = result.Replace("public.", "[public].");
            result = result.Replace("PUBLIC.", "[PUBLIC].");
            // Collapsing whitespace first is what lets the loop below find each word between
            // single spaces.
            result = trimmer.Replace(result, " ");
            foreach (string m in _reservedWords)
            {
                // Each reserved word is bracketed in three positions: as a separate word, before a
                // dot after a space, and between two dots. For example, " public " becomes "
                // [public] " and "db.public.t" becomes "db.[public].t".
                if (result.Contains(string.Format(@" {0} ", m)))
                {
                    result = result.Replace(string.Format(@" {0} ", m), string.Format(@" [{0}] ", m));
                }

                if (result.Contains(string.Format(@" {0}.", m)))
                {
                    result = result.Replace(string.Format(@" {0}.", m), string.Format(@" [{0}].", m));
                }


                if (result.Contains(string.Format(@".{0}.", m)))
                {
                    result = result.Replace(string.Format(@".{0}.", m), string.Format(@".[{0}].", m));
                }
            }


            return result;
        }

        /// <summary>
        /// Keeps this header's sqlDtl rows in step with _filtersSelected. Every filter gets a row
        /// keyed by its sqlDtlId, and new or renamed rows are typed from the column schema. The
        /// result is then bound to the parameter grid. It saves after the flag reset and after each
        /// filter, so the grid and the counts in resetNumberOfParameters read saved data.
        /// </summary>
        private void parseParameters()
        {
            // found is reused: by the column search for each filter and by the deletion step at
            // the end.
            bool found = false;
            string myTableName = "";

            //Reset processedFlag
            var allRows = _db.sqlDtl.Where(p => p.SqlId == _sqlHdr.SqlId);
            foreach (sqlDtl s in allRows)
            {
                s.processedFlag = "";
            }
            _db.SaveChanges();
            //Parse all parameters in SQL and save to database
            foreach (sqlFields filterFields in _filtersSelected)
            {
                // SingleOrDefault: two rows with the same SqlId and SqlDtlId would throw here.
                sqlDtl s = _db.sqlDtl.SingleOrDefault(p => p.SqlId == _sqlHdr.SqlId && p.SqlDtlId == filterFields.sqlDtlId);
                if (s == null)
                {
                    // New rows start as a SELECT FIELD action with an empty paramType, which sends
                    // them through the typing branch below.
                    s = new sqlDtl()
                    {
                        SqlId = _sqlHdr.SqlId,
                        SqlDtlId = filterFields.sqlDtlId,
                        paramName = filterFields.justFieldName,
                        paramDescr = filterFields.justFieldName,
                        paramType = "",
                        action1 = "SELECT FIELD",
                        effectiveDateLogic = ""
                    };
                    // A null or empty justFieldName falls back to a numbered description, for
                    // example "Filter field: 3".
                    if (string.IsNullOrEmpty(s.paramDescr))
                    {
                        s.paramDescr = string.Format("Filter field: {0}", s.SqlDtlId);
                    }


                    _db.sqlDtl.Add(s);
                }
                s.processedFlag = "X";

                // Retyping happens only for a new row (empty paramType) or when the filter now
                // names a different column. An existing row keeps the type and values the user set
                // in the grid.
                if (((s.paramName != filterFields.justFieldName) || (string.IsNullOrEmpty(s.paramType))))
                {

                    s.paramName = filterFields.justFieldName;
                    s.paramDescr = filterFields.justFieldName;

                    //get the data type of this field and determine what it should be.
                    found = false;
                    // DataTables named ERROR are skipped.
                    foreach (DataTable d in _fieldsAll.Where(p => p.TableName != "ERROR"))
                    {
                        foreach (DataRow dr in d.Rows)
                        {
                            #region get table information - what to compare as part of WHERE

                            if (!String.IsNullOrEmpty(filterFields.realTableName))
                            {
                                // The number of dots in realTableName decides how the schema row's
                                // name is built for comparison. One dot compares schema.table
                                // (dbo.Orders) and two compare catalog.schema.table
                                // (Sales.dbo.Orders). Any other count sets myTableName to
                                // realTableName itself, so any table with a matching column is
                                // accepted.
                                switch (filterFields.realTableName.Count(f => f == '.'))
                                {
                                    case 1:
                                        myTableName = string.Format("{0}.{1}", dr["TABLE_SCHEMA"].ToString(),
                                            dr["TABLE_NAME"]);
                                        break;
                                    case 2:
                                        myTableName = string.Format("{0}.{1}.{2}", dr["TABLE_CATALOG"].ToString(),
                                            dr["TABLE_SCHEMA"].ToString(), dr["TABLE_NAME"]);
                                        break;
                                    default:
                                        myTableName = filterFields.realTableName;
                                        break;
                                }
                            }
                            else
                            {
                                myTableName = "";
                            }

                            #endregion

                            // Column names are compared case-sensitively here, unlike the
                            // upper-cased matching used for the trees.
                            if (dr["COLUMN_NAME"].ToString() == s.paramName)
                            {
                                // An empty myTableName, from a filter without realTableName, also
                                // accepts the first table that has the column.
                                if (String.IsNullOrEmpty(myTableName) || myTableName.ToUpper() == filterFields.realTableName.ToUpper())
                                {
                                    //If next line blows up, there may be duplicates in your connection strings table
                                    
                                    s.sqlDBDataType = dr["DATA_TYPE"].ToString();
                                    // The database type name from DATA_TYPE goes through
                                    // Data.getDataType, and the result is stored in dataType, the
                                    // value getSubstitutionValue switches on.
                                    s.dataType = Data.getDataType(s.sqlDBDataType);
                                    s.paramType = "E";
                                    // Setting the flag ends the outer table loop after the first
                                    // match; it is reset before each filter's lookup.
                                    found = true;

                                    //some defaults
                                    if (s.paramName == "SETID")
                                    {
                                        // A SETID column becomes a constant (C) preset to SHARE
                                        // instead of an E parameter.
                                        s.paramType = "C";
                                        s.value = "SHARE"; //some defaults
                                    }
                                    break;
                                }
                            }

                        }
                        if (found)
                        {
                            break;
                        }
                    }
                }
                // A filter whose column is not found in any loaded schema still gets paramType E
                // and the data type mapped from "text", so test SQL quotes it as text.
                if (string.IsNullOrEmpty(s.paramType))
                {
                    s.paramType = "E";
                    s.dataType = Data.getDataType("text");
                }
                // Saving after each filter makes newly added rows visible to the SingleOrDefault
                // lookup of later filters.
                _db.SaveChanges();
            }
            found = false;
            // Deletes the rows of this header whose processedFlag is a single space, and saves
            // only if at least one was removed.
            foreach (sqlDtl d in _db.sqlDtl.Where(p => p.SqlId == _sqlHdr.SqlId && (p.processedFlag == " ")))
            {
                _db.sqlDtl.Remove(d);
                found = true;
            }
            if (found)
            {
                _db.SaveChanges();
            }
            // The grid is bound to a fresh list ordered by SqlDtlId, so ?1 comes before ?2; the
            // list is rebuilt on every call.
            sqlDetailBindingSource.DataSource = _db.sqlDtl.Where(p => p.SqlId == _sqlId).OrderBy(p => p.SqlDtlId).ToList();
            BNparameters.BindingSource = sqlDetailBindingSource;
            DGVparameters.DataSource = sqlDetailBindingSource;
            // Removing the handler before adding it keeps exactly one DataError handler, however
            // often this method runs.
            DGVparameters.DataError -= DGVparameters_DataError;
            DGVparameters.DataError += DGVparameters_DataError;
            // Recounts the parameters after the rows have settled.
            resetNumberOfParameters();

        }

        /// <summary>
        /// Grid binding errors, such as a combo value missing from its list, go to the message
        /// center instead of the grid's default dialog.
        /// </summary>
        private void DGVparameters_DataError(object sender, DataGridViewDataErrorEventArgs anError)
        {
            MMDerros.error_handler(string.Format("DGVparameters (add sql) error: {0} {1}", anError.Exception.Message, anError.Exception.InnerException), null, new StackTrace(true));

        }

        /// <summary>
        /// Fills the whole form once it is shown, and the order matters. parseSql runs first, so
        /// the selection lists and _fieldsAll exist before the trees are drawn from them. The combo
        /// columns get their lists before parseParameters binds the grid, so dataType and paramType
        /// values can be displayed. buildSql comes last and writes the SQL from the restored
        /// selections. Any exception stops the sequence and puts its message in the status bar.
        /// </summary>
        public void loadAllControls()
        {
            Cursor = Cursors.WaitCursor;
            try
            {
                DataGridViewCellStyle style = new DataGridViewCellStyle();
                style.BackColor = colors.DGValternatingRowColor;
                DGVparameters.AlternatingRowsDefaultCellStyle = style;
                // manualOverride is a nullable bool; .Value throws when it is null, which ends up
                // in the catch below.
                CBmanualSql.Checked = _sqlHdr.manualOverride.Value;
                // With override off the box is disabled, so override cannot be turned on from this
                // checkbox; it can only be turned off while it is on.
                if (!CBmanualSql.Checked)
                {
                    CBmanualSql.Enabled = false;
                }
                // true shows any parse error in a message box on load.
                parseSql(true);
                PopulateTreeTablesAndViews();
                populateFieldsAndFilters();
                CMBdataType.DataSource = _db.dataTypes.ToList();
                CMBdataType.ValueMember = "dataType";
                CMBdataType.DisplayMember = "dataType";
                CMBdataType.DataPropertyName = "dataType";

                CMBparamTypes.DataSource = _db.paramTypes.ToList();
                CMBparamTypes.ValueMember = "paramType";
                CMBparamTypes.DisplayMember = "paramTypeDescription";
                CMBparamTypes.DataPropertyName = "paramType";

                parseParameters();
                buildSql();
                toolStripStatusLabel1.Text = "";
            }
            catch (Exception ex)
            {
                MMDerros.error_handler(ex.Message, ex, new StackTrace(true));
                toolStripStatusLabel1.Text =
                    string.Format("ERROR loading SQL.  Please review message center: {0}", ex.Message);
            }

            // Runs whether or not loading failed, so the marquee the designer starts stops either
            // way.
            ToolStripProgressBar1.Style = ProgressBarStyle.Continuous;
            ToolStripProgressBar1.Value = 0;
            ToolStripProgressBar1.MarqueeAnimationSpeed = 0;
            Cursor = Cursors.Default;
        }

        private void DGVparameters_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // as gives null for the text-box columns, so only the combo columns reach the handler.
            var combo = e.Control as ComboBox;
            if (combo != null)
            {
                // Remove an existing event-handler, if present, to avoid 
                // adding multiple handlers when the editing control is reused.
                combo.SelectedIndexChanged -= new EventHandler(ComboBox_SelectedIndexChanged);

                // Add the event handler. 
                combo.SelectedIndexChanged += new EventHandler(ComboBox_SelectedIndexChanged);
                _initData = false;
            }
        }

        private void ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Rebuilds the first tree from the connection's schema table. Rows whose TABLE_TYPE
        /// contains TABLE go under the first root and all others under Views, both sorted by
        /// TABLE_NAME. Filters hide non-matching entries, and selected entries are checked and red.
        /// A branch expands when a filter matched in it or it holds a selection. Node Text is
        /// schema.table (or just the name when TABLE_SCHEMA is empty), which the selection lists
        /// compare against; Tag holds the bare name.
        /// </summary>
        public void PopulateTreeTablesAndViews()
        {
            TVtablesAndViews.Nodes.Clear();
            TreeNode schemaNode = new TreeNode();
            // Connection type E labels the first root Worksheets. TVtablesAndViews_MouseUp opens
            // the filter menu only on a root titled Tables, so worksheets get no filter menu.
            if (_selectedConnection.connectionType == "E")
            {
                //Excel
                schemaNode.Text = "Worksheets";
                LBtables.Text = "Select a worksheet (right click to filter or view data)";
            }
            else
            {
                schemaNode.Text = "Tables";
                LBtables.Text = "Select a table (right click to filter or view data)";
            }
            TreeNode viewNode = new TreeNode();
            viewNode.Text = "Views";
            int tableCount = 0;
            int viewCount = 0;

            bool expandTables = false;
            bool expandViews = false;

            bool makeTablesVisible = false;
            bool makeViewsVisible = false;

            // Sorting the DefaultView changes the row order for every other user of this
            // DataTable's default view as well.
            _openedConnectionSchema.schemaTables.DefaultView.Sort = "TABLE_NAME";
            foreach (DataRowView dr in _openedConnectionSchema.schemaTables.DefaultView)
            {
                string tableOrViewNameWithSchema;
                if (!(string.IsNullOrEmpty(dr["TABLE_SCHEMA"].ToString())))
                {
                    tableOrViewNameWithSchema = string.Format("{0}.{1}", dr["TABLE_SCHEMA"].ToString(),
                        dr["TABLE_NAME"].ToString());
                }
                else
                {
                    tableOrViewNameWithSchema = dr["TABLE_NAME"].ToString();
                }

                bool isTable;

                if (dr["TABLE_TYPE"].ToString().Contains("TABLE"))
                {
                    isTable = true;
                    // Root visibility is decided before filtering, so a root still appears, empty,
                    // when its filter hides every entry.
                    makeTablesVisible = true;
                }
                else
                {
                    isTable = false;
                    makeViewsVisible = true;
                }


                // Example: with filter "ord", DBO.ORDERS contains ORD, so dbo.Orders is kept and
                // its branch expands, while dbo.Customers is skipped.
                if ((!string.IsNullOrEmpty(_tableFilter)) & isTable)
                {
                    if (
                        !(tableOrViewNameWithSchema.ToUpper()
                            .Contains(_tableFilter.ToUpper())))
                    {
                        continue;
                    }
                    expandTables = true;

                }
                if ((!string.IsNullOrEmpty(_viewFilter)) && !isTable)
                {
                    if (
                        !(tableOrViewNameWithSchema.ToUpper()
                            .Contains(_viewFilter.ToUpper())))
                    {
                        continue;
                    }
                    expandViews = true;
                }

                TreeNode node = new TreeNode();
                node.Text = tableOrViewNameWithSchema;
                node.Tag = dr["TABLE_NAME"].ToString();

                if ((isTable))
                {
                    schemaNode.Nodes.Add(node);
                    tableCount++;
                }
                else
                {
                    viewCount++;
                    viewNode.Nodes.Add(node);
                }
                // The comparison ignores case and surrounding spaces, so dbo.orders in the SQL
                // checks the node dbo.Orders.
                if (_tablesSelected.Any(p => p.schemaAndTableName.ToUpper().Trim() == node.Text.ToUpper().Trim()))
                {
                    node.Checked = true;
                    node.ForeColor = Color.Red;
                    if (dr["TABLE_TYPE"].ToString().Contains("TABLE"))
                    {
                        expandTables = true;
                    }
                    else
                    {
                        expandViews = true;
                    }
                }
            }

            // HideCheckBox must follow Nodes.Add, because a node has no handle before it is in a
            // tree.
            if (makeTablesVisible)
            {
                TVtablesAndViews.Nodes.Add(schemaNode);
                HideCheckBox(TVtablesAndViews, schemaNode);
                 
            }
            if (makeViewsVisible)
            {
                TVtablesAndViews.Nodes.Add(viewNode);
                HideCheckBox(TVtablesAndViews, viewNode);
          
            }
         
            TVtablesAndViews.SuspendLayout();

            if (expandTables)
            {
                schemaNode.ExpandAll();
            }
            if (expandViews)
            {
                viewNode.ExpandAll();
            }

            TVtablesAndViews.PerformLayout();

        }

        /// <summary>
        /// Re-syncs check marks and colours in the first tree with _tablesSelected. doWork calls it
        /// under manual override, after parseSql has replaced the list from the hand-written SQL.
        /// Unlike PopulateTreeTablesAndViews, it also unchecks and blackens nodes that are no
        /// longer selected, and it expands a root holding a selection. An empty list returns before
        /// any node is touched.
        /// </summary>
        private void highlightTableNodes()
        {
            if (_tablesSelected.Count == 0)
            {
                return;
            }
            foreach (TreeNode sn in TVtablesAndViews.Nodes)
            {
                bool checkboxChecked = false;
                foreach (TreeNode node in sn.Nodes)
                {
                    if (_tablesSelected.Any(p => p.schemaAndTableName.ToUpper().Trim() == node.Text.ToUpper().Trim()))
                    {
                        node.Checked = true;
                        node.ForeColor = Color.Red;
                        checkboxChecked = true;
                    }
                    else
                    {
                        node.Checked = false;
                        node.ForeColor = Color.Black;
                    }
                }
                if (checkboxChecked)
                {
                    sn.ExpandAll();
                }
            }
            TVtablesAndViews.SuspendLayout();

            TVtablesAndViews.PerformLayout();
        }

        /// <summary>
        /// Builds the result-column tree and the filter tree from _fieldsAll. Each non-error
        /// DataTable is labelled with its own TableName and, in the filter tree, paired with the
        /// _tablesSelected entry of that name, whatever the order of the two lists and whether a
        /// table failed to load, so every DataTable needs its table in _tablesSelected.
        /// </summary>
        private void populateFieldsAndFilters()
        {
            TVresultColumns.Nodes.Clear();
            int tableNumber = 0;
            // Fields common to all selected tables. CUIF holds unique key columns, CIF non-unique
            // key columns and CF every column. Each starts as the first table's list and is
            // intersected with each later table's list.
            List<string> CUIF = new List<string>(), CIF = new List<string>(), CF = new List<string>();
            //Add fields from each table selected
            foreach (DataTable d in _fieldsAll.Where(p => p.TableName != "ERROR"))
            {
                TreeNode tableNode = new TreeNode();
                tableNode.Text = d.TableName;
                TVresultColumns.Nodes.Add(tableNode);
                HideCheckBox(TVresultColumns, tableNode);
                foreach (DataRow dr in d.Rows)
                {
                    TreeNode node = new TreeNode();
                    node.Text = dr["column_name"].ToString();

                    // A column is checked if any selected field has its name, whatever that
                    // field's table, so a name shared by two tables is checked under both.
                    if (_fieldsSelected.Any(p => p.justFieldName.ToUpper().Trim() == node.Text.ToUpper().Trim()))
                    {
                        node.Checked = true;
                        node.ForeColor = Color.Red;
                    }
                    tableNode.Nodes.Add(node);

                    node.EnsureVisible();
                }
            }
            if (TVresultColumns.Nodes.Count > 0)
            {
                TVresultColumns.Nodes[0].EnsureVisible();
            }

            //Fill in where statement
            TVfilters.Nodes.Clear();
            tableNumber = 0;


            // The second pass builds the filter tree. Table nodes are tagged Table, which sends
            // their children to _filtersSelected in TVfilters_NodeMouseClick.
            foreach (DataTable d in _fieldsAll.Where(p => p.TableName != "ERROR"))
            {
                List<string> CUIF_T = new List<string>(), CIF_T = new List<string>(), CF_T = new List<string>();
                int tableIndex = _tablesSelected.FindIndex(p => p.schemaAndTableName == d.TableName);
                TreeNode tableNode = new TreeNode();
                tableNode.Text = _tablesSelected[tableIndex].schemaAndTableName;
                tableNode.Tag = "Table";

                // completeFieldList is rebuilt on each call, holding the table's unique key
                // columns.
                _tablesSelected[tableIndex].completeFieldList.Clear();

                TVfilters.Nodes.Add(tableNode);
                HideCheckBox(TVfilters, tableNode);

                foreach (DataRow dr in d.Rows)
                {
                    TreeNode node = new TreeNode();
                    node.Text = dr["column_name"].ToString();
                    // Checked when a parameter filter or a join field names this column for this
                    // table. Join fields added by populateTreeFromList have no realTableName, so
                    // they show as checked only under the common groups.
                    if (
                        _filtersSelected.Any(p => p.justFieldName.ToUpper().Trim() == node.Text.ToUpper().Trim() && p.realTableName == _tablesSelected[tableIndex].schemaAndTableName))
                    {
                        node.Checked = true;
                        node.ForeColor = Color.Red;
                    }
                    else if (
                        _whereSelected.Any(p => p.justFieldName.ToUpper().Trim() == node.Text.ToUpper().Trim() && p.realTableName == _tablesSelected[tableIndex].schemaAndTableName))
                    {
                        node.Checked = true;
                        node.ForeColor = Color.Red;

                    }

                    CF_T.Add(node.Text);
                    // IsKey and IsUnique are read as text, so only the exact string True counts.
                    // Unique keys are coloured powder blue and non-unique keys wheat.
                    if (dr["IsKey"].ToString() == "True")
                    {
                        if (dr["IsUnique"].ToString() == "True")
                        {
                            node.BackColor = Color.PowderBlue;//#B0E0E6 (Powder Blue) 
                            _tablesSelected[tableIndex].completeFieldList.Add(node.Text);
                            CUIF_T.Add(node.Text);
                        }
                        else
                        {
                            if (node.BackColor != Color.PowderBlue)
                            {
                                node.BackColor = Color.Wheat;//#F5DEB3 (Wheat)
                            }

                            CIF_T.Add(node.Text);
                        }
                    }
                    tableNode.Nodes.Add(node);

                    node.EnsureVisible();
                } // foreach (DataRow dr in d.Rows)
                if (TVfilters.Nodes.Count > 0)
                {
                    TVfilters.Nodes[0].EnsureVisible();
                }

                // Example with tables A (ID unique key, DEPT key, NAME) and B (ID unique key, DEPT
                // key, NAME, CODE): after both tables, CUIF = {ID}, CIF = {DEPT} and CF = {ID,
                // DEPT, NAME}. Intersect also drops duplicates.
                if (tableNumber == 0)
                {
                    CUIF = CUIF_T;
                    CF = CF_T;
                    CIF = CIF_T;
                }
                else
                {
                    CUIF = CUIF.Intersect(CUIF_T).ToList();
                    CIF = CIF.Intersect(CIF_T).ToList();
                    CF = CF.Intersect(CF_T).ToList();
                }

                tableNumber++;
            } //foreach (DataTable d in fieldsAll)

            

            // With two or more tables, each field is kept only in its most specific group, so the
            // example above ends with CF = {NAME}. With one table there is nothing to join on, and
            // the join fields are cleared.
            if (_tablesSelected.Count > 1)
            {
                foreach (var s in CUIF)
                {
                    CIF.RemoveAll(p => p == s);
                    CF.RemoveAll(p => p == s);
                }
                foreach (var s in CIF)
                {
                    CF.RemoveAll(p => p == s);
                }
                populateTreeFromList("Common Unique Index Fields", "CUIF", CUIF);
                populateTreeFromList("Common Index Fields", "CIF", CIF);
                populateTreeFromList("Common Fields", "CF", CF);
            }
            else
            {
                _whereSelected.Clear();
            }
            // Redrawing the trees also re-syncs the parameter rows and the grid with
            // _filtersSelected.
            parseParameters();
        }



        /// <summary>
        /// Adds one group node, tagged CUIF, CIF or CF, under the filter tree, with one child per
        /// field; children named in _whereSelected are checked. When no join field is chosen and
        /// override is off, every field in vals is pre-selected first. Because the calls run in the
        /// order CUIF, CIF, CF, this picks the first non-empty group: once one call adds fields,
        /// the later calls see a non-empty list. Example: CUIF = {} and CIF = {DEPT} gives a
        /// default join on DEPT only.
        /// </summary>
        private void populateTreeFromList(string NodeTitle, string headNodeTag, List<string> vals)
        {
            if (_whereSelected.Count() == 0)
            {
                if (!_sqlHdr.manualOverride.Value)
                {
                    foreach (string val in vals)
                    {
                        var t = new sqlFields()
                        {
                            justFieldName = val
                        };
                        _whereSelected.Add(t);
                    }
                }
            }
            TreeNode keyNode = new TreeNode();
            keyNode.Text = NodeTitle;
            keyNode.Tag = headNodeTag;
            bool checkboxChecked = false;
            TVfilters.Nodes.Add(keyNode);
            HideCheckBox(TVfilters, keyNode);

            foreach (string col in vals)
            {
                TreeNode tempNode = new TreeNode();
                tempNode.Text = col;
                // The child Tag holds the field name; the group Tag is what
                // TVfilters_NodeMouseClick switches on.
                tempNode.Tag = col;
                if (_whereSelected.Any(p => p.justFieldName.ToUpper().Trim() == tempNode.Text.ToUpper().Trim()))
                {
                    tempNode.Checked = true;
                    tempNode.ForeColor = Color.Red;
                    checkboxChecked = true;
                }
                keyNode.Nodes.Add(tempNode);
                if (checkboxChecked)
                {
                    keyNode.Expand();
                }
            }
        }

        /// <summary>
        /// This gets all the fields from the database columns and indexes in SQL 
        /// It also finds which column is the very identifying one within a table
        /// </summary>
        private bool getTableSchemaAndindexes()
        {
            // The connection object doubles as the request: tableViewSql is set to C and tableName
            // to each table in turn before it is passed to Data.getSchema. Afterwards these fields
            // are left set to the last table.
            _selectedConnection.tableViewSql = "C";
            // Becomes true when any table's schema load returns the ERROR table, so a true result
            // means at least one load failed.
            var myReturn = false;
            //We're assuming that there will be some hits in the fieldsAll datatable -- that the user has added SELECT <fields> FROM <table(s)>
            foreach (sqlTables st in _tablesSelected)
            {
                _selectedConnection.tableName = st.schemaAndTableName;

                DataTable myDT;
                // Schemas are cached in _fieldsAll by table name, so only newly selected tables
                // reach the connection.
                bool tableAlreadyLoaded = false;

                foreach (DataTable dt in _fieldsAll)
                {
                    if (dt.TableName == st.schemaAndTableName)
                    {
                        tableAlreadyLoaded = true;
                    }
                }
                if (!tableAlreadyLoaded)
                {
                    myDT = Data.getSchema(_selectedConnection);
                    // A failed load reports its first cell with progress code 1 and is not cached,
                    // so the next call tries that table again.
                    if (myDT.TableName == "ERROR")
                    {
                        // Outside RunWorkerAsync, ReportProgress raises ProgressChanged
                        // immediately on this thread, so the status bar updates here.
                        BWgetSchema.ReportProgress(1, myDT.Rows[0].ItemArray[0].ToString());
                        myReturn = true;

                    }
                    else
                    {
                        myDT.TableName = st.schemaAndTableName;
                        _fieldsAll.Add(myDT);
                        BWgetSchema.ReportProgress(3, string.Format("Table loaded: {0}", st.schemaAndTableName));
                    }
                } //if(!tableAlreadyLoaded)->getSchema
            }

            //get rid of tables deselected
            List<DataTable> fieldsAllForCleanup = new List<DataTable>();
            // Removals are collected first and applied afterwards, because removing from
            // _fieldsAll while enumerating it would throw.
            foreach (DataTable dt in _fieldsAll)
            {
                if (!(_tablesSelected.Any(p => p.schemaAndTableName == dt.TableName)))
                {
                    fieldsAllForCleanup.Add(dt);
                }
            }

            foreach (DataTable dt in fieldsAllForCleanup)
            {
                _fieldsAll.Remove(dt);
            }
            return myReturn;


        }

        /// <summary>
        /// 
        /// First thing, get the schema and indexes for each table
        /// Followed by the tree views for fields and filters
        /// Then rebuild sql
        /// </summary>
        public void doWork()
        {
            Cursor = Cursors.WaitCursor;
            // Order matters. Schemas load first so the trees have columns. The trees are built
            // before buildSql because building them can reset or pre-fill _whereSelected.
            // parseSql(false) runs last, refreshing the lists from the SQL just written without
            // showing parse errors.
            getTableSchemaAndindexes();
            populateFieldsAndFilters();
            buildSql();
            parseSql(false);
            // Under manual override, buildSql kept the hand-written SQL, so the tables parsed from
            // it are marked again in the first tree.
            if (_sqlHdr.manualOverride == true)
            {
                highlightTableNodes();
            }
            Cursor = Cursors.Default;
        }

        private void BWgetSchema_DoWork(object sender, DoWorkEventArgs e)
        {
            // Only announces the start with code 0; the schema loading itself is done by
            // getTableSchemaAndindexes, called from doWork and parseSql.
            BWgetSchema.ReportProgress(0);
        }

        private void BWgetSchema_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Stops the bar and rebuilds the SQL when the worker ends.
            ToolStripProgressBar1.Style = ProgressBarStyle.Continuous;
            ToolStripProgressBar1.Value = 0;
            ToolStripProgressBar1.MarqueeAnimationSpeed = 0;
            buildSql();
        }

        private void BWgetSchema_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // These are progress codes, not percentages: 0 starts the marquee, 1 shows a load
            // error and stops it, 2 clears the status, and 3 shows the text passed as UserState.
            switch (e.ProgressPercentage)
            {
                case 0: //getting schema from metadata or excel
                    toolStripStatusLabel1.Text = "Loading fields into memory, please wait....";
                    ToolStripProgressBar1.Style = ProgressBarStyle.Marquee;
                    ToolStripProgressBar1.MarqueeAnimationSpeed = 50;
                    break;
                case 1: //something went wrong while retrieving metadata or excel
                    toolStripStatusLabel1.Text =
                        string.Format(
                            "Error loading fields.  Please check your connection, also see message center for more details");
                    ToolStripProgressBar1.Style = ProgressBarStyle.Continuous;
                    ToolStripProgressBar1.Value = 0;
                    ToolStripProgressBar1.MarqueeAnimationSpeed = 0;
                    break;
                case 2: //complete
                    toolStripStatusLabel1.Text = "";
                    ToolStripProgressBar1.Style = ProgressBarStyle.Continuous;
                    ToolStripProgressBar1.MarqueeAnimationSpeed = 0;
                    ToolStripProgressBar1.Value = 0;
                    break;
                case 3: //provide feedback
                    // Code 3 needs a UserState, because ToString is called on it.
                    toolStripStatusLabel1.Text = e.UserState.ToString();
                    break;
            }
        }

        private void TVtablesAndViews_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // Left clicks on level-1 nodes (tables, views or worksheets) change the table
            // selection; clicks on the roots are ignored.
            if (e.Button == MouseButtons.Left)
            {
                if (e.Node.Level == 1)
                {
                    // Shift-click fills a range. Walking the siblings from the top, nodes before
                    // the first checked one are unchecked, and every node from it down to the
                    // clicked one is checked. Example with A to E where only B is checked:
                    // shift-clicking D leaves A unchecked, checks B, C and D, and leaves E alone.
                    // Only check marks change; the lists and the SQL are not updated here.
                    if ((Control.ModifierKeys == Keys.Shift) && (e.Node.Parent != null))
                    {
                        bool foundfirstChecked = false;
                        foreach (TreeNode node in e.Node.Parent.Nodes)
                        {
                            if (node.Checked)
                            {
                                foundfirstChecked = true;
                            }
                            node.Checked = foundfirstChecked;
                            if (node == e.Node)
                            {
                                break;
                            }
                        }

                    }
                    else
                    {
                        if (e.Node.Checked)
                        {
                            sqlTables newTable = new sqlTables();
                            newTable.schemaAndTableName = e.Node.Text;
                            // justTableName is the part after the first dot, so dbo.Orders gives
                            // Orders; a name without a dot is used as it is.
                            newTable.justTableName = e.Node.Text.Contains('.') ? e.Node.Text.Split('.')[1] : e.Node.Text;
                            newTable.completeFieldList = new List<string>();
                            newTable.pairedWithTableList = new List<string>();
                            newTable.tableAlias = "";
                            // Keeps the same table from being added twice.
                            if (_tablesSelected != null && !_tablesSelected.Any(p => p.schemaAndTableName == e.Node.Text))
                            {
                                _tablesSelected.Add(newTable);
                            }
                            e.Node.ForeColor = Color.Red;
                        }
                        else
                        {
                            e.Node.ForeColor = Color.Black;
                            sqlTables thisTable =
                                _tablesSelected.SingleOrDefault(p => p.schemaAndTableName == e.Node.Text);
                            if (thisTable != null)
                            {
                                // Unchecking a table also drops its fields and filters, so
                                // buildSql does not reference a table that is no longer in FROM.
                                _filtersSelected.RemoveAll(p => p.realTableName == thisTable.schemaAndTableName);
                                _fieldsSelected.RemoveAll(p => p.realTableName == thisTable.schemaAndTableName);
                                _tablesSelected.Remove(thisTable);
                            }
                        }

                        // Rebuilds the schemas, trees and SQL after either change.
                        doWork();
                    }
                }
            }
        }

        private void TVresultColumns_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // Checking a column appends it to _fieldsSelected, so the SELECT lists columns in
            // click order. Shift-click fills a range, as in the table tree.
            if (e.Node.Level == 1)
            {
                if ((Control.ModifierKeys == Keys.Shift) && (e.Node.Parent != null))
                {
                    bool foundfirstChecked = false;
                    foreach (TreeNode node in e.Node.Parent.Nodes)
                    {
                        if (node.Checked)
                        {
                            foundfirstChecked = true;
                        }
                        node.Checked = foundfirstChecked;
                        if (node == e.Node)
                        {
                            break;
                        }
                    }

                }
                else
                {
                    TreeNode parentNode = e.Node.Parent;
                    if (e.Node.Checked)
                    {
                        e.Node.ForeColor = Color.Red;
                        // The parent node's Text is the schema.table name, used as both the real
                        // table name and the table name in the SQL.
                        _fieldsSelected.Add(new sqlFields
                        {
                            sqlDtlId = 0,
                            justFieldName = e.Node.Text,
                            realTableName = parentNode.Text,
                            tableNameFromSql = parentNode.Text
                        });
                    }
                    else
                    {
                        // Only entries with sqlDtlId 0, the value this handler assigns, are
                        // removed.
                        _fieldsSelected.RemoveAll(
                            delegate(sqlFields p)
                            {
                                return p.justFieldName == e.Node.Text & p.realTableName == e.Node.Parent.Text &&
                                       p.sqlDtlId == 0;
                            });

                        e.Node.ForeColor = Color.Black;
                    }
                    buildSql();
                }
            }
        }

        private void TVfilters_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // The parent's Tag decides where a check goes. Under a common group (CUIF, CIF or CF)
            // the column becomes a join field without a table; under a table node it becomes a
            // numbered parameter filter.
            if (e.Node.Level == 1)
            {
                if ((Control.ModifierKeys == Keys.Shift) && (e.Node.Parent != null))
                {
                    bool foundfirstChecked = false;
                    foreach (TreeNode node in e.Node.Parent.Nodes)
                    {
                        if (node.Checked)
                        {
                            foundfirstChecked = true;
                        }
                        node.Checked = foundfirstChecked;
                        if (node == e.Node)
                        {
                            break;
                        }
                    }

                }
                else
                {
                    TreeNode parentNode = e.Node.Parent;
                    if (e.Node.Checked)
                    {
                        e.Node.ForeColor = Color.Red;
                        switch (parentNode.Tag.ToString())
                        {
                            // The three group cases add identical entries, so a join field behaves
                            // the same whichever group it was checked in.
                            case "CUIF":
                                _whereSelected.Add(new sqlFields
                                {
                                    sqlDtlId = 0,
                                    justFieldName = e.Node.Text
                                });
                                break;
                            case "CIF":
                                _whereSelected.Add(new sqlFields
                                {
                                    sqlDtlId = 0,
                                    justFieldName = e.Node.Text
                                });
                                break;
                            case "CF":
                                _whereSelected.Add(new sqlFields
                                {
                                    sqlDtlId = 0,
                                    justFieldName = e.Node.Text
                                });
                                break;
                            default:
                                // findNextFilterNumber gives the lowest free n, so numbers freed
                                // by unchecking are reused.
                                _filtersSelected.Add(new sqlFields
                                {
                                    sqlDtlId = findNextFilterNumber(),
                                    justFieldName = e.Node.Text,
                                    realTableName = parentNode.Text,
                                    tableNameFromSql = parentNode.Text
                                });
                                break;
                        }
                    }
                    else
                    {
                        switch (parentNode.Tag.ToString())
                        {
                            case "CUIF":
                                // Join fields are matched by name alone, so a name checked in more
                                // than one group is removed from all of them.
                                _whereSelected.RemoveAll(p => p.justFieldName == e.Node.Text && p.sqlDtlId == 0);
                                break;
                            case "CIF":
                                _whereSelected.RemoveAll(p => p.justFieldName == e.Node.Text && p.sqlDtlId == 0);
                                break;
                            case "CF":
                                _whereSelected.RemoveAll(p => p.justFieldName == e.Node.Text && p.sqlDtlId == 0);
                                break;
                            default:
                                // The sqlDtl rows behind the unchecked filter are removed from the
                                // context before the entries themselves, matched by the same name,
                                // table and non-zero id.
                                foreach (
                                    sqlFields sf in
                                        _filtersSelected.Where(
                                            p =>
                                                p.justFieldName == e.Node.Text & p.realTableName == e.Node.Parent.Text &&
                                                p.sqlDtlId != 0))
                                {
                                    sqlDtl s = _db.sqlDtl.FirstOrDefault(p => p.SqlId == _sqlHdr.SqlId && p.SqlDtlId == sf.sqlDtlId);
                                    if (s != null)
                                    {
                                        _db.sqlDtl.Remove(s);
                                    }
                                }
                                _filtersSelected.RemoveAll(
                                    delegate(sqlFields p)
                                    {
                                        return p.justFieldName == e.Node.Text & p.realTableName == e.Node.Parent.Text &&
                                               p.sqlDtlId != 0;
                                    });
                                _db.SaveChanges(); //saving changes here due the datasource check
                                break;
                        }
                        e.Node.ForeColor = Color.Black;
                    }
                    // parseParameters then prunes and rebinds the grid, and buildSql rewrites the
                    // WHERE clause with the remaining ?n numbers.
                    parseParameters();
                    buildSql();



                }
            }
        }

        private int findNextFilterNumber()
        {
            // Returns the lowest positive sqlDtlId no filter uses: with ids {1, 2, 4} it returns
            // 3, and with no filters it returns 1.
            int i = 1;
            while (_filtersSelected.Any(p => p.sqlDtlId == i))
            {
                i++;
            }
            return i;
        }

        private void unselectNodes(TreeNodeCollection nodes)
        {
            // Unchecks every node at every depth under the given collection by recursing into each
            // node's children.
            foreach (TreeNode n in nodes)
            {
                n.Checked = false;
                if (n.Nodes != null)
                {
                    this.unselectNodes(n.Nodes);
                }
            }
        }

        private void buildSql()
        {
            // In automatic mode this writes the SELECT from the lists and stores it in
            // _sqlHdr.sqlCode: fields as table.field, tables separated by commas, then join
            // conditions and ?n filters joined by AND. Missing parts are filled with <myField>,
            // <myTable> and <myFilterField> = ?1, which prepareSql later makes parseable. In
            // manual mode it only displays the stored text. Both paths end in
            // resetNumberOfParameters, which saves the context.
            if (_sqlHdr.manualOverride.Value == false)
            {
                StringBuilder myFinalSql = new StringBuilder();
                myFinalSql.Append("SELECT ");
                if (_fieldsSelected.Count > 0)
                {
                    // Example: fields Orders.ID and Orders.Qty give "SELECT  Orders.ID ,
                    // Orders.Qty  FROM". The extra spaces collapse in prepareSql.
                    for (int i = 0; i < _fieldsSelected.Count; i++)
                    {
                        if (i > 0)
                        {
                            myFinalSql.Append(",");
                        }

                        myFinalSql.Append(
                            string.Format(
                                " {0}.{1} ",
                                checkfieldforerrors(_fieldsSelected[i].realTableName),
                                checkfieldforerrors(_fieldsSelected[i].justFieldName)));
                    }
                }
                else
                {
                    // The placeholder keeps the SELECT ... FROM ... WHERE shape even when nothing
                    // is chosen yet.
                    myFinalSql.Append(string.Format("<{0}>", "myField"));
                }
                myFinalSql.Append(" FROM ");
                if (_tablesSelected.Count > 0)
                {
                    for (int i = 0; i < _tablesSelected.Count; i++)
                    {
                        if (i > 0)
                        {
                            myFinalSql.Append(",");
                        }
                        // Tables are only separated by commas, so the join comes entirely from the
                        // WHERE conditions below.
                        myFinalSql.Append(
                            string.Format("{0}",
                                checkfieldforerrors(
                                    _tablesSelected[i].schemaAndTableName
                                    )));
                    }
                }
                else
                {
                    myFinalSql.Append(string.Format("<{0}>", "myTable"));
                }
                myFinalSql.Append(" WHERE ");
                bool blankWhereClause = true;

                // Join conditions need at least two tables.
                if (_tablesSelected.Count > 1)
                {
                    foreach (sqlTables st in _tablesSelected)
                    {
                        // The pairing lists are cleared first, so every build pairs the tables
                        // from scratch.
                        st.pairedWithTableList.Clear();
                    }


                    // Each unordered pair of tables is joined once: after A is paired with B both
                    // record it, so B with A is skipped. Example: tables A, B, C with join field
                    // ID give A.ID = B.ID AND A.ID = C.ID AND B.ID = C.ID.
                    foreach (sqlTables st in _tablesSelected)
                    {
                        foreach (
                            sqlTables myST in _tablesSelected.Where(p => p.schemaAndTableName != st.schemaAndTableName))
                        {
                            if (!myST.pairedWithTableList.Any(p => p == st.schemaAndTableName))
                            {
                                foreach (sqlFields sf in _whereSelected)
                                {
                                    if (!blankWhereClause)
                                    {
                                        myFinalSql.Append(" AND ");
                                    }

                                    myFinalSql.Append(
                                        string.Format(
                                            "{0}.{2} = {1}.{2}",
                                            checkfieldforerrors(st.schemaAndTableName),
                                            checkfieldforerrors(myST.schemaAndTableName),
                                            checkfieldforerrors(sf.justFieldName)
                                            ));
                                    blankWhereClause = false;
                                }

                                myST.pairedWithTableList.Add(st.schemaAndTableName);
                                st.pairedWithTableList.Add(myST.schemaAndTableName);
                            }
                        }
                    }
                }

                if (_filtersSelected.Count > 0)
                {
                    // Filters are written in sqlDtlId order, for example " Orders.Cust = ?1 AND
                    // Orders.Date = ?2", matching the numbering of the parameter rows.
                    foreach (sqlFields f in _filtersSelected.OrderBy(p => p.sqlDtlId))
                    {
                        if (!blankWhereClause)
                        {
                            myFinalSql.Append(" AND ");
                        }

                        myFinalSql.Append(
                            string.Format(
                                " {0}.{1} = ?{2}",
                                checkfieldforerrors(f.realTableName),
                                checkfieldforerrors(f.justFieldName),
                                f.sqlDtlId));
                        blankWhereClause = false;
                    }
                }
                else
                {
                    // With no filter a placeholder condition is still written, so automatic SQL
                    // always has a condition after WHERE.
                    if (!blankWhereClause)
                    {
                        myFinalSql.Append(" AND ");
                    }
                    myFinalSql.Append(string.Format(@"<{0}> = ?1", "myFilterField"));

                }

                // The generated text overwrites sqlCode in the tracked header, and the next
                // SaveChanges persists it.
                _sqlHdr.sqlCode = myFinalSql.ToString();

                TBmultilineSql.Text = myFinalSql.ToString();
            }
            else
            {
                // Manual mode displays the stored text unchanged; the lists are not written back
                // into it.
                TBmultilineSql.Text = _sqlHdr.sqlCode;
            }

            resetNumberOfParameters();

        }

        private string checkfieldforerrors(string infield)
        {
            // Wraps a name in the connection's qualifiers when it contains a space, # or $,
            // splitting on dots so each part is checked on its own. A null name, or one already
            // containing [, is returned unchanged. Example with qualifiers [ and ]: "dbo.Order
            // Lines" gives "dbo.[Order Lines]", and "Sheet1$" gives "[Sheet1$]".
            if ((infield != null) && !(infield.Contains('[')))
            {
                if (((infield.Contains(' ') || infield.Contains('#')) || infield.Contains('$')))
                {
                    if (infield.Contains('.'))
                    {
                        string[] parts = infield.Split('.');
                        string returnParts = "";

                        for (int i = 0; i < parts.Count(); i++)
                        {
                            // Each part is checked separately, so only the parts holding a special
                            // character get qualifiers.
                            parts[i] = checkfieldforerrors(parts[i]);
                            if (i == 0)
                            {
                                returnParts = parts[i];
                            }
                            else
                            {
                                returnParts = string.Format("{0}.{1}", returnParts, parts[i]);
                            }

                        }
                        return returnParts;
                    }

                    // The qualifier characters come from the connection, not from this method.
                    return string.Format("{1}{0}{2}", infield, _selectedConnection.tableQualifierLeft,
                        _selectedConnection.tableQualifierRight);
                }
            }
            return infield;
        }


        private void resetNumberOfParameters()
        {
            // Counts this header's sqlDtl rows: types C and D as constant parameters, all others
            // as parameters, and stores both counts and their sum before saving. Example: rows of
            // types E, C and D give 2, 1 and 3. The counts come from a database query, so rows
            // added or removed but not yet saved are not counted.
            _sqlHdr.numberOfConstantParameters = (short) (_db.sqlDtl.Where(
                p => p.SqlId == _sqlHdr.SqlId && (p.paramType == "C" || p.paramType == "D")).Count());

            _sqlHdr.numberOfParameters =
                (short) (_db.sqlDtl.Where(p => p.SqlId == _sqlHdr.SqlId && p.paramType != "C" & p.paramType != "D")
                    .Count());

            _sqlHdr.totalNumberOfParameters = (short) (_sqlHdr.numberOfConstantParameters + _sqlHdr.numberOfParameters);
            _db.SaveChanges();
        }

        private string getFinalSql(string sql, string connectionType, ref bool missingTestValues)
        {
            // Turns the stored SQL into runnable test SQL by replacing each ?n, in SqlDtlId order,
            // according to the row's paramType. C uses the constant value, N turns "= ?n" into IS
            // NULL, D inserts effectiveDateLogic, and any other type uses testValue.
            // missingTestValues is set when a C row has no value or a default-branch row has no
            // test value; N and D rows never set it. Example: "WHERE a = ?1" with an N row 1
            // becomes "WHERE a IS NULL".
            foreach (sqlDtl s in _db.sqlDtl.Where(p => p.SqlId == _sqlHdr.SqlId).OrderBy(p => p.SqlDtlId))
            {
                switch (s.paramType)
                {
                    case "C":  //constant
                        if (String.IsNullOrEmpty(s.value))
                        {
                            missingTestValues = true;
                        }
                        sql = getSubstitutionValue(sql, s.dataType, s.value, s.SqlDtlId);
                        break;
                    case "N": //null
                        // The operator is replaced along with the placeholder, so the text must
                        // read "= ?n" with one space for the replacement to match; otherwise ?n
                        // stays in place.
                        sql = sql.Replace(string.Format("= ?{0}", s.SqlDtlId), "IS NULL");
                        break;
                    case "D": //Date
                        // The date logic text is inserted as raw SQL, with no quoting.
                        sql = sql.Replace(string.Format("?{0}", s.SqlDtlId), s.effectiveDateLogic);
                        break;
                    default:
                        if (String.IsNullOrEmpty(s.testValue))
                        {
                            missingTestValues = true;
                        }
                        sql = getSubstitutionValue(sql, s.dataType, s.testValue, s.SqlDtlId);
                        break;
                }


            }
            return sql;
        }

        private string getSubstitutionValue(string sql, string dataType, string whichValue, int sqlDtlId)
        {


            // Picks the literal form by dataType. Text is quoted, with single quotes doubled and
            // characters outside space to tilde removed. numeric and double are inserted exactly
            // as typed. dateTime and date are parsed and quoted, date without its time. An
            // unparseable date leaves TryParse at DateTime.MinValue, and an unknown dataType
            // leaves ?n in place. Example: text O'Brien becomes 'O''Brien'.
            switch (dataType)
            {
                case "text":
                    // Strip out non-ascii chars: http://stackoverflow.com/a/1398522/1832207                    
                    sql = sql.Replace(string.Format("?{0}", sqlDtlId),
                        string.Format("'{0}'",
                            Regex.Replace((whichValue ?? "").Replace("'", "''"), "[^\\u0020-\\u007E]", string.Empty)));
                    break;
                case "numeric":
                    sql = sql.Replace(string.Format("?{0}", sqlDtlId), string.Format("{0}", whichValue));
                    break;
                case "double":
                    sql = sql.Replace(string.Format("?{0}", sqlDtlId), string.Format("{0}", whichValue));
                    break;
                case "dateTime":
                    DateTime datetimeTemp;
                    // Parsing and ToString both use the current culture, so the inserted date text
                    // follows the machine's date format.
                    DateTime.TryParse(whichValue, out datetimeTemp);
                    sql = sql.Replace(string.Format("?{0}", sqlDtlId), string.Format("'{0}'", datetimeTemp.ToString()));
                    break;
                case "date":

                    DateTime dateTemp;
                    DateTime.TryParse(whichValue, out dateTemp);
                    sql = sql.Replace(string.Format("?{0}", sqlDtlId),
                        string.Format("'{0}'", dateTemp.ToShortDateString()));
                    break;
            }

            return sql;
        }

        private void TSBshowSql_Click(object sender, EventArgs e)
        {
            // Shows the test SQL in a box for copying, after the same missing-value check that
            // testing uses.
            runFinalSql(true);
        }

        private void TSBtestSql_Click(object sender, EventArgs e)
        {
            // In automatic mode, testing is refused until at least one table, field and filter are
            // chosen, which also rules out running placeholder SQL. Under manual override these
            // checks are skipped.
            if (!CBmanualSql.Checked)
            {
                if (!_tablesSelected.Any())
                {
                    MessageBox.Show(
                        "It appears you have not selected any tables to retrieve data from (1st box).  Please select at least one to proceed!");
                    return;
                }
                if (!_fieldsSelected.Any())
                {
                    MessageBox.Show(
                        "It appears you have not selected any fields to retrieve (2nd box).  Please select at least one to proceed!");
                    return;
                }
                if (!_filtersSelected.Any())
                {
                    MessageBox.Show(
                        "It appears you have not selected any fields for the WHERE (filter) clause (3rd box).  Please select at least one to proceed!");
                    return;
                }
            }

            if (runFinalSql(false))
            {
                showData();
            }
        }

        private bool runFinalSql(bool showAsMessage)
        {
            // EndEdit pushes a value still being typed in the grid into its bound row, so it is
            // included. On success the connection switches to SQL mode (tableViewSql S) with the
            // test SQL, which showData uses for its caption and passes on to
            // Data.getDataBackground.
            DGVparameters.EndEdit();
            bool missingTestValues = false;
            string testSql = getFinalSql(_sqlHdr.sqlCode, _selectedConnection.connectionType, ref missingTestValues);
            if (missingTestValues == true)
            {
                MessageBox.Show(
                    "Some test values or constants are missing.  Please fill in all values in the parameter grid before proceeding!");
                return false;
            }
            else
            {
                _selectedConnection.sql = testSql;
                _selectedConnection.tableViewSql = "S";
                if (showAsMessage)
                {
                    MessageBox.Show(testSql, "use CTL-C to copy to clipboard", MessageBoxButtons.OK);
                }

                return true;
            }
        }

        private void tsmiShowData_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem mnu = (ToolStripMenuItem) sender;
            // The menu text was set to "Show data for: name" in TVtablesAndViews_MouseUp; the part
            // after the first colon, trimmed, is the table. The worksheet name drops $, so Sheet1$
            // gives Sheet1.
            string tableOrView = mnu.Text.Substring(mnu.Text.IndexOf(":") + 1).Trim();
            _selectedConnection.tableViewSql = "T";
            _selectedConnection.tableName = tableOrView;
            _selectedConnection.worksheet = tableOrView.Replace('$', ' ').Trim();

            showData();
        }

        private void showData()
        {
            // Builds a caption from the connection type and the mode (T for table, V for view, S
            // for SQL), loads the data with setStatus as the progress callback, and opens it in a
            // ShowTable window. Types X, F and E ignore the mode; an unknown type or mode leaves
            // the caption empty.
            DataTable myDatatable = new DataTable();

            string dataTableCaption = "";
            string myConnectionType = _selectedConnection.connectionType;

            switch (myConnectionType)
            {
                case "X": //xml
                    dataTableCaption = "XML";
                    break;
                case "F": //flat file
                    dataTableCaption = string.Format("Flat FIle: {0}", _selectedConnection.fileName);
                    break;
                case "E": //Excel
                    // The arguments are swapped, so the caption reads "EXCEL: table (file)".
                    dataTableCaption = string.Format("EXCEL: {1} ({0})", _selectedConnection.fileName.Trim(),
                        _selectedConnection.tableName);
                    break;
                case "S": //sql Server
                    switch (_selectedConnection.tableViewSql)
                    {
                        case "T":
                            dataTableCaption = string.Format("SQL Server: {0}", _selectedConnection.tableName);
                            break;
                        case "V":
                            dataTableCaption = string.Format("SQL Server: {0}", _selectedConnection.viewName);
                            break;
                        case "S":
                            dataTableCaption = string.Format("SQL Server: {0}", _selectedConnection.sql);
                            break;
                    }
                    break;
                case "O": //SQL Server Analysis Services (OLAP)
                    switch (_selectedConnection.tableViewSql)
                    {
                        case "T":
                            dataTableCaption = string.Format("SQL Server: {0}", _selectedConnection.tableName);
                            break;
                        case "V":
                            dataTableCaption = string.Format("SQL Server: {0}", _selectedConnection.viewName);
                            break;
                        case "S":
                            dataTableCaption = string.Format("SQL Server: {0}", _selectedConnection.sql);
                            break;
                    }
                    break;
                case "A": //Access
                    switch (_selectedConnection.tableViewSql)
                    {
                        case "T":
                            dataTableCaption = string.Format("Access: {0} ({1})", _selectedConnection.tableName,
                                _selectedConnection.fileName);
                            break;
                        case "V":
                            dataTableCaption = string.Format("Access: {0} ({1})", _selectedConnection.viewName,
                                _selectedConnection.fileName);
                            break;
                        case "S":
                            dataTableCaption = string.Format("Access: {0} ({1})", _selectedConnection.sql,
                                _selectedConnection.fileName);
                            break;
                    }
                    break;
            }

            // 20 and the other arguments are passed unchanged to Data.getDataBackground; setStatus
            // receives its progress messages on this form.
            Data.getDataBackground(ref myDatatable, _selectedConnection, 20, false, null, setStatus);
            ShowTable frm = new ShowTable(myDatatable, dataTableCaption);
            frm.Show();
        }

        public delegate void setStatusDelegate(string myMessage, bool final);

        public void setStatus(string myMessage, bool final)
        {

            // Progress callback. The bar is set to 0 to 100 in steps of 10 on first use. Each
            // non-final call shows its message and advances one step, wrapping from 100 back to 0,
            // so the eleventh call shows 10. A final call clears the label and the bar. DoEvents
            // repaints the status strip while the caller keeps the UI thread busy.
            if (ToolStripProgressBar1.Maximum != 100)
            {
                ToolStripProgressBar1.Minimum = 0;
                ToolStripProgressBar1.Maximum = 100;
                ToolStripProgressBar1.Step = 10;
            }
            if (!final)
            {
                if (ToolStripProgressBar1.Value == ToolStripProgressBar1.Maximum)
                {
                    ToolStripProgressBar1.Value = 0;
                }
                toolStripStatusLabel1.Text = myMessage;
                // Marquee style ignores Value, so steps are taken only in the block styles.
                if (ToolStripProgressBar1.Style == ProgressBarStyle.Blocks ||
                    ToolStripProgressBar1.Style == ProgressBarStyle.Continuous)
                {
                    ToolStripProgressBar1.PerformStep();
                }
            }
            else
            {
                toolStripStatusLabel1.Text = "";
                ToolStripProgressBar1.Value = 0;
                ToolStripProgressBar1.MarqueeAnimationSpeed = 0;
            }
            Application.DoEvents();
        }

        #region your code

        private void AddSql_Paint(object sender, PaintEventArgs e)
        {
            // Paints a diagonal gradient over the client area. A zero-sized rectangle would make
            // LinearGradientBrush throw, hence the size checks; any other painting error is
            // swallowed.
            try
            {
                if (ClientRectangle.Width > 0)
                {
                    if (ClientRectangle.Height > 9)
                    {
                        using (LinearGradientBrush brush = new LinearGradientBrush(ClientRectangle,
                            colors.windowGradientbeginColor,
                            colors.windowGradientendColor,
                            120F))
                        {
                            e.Graphics.FillRectangle(brush, ClientRectangle);
                        }
                    }
                }
            }
            catch
            {
            }
        }

        private void TSBreset_Click(object sender, EventArgs e)
        {
            // After confirmation this clears every selection, the SQL text and the field and
            // filter trees, removes this header's parameter rows from the context and turns
            // override off. The removals reach the database through the SaveChanges calls doWork
            // makes via parseParameters and buildSql, and buildSql also writes the placeholder
            // SQL. The loop at the end then unchecks any table node that is still checked.
            DialogResult dr = MessageBox.Show("This will remove all settings and clear out the SQL, are you sure?",
                "Reset settings",
                MessageBoxButtons.YesNo);
            if (dr == DialogResult.Yes)
            {
                Cursor = Cursors.WaitCursor;
                _tableFilter = "";
                _viewFilter = "";
                _tablesSelected.Clear();
                _fieldsSelected.Clear();
                _filtersSelected.Clear();
                _whereSelected.Clear();
                _sqlHdr.sqlCode = "";
                TBmultilineSql.Text = "";
                CBmanualSql.Checked = false;
                _sqlHdr.manualOverride = false;
                TVfilters.Nodes.Clear();
                TVresultColumns.Nodes.Clear();
                foreach (sqlDtl s in _db.sqlDtl.Where(p => p.SqlId == _sqlHdr.SqlId))
                {
                    _db.sqlDtl.Remove(s);
                }
                DGVparameters.Invalidate();

                PopulateTreeTablesAndViews();
                doWork();
                foreach (TreeNode sn in TVtablesAndViews.Nodes)
                {
                    foreach (TreeNode node in sn.Nodes)
                    {
                        if (node.Checked)
                        {
                            node.Checked = false;
                            node.ForeColor = Color.Black;
                        }
                    }
                }
                Cursor = Cursors.Default;
            }
        }

        private void CBmanualSql_Click(object sender, EventArgs e)
        {
            // Click fires after the box has toggled, so Checked holds the new state. Turning
            // override off asks first: Yes regenerates the SQL from the tree selections,
            // discarding hand edits, and disables the box; No checks it again.
            _sqlHdr.manualOverride = CBmanualSql.Checked;
            if (CBmanualSql.Checked == false)
            {
                DialogResult dr = MessageBox.Show(
                    "This will discard any changes you made manually to the SQL.  Are you sure?", "Reset settings",
                    MessageBoxButtons.YesNo);
                if (dr == DialogResult.Yes)
                {
                    buildSql();
                    CBmanualSql.Enabled = false;
                }
                else
                {
                    CBmanualSql.Checked = true;
                }
            }
        }

        private void smnFilterTables_Click(object sender, EventArgs e)
        {
            // InputBox edits _tableFilter in place through ref, pre-filled with the current
            // filter; OK redraws the tree with the new value.
            if (
                InputBox.Show("Enter all or a part of a table name", "Enter all or a part of a table name",
                    ref _tableFilter) == DialogResult.OK)
            {
                Cursor = Cursors.WaitCursor;
                PopulateTreeTablesAndViews();
                Cursor = Cursors.Default;
            }
        }

        private void smnFilterViews_Click(object sender, EventArgs e)
        {
            if (
                InputBox.Show("Enter all or a part of a view", "Enter all or a part of a view", ref _viewFilter) ==
                DialogResult.OK)
            {
                Cursor = Cursors.WaitCursor;
                PopulateTreeTablesAndViews();
                Cursor = Cursors.Default;
            }
        }

        private void smnReset_Click(object sender, EventArgs e)
        {
            // Clears both filters and redraws the full tree.
            _tableFilter = "";
            _viewFilter = "";
            Cursor = Cursors.WaitCursor;
            PopulateTreeTablesAndViews();
            Cursor = Cursors.Default;
        }

        private void TVtablesAndViews_MouseUp(object sender, MouseEventArgs e)
        {
            // Right-click context menus. A level-0 node titled Tables opens the filter menu, Views
            // opens nothing, and any level-1 node opens the show-data menu, whose text carries the
            // node name for tsmiShowData_Click to read back. The clicked node is selected first,
            // so the menu applies to it.
            if (e.Button == MouseButtons.Right)
            {
                Point p = new Point(e.X, e.Y);

                TreeNode node = TVtablesAndViews.GetNodeAt(p);

                if (node != null)
                {
                    m_OldSelectNode = TVtablesAndViews.SelectedNode;
                    TVtablesAndViews.SelectedNode = node;
                    if (node.Level == 0)
                    {
                        switch (Convert.ToString(node.Text))
                        {
                            case "Tables":
                                CMfilterTablesOrViews.Show(TVtablesAndViews, p);
                                break;
                            case "Views":
                                break;
                        }
                    }
                    if (node.Level == 1)
                    {
                        tsmiShowData.Text = string.Format("Show data for: {0}", node.Text);
                        CMshowTableData.Show(TVtablesAndViews, p);
                    }
                    m_OldSelectNode = null;
                }
            }
        }

        private bool checkIfExcelIsRunning()
        {
            try
            {
                // ProcessName has no .exe extension, and the comparison is case-sensitive. If the
                // processes cannot be listed, Excel counts as not running.
                foreach (Process p in Process.GetProcesses())
                {
                    Console.WriteLine("Process: {0} ID: {1}", p.ProcessName, p.Id);
                    if (p.ProcessName == "EXCEL")
                    {
                        return true;
                    }
                }
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }


        private void showWarningThatExcelIsRunning()
        {
            // Shows the warning without blocking and keeps it on top; errors opening it are
            // ignored.
            try
            {
                ExcelCloseWarning frm = new ExcelCloseWarning(this);
                frm.Show();
                frm.TopMost = true;
            }
            catch (Exception)
            {
            }
        }

        private void TBexcel_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            // With the warning on and Excel running, only the warning appears and Excel is not
            // started.
            if (_showExcelWarning == 1)
            {
                if (checkIfExcelIsRunning())
                {
                    showWarningThatExcelIsRunning();
                    Cursor = Cursors.Default;
                    return;
                }
            }
            testExcel();
        }

        public void testExcel()
        {
            // Commits the grid edit and saves before starting Excel, so the saved parameter rows
            // hold the latest grid values. Failures, including a missing EXCEL.EXE, go to the
            // message center.
            Cursor = Cursors.WaitCursor;
            try
            {
                DGVparameters.EndEdit();
                _db.SaveChanges();
                Process.Start("EXCEL.EXE");
            }
            catch (Exception ex)
            {
                MMDerros.error_handler(ex.Message, ex, new StackTrace(true));
            }
            Cursor = Cursors.Default;
        }

        private void DGVparameters_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
        }

        /// <summary>
        /// Since OnClosed for form isn't triggered 99% of the time
        /// this is where we save when closing the window.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AddSql_FormClosing(object sender, FormClosingEventArgs e)
        {
            _initData = true;
            Cursor = Cursors.WaitCursor;
            try
            {
                Application.DoEvents();
                // EndEdit commits a pending grid cell so it is part of the save;
                // resetNumberOfParameters then recounts and saves again.
                DGVparameters.EndEdit();
                _db.SaveChanges();

                resetNumberOfParameters();
            }
            catch (Exception ex)
            {
                MMDerros.error_handler(ex.Message, ex, new StackTrace(true));
            }
            Cursor = Cursors.Default;
            _initData = false;
        }

        public void showhelp(string topic)
        {
            // Opens excelDBTools.chm from the application folder. A topic opens that page and also
            // registers it as this form's help keyword; a null or empty topic opens the table of
            // contents.
            string strHelpFile = Path.Combine(Application.StartupPath, "excelDBTools.chm");
            if (!(string.IsNullOrEmpty(topic)))
            {
                //Specific help
                helpProvider1.SetHelpNavigator(this, HelpNavigator.KeywordIndex);
                helpProvider1.SetHelpKeyword(this, topic);
                Help.ShowHelp(this, strHelpFile, HelpNavigator.Topic, topic);
            }
            else
            {
                //Help's table of contents
                Help.ShowHelp(this, strHelpFile, HelpNavigator.TableOfContents);
            }
        }

        #endregion

        private void BTmodifySqlHelp_Click(object sender, EventArgs e)
        {
            showhelp("Creating or Modifying an existing funciton.htm");
        }

        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            var y = (ComboBox) sender;
            // Index 0 opens the first tutorial in the default browser, and any other index,
            // including -1, opens the second.
            if (y.SelectedIndex == 0)
            {
                System.Diagnostics.Process.Start("http://youtu.be/0PyqSm4SUSM");
            }
            else
            {
                System.Diagnostics.Process.Start("http://youtu.be/ypeeKX9jYfs");
            }
        }
        /// <summary>
        /// This keydown event is so that the window will automatically pop up when a 
        /// letter/number is typed in. 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TBmultilineSql_KeyDown(object sender, KeyEventArgs e)
        {
            startManualSqlEditor(false);
           
        }
        private void TBmultilineSql_DoubleClick(object sender, EventArgs e)
        {
            startManualSqlEditor(true);
        }

        /// <summary>
        /// KeyDown has its own handler above, so both run for a typed key.
        /// </summary>
        private void TBmultilineSql_KeyPress(object sender, KeyPressEventArgs e)
        {
            startManualSqlEditor(false);
        }
        private void startManualSqlEditor(bool doubleClicked)
        {
            // Replaces an open ModifySqlManually window: a single open one is closed first, then a
            // new one opens only when override is on or the box was double-clicked. So in
            // automatic mode, typing in or focusing the box just closes an open editor, while a
            // double-click opens one and passes this form to it.
            if (Application.OpenForms.OfType<ModifySqlManually>().Count() == 1)
                Application.OpenForms.OfType<ModifySqlManually>().First().Close();

            if (_sqlHdr.manualOverride == true || doubleClicked)
            {
                ModifySqlManually frm = new ModifySqlManually(this);
                frm.Show();

            }
        }
        private void TBmultilineSql_Enter(object sender, EventArgs e)
        {
            // Entering the box by click or Tab goes through the same check, so under override the
            // editor opens as soon as the box gets focus.
            startManualSqlEditor(false);
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the container that holds the navigator, the context menus and the binding
            // source created in InitializeComponent.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: three check-box trees side by side, the SQL text box, the parameter
        /// navigator with its buttons, and the parameter grid. The grid has AutoGenerateColumns and
        /// AllowUserToAddRows off, so its rows come only from the sqlDtl list bound by
        /// parseParameters, and its columns bind to sqlDtl properties through DataPropertyName.
        /// BWgetSchema has WorkerReportsProgress on, which ReportProgress requires, and the form's
        /// Load, Shown, Paint and FormClosing events are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExcelDBTools.AddSql));
            this.TVtablesAndViews = new System.Windows.Forms.TreeView();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.label3 = new System.Windows.Forms.Label();
            this.TVresultColumns = new System.Windows.Forms.TreeView();
            this.TVfilters = new System.Windows.Forms.TreeView();
            this.LBtables = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.TBmultilineSql = new System.Windows.Forms.TextBox();
            this.LBsqlDescription = new System.Windows.Forms.Label();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.ToolStripProgressBar1 = new System.Windows.Forms.ToolStripProgressBar();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.BWgetSchema = new System.ComponentModel.BackgroundWorker();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.BTmodifySqlHelp = new System.Windows.Forms.Button();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.DGVparameters = new System.Windows.Forms.DataGridView();
            this.action1 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.BNparameters = new System.Windows.Forms.BindingNavigator(this.components);
            this.bindingNavigatorCountItem = new System.Windows.Forms.ToolStripLabel();
            this.bindingNavigatorMoveFirstItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorMovePreviousItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.bindingNavigatorPositionItem = new System.Windows.Forms.ToolStripTextBox();
            this.bindingNavigatorSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.bindingNavigatorMoveNextItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorMoveLastItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.TBexcel = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.TSBtestSql = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.TSBshowSql = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.TSBreset = new System.Windows.Forms.ToolStripButton();
            this.LBSQLtitle = new System.Windows.Forms.Label();
            this.CBmanualSql = new System.Windows.Forms.CheckBox();
            this.CMfilterTablesOrViews = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.smnFilterTables = new System.Windows.Forms.ToolStripMenuItem();
            this.smnFilterViews = new System.Windows.Forms.ToolStripMenuItem();
            this.smnReset = new System.Windows.Forms.ToolStripMenuItem();
            this.CMshowTableData = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiShowData = new System.Windows.Forms.ToolStripMenuItem();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.sqlIdDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sqlDtlIdDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.paramDescrDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CMBdataType = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.CMBparamTypes = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.valueDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.paramNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.testValueDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sqlDetailBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.tableLayoutPanel1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGVparameters)).BeginInit();
            this.tableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BNparameters)).BeginInit();
            this.BNparameters.SuspendLayout();
            this.CMfilterTablesOrViews.SuspendLayout();
            this.CMshowTableData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sqlDetailBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // TVtablesAndViews
            // 
            this.TVtablesAndViews.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TVtablesAndViews.CheckBoxes = true;
            this.TVtablesAndViews.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TVtablesAndViews.Location = new System.Drawing.Point(4, 46);
            this.TVtablesAndViews.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.TVtablesAndViews.Name = "TVtablesAndViews";
            this.TVtablesAndViews.Size = new System.Drawing.Size(499, 543);
            this.TVtablesAndViews.TabIndex = 0;
            this.TVtablesAndViews.MouseUp += new System.Windows.Forms.MouseEventHandler(this.TVtablesAndViews_MouseUp);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33332F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33334F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33334F));
            this.tableLayoutPanel1.Controls.Add(this.label3, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.TVtablesAndViews, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.TVresultColumns, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.TVfilters, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.LBtables, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.label2, 1, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(18, 51);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 93F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1524, 594);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(1200, 8);
            this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(138, 25);
            this.label3.TabIndex = 5;
            this.label3.Text = "Select Filters";
            // 
            // TVresultColumns
            // 
            this.TVresultColumns.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TVresultColumns.CheckBoxes = true;
            this.TVresultColumns.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TVresultColumns.Location = new System.Drawing.Point(511, 46);
            this.TVresultColumns.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.TVresultColumns.Name = "TVresultColumns";
            this.TVresultColumns.Size = new System.Drawing.Size(500, 543);
            this.TVresultColumns.TabIndex = 1;
            // 
            // TVfilters
            // 
            this.TVfilters.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TVfilters.CheckBoxes = true;
            this.TVfilters.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TVfilters.Location = new System.Drawing.Point(1019, 46);
            this.TVfilters.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.TVfilters.Name = "TVfilters";
            this.TVfilters.Size = new System.Drawing.Size(501, 543);
            this.TVfilters.TabIndex = 2;
            // 
            // LBtables
            // 
            this.LBtables.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.LBtables.AutoSize = true;
            this.LBtables.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBtables.Location = new System.Drawing.Point(28, 8);
            this.LBtables.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.LBtables.Name = "LBtables";
            this.LBtables.Size = new System.Drawing.Size(450, 25);
            this.LBtables.TabIndex = 3;
            this.LBtables.Text = "Select a table (right click to filter or view data)";
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(635, 8);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(251, 25);
            this.label2.TabIndex = 4;
            this.label2.Text = "Select a value to retrieve";
            // 
            // TBmultilineSql
            // 
            this.TBmultilineSql.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel3.SetColumnSpan(this.TBmultilineSql, 2);
            this.TBmultilineSql.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TBmultilineSql.Location = new System.Drawing.Point(4, 44);
            this.TBmultilineSql.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.TBmultilineSql.Multiline = true;
            this.TBmultilineSql.Name = "TBmultilineSql";
            this.TBmultilineSql.Size = new System.Drawing.Size(1514, 144);
            this.TBmultilineSql.TabIndex = 2;
            this.TBmultilineSql.DoubleClick += new System.EventHandler(this.TBmultilineSql_DoubleClick);
            this.TBmultilineSql.Enter += new System.EventHandler(this.TBmultilineSql_Enter);
            this.TBmultilineSql.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TBmultilineSql_KeyDown);
            this.TBmultilineSql.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TBmultilineSql_KeyPress);
            // 
            // LBsqlDescription
            // 
            this.LBsqlDescription.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.LBsqlDescription.AutoSize = true;
            this.LBsqlDescription.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBsqlDescription.Location = new System.Drawing.Point(421, 7);
            this.LBsqlDescription.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.LBsqlDescription.Name = "LBsqlDescription";
            this.LBsqlDescription.Size = new System.Drawing.Size(390, 25);
            this.LBsqlDescription.TabIndex = 3;
            this.LBsqlDescription.Text = "Please wait - loading form into memory!";
            // 
            // statusStrip1
            // 
            this.statusStrip1.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripProgressBar1,
            this.toolStripStatusLabel1});
            this.statusStrip1.Location = new System.Drawing.Point(0, 1057);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Padding = new System.Windows.Forms.Padding(1, 0, 21, 0);
            this.statusStrip1.Size = new System.Drawing.Size(1566, 31);
            this.statusStrip1.TabIndex = 4;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // ToolStripProgressBar1
            // 
            this.ToolStripProgressBar1.MarqueeAnimationSpeed = 50;
            this.ToolStripProgressBar1.Name = "ToolStripProgressBar1";
            this.ToolStripProgressBar1.Size = new System.Drawing.Size(150, 25);
            this.ToolStripProgressBar1.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(179, 26);
            this.toolStripStatusLabel1.Text = "toolStripStatusLabel1";
            // 
            // BWgetSchema
            // 
            this.BWgetSchema.WorkerReportsProgress = true;
            this.BWgetSchema.DoWork += new System.ComponentModel.DoWorkEventHandler(this.BWgetSchema_DoWork);
            this.BWgetSchema.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.BWgetSchema_ProgressChanged);
            this.BWgetSchema.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.BWgetSchema_RunWorkerCompleted);
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel2.ColumnCount = 3;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 225F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 56F));
            this.tableLayoutPanel2.Controls.Add(this.LBsqlDescription, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.BTmodifySqlHelp, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.comboBox1, 1, 0);
            this.tableLayoutPanel2.Location = new System.Drawing.Point(22, 1);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(1513, 40);
            this.tableLayoutPanel2.TabIndex = 5;
            // 
            // BTmodifySqlHelp
            // 
            this.BTmodifySqlHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BTmodifySqlHelp.Image = ((System.Drawing.Image)(resources.GetObject("BTmodifySqlHelp.Image")));
            this.BTmodifySqlHelp.Location = new System.Drawing.Point(1465, 4);
            this.BTmodifySqlHelp.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.BTmodifySqlHelp.Name = "BTmodifySqlHelp";
            this.BTmodifySqlHelp.Size = new System.Drawing.Size(45, 32);
            this.BTmodifySqlHelp.TabIndex = 11;
            this.BTmodifySqlHelp.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.BTmodifySqlHelp.UseVisualStyleBackColor = true;
            this.BTmodifySqlHelp.Click += new System.EventHandler(this.BTmodifySqlHelp_Click);
            // 
            // comboBox1
            // 
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Items.AddRange(new object[] {
            "Show Tutorial For Databases",
            "Show Tutorial For Excel"});
            this.comboBox1.Location = new System.Drawing.Point(1235, 4);
            this.comboBox1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(205, 28);
            this.comboBox1.TabIndex = 12;
            this.comboBox1.Text = "View Tutorial";
            this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // DGVparameters
            // 
            this.DGVparameters.AllowUserToAddRows = false;
            this.DGVparameters.AutoGenerateColumns = false;
            this.DGVparameters.BackgroundColor = System.Drawing.SystemColors.InactiveBorder;
            this.DGVparameters.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DGVparameters.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.sqlIdDataGridViewTextBoxColumn,
            this.action1,
            this.sqlDtlIdDataGridViewTextBoxColumn,
            this.paramDescrDataGridViewTextBoxColumn,
            this.CMBdataType,
            this.CMBparamTypes,
            this.valueDataGridViewTextBoxColumn,
            this.paramNameDataGridViewTextBoxColumn,
            this.testValueDataGridViewTextBoxColumn});
            this.tableLayoutPanel3.SetColumnSpan(this.DGVparameters, 2);
            this.DGVparameters.DataSource = this.sqlDetailBindingSource;
            this.DGVparameters.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DGVparameters.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.DGVparameters.Location = new System.Drawing.Point(4, 229);
            this.DGVparameters.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.DGVparameters.Name = "DGVparameters";
            this.DGVparameters.Size = new System.Drawing.Size(1514, 161);
            this.DGVparameters.TabIndex = 6;
            this.DGVparameters.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.DGVparameters_CellValidating);
            this.DGVparameters.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.DGVparameters_EditingControlShowing);
            // 
            // action1
            // 
            this.action1.DataPropertyName = "action1";
            this.action1.HeaderText = "Action";
            this.action1.Name = "action1";
            this.action1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.action1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.action1.Visible = false;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel3.ColumnCount = 2;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 80F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel3.Controls.Add(this.TBmultilineSql, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.BNparameters, 0, 2);
            this.tableLayoutPanel3.Controls.Add(this.DGVparameters, 0, 3);
            this.tableLayoutPanel3.Controls.Add(this.LBSQLtitle, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.CBmanualSql, 1, 0);
            this.tableLayoutPanel3.Location = new System.Drawing.Point(18, 654);
            this.tableLayoutPanel3.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 4;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 39F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 154F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(1522, 395);
            this.tableLayoutPanel3.TabIndex = 7;
            // 
            // BNparameters
            // 
            this.BNparameters.AddNewItem = null;
            this.tableLayoutPanel3.SetColumnSpan(this.BNparameters, 2);
            this.BNparameters.CountItem = this.bindingNavigatorCountItem;
            this.BNparameters.DeleteItem = null;
            this.BNparameters.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.BNparameters.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bindingNavigatorMoveFirstItem,
            this.bindingNavigatorMovePreviousItem,
            this.bindingNavigatorSeparator,
            this.bindingNavigatorPositionItem,
            this.bindingNavigatorCountItem,
            this.bindingNavigatorSeparator1,
            this.bindingNavigatorMoveNextItem,
            this.bindingNavigatorMoveLastItem,
            this.bindingNavigatorSeparator2,
            this.toolStripLabel1,
            this.toolStripSeparator1,
            this.TBexcel,
            this.toolStripSeparator2,
            this.TSBtestSql,
            this.toolStripSeparator3,
            this.TSBshowSql,
            this.toolStripSeparator4,
            this.TSBreset});
            this.BNparameters.Location = new System.Drawing.Point(0, 193);
            this.BNparameters.MoveFirstItem = this.bindingNavigatorMoveFirstItem;
            this.BNparameters.MoveLastItem = this.bindingNavigatorMoveLastItem;
            this.BNparameters.MoveNextItem = this.bindingNavigatorMoveNextItem;
            this.BNparameters.MovePreviousItem = this.bindingNavigatorMovePreviousItem;
            this.BNparameters.Name = "BNparameters";
            this.BNparameters.PositionItem = this.bindingNavigatorPositionItem;
            this.BNparameters.Size = new System.Drawing.Size(1522, 31);
            this.BNparameters.TabIndex = 8;
            this.BNparameters.Text = "bindingNavigator1";
            // 
            // bindingNavigatorCountItem
            // 
            this.bindingNavigatorCountItem.Name = "bindingNavigatorCountItem";
            this.bindingNavigatorCountItem.Size = new System.Drawing.Size(54, 28);
            this.bindingNavigatorCountItem.Text = "of {0}";
            this.bindingNavigatorCountItem.ToolTipText = "Total number of items";
            // 
            // bindingNavigatorMoveFirstItem
            // 
            this.bindingNavigatorMoveFirstItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMoveFirstItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorMoveFirstItem.Image")));
            this.bindingNavigatorMoveFirstItem.Name = "bindingNavigatorMoveFirstItem";
            this.bindingNavigatorMoveFirstItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMoveFirstItem.Size = new System.Drawing.Size(28, 28);
            this.bindingNavigatorMoveFirstItem.Text = "Move first";
            // 
            // bindingNavigatorMovePreviousItem
            // 
            this.bindingNavigatorMovePreviousItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMovePreviousItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorMovePreviousItem.Image")));
            this.bindingNavigatorMovePreviousItem.Name = "bindingNavigatorMovePreviousItem";
            this.bindingNavigatorMovePreviousItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMovePreviousItem.Size = new System.Drawing.Size(28, 28);
            this.bindingNavigatorMovePreviousItem.Text = "Move previous";
            // 
            // bindingNavigatorSeparator
            // 
            this.bindingNavigatorSeparator.Name = "bindingNavigatorSeparator";
            this.bindingNavigatorSeparator.Size = new System.Drawing.Size(6, 31);
            // 
            // bindingNavigatorPositionItem
            // 
            this.bindingNavigatorPositionItem.AccessibleName = "Position";
            this.bindingNavigatorPositionItem.AutoSize = false;
            this.bindingNavigatorPositionItem.Name = "bindingNavigatorPositionItem";
            this.bindingNavigatorPositionItem.Size = new System.Drawing.Size(73, 31);
            this.bindingNavigatorPositionItem.Text = "0";
            this.bindingNavigatorPositionItem.ToolTipText = "Current position";
            // 
            // bindingNavigatorSeparator1
            // 
            this.bindingNavigatorSeparator1.Name = "bindingNavigatorSeparator1";
            this.bindingNavigatorSeparator1.Size = new System.Drawing.Size(6, 31);
            // 
            // bindingNavigatorMoveNextItem
            // 
            this.bindingNavigatorMoveNextItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMoveNextItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorMoveNextItem.Image")));
            this.bindingNavigatorMoveNextItem.Name = "bindingNavigatorMoveNextItem";
            this.bindingNavigatorMoveNextItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMoveNextItem.Size = new System.Drawing.Size(28, 28);
            this.bindingNavigatorMoveNextItem.Text = "Move next";
            // 
            // bindingNavigatorMoveLastItem
            // 
            this.bindingNavigatorMoveLastItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMoveLastItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorMoveLastItem.Image")));
            this.bindingNavigatorMoveLastItem.Name = "bindingNavigatorMoveLastItem";
            this.bindingNavigatorMoveLastItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMoveLastItem.Size = new System.Drawing.Size(28, 28);
            this.bindingNavigatorMoveLastItem.Text = "Move last";
            // 
            // bindingNavigatorSeparator2
            // 
            this.bindingNavigatorSeparator2.Name = "bindingNavigatorSeparator2";
            this.bindingNavigatorSeparator2.Size = new System.Drawing.Size(6, 31);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(725, 28);
            this.toolStripLabel1.Text = "SQL parameters.  These can be EXCEL parameters from your workbook or constants.";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 31);
            // 
            // TBexcel
            // 
            this.TBexcel.BackColor = System.Drawing.Color.White;
            this.TBexcel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.TBexcel.ForeColor = System.Drawing.Color.White;
            this.TBexcel.Image = ((System.Drawing.Image)(resources.GetObject("TBexcel.Image")));
            this.TBexcel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TBexcel.Name = "TBexcel";
            this.TBexcel.Size = new System.Drawing.Size(28, 28);
            this.TBexcel.Text = "EXCEL";
            this.TBexcel.Click += new System.EventHandler(this.TBexcel_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 31);
            // 
            // TSBtestSql
            // 
            this.TSBtestSql.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.TSBtestSql.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.TSBtestSql.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TSBtestSql.ForeColor = System.Drawing.Color.White;
            this.TSBtestSql.Image = ((System.Drawing.Image)(resources.GetObject("TSBtestSql.Image")));
            this.TSBtestSql.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TSBtestSql.Name = "TSBtestSql";
            this.TSBtestSql.Size = new System.Drawing.Size(132, 28);
            this.TSBtestSql.Text = "Test your SQL";
            this.TSBtestSql.Click += new System.EventHandler(this.TSBtestSql_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 31);
            // 
            // TSBshowSql
            // 
            this.TSBshowSql.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.TSBshowSql.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.TSBshowSql.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.TSBshowSql.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TSBshowSql.ForeColor = System.Drawing.Color.White;
            this.TSBshowSql.Image = ((System.Drawing.Image)(resources.GetObject("TSBshowSql.Image")));
            this.TSBshowSql.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TSBshowSql.Name = "TSBshowSql";
            this.TSBshowSql.Size = new System.Drawing.Size(132, 28);
            this.TSBshowSql.Text = "Show Test Sql";
            this.TSBshowSql.ToolTipText = "Show Test Sql";
            this.TSBshowSql.Click += new System.EventHandler(this.TSBshowSql_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 31);
            // 
            // TSBreset
            // 
            this.TSBreset.BackColor = System.Drawing.Color.Yellow;
            this.TSBreset.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.TSBreset.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TSBreset.Image = ((System.Drawing.Image)(resources.GetObject("TSBreset.Image")));
            this.TSBreset.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TSBreset.Name = "TSBreset";
            this.TSBreset.Size = new System.Drawing.Size(69, 28);
            this.TSBreset.Text = "RESET";
            this.TSBreset.Click += new System.EventHandler(this.TSBreset_Click);
            // 
            // LBSQLtitle
            // 
            this.LBSQLtitle.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.LBSQLtitle.AutoSize = true;
            this.LBSQLtitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBSQLtitle.Location = new System.Drawing.Point(407, 7);
            this.LBSQLtitle.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.LBSQLtitle.Name = "LBSQLtitle";
            this.LBSQLtitle.Size = new System.Drawing.Size(402, 25);
            this.LBSQLtitle.TabIndex = 7;
            this.LBSQLtitle.Text = "SQL code (double click to manually edit)";
            // 
            // CBmanualSql
            // 
            this.CBmanualSql.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.CBmanualSql.AutoSize = true;
            this.CBmanualSql.Location = new System.Drawing.Point(1294, 7);
            this.CBmanualSql.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.CBmanualSql.Name = "CBmanualSql";
            this.CBmanualSql.Size = new System.Drawing.Size(150, 24);
            this.CBmanualSql.TabIndex = 9;
            this.CBmanualSql.Text = "Manual Override";
            this.CBmanualSql.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.CBmanualSql.UseVisualStyleBackColor = true;
            this.CBmanualSql.Click += new System.EventHandler(this.CBmanualSql_Click);
            // 
            // CMfilterTablesOrViews
            // 
            this.CMfilterTablesOrViews.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.CMfilterTablesOrViews.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.smnFilterTables,
            this.smnFilterViews,
            this.smnReset});
            this.CMfilterTablesOrViews.Name = "CMfilterTablesOrViews";
            this.CMfilterTablesOrViews.Size = new System.Drawing.Size(178, 94);
            // 
            // smnFilterTables
            // 
            this.smnFilterTables.Name = "smnFilterTables";
            this.smnFilterTables.Size = new System.Drawing.Size(177, 30);
            this.smnFilterTables.Text = "Filter Tables";
            this.smnFilterTables.Click += new System.EventHandler(this.smnFilterTables_Click);
            // 
            // smnFilterViews
            // 
            this.smnFilterViews.Name = "smnFilterViews";
            this.smnFilterViews.Size = new System.Drawing.Size(177, 30);
            this.smnFilterViews.Text = "Filter Views";
            this.smnFilterViews.Click += new System.EventHandler(this.smnFilterViews_Click);
            // 
            // smnReset
            // 
            this.smnReset.Name = "smnReset";
            this.smnReset.Size = new System.Drawing.Size(177, 30);
            this.smnReset.Text = "Reset Filters";
            this.smnReset.Click += new System.EventHandler(this.smnReset_Click);
            // 
            // CMshowTableData
            // 
            this.CMshowTableData.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.CMshowTableData.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiShowData});
            this.CMshowTableData.Name = "CMshowTableData";
            this.CMshowTableData.Size = new System.Drawing.Size(171, 34);
            // 
            // tsmiShowData
            // 
            this.tsmiShowData.Name = "tsmiShowData";
            this.tsmiShowData.Size = new System.Drawing.Size(170, 30);
            this.tsmiShowData.Text = "Show Data";
            this.tsmiShowData.Click += new System.EventHandler(this.tsmiShowData_Click);
            // 
            // sqlIdDataGridViewTextBoxColumn
            // 
            this.sqlIdDataGridViewTextBoxColumn.DataPropertyName = "SqlId";
            this.sqlIdDataGridViewTextBoxColumn.HeaderText = "SqlId";
            this.sqlIdDataGridViewTextBoxColumn.Name = "sqlIdDataGridViewTextBoxColumn";
            this.sqlIdDataGridViewTextBoxColumn.Visible = false;
            // 
            // sqlDtlIdDataGridViewTextBoxColumn
            // 
            this.sqlDtlIdDataGridViewTextBoxColumn.DataPropertyName = "SqlDtlId";
            this.sqlDtlIdDataGridViewTextBoxColumn.HeaderText = "Param ?ID";
            this.sqlDtlIdDataGridViewTextBoxColumn.Name = "sqlDtlIdDataGridViewTextBoxColumn";
            this.sqlDtlIdDataGridViewTextBoxColumn.ReadOnly = true;
            this.sqlDtlIdDataGridViewTextBoxColumn.Width = 90;
            // 
            // paramDescrDataGridViewTextBoxColumn
            // 
            this.paramDescrDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.paramDescrDataGridViewTextBoxColumn.DataPropertyName = "paramDescr";
            this.paramDescrDataGridViewTextBoxColumn.HeaderText = "Description (for Excel)";
            this.paramDescrDataGridViewTextBoxColumn.Name = "paramDescrDataGridViewTextBoxColumn";
            // 
            // CMBdataType
            // 
            this.CMBdataType.DataPropertyName = "dataType";
            this.CMBdataType.HeaderText = "Data Type";
            this.CMBdataType.Name = "CMBdataType";
            this.CMBdataType.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.CMBdataType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // CMBparamTypes
            // 
            this.CMBparamTypes.DataPropertyName = "paramType";
            this.CMBparamTypes.HeaderText = "Type";
            this.CMBparamTypes.Name = "CMBparamTypes";
            this.CMBparamTypes.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.CMBparamTypes.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.CMBparamTypes.Width = 150;
            // 
            // valueDataGridViewTextBoxColumn
            // 
            this.valueDataGridViewTextBoxColumn.DataPropertyName = "value";
            this.valueDataGridViewTextBoxColumn.HeaderText = "Constant Value";
            this.valueDataGridViewTextBoxColumn.Name = "valueDataGridViewTextBoxColumn";
            this.valueDataGridViewTextBoxColumn.Width = 120;
            // 
            // paramNameDataGridViewTextBoxColumn
            // 
            this.paramNameDataGridViewTextBoxColumn.DataPropertyName = "paramName";
            this.paramNameDataGridViewTextBoxColumn.HeaderText = "paramName";
            this.paramNameDataGridViewTextBoxColumn.Name = "paramNameDataGridViewTextBoxColumn";
            this.paramNameDataGridViewTextBoxColumn.Visible = false;
            // 
            // testValueDataGridViewTextBoxColumn
            // 
            this.testValueDataGridViewTextBoxColumn.DataPropertyName = "testValue";
            this.testValueDataGridViewTextBoxColumn.HeaderText = "Test Value";
            this.testValueDataGridViewTextBoxColumn.Name = "testValueDataGridViewTextBoxColumn";
            // 
            // sqlDetailBindingSource
            // 
            this.sqlDetailBindingSource.DataSource = typeof(ValvoLor.sqlDtl);
            // 
            // AddSql
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1566, 1088);
            this.Controls.Add(this.tableLayoutPanel3);
            this.Controls.Add(this.tableLayoutPanel2);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "AddSql";
            this.Text = "AddSql";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.AddSql_FormClosing);
            this.Load += new System.EventHandler(this.AddSql_Load);
            this.Shown += new System.EventHandler(this.AddSql_Shown);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.AddSql_Paint);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGVparameters)).EndInit();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BNparameters)).EndInit();
            this.BNparameters.ResumeLayout(false);
            this.BNparameters.PerformLayout();
            this.CMfilterTablesOrViews.ResumeLayout(false);
            this.CMshowTableData.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sqlDetailBindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Holds the previously selected node only while the right-click handler runs; that handler
        /// sets it back to null before it returns.
        /// </summary>
        private TreeNode m_OldSelectNode;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TreeView TVtablesAndViews;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TreeView TVresultColumns;
        private System.Windows.Forms.TreeView TVfilters;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label LBtables;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripProgressBar ToolStripProgressBar1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.BindingSource sqlDetailBindingSource;
        private System.Windows.Forms.DataGridView DGVparameters;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.Label LBSQLtitle;
        private System.Windows.Forms.BindingNavigator BNparameters;
        private System.Windows.Forms.ToolStripLabel bindingNavigatorCountItem;
        private System.Windows.Forms.ToolStripButton bindingNavigatorMoveFirstItem;
        private System.Windows.Forms.ToolStripButton bindingNavigatorMovePreviousItem;
        private System.Windows.Forms.ToolStripSeparator bindingNavigatorSeparator;
        private System.Windows.Forms.ToolStripTextBox bindingNavigatorPositionItem;
        private System.Windows.Forms.ToolStripSeparator bindingNavigatorSeparator1;
        private System.Windows.Forms.ToolStripButton bindingNavigatorMoveNextItem;
        private System.Windows.Forms.ToolStripButton bindingNavigatorMoveLastItem;
        private System.Windows.Forms.ToolStripSeparator bindingNavigatorSeparator2;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton TSBtestSql;
        public System.Windows.Forms.Label LBsqlDescription;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton TSBreset;
        private System.Windows.Forms.ContextMenuStrip CMfilterTablesOrViews;
        private System.Windows.Forms.ToolStripMenuItem smnFilterTables;
        private System.Windows.Forms.ToolStripMenuItem smnFilterViews;
        private System.Windows.Forms.ContextMenuStrip CMshowTableData;
        private System.Windows.Forms.ToolStripMenuItem smnReset;
        private System.Windows.Forms.ToolStripMenuItem tsmiShowData;
        public System.Windows.Forms.TextBox TBmultilineSql;
        public System.Windows.Forms.CheckBox CBmanualSql;
        public System.ComponentModel.BackgroundWorker BWgetSchema;
        private System.Windows.Forms.ToolStripButton TBexcel;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.DataGridViewTextBoxColumn sqlIdDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewButtonColumn action1;
        private System.Windows.Forms.DataGridViewTextBoxColumn sqlDtlIdDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn paramDescrDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewComboBoxColumn CMBdataType;
        private System.Windows.Forms.DataGridViewComboBoxColumn CMBparamTypes;
        private System.Windows.Forms.DataGridViewTextBoxColumn valueDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn paramNameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn testValueDataGridViewTextBoxColumn;
        private System.Windows.Forms.ToolStripButton TSBshowSql;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.Button BTmodifySqlHelp;
        private System.Windows.Forms.HelpProvider helpProvider1;
        private System.Windows.Forms.ComboBox comboBox1;
    }
}
