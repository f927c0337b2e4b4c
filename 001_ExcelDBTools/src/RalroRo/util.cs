/*
 * Prepares the add-in's settings database and gathers small host helpers.
 * getSettingsDatabaseConnection picks a shared or per-user .sdf path, copies a clean template
 * there when the file is missing or an overwrite is forced, and opens an entity context on it. It
 * also reads the version row from that database and from a temporary copy of the template, and
 * stores a plain connection string in _connectionString for later use. The other helpers are
 * independent of that state: they open a config file beside an assembly, build the add-in .xll
 * path, probe the registry for the Excel release through registry.read_any_registry_value, and
 * split text on a delimiter outside qualifier pairs.
 */
namespace RalroRo
{
using System;
using System.Collections;
using System.Configuration;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ExcelDBTools;

internal class util
{
    /// <summary>
    /// Each bracketed constant below is its bare partner wrapped in "&lt;" and "&gt;", for example
    /// "myField" and "&lt;myField&gt;".
    /// </summary>
    public const string _defaultField = "myField";

    public const string _defaultFilter = "myFilterField";

    public const string _defaultTable = "myTable";

    public const string _defaultFieldWithBrackets = "<myField>";

    public const string _defaultFilterWithBrackets = "<myFilterField>";

    public const string _defaultTableWithBrackets = "<myTable>";

    public const string ExcelOledbProviderDownload = " https://www.microsoft.com/en-us/download/details.aspx?id=13255";

    /// <summary>
    /// getSettingsDatabaseConnection sets this to "Data Source=&lt;path&gt;;" once the settings
    /// database has been chosen and its context built.
    /// </summary>
    public static string _connectionString;

    /// <summary>
    /// Writes every cell of the registered provider factory table to the console, row by row and
    /// column by column, then returns that same table.
    /// </summary>
    private static DataTable GetProviderFactoryClasses()
    {
        DataTable factoryClasses = DbProviderFactories.GetFactoryClasses();
        foreach (DataRow row in factoryClasses.Rows)
        {
            foreach (DataColumn column in factoryClasses.Columns)
            {
                Console.WriteLine(row[column]);
            }
        }

        return factoryClasses;
    }

    /// <summary>
    /// The mapped file is the assembly path plus ".configx", so "C:\x\AddIn.dll" reads
    /// "C:\x\AddIn.dll.configx"; ConfigurationUserLevel.None opens it without a per-user layer.
    /// </summary>
    public static System.Configuration.Configuration GetDllConfiguration(Assembly targetAsm)
    {
        String cfgfile = targetAsm.Location + ".configx";
        return ConfigurationManager.OpenMappedExeConfiguration(new ExeConfigurationFileMap { ExeConfigFilename = cfgfile }, ConfigurationUserLevel.None);
    }

