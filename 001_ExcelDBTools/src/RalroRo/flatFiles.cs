/*
 * Loads a delimited text file into a DataTable. return_ff_data first runs filecheck_ok over the
 * whole file to reject files whose lines have fewer fields than the first line. It then reads the
 * file again line by line. Each line is split with util.mySplit when a text qualifier is set, or
 * on a single character otherwise. Columns are named from the title line or by position, and
 * reading stops at an optional record limit. A failed check returns a one-column ERROR table
 * instead.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Data.OleDb;
using System.Windows.Forms;
using System.Diagnostics;
using System.Data;
using System.ComponentModel;

namespace RalroRo
{
    internal class flatFiles
    {

        /// <summary>
        /// Returns false for a null or empty filename. An empty file returns true, since no line is
        /// checked.
        /// </summary>
        public static bool filecheck_ok(string filename, string delimiter, string textqualifier)
        {
            if (!string.IsNullOrEmpty(filename))
            {
                int checker = 0;
                string rline = null;
                string[] array = null;
                using (StreamReader sr = new StreamReader(filename))
                {
                    while (!sr.EndOfStream)
                    {
                        rline = sr.ReadLine();
                        // A null or blank qualifier falls back to a plain split.
                        if (!string.IsNullOrEmpty(textqualifier?.Trim()))
                        {
                            array = util.mySplit(rline, delimiter, textqualifier, true);
                        }
                        else
                        {
                            // The plain split uses the delimiter's second character, so delimiter
                            // must be at least two characters long.
                            array = rline.Split(delimiter.Substring(1, 1).ToCharArray());
                        }
                        if (array.Count() > 0)
                        {
                            if (checker == 0) { checker = array.Count(); }
                            // The first non-empty split sets the expected count. For example, if
                            // the first line has 3 fields, a later line with 2 fails, while a line
                            // with 4 passes.
                            if (checker > array.Count())
                            {
                                return false;
                            }
                        }
                        else
                        {
                            if (array.Count() != checker)
                            {
                                return false;
                            }
                        }
                    }
                    sr.Close();
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Counts every line, the title line included. Any read error is logged and the count
        /// becomes 0.
        /// </summary>
        public static int getFlatFileNumberOfRows(ExcelDBTools.dataConnections dataConnection)
        {
            try
            {
                int numrows = 0;
                StreamReader sr = new StreamReader(dataConnection.fileName);
                while (sr.ReadLine() != null)
                {
                    numrows++;
                }
                sr.Close();
                return numrows;
            }
            catch (Exception w)
            {
                MMDerros.error_handler(w.Message, w, new System.Diagnostics.StackTrace(true));
                return 0;
            }
        }

        /// <summary>
        /// numberOfRecords 0 reads the whole file, and a title line is never counted as a record.
        /// Unlike filecheck_ok, only an empty or single-space qualifier falls back to the plain
        /// split here.
        /// </summary>
        public static DataTable return_ff_data(ExcelDBTools.dataConnections dataConnection, long numberOfRecords, BackgroundWorker backgroundworker)
        {
            DataTable dt = new DataTable();
            dt.TableName = "flatfile";
            //verify that file has same number of fields in each row

            int MaxNumberOfRows = 0;
            int MaxNumberOfRowsRead = 0;
            if (flatFiles.filecheck_ok(dataConnection.fileName, dataConnection.delimiter, dataConnection.textQualifier))
            {
                if (backgroundworker != null)
                {
                    // Counts the file's lines and takes one off for the title line, only when a
                    // worker is given.
                    MaxNumberOfRows = getFlatFileNumberOfRows(dataConnection);
                    if (dataConnection.doesFirstRowContainTitles.Value)
                    {
                        MaxNumberOfRows--;
                    }
                }
                dt.Rows.Clear();
                string rLine = null;
                string[] array = null;
                int Rct = 0;
                using (StreamReader sr = new StreamReader(dataConnection.fileName))
                {
                    while (!sr.EndOfStream)
                    {
                        rLine = sr.ReadLine();
                        if (!string.IsNullOrEmpty(dataConnection.textQualifier) &&
                            dataConnection.textQualifier != " ")
                        {
                            array = util.mySplit(rLine, dataConnection.delimiter, dataConnection.textQualifier, true);
                        }
                        else
                        {
                            array = rLine.Split(dataConnection.delimiter.Substring(1, 1).ToCharArray());
                        }
                        Rct++;
                        //now fix the column header, need to do because Datatable can't deal with a 
                        // blank name
                        if (Rct == 1 || array.Count() > dt.Columns.Count)
                        {
                            // Starting at the current column count means only the new positions
                            // get columns. A first line of 3 fields followed by a line of 5 adds
                            // columns "4" and "5".
                            for (int colnum = dt.Columns.Count; colnum < array.Count(); colnum++)
                            {
                                if (dataConnection.doesFirstRowContainTitles.Value && Rct == 1 && !dt.Columns.Contains(array[colnum]))
                                {
                                    dt.Columns.Add(array[colnum]);
                                }
                                else
                                {
                                    // Without titles, for a repeated title and for the extra
                                    // fields of a later, wider line, columns are numbered from 1,
                                    // for example "1", "2", "3".
                                    dt.Columns.Add((colnum + 1).ToString().Trim());
                                }
                            }
                        }

                        if (!(dataConnection.doesFirstRowContainTitles.Value & (Rct == 1)) | Rct > 1)
                        {
                            MaxNumberOfRowsRead++;
                            for (int i = 0; i <= array.Count() - 1; i++)
                            {
                                array[i] = array[i].Trim();
                            }
                            // A line with fewer values than the table has columns leaves the
                            // remaining cells at their defaults.
                            dt.Rows.Add(array);
                        }

                        // A limit of 0 reads the whole file. A limit of N stops after N records,
                        // with or without a title line.
                        if ((numberOfRecords != 0 & MaxNumberOfRowsRead >= numberOfRecords))
                        {
                            break;
                        }
                        array = null;
                        if (Rct % 10000 == 0)
                        {
                            //We have to take care that we call GC.Collect so it cleans 
                            //up the object full of text as electronics object quite big

                            GC.Collect();
                            GC.WaitForPendingFinalizers();
                        }
                    }
                    sr.Close();
                }
            }
            else
            {
                // Same one-column ERROR shape as the excelInterop readers, so callers handle both
                // the same way.
                DataTable dtx = new DataTable("ERROR")
                {
                    Columns = { "ERROR" }
                };
                List<string> errList = new List<string>();
                errList.Add("ERROR: The number of columns in flat file is not the same.  Please check your delimiter and/or check your flat file.");
                dtx.Rows.Add(errList.ToArray());
                return dtx;
            }
            return dt;
        }
    }

}
