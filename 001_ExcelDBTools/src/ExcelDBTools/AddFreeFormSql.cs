/*
 * Shows and edits the SQL text and parameter rows for one header id, using the entity context the
 * caller passes in. On load the header is read. If it has no SQL, the user picks a parameter count
 * from 1 to 17, a skeleton SELECT is generated, and the missing detail rows are saved. Otherwise
 * the stored SQL is shown. The grid is then bound to that id's detail rows. Left-clicking a word
 * in the SQL box looks it up as a stored table or parameter name and offers a menu; right-clicking
 * offers insert options.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using System.Data.Entity.Validation;
using ValvoLor;


namespace ExcelDBTools
{
    public partial class AddFreeFormSql : Form
    {
        /// <summary>
        /// Key of the header being edited; every query in this form filters on it.
        /// </summary>
        private Int32 _sqlid;
        /// <summary>
        /// Context owned by the caller; rows added here are saved through it, so the caller sees
        /// them too.
        /// </summary>
        private SeltevanExcelDBEntities _db;
        private sqlHdr _sqlHdr;
        /// <summary>
        /// The fields are set before the form loads because AddFreeFormSql_Load reads both of them.
        /// </summary>
        public AddFreeFormSql(Int32 inSqlId, SeltevanExcelDBEntities inDb)
        {
            _sqlid = inSqlId;
            _db = inDb;
            InitializeComponent();
        }

        private void AddFreeFormSql_Load(object sender, EventArgs e)
        {
            // SingleOrDefault throws if more than one header row shares this id.
            _sqlHdr = _db.sqlHdr.SingleOrDefault(p => p.SqlId == _sqlid);

            LBsqlDescription.Text = _sqlHdr.functionDescr;


            if (string.IsNullOrEmpty(_sqlHdr.sqlCode))
            {
                // Returns an empty string for accepted input and a message otherwise; for example,
                // "0" gives the range message and "abc" gives the not-valid message.
                InputBoxValidation validation = delegate (string val)
                {
                    Int32 iVal;
                    if (Int32.TryParse(val, out iVal))
                    {// if its an int, test if its value 
                        if ((iVal >= 1) && (iVal <= 17))
                        {// data is valid 
                            return "";
                        }
                        else
                        {
                            return "Value out of range (1-17)";
                        }
                    }
                    else
                    {// its not a valid int
                        return "The value you entered does not seem to be valid, please enter 1-17";
                    }

                };

                string value = "";
                if (InputBox.Show("Number of Parameters (1-17):", "Enter the number of parameters (you can change this any time later) 1-17:", ref value, validation) == DialogResult.OK)
                {
                    // The same count drives both the generated placeholders and the detail rows,
                    // so the numbers in <fieldN> and ?N match SqlDtlId.
                    Int32 numParams = Convert.ToInt32(value);
                    TBmultilineSql.Text = generateDefaultSql(numParams);
                    #region generate detail records
                    // Only ids that do not exist yet are added, so running this again adds no
                    // duplicates; for example, with 3 chosen and row 2 present, rows 1 and 3 are
                    // added. Rows above the chosen count are kept. The paramName "<fieldN>"
                    // matches the placeholder text, which is how TBmultilineSql_MouseClick finds
                    // the row later.
                    for (Int32 x = 1; x <= numParams; x++)
                    {
                        if (!_db.sqlDtl.Any(p => p.SqlId == _sqlid && p.SqlDtlId == x))
                        {
                            sqlDtl detRec = new sqlDtl
                            {
                                SqlId = _sqlid,
                                SqlDtlId = x,
                                paramDescr = string.Format("New Parameter {0}", x),
                                value = "",
                                paramName = string.Format("<field{0}>", x),
                                dataType = "text",
                                paramType = "E",
                                testValue = "Test value",
                                action1 = "SELECT FIELD"

                            };
                            _db.sqlDtl.Add(detRec);
                        }
                    }
                    #endregion
                    // One save commits all new rows. If the box is cancelled, nothing is added and
                    // the SQL box stays empty.
                    _db.SaveChanges();
                }
            }
            else
            {
                TBmultilineSql.Text = _sqlHdr.sqlCode;
            }

            #region combobox fill

            try
            {
                #region bind combos to DB

                // ToList loads each lookup table into memory so the combo columns bind to a fixed
                // list; the combo values are matched against dataType and paramType in the detail
                // rows.
                CMBdataType.DataSource = _db.dataTypes.ToList();
                CMBdataType.ValueMember = "dataType";
                CMBdataType.DisplayMember = "dataType";
                CMBdataType.DataPropertyName = "dataType";

                CMBparamTypes.DataSource = _db.paramTypes.ToList();
                CMBparamTypes.ValueMember = "paramType";
                CMBparamTypes.DisplayMember = "paramTypeDescription";
                CMBparamTypes.DataPropertyName = "paramType";
                #endregion

                #region set the value and description of params
                // A snapshot list of tracked entities: edits in the grid change the tracked
                // objects, but rows added later to the context do not appear until this query runs
                // again.
                sqlDetailBindingSource.DataSource = _db.sqlDtl.Where(p => p.SqlId == _sqlid).OrderBy(p => p.SqlDtlId).ToList();
                DGVparameters.DataSource = sqlDetailBindingSource;
                #endregion
            }
            catch (Exception x)
            {
                // A failure while binding is reported here and Load then ends normally, leaving
                // the grid as far as it got.
                RalroRo.MMDerros.error_handler(x.Message, x, new StackTrace(true), null);
            }
            #endregion combobox fill
        }

        /// <summary>
        /// Example with two parameters and only the default table: "SELECT &lt;resultValue&gt; FROM
        /// &lt;tableName1&gt; WHERE  &lt;field1&gt; = ?1 AND &lt;field2&gt; = ?2". There are two
        /// spaces after WHERE because the base string ends in a space and the first term adds
        /// another.
        /// </summary>
        private string generateDefaultSql(Int32 numberOfParameters)
        {
            string tableNames = "";
            string sql;
            if (!_db.sqlTableNames.Any(p=>p.SqlId == _sqlid))
            {// No table name set, create one 
                sqlTableNames tbl = new sqlTableNames()
                {
                    SqlId = _sqlid,
                    sqlTableName = "<tableName1>",
                    SqlTbaleId = 1
                };
                _db.sqlTableNames.Add(tbl);
                // Saved at once because the following query goes to the database, which would not
                // return an entity that was only added to the context.
                _db.SaveChanges();
            }
            foreach (var tbl in _db.sqlTableNames.Where(p => p.SqlId == _sqlid))
            {
                // Names are joined with commas, with none before the first name.
                if (string.IsNullOrEmpty(tableNames))
                {
                    tableNames = string.Format("{0}", tbl.sqlTableName);
                }
                else
                {
                    tableNames = string.Format("{0},{1}", tableNames, tbl.sqlTableName);
                }
            }



            sql = string.Format("SELECT <resultValue> FROM {0} WHERE ", tableNames);
            for (Int32 x = 1; x <= numberOfParameters; x++)
            {
                string strParam = string.Format("<field{0}> = ?{0}", x);
                if (x == 1)
                {
                    sql = string.Format("{0} {1}", sql, strParam);
                }
                else
                {
                    sql = string.Format("{0} AND {1}", sql, strParam);
                }
            }
            return sql;
        }

        /// <summary>
        /// Only spaces delimit a word. For example, in "WHERE &lt;field1&gt; = ?1", clicking inside
        /// "&lt;field1&gt;" finds spaces at 5 and 14, and Substring(5, 10) trimmed gives
        /// "&lt;field1&gt;". A word with no space on one side, such as at the start or end of the
        /// text, gets no menu.
        /// </summary>
        private void TBmultilineSql_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                Int32 index = TBmultilineSql.GetCharIndexFromPosition(e.Location);
                Int32 before = getIndexOfCharBefore(" ", index, TBmultilineSql.Text);
                Int32 after = getIndexOfCharAfter(" ", index, TBmultilineSql.Text);
                if ((after > -1) && (before > -1) )
                {
                    string wordClickedOn = TBmultilineSql.Text.Substring(before, after - before + 1).Trim() ;
                    // Table names are checked before parameter names, so a word stored as both
                    // gets the table menu. SingleOrDefault throws if the name is stored twice for
                    // this id.
                    if (_db.sqlTableNames.SingleOrDefault(p => p.SqlId == _sqlid && p.sqlTableName == wordClickedOn) != null)
                    {// clicked on a stored table name, show menu for this
                        MenuItem mnuGetTableName = new MenuItem(String.Format("&Select / Update Table Name: {0}", wordClickedOn));
                        mnuGetTableName.Click += new EventHandler(GetTableName_Click);
                        ContextMenu mnu = new ContextMenu();
                        mnu.MenuItems.AddRange(new MenuItem[1] { mnuGetTableName });
                        mnu.Show(TBmultilineSql, e.Location);
                    }
                    else
                    {// is it a field name ? 
                        if (_db.sqlDtl.SingleOrDefault(p => p.SqlId == _sqlid  && p.paramName == wordClickedOn) != null)
                        {// clicked on a stored field name, show menu for this
                            MenuItem mnuGetFieldName = new MenuItem(String.Format("&Select / Update Field: {0}", wordClickedOn));
                            mnuGetFieldName.Click += new EventHandler(GetFieldName_Click);
                            ContextMenu mnu = new ContextMenu();
                            mnu.MenuItems.AddRange(new MenuItem[1] { mnuGetFieldName });
                            mnu.Show(TBmultilineSql, e.Location);
                        }
                    }
                }
            }
        }

        private void GetFieldName_Click(object sender, EventArgs e)
        {
            MessageBox.Show("select field from table");
        }

        private void GetTableName_Click(object sender, EventArgs e)
        {
            MessageBox.Show("select table");
        }

        /// <summary>
        /// Returns -1 if there is no match. The search includes position itself, so a click on a
        /// space returns that same index from both helpers, and the word becomes empty after Trim.
        /// </summary>
        private int getIndexOfCharAfter(string character, int position, string text)
        {
            return text.IndexOf(character, position);
        }

        private int getIndexOfCharBefore(string character, int position, string text)
        {
            return text.LastIndexOf(character, position);
        }

        /// <summary>
        /// Handled on MouseDown for the right button, while MouseClick handles only the left
        /// button, so the two menus never show for the same click.
        /// </summary>
        private void TBmultilineSql_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                MenuItem mnuInsertTableName = new MenuItem("&Insert Table Name at this position");
                MenuItem mnuInsertFieldName = new MenuItem("&Insert field from table at this position");
                ContextMenu mnu = new ContextMenu();
                mnu.MenuItems.AddRange(new MenuItem[2] { mnuInsertTableName, mnuInsertFieldName });
                mnu.Show(TBmultilineSql, e.Location);
            }
        }

    }
}