    /// <summary>
    /// Returns the open context, or null if a step fails before it is built; any exception is
    /// logged and swallowed, so callers must check for null.
    /// </summary>
    public static SeltevanExcelDBEntities getSettingsDatabaseConnection(bool forceDBOverwrite, bool writeLog, string sharedDatabase, bool usePeopleSoftDefaults)
    {
        string excelDB = "";

        SeltevanExcelDBEntities db_entities = null;

        try
        {
            MMDerros.error_handler(string.Format("Version : {0}", Environment.OSVersion.Version));
            MMDerros.error_handler(string.Format("Plantform : {0}", Environment.OSVersion.Platform));

            string new_db = "";

            // The template is chosen by usePeopleSoftDefaults and must sit in the startup folder.
            string db1 = Path.Combine(Application.StartupPath, usePeopleSoftDefaults ? @"CleanSeltevanExcelDBwithPS.sdf" : @"CleanDB.sdf");

            // The per-user folder under LocalApplicationData is created on first use, so the later
            // copy and move calls have a target directory.
            string dirUSer = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Seltevan,LLC");

            if (!Directory.Exists(dirUSer))
            {
                Directory.CreateDirectory(dirUSer);
            }

            new_db = Path.Combine(dirUSer, "SeltevanExcelDB.sdf");
            // A shared path is used only when its folder exists. A null directory or an invalid
            // path that throws falls back to the per-user file. The file itself need not exist,
            // because the copy step below creates it.
            if (!string.IsNullOrEmpty(sharedDatabase))
            {
                try
                {
                    new_db = sharedDatabase;
                    if (!Directory.Exists(Path.GetDirectoryName(sharedDatabase)))
                    {
                        new_db = Path.Combine(dirUSer, "SeltevanExcelDB.sdf");
                    }
                }
                catch (Exception errr)
                {
                    new_db = Path.Combine(dirUSer, "SeltevanExcelDB.sdf");
                }
            }

            // This scratch copy always takes the CleanDB.sdf name, whichever template db1 points
            // to.
            string db1_local = Path.Combine(dirUSer, "CleanDB.sdf");

            // GetCallingAssembly is the assembly that called this method, so the .configx file is
            // looked up beside that caller.
            System.Configuration.Configuration config = GetDllConfiguration(Assembly.GetCallingAssembly());

            var connection_templata = config.ConnectionStrings.ConnectionStrings[0];

            var connection_templata2 = ConfigurationManager.ConnectionStrings["SeltevanExcelDBEntities"];

            MMDerros.error_handler(dirUSer);

            dbVersion mdbVersionRemote;
            // The non-short-circuit | and & evaluate both operands. The copy runs when the file is
            // missing or an overwrite is forced, and an existing file is renamed aside first.
            if (!File.Exists(new_db) | forceDBOverwrite)
            {
                if (File.Exists(new_db) & forceDBOverwrite)
                {
                    // The backup name carries the date and time to the millisecond, for example
                    // "SeltevanExcelDB20260314090500042", so an earlier backup is never in the way.
                    var bk = Path.Combine(dirUSer, "SeltevanExcelDB" + System.DateTime.Now.ToString("yyyyMMddHHmmssfff"));
                    File.Move(new_db, bk);
                }

                // In the forced case the old file has just been moved away. The overwrite flag
                // only matters if that move did not happen.
                File.Copy(db1, new_db, forceDBOverwrite);

                MMDerros.error_handler(string.Format("Database overwritten: {0}", new_db));
            }

            excelDB = new_db;

            // The entity context and _connectionString both point at excelDB; the context string
            // adds "Persist Security Info=False".
            db_entities = new SeltevanExcelDBEntities(string.Format("Data Source={0};Persist Security Info=False;", excelDB));

            _connectionString = "Data Source=" + excelDB + ";";

            MMDerros.error_handler(string.Format("Database opened: {0}", excelDB));

            // The template is copied over any earlier scratch copy on every call, so its version
            // row is the template's own.
            File.Copy(db1, db1_local, true);

            MMDerros.error_handler(string.Format("Clean DB Database copied to local: {0}", db1_local));

            SeltevanExcelDBEntities db1_local_entities = new SeltevanExcelDBEntities(string.Format("Data Source={0};Persist Security Info=False;", db1_local));

            MMDerros.error_handler(string.Format("Clean Database opened: {0}", db1_local));

            // If the database has no version row, FirstOrDefault gives null and reading .version
            // below throws. The catch logs it, but db_entities is already built and is still
            // returned.
            mdbVersionRemote = db_entities.dbVersion.FirstOrDefault();

            long mdbVersionLocal = db1_local_entities.dbVersion.FirstOrDefault().version;
            db1_local_entities.Dispose();

            long rVersion = mdbVersionRemote.version;

            // The scratch context is disposed above, before its file is deleted here.
            File.Delete(db1_local);

            MMDerros.error_handler(string.Format("DB version checked, Local Clean DB Database removed: {0}", db1_local));

            if (writeLog)
            {
                MMDerros.error_handler(excelDB);
            }
        }
        catch (Exception err)
        {
            // Failures are logged with a stack trace and not rethrown; the return value shows only
            // whether the context was built.
            MMDerros.error_handler(err.Message, err, new StackTrace(true));
        }

        return db_entities;
    }

