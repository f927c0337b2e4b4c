using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Windows.Forms;
using ExcelDna.Integration;
using System.Data;
using System.ComponentModel;


using System.Diagnostics;




namespace ValvoLor
{
    class flatFiles
    {
        /// <summary>
        /// Checks that no line has fewer fields than the first non-empty split. Lines with more
        /// fields pass. An empty or null filename returns false. The delimiter is read from its
        /// second character, so "\t" yields 't' unless a qualifier is set.
        /// </summary>
        public static Boolean filecheck_ok(string filename, string delimiter, string textqualifier)
        {

            if (!String.IsNullOrEmpty(filename))
            {

                int noDelimiters = 0;

                string[] parts = null;

                string line = null;

                // The reader is disposed on leaving, so an exception while splitting does not leave
                // the file open.
                using StreamReader sr = new StreamReader(filename);

                while (!sr.EndOfStream)
                {
                    line = sr.ReadLine();


                    if (!String.IsNullOrEmpty(textqualifier?.Trim()))
                    {

                        parts = util.mySplit(line, delimiter,textqualifier,true);

                    }

                    else
                    {
                        parts = line.Split((delimiter.Substring(1, 1)).ToCharArray());

                    }
                    if (parts.Count() > 0)
                    {
                        if (noDelimiters == 0)
                        {

                            noDelimiters = parts.Count();

                        }
                        // Only a shortfall fails, because return_ff_data adds columns when later
                        // rows are wider.
                        if (noDelimiters > parts.Count())
                        {
                            sr.Close();
                            return false;
                        }
                    }
                    else
                    {
                        // Split always returns at least one element, so this branch is reached
                        // only when mySplit returns an empty array.
                        if (parts.Count() != noDelimiters)
                        {
                            sr.Close();
                            return false;
                        }
                    }
                }
                sr.Close();

                return true;
            }
            else
            {
                return false;
            }
        }



        /// <summary>
        /// Counts physical lines, including the header. It returns 0 both for an empty file and
        /// when reading fails.
        /// </summary>
        public static int getFlatFileNumberOfRows(dataConnections dataConnection)
        {
            try
            {
                int fileRowCount = 0;
                StreamReader file;
                file = new StreamReader(dataConnection.fileName);
                
                while (file.ReadLine() != null)
                {
                    fileRowCount++;

                }

                file.Close();
                return fileRowCount;
            }
            catch (Exception e)
            {

                MMDerros.error_handler(e.Message, e, new System.Diagnostics.StackTrace(true));
                return 0;
            }
            

        }

        /// <summary>
        /// Loads a delimited file into a table named "flatfile". A numberOfRecords of 0 means all
        /// lines. Otherwise reading stops after numberOfRecords records, with or without a title
        /// line. Failing the shape check returns a one-row ERROR table.
        /// </summary>
        public static DataTable return_ff_data(dataConnections dataConnection, long numberOfRecords, BackgroundWorker backgroundworker)
        {
            DataTable ent = new DataTable();
            ent.TableName = "flatfile";

            int totcount = 0;
            int recordcount = 0;
            if (filecheck_ok(dataConnection.fileName, dataConnection.delimiter, dataConnection.textQualifier))
            {
                

                // A row count is computed only when a worker is passed, and totcount is not read
                // again below.
                if (backgroundworker != null)
                {
                    //do a check to see how many rows there are in the file.
                    totcount = flatFiles.getFlatFileNumberOfRows(dataConnection);
                    if ((bool)dataConnection.doesFirstRowContainTitles) totcount--;
                }


                using StreamReader sr = new StreamReader(dataConnection.fileName);

                string line = null;

                string[] parts = null;

                int ColCount = 0;

                while (!sr.EndOfStream)
                {
                    line = sr.ReadLine();
                    // A qualifier of a single space is treated as none, to match the trim in
                    // filecheck_ok.
                    if (!String.IsNullOrEmpty(dataConnection.textQualifier) && (dataConnection.textQualifier != null) && (dataConnection.textQualifier!=" "))

                    {


                        parts = util.mySplit(line, dataConnection.delimiter, dataConnection.textQualifier, true);

                    }

                    else
                    {
                        parts = line.Split((dataConnection.delimiter.Substring(1, 1)).ToCharArray());

                    }
                    ColCount++;
                    // Columns come from the first line and grow when any later line is wider.
                    // Titles name them; a repeated title, a later line's extra fields and a file
                    // without titles give numbered names 1, 2, ...
                    if (ColCount == 1 || parts.Count() > ent.Columns.Count)
                    {
                        for (int i = ent.Columns.Count; i < parts.Count(); i++)
                        {
                            if ((bool)dataConnection.doesFirstRowContainTitles && ColCount == 1 && !ent.Columns.Contains(parts[i]))
                            {
                                ent.Columns.Add(parts[i]);
                            }
                            else
                            {
                                ent.Columns.Add((i + 1).ToString().Trim());
                            }
                        }

                    }


                    // The first line becomes data only when it does not hold titles.
                    if ((!(bool)dataConnection.doesFirstRowContainTitles && ColCount == 1) || ColCount > 1)
                    {
                        DataRow rec = ent.NewRow();

                        recordcount++;
                        // A row shorter than the columns leaves the remaining cells null.
                        for (int i = 0; i <= parts.Count() - 1; i++)
                        {
                            rec[i] = (parts[i].Trim());

                        }
                        ent.Rows.Add(rec);

                    }
                    if (numberOfRecords != 0)
                    {
                        if (recordcount >= numberOfRecords) break;
                    }

                    parts = null;

                 

                    //this function was being hammered on large flatfiles and it seems to be inadequate at freeing memory(this is reported inside the application memory, not the system AV process private bytes).
                    //this little subroutine seems to be able to keep private bytes down, better than the static method used alternatively.
                    if (ColCount % 10000 == 0)
                    {

                        System.GC.Collect();
                        System.GC.WaitForPendingFinalizers();
                    }

                    
                    
                    
                }
                sr.Close();
            }
            else
            {
                DataTable eDT = new DataTable("ERROR");
                eDT.Columns.Add("ERROR");
                List<string> errList = new List<string>();
                errList.Add("ERROR: The number of columns in flat file is not the same.  Please check your delimiter and/or check your flat file.");
                eDT.Rows.Add(errList.ToArray());
                return eDT;
            }

            return ent;
        }
    }
}
