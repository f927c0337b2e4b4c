using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace RalroRo
{
    class MMDerros
    {
        /// <summary>
        /// Each call with a message or an exception starts a block with a timestamped banner,
        /// followed by the message if there is one. Exception text and stack frame method, file and line are appended only when an
        /// exception is given, and only then does the timer start. Calls from several threads take
        /// turns.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public static void error_handler(string errormessage, Exception thisException = null, StackTrace thisStackTrace = null, Timer errorTimer = null)
        {
            if (!string.IsNullOrEmpty(errormessage))
            {
                errorlist.Add(string.Format("*******BEGIN NEW MESSAGE ON {0}******************",DateTime.Now));
                errorlist.Add(errormessage);
            }
            if (thisException != null)
            {
                if (string.IsNullOrEmpty(errormessage))
                {
                    errorlist.Add(string.Format("*******BEGIN NEW MESSAGE ON {0}******************",DateTime.Now));
                }
                errorlist.Add(thisException.ToString());
                if (thisStackTrace != null)
                {
                    for (int i = 0; i < thisStackTrace.FrameCount; i++)
                    {
                        StackFrame sf = thisStackTrace.GetFrame(i);
                        if (sf != null)
                        {
                            if (sf.GetMethod() != null)
                            {
                                errorlist.Add(sf.GetMethod().ToString());
                            }
                            if (sf.GetFileName() != null)
                            {
                                errorlist.Add(sf.GetFileName());
                            }
                            errorlist.Add(sf.GetFileLineNumber().ToString());
                        }
                    }
                }
                if(errorTimer != null)
                {
                    errorTimer.Start();
                }
            }
        }

        /// <summary>
        /// Clears every logged line and stops the timer, if one is given.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public static void clear_errors(Timer errorTimer = null)
        {
            errorlist.Clear();
            if(errorTimer != null)
            {
                errorTimer.Stop();
            }
        }

        /// <summary>
        /// This is a shared static list, written from background reads as well as the UI through
        /// error_handler and clear_errors, which lock the class.
        /// </summary>
        public static List<string> errorlist = new List<string>();
    }
}
