using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Threading;
using ExcelDBTools;
using ValvoLor;

namespace RalroRo
{
    /// <summary>
    /// Loads data and schemas for a connection by its type, on a delegate thread while the caller
    /// shows its status.
    /// </summary>
    class Data
    {
        public delegate DataTable getDataDelegate(dataConnections dataConnectionsRec, int numberOfRecords, bool testonly, BackgroundWorker backgroundworker);

        /// <summary>
        /// This is the main driver for extracting data.  Returns DataTable
        /// </summary>
        public static DataTable getData(dataConnections dataConnectionsRec, int numberOfRecords, bool testonly, BackgroundWorker backgroundworker)
        {
            DataTable resultTable = new DataTable();
            switch (dataConnectionsRec.connectionType)
            {
                case "F":
                    resultTable = flatFiles.return_ff_data(dataConnectionsRec, numberOfRecords, backgroundworker);
                    break;
                case "S":
                    resultTable = databases.getSqlServerDataToLocalWithStatus(dataConnectionsRec, numberOfRecords, backgroundworker, testonly);
                    break;
                case "O":
                case "A":
                    resultTable = databases.getODBCDataWithStatus(dataConnectionsRec, numberOfRecords, backgroundworker, testonly);
                    break;
                case "E":
                    resultTable = excelInterop.copy_excelDatatolocalwithStatusOLEDB(dataConnectionsRec, dataConnectionsRec.tableName, dataConnectionsRec.doesFirstRowContainTitles == true, numberOfRecords, backgroundworker);
                    break;
                default:
                    break;
            }
            return resultTable;
        }

        /// <summary>
        /// Fetch data in background, showing the status until it is loaded
        /// </summary>
        public static void getDataBackground(ref DataTable resultTable, dataConnections dataConnectionsRec, int numberOfRecords, bool testonly, BackgroundWorker backgroundworker, AddSql.setStatusDelegate setStatus)
        {
            getDataDelegate d = new getDataDelegate(getData);
            IAsyncResult result = d.BeginInvoke(dataConnectionsRec, numberOfRecords, testonly, backgroundworker, null, null);
            waitForFinish(ref result, "Loading data....", setStatus, null);
            resultTable = d.EndInvoke(result);
            result.AsyncWaitHandle.Close();
        }

        /// <summary>
        /// Wait until the asynchronous call has completed, showing the message meanwhile. Every
        /// caller passes null for the worker.
        /// </summary>
        public static void waitForFinish(ref IAsyncResult result, string message, AddSql.setStatusDelegate setStatus, BackgroundWorker backgroundworker)
        {
            while (!result.IsCompleted)
            {
                if (setStatus != null)
                    setStatus(message, false);
                Thread.Sleep(150);
            }
            if (setStatus != null)
                setStatus("", true);
        }

        /// <summary>
        /// Report worksheet reporting actions back to background
        /// </summary>
        public static void setBackgroundReporting(BackgroundWorker backgroundworker, char directive, long numberOfRecords, string message)
        {
            try
            {
                if (backgroundworker != null)
                {
                    backgroundMessage statusMessage = new backgroundMessage();
                    statusMessage.directive = directive;
                    statusMessage.maximumRecs = (int)numberOfRecords;
                    statusMessage.message = message;
                    backgroundworker.ReportProgress(0, statusMessage);
                    statusMessage = null;
                }
            }
            catch (Exception ex)
            {
                MMDerros.error_handler(ex.Message, ex, new StackTrace(true), null);
            }
        }

        /// <summary>
        /// The schema table (tables, views, columns or key info, by tableViewSql) for the
        /// connection's type; a one-column ERROR table when the type has none.
        /// </summary>
        public static DataTable getSchema(dataConnections dataConnectionsRec)
        {
            switch (dataConnectionsRec.connectionType)
            {
                case "S": return databases.returnSSSchemaTables(dataConnectionsRec);
                case "O": return databases.returnODBCSchemaTables(dataConnectionsRec);
                case "A": return databases.returnAccessODBCSchemaTables(dataConnectionsRec);
                case "E": return excelInterop.returnExcelOledbSchema(dataConnectionsRec);
            }
            DataTable dterr = new DataTable("ERROR");
            dterr.Columns.Add("ERROR");
            dterr.Rows.Add(string.Format("No schema for connection type {0}", dataConnectionsRec.connectionType));
            return dterr;
        }

        /// <summary>
        /// The settings data type (text, numeric, double, date, dateTime) of a SQL type name.
        /// </summary>
        public static string getDataType(string sqlDBDataType)
        {
            switch ((sqlDBDataType ?? "").Trim().ToLower())
            {
                case "int":
                case "integer":
                case "bigint":
                case "smallint":
                case "tinyint":
                case "bit":
                case "decimal":
                case "numeric":
                case "money":
                case "smallmoney":
                    return "numeric";
                case "float":
                case "real":
                case "double":
                case "double precision":
                    return "double";
                case "date":
                    return "date";
                case "datetime":
                case "datetime2":
                case "smalldatetime":
                case "datetimeoffset":
                case "timestamp":
                case "timestamp without time zone":
                case "timestamp with time zone":
                    return "dateTime";
                default:
                    return "text";
            }
        }
    }
}
