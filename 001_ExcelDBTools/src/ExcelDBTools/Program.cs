using System;
using System.Linq;
using System.Windows.Forms;
using RalroRo;
using ValvoLor;

namespace ExcelDBTools
{
    static class Program
    {
        /// <summary>
        /// Mono's System.Data lacks the ODBC provider's metadata resource, so OdbcConnection.GetSchema
        /// throws; it asks here, and the stand-in embedded in this program (stubs/odbc) answers.
        /// </summary>
        static Program()
        {
            AppDomain.CurrentDomain.ResourceResolve += (sender, e) => e.Name == "System.Data.Odbc.OdbcMetaData.xml" ? typeof(Program).Assembly : null;
        }

        /// <summary>
        /// ExcelDBTools.exe SqlId [freeform]: edits one function of the settings database, in the
        /// visual builder or, with freeform, as free-form SQL.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            if (args.Length == 0)
            {
                Console.WriteLine("usage: ExcelDBTools.exe SqlId [freeform]");
                return;
            }
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(openFunction(args));
        }

        /// <summary>
        /// Opens the settings database (the shared one named in the registry, else the local one)
        /// and builds the window for the function.
        /// </summary>
        public static Form openFunction(string[] args)
        {
            int sqlId = Convert.ToInt32(args[0]);
            string sharedDatabase = registry.read_registry_value("", "_seltevan5", "", true);
            SeltevanExcelDBEntities db = util.getSettingsDatabaseConnection(false, false, sharedDatabase, false);
            if (args.Length > 1 && args[1] == "freeform")
            {
                return new AddFreeFormSql(sqlId, db);
            }
            sqlHdr header = db.sqlHdr.Single(p => p.SqlId == sqlId);
            dataConnections connection = db.dataConnections.Single(p => p.connectionId == header.connectionId);
            openedConnectionsSchemas schemas = new openedConnectionsSchemas { connectionId = connection.connectionId };
            connection.tableViewSql = "T";
            schemas.schemaTables = Data.getSchema(connection);
            connection.tableViewSql = "V";
            schemas.schemaViews = Data.getSchema(connection);
            schemas.success = schemas.schemaTables.TableName != "ERROR";
            return new AddSql(schemas, sqlId, db, 1);
        }
    }
}
