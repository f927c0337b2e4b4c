using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net.NetworkInformation;
using System.Runtime.Serialization.Formatters.Binary;
using System.Threading;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using System.Data.Odbc;
using System.Data.OleDb;
using ExcelDna.Integration;

namespace ValvoLor
{
    /// <summary>
    /// Static entry points that route a dataConnections record by its connectionType code to the
    /// matching database, flat file or Excel helper.
    /// </summary>
    class Data
    {
        /// <summary>
        /// Same signature as getData, so getData can run through BeginInvoke and EndInvoke.
        /// </summary>
        public delegate DataTable getDataDelegate(dataConnections dataConnectionsRec, int numberOfRecords, bool testonly);
        /// <summary>
        /// Return an open connection or null
        /// </summary>
        /// <param name="dataConnectionsRec"></param>
        /// <returns></returns>
        public static object getOpenedDataConnection(dataConnections dataConnectionsRec)
        {
            // "S" opens through SqlClient and "O" and "A" through ODBC. Any other code, including
            // null, returns null without opening anything.
            switch (dataConnectionsRec.connectionType)
            {
                case "S": return databases.getOpenedSqlServerConnection(dataConnectionsRec);
                case "O": return databases.getODBCOpenedConnection(dataConnectionsRec);
                case "A": return databases.getODBCOpenedConnection(dataConnectionsRec);
                default:
                    break;
            }
            return null;
        }
        /// <summary>
        /// return a single value from a query 
        /// </summary>
        /// <param name="openedConnections"></param>
        /// <param name="sql"></param>
        /// <param name="allowMultiple"></param>
        /// <returns></returns>
        public static object getSingleValueResultFromOpenConnection(openedConnections openedConnections, string sql, bool allowMultiple)
        {
            object result = null;
            // Each case reads only the connection field for its own type, so the other connection
            // fields may be null.
            switch (openedConnections.connection.connectionType)
            {
                case "E":
                    result = excelInterop.copy_excelDatatolocalwithStatusOLEDB(openedConnections.oledbCon, sql, allowMultiple);
                    break;
                case "S":
                    result = databases.getSqlServerSingleData(openedConnections.sqlCon, sql, allowMultiple);
                    break;
                case "O":
                case "A":
                    result = databases.getODBCSingleData(openedConnections.odbcCon, sql, allowMultiple);
                    break;
                default:
                    break;
            }
            // A null from any branch, including an unknown type code, becomes this marker text, so
            // callers never receive null.
            if (result == null)
                return "NO VALUE FOUND";
            return result;
        }
        /// <summary>
        /// This is the main driver for extracting data.  Returns DataTable
        /// </summary>
        /// <param name="dataConnectionsRec"></param>
        /// <param name="numberOfRecords"></param>
        /// <param name="testonly"></param>
        /// <returns></returns>
        public static DataTable getData(dataConnections dataConnectionsRec, int numberOfRecords, bool testonly = false)
        {
            DataTable resultTable = new DataTable();
            // Only "F" and "S" fill the table. "O" returns null, and any other code returns an
            // empty table with no columns.
            switch (dataConnectionsRec.connectionType)
            {
                case "F":
                    resultTable = flatFiles.return_ff_data(dataConnectionsRec, numberOfRecords, null);
                    break;
                case "S":
                    // A null backgroundworker means no progress reporting and no row count query
                    // before the load.
                    resultTable = databases.getSqlServerDataToLocalWithStatus(dataConnectionsRec, numberOfRecords, null, testonly);
                    break;
                case "O":
                    resultTable = null;
                    break;
                default:
                    break;
            }
            return resultTable;
        }
        /// <summary>
        /// Pepare to fetch data in background
        /// </summary>
        /// <param name="resultTable"></param>
        /// <param name="dataConnectionsRec"></param>
        /// <param name="numberOfRecords"></param>
        /// <param name="testonly"></param>
        public static void getDataBackground(ref DataTable resultTable, dataConnections dataConnectionsRec, int numberOfRecords, bool testonly)
        {
            getDataDelegate d = new getDataDelegate(getData);
            // EndInvoke blocks until getData has finished, so resultTable is set before this
            // method returns.
            IAsyncResult result = d.BeginInvoke(dataConnectionsRec, numberOfRecords, testonly, null, null);
            resultTable = d.EndInvoke(result);
            // The wait handle is released only after EndInvoke has collected the result.
            result.AsyncWaitHandle.Close();
        }
        /// <summary>
        /// Wait until the asynchronous call has completed
        /// </summary>
        /// <param name="result"></param>
        /// <param name="message"></param>
        public static void waitForFinish(ref IAsyncResult result, string message)
        {
            int progress = 0;
            // Polls every 150 ms with no time limit, so it waits for as long as the call runs.
            while (!result.IsCompleted)
            {
                Thread.Sleep(150);
                progress++;
            }
        }
        /// <summary>
        /// Report progress to background
        /// </summary>
        /// <param name="backgroundworker"></param>
        /// <param name="progress"></param>
        public static void setBackgroundProgress(BackgroundWorker backgroundworker, int progress)
        {
            // A null worker means the call is running in the foreground, and reporting is skipped.
            if (backgroundworker != null)
                backgroundworker.ReportProgress(progress);
        }
        /// <summary>
        /// Report worksheet reporting actions back to background
        /// </summary>
        /// <param name="backgroundworker"></param>
        /// <param name="directive"></param>
        public static void setBackgroundReporting(BackgroundWorker backgroundworker, char directive, long numberOfRecords, string message)
        {
            try
            {
                if (backgroundworker != null)
                {
                    backgroundMessage statusMessage = new backgroundMessage();
                    statusMessage.directive = directive;
                    // maximumRecs is an int, so a count above int.MaxValue does not keep its value
                    // through this cast.
                    statusMessage.maximumRecs = (int)numberOfRecords;
                    statusMessage.message = message;
                    // Percent 0 with a backgroundMessage as UserState; the receiver tells
                    // directives apart from plain row progress by this payload.
                    backgroundworker.ReportProgress(0, statusMessage);
                    statusMessage = null;
                }
            }
            catch (Exception ex)
            {
                // Reporting failures, such as a worker that does not report progress, are logged
                // and not rethrown, so status messages never stop a load.
                MMDerros.error_handler(ex.Message, ex, new StackTrace(true), null);
            }
        }