    /// <summary>
    /// Builds the add-in path from the folder of the executing assembly; returns "" if that lookup
    /// throws.
    /// </summary>
    public static string getExcelDNAlocation(bool writeLog, bool bitoffice32)
    {
        try
        {
            string myStr = string.Empty;

            myStr = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);

            // With bitoffice32 true, "C:\AddIn" gives "C:\AddIn\RalroRo-AddIn.xll"; otherwise it
            // ends in "RalroRo-AddIn64.xll".
            myStr = myStr + (bitoffice32 ? @"\RalroRo-AddIn.xll" : @"\RalroRo-AddIn64.xll");

            if (writeLog)
            {
                MMDerros.error_handler(myStr);
            }

            return myStr;
        }
        catch (Exception err)
        {
            MMDerros.error_handler(err.Message, err, new StackTrace(true));
            return "";
        }
    }

    /// <summary>
    /// Probes HKCU Office keys, newest first, and maps the first one that names Excel to its
    /// release; "" when none does.
    /// </summary>
    public static string whichOffice()
    {
        // 15.0 maps to "2013", 14.0 to "2010", 12.0 to "2007" and 11.0 to "2003". A missing key, a
        // non-string value or an empty ExcelName all come back as "", so the search moves on to
        // the next older key.
        string officeversion = registry.read_any_registry_value(@"Software\Microsoft\Office\15.0\Excel\", "ExcelName", "");
        if (string.IsNullOrEmpty(officeversion))
        {
            officeversion = registry.read_any_registry_value(@"Software\Microsoft\Office\14.0\Excel\", "ExcelName", "");

            if (string.IsNullOrEmpty(officeversion))
            {
                officeversion = registry.read_any_registry_value(@"Software\Microsoft\Office\12.0\Excel\", "ExcelName", "");
                if (string.IsNullOrEmpty(officeversion))
                {
                    officeversion = registry.read_any_registry_value(@"Software\Microsoft\Office\11.0\Excel\", "ExcelName", "");

                    if (string.IsNullOrEmpty(officeversion))
                    {
                        return "";
                    }
                    else
                    {
                        return "2003";
                    }
                }
                else
                {
                    return "2007";
                }
            }
            else
            {
                return "2010";
            }
        }
        else
        {
            return "2013";
        }
    }

    /// <summary>
    /// Splits on delimiter except between qualifier pairs, keeping the qualifiers in the output.
    /// For example, "a,'b,c',d" with "," and "'" gives "a", "'b,c'" and "d". A null expression
    /// throws, and an empty one gives an empty array.
    /// </summary>
    public static string[] mySplit(string expression, string delimiter, string qualifier, bool ignoreCase)
    {
        bool inQualifier = false;
        int startIndex = 0;
        ArrayList elements = new ArrayList();

        // Every character is tested, and the next element starts after the whole delimiter. Near
        // the end the comparison takes only the characters left, so it cannot run past the end.
        for (int i = 0; i < expression.Length; i++)
        {
            // The qualifier test runs first, so a position that matches both strings toggles
            // quoting and never splits. A null qualifier turns quoting off, and a null delimiter
            // leaves the whole string as one element.
            if (qualifier != null && string.Compare(expression, i, qualifier, 0, qualifier.Length, ignoreCase) == 0)
            {
                inQualifier = !inQualifier;
            }
            else if (!inQualifier && delimiter != null && string.Compare(expression, i, delimiter, 0, delimiter.Length, ignoreCase) == 0)
            {
                // A leading delimiter or two delimiters in a row add an empty element, for example
                // ",a" gives "" and "a".
                elements.Add(expression.Substring(startIndex, i - startIndex));
                startIndex = i + delimiter.Length;
            }
        }

        // A trailing delimiter ends the last element; no empty element follows it.
        if (startIndex < expression.Length)
        {
            elements.Add(expression.Substring(startIndex, expression.Length - startIndex));
        }

        // The untyped ArrayList is copied into a string array so callers get string[].
        String[] retArr = new String[elements.Count];
        elements.CopyTo(retArr);
        return retArr;
    }
}
}
