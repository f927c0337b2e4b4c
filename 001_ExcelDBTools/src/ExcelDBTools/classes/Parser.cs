/*
 * Reads table, column and variable references out of T-SQL text with the ScriptDom parser.
 * GetTableNamesFromQueryString parses a query, takes the FROM clause of the first SELECT, and
 * turns each named table into a sqlTables entry through createTable. Named tables nested inside
 * joins are reached through processQualifiedJoin. That table list is then handed to
 * getListOfFields, which maps SELECT-list columns to fields, and to getListOfFilters, which walks
 * a WHERE condition and pairs numbered variables such as @3 with the column they are compared
 * against. Columns are matched to tables by alias or bare table name, so the table list has to be
 * built before the field and filter calls.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;


using Microsoft.SqlServer.TransactSql.ScriptDom;

namespace ExcelDBTools.classes
{
    /// <summary>
    /// Holds only static members, so callers share no state; every list a method fills is passed in
    /// by the caller.
    /// </summary>
    public class Parser
    {
        public static void test1(String query)
        {
            // Passing false turns QUOTED_IDENTIFIER off, so double-quoted text is read as a string
            // literal rather than as an identifier.
            TSqlParser p = new TSql120Parser(false);
            IList<ParseError> errors;
            TSqlFragment t = p.Parse(new StringReader(query), out errors);

            SelectVisitor visitor = new SelectVisitor();

            t.Accept(visitor);

            SelectStatement q = visitor.SelectStatements.FirstOrDefault();
            QuerySpecification qs1 = q?.QueryExpression as QuerySpecification;
            // The method stops early unless the first SELECT is a plain query specification with a
            // FROM clause; a UNION at the top gives a BinaryQueryExpression, which the "as" cast
            // turns into null.
            if (qs1?.FromClause == null)
            {
                return;
            }

            var x1 = qs1.FromClause.TableReferences.FirstOrDefault();


            foreach (var item in qs1.FromClause.TableReferences)
            {
                // A plain table in the FROM list is no join and gives null here.
                var x2 = (item as QualifiedJoin)?.FirstTableReference;
            }


        }


        /// <summary>
        /// Returns the tables named in the FROM clause of the first SELECT, in the order they
        /// appear in the text. Any parse error gives an empty list, and so does a query with no
        /// SELECT, no FROM clause or a UNION at the top, as only a plain query specification is
        /// read. Derived tables, table functions and other non-named references are passed over.
        /// </summary>
        public static List<RalroRo.sqlTables>GetTableNamesFromQueryString(String query, TSql120Parser parser)
        {
            List<string> joinedTableList = new List<string>();
            StringBuilder dbg = new StringBuilder();
            List<RalroRo.sqlTables> result = new List<RalroRo.sqlTables>();

            using (StringReader sr = new StringReader(query))
            {
                IList<ParseError> errors;
                TSqlFragment t = parser.Parse(new StringReader(query), out errors);
                if (errors.Any())
                {
                    return result;
                }                
                SelectVisitor visitor = new SelectVisitor();

                t.Accept(visitor);

                SelectStatement q = visitor.SelectStatements.FirstOrDefault();
                QuerySpecification qs1 = q?.QueryExpression as QuerySpecification;
                if (qs1?.FromClause == null)
                {
                    return result;
                }

                // A FROM list such as "a, b" gives separate top-level references, while "a JOIN b"
                // (or "a CROSS JOIN b", "a CROSS APPLY b") gives one join that holds both sides.
                foreach (dynamic item in qs1.FromClause.TableReferences)
                {
                    if (item is JoinTableReference)
                    {
                        // Both sides of the join are walked left side first, so tables come out in
                        // the order they are written.
                        processQualifiedJoin(item as JoinTableReference, result);
                    }
                    else if (item is NamedTableReference)
                    {
                        // Missing name parts become empty strings. For example, "Sales.dbo.Orders
                        // o" gives database "Sales", schema "dbo", table "Orders",
                        // schema-and-table "dbo.Orders" and alias "o". A bare "Orders" gives
                        // "Orders" for both the table and the schema-and-table value.
                        var x2 = item as NamedTableReference;
                        string Alias = x2.Alias != null ? x2.Alias.Value : "";
                        string SchemaName = x2.SchemaObject.SchemaIdentifier != null ? x2.SchemaObject.SchemaIdentifier.Value : "";

                        string JustTableName = x2.SchemaObject.BaseIdentifier.Value;                        
                        string TableAndSchema = String.IsNullOrEmpty(SchemaName) ? JustTableName : String.Format("{0}.{1}" , SchemaName , JustTableName);
                        RalroRo.sqlTables tbl = createTable(x2.SchemaObject.DatabaseIdentifier!=null ? x2.SchemaObject.DatabaseIdentifier.Value : "", SchemaName, JustTableName, TableAndSchema, Alias);
                        // createTable returns null for the one excluded name, and such an entry is
                        // simply left out of the result.
                        if (tbl!=null)
                        {
                            result.Add(tbl);
                        }
                    }
                }                
            }
            return result;
        }

        /// <summary>
        /// Adds the named tables found under a join to result, recursing into nested joins on
        /// either side. A chain like "A JOIN B JOIN C" parses as ((A JOIN B) JOIN C): the outer
        /// call first recurses into (A JOIN B), which adds A and then B, and only then adds C.
        /// Derived tables, table functions and other references that are neither joins nor named
        /// tables are skipped on either side. The same name-splitting rules as the plain FROM case
        /// apply to both branches.
        /// </summary>
        private static void processQualifiedJoin(JoinTableReference qualifiedJoin, List<RalroRo.sqlTables> result)
        {
            if (qualifiedJoin.FirstTableReference is JoinTableReference)
            {
                var v = qualifiedJoin.FirstTableReference as JoinTableReference;
                processQualifiedJoin(v, result);
            }
            else if (qualifiedJoin.FirstTableReference is NamedTableReference)
            {
                NamedTableReference ctr = qualifiedJoin.FirstTableReference as NamedTableReference;
                if (ctr != null)
                {                    
                    string Alias = ctr.Alias != null ? ctr.Alias.Value : "";
                    string SchemaName = ctr.SchemaObject.SchemaIdentifier != null ? ctr.SchemaObject.SchemaIdentifier.Value : "";

                    string JustTableName = ctr.SchemaObject.BaseIdentifier.Value;
                    string TableAndSchema = String.IsNullOrEmpty(SchemaName) ? JustTableName : String.Format("{0}.{1}", SchemaName, JustTableName);
                    RalroRo.sqlTables tbl = createTable(ctr.SchemaObject.DatabaseIdentifier != null ? ctr.SchemaObject.DatabaseIdentifier.Value : "", SchemaName, JustTableName, TableAndSchema, Alias);
                    if (tbl != null)
                    {
                        result.Add(tbl);
                    }
                }
            }

            // The right side is handled only after the left side has finished, including all of
            // its recursion, which keeps the textual order of the tables.
            if (qualifiedJoin.SecondTableReference is JoinTableReference)
            {
                var v = qualifiedJoin.SecondTableReference as JoinTableReference;
                processQualifiedJoin(v, result);
            }
            else if (qualifiedJoin.SecondTableReference is NamedTableReference)
            {                
                NamedTableReference ctr = qualifiedJoin.SecondTableReference as NamedTableReference;
                if (ctr != null)
                {                    
                    string Alias = ctr.Alias != null ? ctr.Alias.Value : "";
                    string SchemaName = ctr.SchemaObject.SchemaIdentifier != null ? ctr.SchemaObject.SchemaIdentifier.Value : "";

                    string JustTableName = ctr.SchemaObject.BaseIdentifier.Value;
                    string TableAndSchema = String.IsNullOrEmpty(SchemaName) ? JustTableName : String.Format("{0}.{1}", SchemaName, JustTableName);
                    RalroRo.sqlTables tbl = createTable(ctr.SchemaObject.DatabaseIdentifier != null ? ctr.SchemaObject.DatabaseIdentifier.Value : "", SchemaName, JustTableName, TableAndSchema, Alias);
                    if (tbl != null)
                    {
                        result.Add(tbl);
                    }
                }
            }
        }
                
        /// <summary>
        /// Builds one table entry from the split name parts. It returns null when the bare table
        /// name is exactly "myTable", and both callers skip null. The schema and the two empty
        /// lists are set here; the lists are filled later by code outside this class.
        /// </summary>
        public static RalroRo.sqlTables createTable(string dbname, string SchemaName, string JustTableName, string TableAndSchema, string tableAlias)
        {
            if (JustTableName == "myTable")
            {
                return null;
            }
            // Starts every string field as empty, so the entry never carries null for these fields
            // even when the caller passed empty parts.
            var tblData = new RalroRo.sqlTables 
            {
                tableNameFromSql = "",
                tableAlias = "", 
                justTableName = "", 
                dbName="", 
                schemaAndTableName = "" 
            };
            tblData.justTableName = JustTableName;
            tblData.schema = SchemaName;
            tblData.schemaAndTableName = TableAndSchema;

            tblData.dbName = dbname;
            //If there was a join, or we are going to an acess/dbf, we need table alias.
            tblData.tableAlias = tableAlias.ToString().Replace("[", "").Replace("]", "").Trim();
            // tableNameFromSql was set to empty above, so an empty alias stays empty. Lookups by
            // alias then fail for this table, and the field-matching methods fall back to
            // comparing justTableName.
            if (String.IsNullOrEmpty(tblData.tableAlias))
            {
                tblData.tableAlias = tblData.tableNameFromSql;
            }

            tblData.completeFieldList = new List<string>();
            tblData.pairedWithTableList = new List<string>();

            //children tables (now called pairedWithTables) are processed later
            return tblData;
        }

        /// <summary>
        /// Appends the text of one name token to sb. A quoted identifier is wrapped in square
        /// brackets, while dots and plain identifiers are appended as they are. Any other token
        /// type throws ArgumentException, so callers must pass only the tokens that make up a
        /// multi-part name.
        /// </summary>
        private static void GetQuotedIdentifier(TSqlParserToken token, StringBuilder sb)
        {
            switch (token.TokenType)
            {
                case TSqlTokenType.QuotedIdentifier:
                    sb.Append('[').Append(token.Text).Append(']');
                    break;
                case TSqlTokenType.Dot:
                case TSqlTokenType.Identifier:
                    sb.Append(token.Text);
                    break;
                default:
                    throw new ArgumentException("Error: expected TokenType of token should be TSqlTokenType.Dot, TSqlTokenType.Identifier, or TSqlTokenType.QuotedIdentifier");
            }
        }
        /// <summary>
        /// Looks up the schema of a table in the cached schema table of an opened connection. It
        /// compares TABLE_NAME without regard to case by upper-casing both sides, and returns the
        /// TABLE_SCHEMA of the first matching row. The result is an empty string when no row
        /// matches. The schema table must have both TABLE_NAME and TABLE_SCHEMA columns, or the
        /// Columns lookup gives null and Ordinal throws.
        /// </summary>
        private static string getSchemaName(string tableNameOnly, RalroRo.openedConnectionsSchemas _openedConnectionSchema)
        {
            string result = "";
            int nIndex= _openedConnectionSchema.schemaTables.Columns["TABLE_NAME"].Ordinal;
            foreach (System.Data.DataRow row in _openedConnectionSchema.schemaTables.Rows)
            {
                if (row.ItemArray[nIndex].ToString().ToUpper()==tableNameOnly.ToUpper())
                {
                    result = row.ItemArray[_openedConnectionSchema.schemaTables.Columns["TABLE_SCHEMA"].Ordinal].ToString();
                    break;
                }
            }

            return result;
        }
        /// <summary>
        /// Collects the columns used in a SELECT list as field entries, resolving each against the
        /// given tables. Only scalar expressions are read, so elements such as a "*" wildcard
        /// element are passed over. Function calls contribute their direct column arguments. A
        /// binary expression contributes its two direct operands when those are columns. The tss
        /// argument is not read.
        /// </summary>
        public static List<RalroRo.sqlFields> getListOfFields(TSqlStatement tss, IList<SelectElement> fragments, List<RalroRo.sqlTables> _tablesSelected)
        {            
            List<RalroRo.sqlFields> result = new List<RalroRo.sqlFields>();
            if (fragments != null)
            {
                foreach (TSqlFragment fragment in fragments)
                {
                    // SelectStarExpression and other element kinds fall through this check and add
                    // nothing.
                    if (fragment is SelectScalarExpression)
                    {
                        SelectScalarExpression sse = fragment as SelectScalarExpression;
                        if (sse.Expression is FunctionCall)
                        {
                            FunctionCall fc = sse.Expression as FunctionCall;
                            if (fc!=null)
                            {
                                // Only direct arguments are looked at: a column nested inside
                                // another function call, such as UPPER(LTRIM(c)), is not reached
                                // by this loop.
                                foreach (var param in fc.Parameters)
                                {
                                    if (param is ColumnReferenceExpression)
                                    {
                                        ColumnReferenceExpression functionColumn = param as ColumnReferenceExpression;
                                        if (functionColumn != null)
                                        {
                                            processColumn(functionColumn, result, _tablesSelected);
                                        }
                                    }
                                    else if (param is BinaryExpression)
                                    {
                                        processBinaryExpression((dynamic)param, result, _tablesSelected);
                                    }
                                }
                            }
                        }
                        else if (sse.Expression is ColumnReferenceExpression)
                        {
                            processColumn(sse.Expression as ColumnReferenceExpression, result, _tablesSelected);
                        }
                        else if (sse.Expression is BinaryExpression)
                        {
                            BinaryExpression be = sse.Expression as BinaryExpression;
                            processBinaryExpression(be, result, _tablesSelected);
                            if (be!=null)
                            {
                                // Each operand that is not a plain column becomes null after the
                                // cast, and processColumn ignores null. For example, "a.Price * 2"
                                // adds Price only. "a.x + b.y + c.z" parses as ((a.x + b.y) +
                                // c.z), so only c.z is a direct column operand here.
                                processColumn(be.FirstExpression as ColumnReferenceExpression, result, _tablesSelected);
                                processColumn(be.SecondExpression as ColumnReferenceExpression, result, _tablesSelected);
                            }                            
                        }                        
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Walks both operands of an arithmetic expression, recursing into nested binary
        /// expressions and resolving each column or variable it meets. Nothing is added to result
        /// in this method: the values built by getColumn and processVariableReference are not kept.
        /// </summary>
        private static void processBinaryExpression(BinaryExpression x, List<RalroRo.sqlFields> result, List<RalroRo.sqlTables> tablesSelected)
        {
            if (x.FirstExpression is BinaryExpression)
            {
                processBinaryExpression(x.FirstExpression as BinaryExpression, result, tablesSelected);
            }
            else if (x.FirstExpression is ColumnReferenceExpression)
            {
                getColumn(x.FirstExpression as ColumnReferenceExpression, tablesSelected);
            }
            else if (x.FirstExpression is VariableReference)
            {
                processVariableReference(x.FirstExpression as VariableReference, tablesSelected);
            }

            if (x.SecondExpression is BinaryExpression)
            {
                processBinaryExpression(x.SecondExpression as BinaryExpression, result, tablesSelected);
            }
            else if (x.SecondExpression is ColumnReferenceExpression)
            {
                getColumn(x.SecondExpression as ColumnReferenceExpression, tablesSelected);
            }
            else if (x.SecondExpression is VariableReference)
            {
                processVariableReference(x.SecondExpression as VariableReference, tablesSelected);
            }
        }

        /// <summary>
        /// Walks the WHERE condition from its root. Numbered variables end up in the returned list,
        /// while columns, including those paired with a variable, are appended to the caller's
        /// whereSelected list, which this call changes in place. whereClause must not be null,
        /// since its SearchCondition is read at once. The tss and fragments arguments are not read.
        /// </summary>
        public static List<RalroRo.sqlFields> getListOfFilters(TSqlStatement tss, IList<SelectElement> fragments, WhereClause whereClause, List<RalroRo.sqlTables> _tablesSelected, List<RalroRo.sqlFields> whereSelected)
        {
            List<RalroRo.sqlFields> result = new List<RalroRo.sqlFields>();
            processDynamic(whereClause.SearchCondition, result, _tablesSelected, whereSelected);
            return result;
        }

        /// <summary>
        /// Recursively walks one node of a search condition; dynamic lets one method read
        /// Expression, FirstExpression, SecondExpression and Parameters from several unrelated
        /// ScriptDom node types. An exception anywhere in a node's walk is caught here and ends
        /// that walk, while entries already added to the lists stay.
        /// </summary>
        private static void processDynamic(dynamic x, List<RalroRo.sqlFields> result, List<RalroRo.sqlTables> tablesSelected, List<RalroRo.sqlFields> whereSelected)
        {
            try
            {
                RalroRo.sqlFields firstColumn = null;
                RalroRo.sqlFields secondColumn = null;
                RalroRo.sqlFields firstVariable = null;
                RalroRo.sqlFields secondVariable = null;
                RalroRo.sqlFields rightField = null;
                
                // A parenthesised condition carries nothing itself, so only its inner expression
                // is walked.
                if (x is BooleanParenthesisExpression)
                {
                    processDynamic(x.Expression, result, tablesSelected, whereSelected);
                }
                else if ((x is BooleanBinaryExpression ||
                        x is BooleanComparisonExpression ||
                        x is BinaryExpression ||
                        x is LikePredicate))
                {
                    // Operands that are not a column or a variable, such as nested AND/OR
                    // branches, literals or function calls, are walked first. That way the inner
                    // pairs are recorded before this node's own pair.
                    if (!(x.FirstExpression is ColumnReferenceExpression))
                    {
                        if (!(x.FirstExpression is VariableReference))
                        {
                            processDynamic(x.FirstExpression, result, tablesSelected, whereSelected);
                        }
                    }
                    if (!(x.SecondExpression is ColumnReferenceExpression))
                    {
                        if (!(x.SecondExpression is VariableReference))
                        {
                            processDynamic(x.SecondExpression, result, tablesSelected, whereSelected);
                        }
                    }
                    if (x.FirstExpression is ColumnReferenceExpression)
                    {
                        firstColumn = getColumn(x.FirstExpression as ColumnReferenceExpression, tablesSelected);
                    }
                    if (x.FirstExpression is VariableReference)
                    {
                        firstVariable = processVariableReference(x.FirstExpression as VariableReference, tablesSelected);
                    }
                    if (x.SecondExpression is ColumnReferenceExpression)
                    {
                        secondColumn = getColumn(x.SecondExpression as ColumnReferenceExpression, tablesSelected);
                    }
                    if (x.SecondExpression is VariableReference)
                    {
                        secondVariable = processVariableReference(x.SecondExpression as VariableReference, tablesSelected);
                    }
                    // Each variable is paired with the column on the opposite side. In "o.Qty >
                    // @3", the second call gets variable 3 and column Qty, and the variable takes
                    // Qty's field and table. When both sides are columns, as in "a.x = b.y", both
                    // calls pass a null variable, so each column is just added to whereSelected.
                    processColumnAndVariable(firstVariable, secondColumn, result, tablesSelected, whereSelected);
                    processColumnAndVariable(secondVariable, firstColumn, result, tablesSelected, whereSelected);                    
                }
                else if (x is ColumnReferenceExpression)
                {
                    // A bare column standing as a condition is recorded in whereSelected with no
                    // variable.
                    firstColumn = getColumn(x as ColumnReferenceExpression, tablesSelected);
                    processColumnAndVariable(firstVariable, firstColumn, result, tablesSelected, whereSelected);
                }
                else if (x is VariableReference)
                {
                    // A bare variable has no column to pair with, so it is added to result with an
                    // empty field name.
                    firstVariable = processVariableReference(x as VariableReference, tablesSelected);
                    processColumnAndVariable(firstVariable, secondColumn, result, tablesSelected, whereSelected);
                }                
                else if (x is FunctionCall)
                {
                    // A non-variable argument is walked itself, or inside its parentheses. The
                    // processVariableReference call on the next step returns null for it, and
                    // only a numbered variable is added.
                    foreach (dynamic c in x.Parameters)
                    {
                        if (!(c is VariableReference))
                        {
                            processDynamic(c is ParenthesisExpression ? c.Expression : c, result, tablesSelected, whereSelected);
                        }
                        
                        rightField = processVariableReference(c as VariableReference, tablesSelected);
                        if (rightField != null)
                        {
                            result.Add(rightField);
                        }
                    }
                }
            }
            catch (Exception e1)
            {
            }
        }

        private static void processColumnAndVariable(RalroRo.sqlFields firstVariable, RalroRo.sqlFields secondColumn, List<RalroRo.sqlFields> result, List<RalroRo.sqlTables> tablesSelected, List<RalroRo.sqlFields> whereSelected)
        {
            if (firstVariable != null)
            {
                if (secondColumn != null)
                {
                    // The variable takes the column's field name so that it describes the filtered
                    // field rather than the parameter token.
                    firstVariable.justFieldName = secondColumn.justFieldName;
                    var t1 = tablesSelected.FirstOrDefault(t => (t.tableAlias == secondColumn.tableNameFromSql || t.justTableName == secondColumn.realTableName));
                    if (t1 == null)
                    {
                        if (tablesSelected.Count == 1)
                        {
                            t1 = tablesSelected.FirstOrDefault();
                        }
                    }
                    if (t1 != null)
                    {
                        // The table's schema-qualified name and alias replace the text written in
                        // the query. For example, alias "o" for dbo.Orders gives realTableName
                        // "dbo.Orders" and tableNameFromSql "o".
                        firstVariable.realTableName = t1.schemaAndTableName;
                        firstVariable.tableNameFromSql = t1.tableAlias;
                    }
                    else
                    {
                        // With no table to match, the column's own unresolved names are kept, so
                        // the variable still carries whatever the query text said.
                        firstVariable.realTableName = secondColumn.realTableName;
                        firstVariable.tableNameFromSql = secondColumn.tableNameFromSql;
                    }
                    if (!whereSelected.Any(p => p.justFieldName == firstVariable.justFieldName && p.realTableName == firstVariable.realTableName))
                    {
                        whereSelected.Add(firstVariable);
                    }
                }
                // This check runs whether or not a column was found, so an unpaired numbered
                // variable is still returned once.
                if (!result.Any(r => (r.sqlDtlId == firstVariable.sqlDtlId)))
                {
                    result.Add(firstVariable);
                }
            }
            else if (secondColumn != null)
            {
                // Same lookup as in the variable branch; here the column entry itself is updated
                // and stored.
                var t1 = tablesSelected.FirstOrDefault(t => (t.tableAlias == secondColumn.tableNameFromSql || t.justTableName == secondColumn.realTableName));
                if (t1 == null)
                {
                    if (tablesSelected.Count == 1)
                    {
                        t1 = tablesSelected.FirstOrDefault();
                    }
                }
                if (t1 != null)
                {
                    secondColumn.realTableName = t1.schemaAndTableName;
                    secondColumn.tableNameFromSql = t1.tableAlias;
                }

                if (!whereSelected.Any(p => p.justFieldName == secondColumn.justFieldName && p.realTableName == secondColumn.realTableName))
                {
                    whereSelected.Add(secondColumn);
                }               
            }
        }

        private static RalroRo.sqlFields processVariableReference(VariableReference cre, List<RalroRo.sqlTables> _tablesSelected)
        {
            if (cre != null && !String.IsNullOrEmpty(cre.Name) && cre.Name.Length > 0)
            {
                int variableId = 0;
                if (int.TryParse(cre.Name.Substring(1), out variableId))
                {
                    return new RalroRo.sqlFields 
                    {
                        sqlDtlId = variableId,
                        justFieldName = "",
                        realTableName = "", 
                        tableNameFromSql = ""
                    };                    
                }
                return null;
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// Resolves one column reference to a field entry without adding it anywhere. Three parts
        /// are read as schema, table and column, two as table and column, and one as column only.
        /// Four-part names and non-regular column types give null.
        /// </summary>
        private static RalroRo.sqlFields getColumn(ColumnReferenceExpression cre, List<RalroRo.sqlTables> _tablesSelected)
        {
            if (cre != null && cre.ColumnType == ColumnType.Regular)
            {
                // For "a.Price", this gives table "a" and field "Price".
                switch (cre.MultiPartIdentifier.Count)
                {
                    case 3:
                        return getField(cre.MultiPartIdentifier[0].Value, cre.MultiPartIdentifier[1].Value, cre.MultiPartIdentifier[2].Value, _tablesSelected);
                    case 2:
                        return getField("", cre.MultiPartIdentifier[0].Value, cre.MultiPartIdentifier[1].Value, _tablesSelected);
                    case 1:
                        return getField("", "", cre.MultiPartIdentifier[0].Value, _tablesSelected);
                }
                return null;
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// Same splitting of name parts as getColumn, but the field is appended to result through
        /// addField instead of being returned. Any other part count adds nothing.
        /// </summary>
        private static void processColumn(ColumnReferenceExpression cre, List<RalroRo.sqlFields> result, List<RalroRo.sqlTables> _tablesSelected)
        {
            if (cre != null && cre.ColumnType == ColumnType.Regular)
            {
                switch (cre.MultiPartIdentifier.Count)
                {
                    case 3:
                        addField(cre.MultiPartIdentifier[0].Value, cre.MultiPartIdentifier[1].Value, cre.MultiPartIdentifier[2].Value, result, _tablesSelected);
                        break;
                    case 2:
                        addField("", cre.MultiPartIdentifier[0].Value, cre.MultiPartIdentifier[1].Value, result, _tablesSelected);
                        break;
                    case 1:
                        addField("", "", cre.MultiPartIdentifier[0].Value, result, _tablesSelected);
                        break;
                }
            }
        }

        /// <summary>
        /// Builds a field entry and appends it to result. The table part is matched against each
        /// selected table's alias or bare name. When no table matches and exactly one table was
        /// selected, that table is assumed. The field named exactly "myField" is not added. With
        /// tables [{alias "a", justTableName "Orders"}], the column "Price" with no table part
        /// falls back to that single table and gives tableNameFromSql "a" and realTableName
        /// "Orders". The schema argument is not read.
        /// </summary>
        private static void addField(string schema, string table, string fieldName, List<RalroRo.sqlFields> result, List<RalroRo.sqlTables> _tablesSelected)
        {
            if (fieldName != "myField")
            {
                var nextField = new RalroRo.sqlFields();
                string justTableName = table;
                var tableFromSelected = _tablesSelected.FirstOrDefault(t => (t.tableAlias == table || t.justTableName == table));
                if (tableFromSelected == null)
                {
                    if (_tablesSelected.Count == 1)
                    {
                        tableFromSelected = _tablesSelected.FirstOrDefault();
                    }
                }
                // Without a match, both names keep the table text from the query, which is empty
                // when the column had no table part.
                if (tableFromSelected != null)
                {
                    table = tableFromSelected.tableAlias;
                    justTableName = tableFromSelected.justTableName;
                }
                nextField.tableNameFromSql = table;
                nextField.justFieldName = fieldName;
                nextField.realTableName = justTableName;
                nextField.sqlDtlId = 0;
                result.Add(nextField);
            }
        }

        /// <summary>
        /// Builds a field entry like addField but returns it, and gives null for "myField". There
        /// is no single-table fallback here, so an unqualified column keeps empty table names until
        /// processColumnAndVariable resolves it.
        /// </summary>
        private static RalroRo.sqlFields getField(string schema, string table, string fieldName, List<RalroRo.sqlTables> _tablesSelected)
        {
            if (fieldName != "myField")
            {
                var result = new RalroRo.sqlFields();
                string justTableName = table;
                var tableFromSelected = _tablesSelected.FirstOrDefault(t => (t.tableAlias == table || t.justTableName == table));
                if (tableFromSelected != null)
                {
                    table = tableFromSelected.tableAlias;
                    justTableName = tableFromSelected.justTableName;
                }
                result.tableNameFromSql = table;
                result.justFieldName = fieldName;
                result.realTableName = justTableName;
                result.sqlDtlId = 0;
                return result;
            }
            else
            {
                return null;
            }
        }



    }
}