        /// <summary>
        /// This is a method to compress a table prior to sending to server
        /// </summary>
        /// <param name="inTable"></param>
        /// <param name="totalByteCount"></param>
        /// <returns></returns>
        public static byte[] compressTable(DataTable inTable, ref int totalByteCount)
        {
            // totalByteCount receives the uncompressed serialized length. decompressTable needs
            // this same number as originalLength to size its buffer.
            using (System.IO.MemoryStream stream = new System.IO.MemoryStream())
            {
                BinaryFormatter bf = new BinaryFormatter();
                bf.Serialize(stream, inTable);
                totalByteCount = (int)stream.Length;

                using (MemoryStream msC = new MemoryStream())
                {
                    using (GZipStream gs = new GZipStream(msC, CompressionMode.Compress))
                    {
                        // GetBuffer returns the whole backing array, which can be longer than the
                        // data, so the write is bounded by totalByteCount.
                        gs.Write(stream.GetBuffer(), 0, totalByteCount);
                        // Closing the GZip stream flushes the final block and trailer into msC
                        // before ToArray. ToArray still works on the closed MemoryStream.
                        gs.Close();
                        return msC.ToArray();
                    }
                }
            }

        }
        /// <summary>
        /// This is a method to decomporess a table
        /// </summary>
        /// <param name="byteStream"></param>
        /// <param name="originalLength"></param>
        /// <returns></returns>
        public static DataTable decompressTable(byte[] byteStream, int originalLength)
        {
            using (MemoryStream stream = new MemoryStream(byteStream))
            {
                using (GZipStream zs = new GZipStream(stream, CompressionMode.Decompress))
                {
                    // The buffer is never grown, so originalLength must be the totalByteCount
                    // reported when the table was compressed.
                    byte[] buffer = new byte[originalLength];
                    BinaryFormatter bf = new BinaryFormatter();
                    // One Read may return less than asked for, so it is called until the buffer is
                    // full or the data ends.
                    int read = 0, count;
                    while (read < buffer.Length && (count = zs.Read(buffer, read, buffer.Length - read)) > 0)
                    {
                        read += count;
                    }
                    DataTable result = new DataTable();
                    using (MemoryStream msTable = new MemoryStream(buffer))
                    {
                        result = (DataTable)bf.Deserialize(msTable);
                        return result;
                    }
                }
            }
        }
        /// <summary>
        /// This is a method to compress a list prior to sending to server
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="inputList"></param>
        /// <param name="totalByteCount"></param>
        /// <returns></returns>
        public static byte[] compressList<T>(List<T> inputList, ref int totalByteCount)
        {
            using (System.IO.MemoryStream stream = new System.IO.MemoryStream())
            {
                BinaryFormatter bf = new BinaryFormatter()
                {
                    AssemblyFormat = System.Runtime.Serialization.Formatters.FormatterAssemblyStyle.Simple
                };
                bf.Serialize(stream, inputList);
                totalByteCount = (int)stream.Length;

                using (MemoryStream msC = new MemoryStream())
                {
                    using (GZipStream gs = new GZipStream(msC, CompressionMode.Compress))
                    {
                        gs.Write(stream.GetBuffer(), 0, totalByteCount);
                        gs.Close();
                        return msC.ToArray();
                    }
                }
            }

        }
        /// <summary>
        /// This is a method to decomporess a list
        /// </summary>
        /// <param name="byteStream"></param>
        /// <param name="originalLength"></param>
        /// <returns></returns>
        public static List<T> decompressList<T>(byte[] byteStream, int originalLength)
        {
            using (MemoryStream stream = new MemoryStream(byteStream))
            {
                using (GZipStream zs = new GZipStream(stream, CompressionMode.Decompress))
                {

                    // The buffer is never grown, so originalLength must be the totalByteCount
                    // reported by compressList.
                    byte[] buffer = new byte[originalLength];
                    BinaryFormatter bf = new BinaryFormatter();
                    // One Read may return less than asked for, so it is called until the buffer is
                    // full or the data ends.
                    int read = 0, count;
                    while (read < buffer.Length && (count = zs.Read(buffer, read, buffer.Length - read)) > 0)
                    {
                        read += count;
                    }
                    List<T> result = new List<T>();
                    using (MemoryStream msTable = new MemoryStream(buffer))
                    {
                        result = (List<T>)bf.Deserialize(msTable);
                        return result;
                    }
                }
            }
        }

        public static List<string> getListOfProviders()
        {
            DataTable dtProviders = System.Data.Common.DbProviderFactories.GetFactoryClasses();
            List<string> sqlList = new List<string>();
            foreach (DataRow row in dtProviders.Rows)
            {
                foreach (DataColumn column in dtProviders.Columns)
                {
                }
            }
            return sqlList;
        }


    }


}
