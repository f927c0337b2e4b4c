/*
 * Helpers for workbook temp copies, DLL configuration and the settings database connection, plus
 * plain classes for connection, type, version and error-log data. A temp copy of a workbook gets
 * the first free numbered name in a folder, and fileHasChanged compares a file with such a copy by
 * size. getSettingsDatabaseConnection uses a shared database file when it exists and otherwise a
 * local file under the user's local application data folder, builds the entity context, and leaves
 * a plain connection string in the static _connectionString for other code. mySplit splits text on
 * a string delimiter and ignores delimiters inside qualifier pairs.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.Reflection;
using System.Configuration;
using System.Collections.Generic;
using System.Linq;
using System.Collections;
using ExcelDna.Integration;

namespace ValvoLor
{
	class util
	{
		public static string _connectionString;
		internal static bool fileHasChanged(string fileName, string cachedExcelFileName)
		{
			try
			{
				// Only the lengths are compared, so equal lengths count as unchanged; a missing
				// file makes Length throw, and the catch then reports no change.
				FileInfo fi1 = new FileInfo(fileName);
				FileInfo fi2 = new FileInfo(cachedExcelFileName);

				if (fi1.Length != fi2.Length)
					return true;
				else
					return false;
			}
			catch
			{
				return false;
			}
		}

		// C:\temp\EDBT_TEMP_27.xlsx
		public static string getTempFileNameForExcel(string sourceExcelFileName, string rootDirectory)
		{
			string tempFileName;
			var extension = System.IO.Path.GetExtension(sourceExcelFileName);

			try
			{
				// Tries rootDirectory\EDBT_TEMP_0, _1 and so on with the source's extension, e.g.
				// a .xlsx source first tries EDBT_TEMP_0.xlsx; File.Copy without overwrite fails
				// on a taken name, so an existing copy is never replaced.
				for (int i = 0; i < Int32.MaxValue; i++)
				{
					//check if for file name 
					tempFileName = string.Format(@"{0}\{1}", rootDirectory, $"EDBT_TEMP_{i}{extension}");
					try
					{
						File.Copy(sourceExcelFileName, tempFileName);
						return tempFileName;
					}
					// Only a name already taken moves on to the next number; any other failure ends the search.
					catch (IOException) when (File.Exists(tempFileName)) { continue; }
				}
			}
			catch (Exception ex)
			{
				// Any other failure is logged here and ends in an empty string, so callers must
				// check for "".
				MMDerros.error_handler($@"Unable to create temp file for Excel: {sourceExcelFileName} {ex.Message}");
				return "";
			}
			return "";
		}

		// Read Configuration
		// var cfg = GetDllConfiguration(Assembly.GetCallingAssembly());
		// cfg.AppSettings.Settings["key"].Value;
		public static System.Configuration.Configuration GetDllConfiguration(Assembly targetAsm)
		{
			// The file sits beside the assembly with ".config" appended, e.g. C:\addin\x.dll gives
			// C:\addin\x.dll.config; mapping the same file at all three levels makes per-user
			// settings read from and save to that one file.
			string cfgFileName = targetAsm.Location + ".config";
			return ConfigurationManager.OpenMappedExeConfiguration(new ExeConfigurationFileMap
			{
				ExeConfigFilename = cfgFileName,
				LocalUserConfigFilename = cfgFileName,
				RoamingUserConfigFilename = cfgFileName,
			}, ConfigurationUserLevel.PerUserRoamingAndLocal);
		}

		/// <summary>
		/// Opens the running process's own config, not the DLL file from GetDllConfiguration; only
		/// a key already present is changed, and the refresh makes later AppSettings reads see the
		/// saved value.
		/// </summary>
		private void UpdateAppSettings(string theKey, string theValue)
		{
			Configuration objConfigure = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
			if (ConfigurationManager.AppSettings.AllKeys.Contains(theKey))
			{
				objConfigure.AppSettings.Settings[theKey].Value = theValue;
			}
			objConfigure.Save(ConfigurationSaveMode.Modified);
			ConfigurationManager.RefreshSection("appSettings");
		}

		public static SeltevanExcelDBEntities getSettingsDatabaseConnection(bool writeLog, string sharedDatabase)
		{
			var cs = "";

			try
			{
				ConnectionStringSettings cssettings = ConfigurationManager.ConnectionStrings["SeltevanExcelDBEntities"];

				var pp = Directory.GetCurrentDirectory();
				var props = GetDllConfiguration(Assembly.GetCallingAssembly());

				var localAppFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Seltevan,LLC");

				var inUsedb = "";

				if (!string.IsNullOrEmpty(sharedDatabase))
				{
					// A shared path that does not exist is logged and cleared, so the check below
					// falls back to the local file.
					if (!File.Exists(sharedDatabase))
					{
						MMDerros.error_handler($"shared database does not exist {sharedDatabase}, reverting to local");
						sharedDatabase = "";
					}
				}

				//if available, connect to shared database
				if ((!string.IsNullOrEmpty(sharedDatabase)) && File.Exists(sharedDatabase))
				{
					inUsedb = sharedDatabase;
				}
				else
				{
					// use local database
					inUsedb = Path.Combine(localAppFolder, "SeltevanExcelDB.sdf");
				}
				cs = inUsedb;

				var xc = new SeltevanExcelDBEntities("Data Source=\"" + cs + "\";", false);

				// The context gets the path in quotes, while the copy kept in _connectionString
				// has none.
				var ret = new SeltevanExcelDBEntities("Data Source=\"" + cs + "\";");
				_connectionString = "Data Source=" + cs + ";";

				if (writeLog)
					MMDerros.error_handler(cs);

				return ret;
			}
			catch (Exception ex)
			{
				// Every failure is logged and returns null, so callers must check the context for
				// null.
				MMDerros.error_handler($"{ex.Message}", ex, new StackTrace(true));
				return null;
			}

		} //end get database connection

		/// <summary>
		/// Accepts a path that begins with a drive root such as C:\ and has no invalid path
		/// character, ':', '/', '?', '*' or '"' after it; e.g. C:\data\a.sdf passes and C:\a:b
		/// fails. A path shorter than three characters makes Substring throw.
		/// </summary>
		private bool IsValidPath(string path)
		{
			// The path contains invalid drive characters
			System.Text.RegularExpressions.Regex driveCheck = new System.Text.RegularExpressions.Regex(@"^[a-zA-Z]:\\$");
			if (!driveCheck.IsMatch(path.Substring(0, 3))) return false;

			string strTheseAreInvalidFileNameChars = new string((Path.GetInvalidPathChars()));
			strTheseAreInvalidFileNameChars += @":/?*" + "\"";
			System.Text.RegularExpressions.Regex containsABadCharacter = new System.Text.RegularExpressions.Regex("[" + System.Text.RegularExpressions.Regex.Escape(strTheseAreInvalidFileNameChars) + "]");
			if (containsABadCharacter.IsMatch(path.Substring(3, path.Length - 3))) return false;

			// The selected directory is a valid path. :)
			return true;
		}

		//this function is a simple case insensitive version of the vb6 split function, it uses a regular 'string' rather than a 'char' for the delimiter 
		public static string[] mySplit(string expression, string delimiter, string qualifier, bool ignoreCase)
		{
			// Each qualifier match flips IsInQualifier, and a delimiter outside qualifiers closes
			// the current element; qualifiers stay in the text, e.g. "a,'b,c',d" with "," and "'"
			// gives a, 'b,c' and d.
			bool IsInQualifier = false;
			var elements = new ArrayList();
			int index = 0;

			// Every character is tested, and comparing only the characters left cannot run past the end.
			for (int i = 0; i < expression.Length; i++)
			{
				if (qualifier != null && string.Compare(expression, i, qualifier, 0, qualifier.Length, ignoreCase) == 0)
				{
					IsInQualifier = !IsInQualifier;

				}
				else if (!IsInQualifier && delimiter != null && string.Compare(expression, i, delimiter, 0, delimiter.Length, ignoreCase) == 0)
				{
					elements.Add(expression.Substring(index, i - index));
					index = i + delimiter.Length;
				}
			}
			if (index < expression.Length)//dont add the last char if the string terminated with a delimiter, 
			{
				elements.Add(expression.Substring(index, expression.Length - index));
			}


			// An empty expression gives an empty array, and two delimiters in a row give an empty
			// element between them.
			var copy = new string[elements.Count];
			elements.CopyTo(copy);
			return copy;
		}
	} //end class

	#region helper classes/objects

	public class connectionTypes
	{
		public string connectionType { get; set; }
		public string connectionTypeDescription { get; set; }
	}

	public class dataTypes
	{
		public string dataType { get; set; }
	}

	public class dbVersion
	{
		public long version { get; set; }
	}

	/// <summary>
	/// Nullable fields let a row leave success, its date and its line numbers unset.
	/// </summary>
	public class errorTbl
	{
		public long loginId { get; set; }
		public string action { get; set; }
		public bool? success { get; set; }
		public string message { get; set; }
		public string message0 { get; set; }
		public string message1 { get; set; }
		public string message2 { get; set; }
		public string message3 { get; set; }
		public string message4 { get; set; }
		public DateTime? actionDate { get; set; }
		public string ipaddress { get; set; }
		public int? lineNumber { get; set; }
		public int? lineNumber0 { get; set; }
		public int? lineNumber1 { get; set; }
		public int? lineNumber2 { get; set; }
		public int? lineNumber3 { get; set; }
		public int? lineNumber4 { get; set; }
		public string command { get; set; }
	}

	/// <summary>
	/// Holds an open connection of one of three client kinds together with its settings row and
	/// per-connection state, such as the busy flag and the temp workbook path.
	/// </summary>
	public class openedConnections
	{
		public System.Data.SqlClient.SqlConnection sqlCon { get; set; }
		public System.Data.Odbc.OdbcConnection odbcCon { get; set; }
		public System.Data.OleDb.OleDbConnection oledbCon { get; set; }
		public dataConnections connection { get; set; }
		public int connectionId { get; set; }
		public int numberOfCalculations { get; set; }
		public bool isBusy { get; set; }
		public System.Data.SqlClient.SqlCommand sqlCommand { get; set; }
		public string excelTempFileName { get; set; }

	}

	#endregion
}
