/*
 * Collects error text as plain lines in one static list and optionally drives a timer.
 * error_handler appends a header, the exception text and stack frame details; clear_errors empties
 * the list and stops the timer. Both methods are synchronized on the type, so they never run at
 * the same time as each other.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Forms;


namespace ValvoLor
{
   internal class MMDerros
    {
       public static List<string> errorlist = new List<string>();

       /// <summary>
       /// Each argument is optional and handled independently; an empty message adds no header
       /// line. Calls from several threads take turns.
       /// </summary>
       [MethodImpl(MethodImplOptions.Synchronized)]
       public static void error_handler(string errormessage, Exception thisException = null, StackTrace thisStackTrace = null, System.Windows.Forms.Timer errorTimer = null)
       {
           // A null or empty message adds no header, so exception lines then follow the previous
           // entry directly.
           if (!string.IsNullOrEmpty(errormessage))
           {
               errorlist.Add("*******BEGIN NEW MESSAGE******************");
               errorlist.Add(errormessage);
           }

           if (thisException != null)
           {
               if (thisException.InnerException != null)
               {
                   errorlist.Add(errormessage);
               }
               // Exception.ToString includes the type, message, stack trace and any inner
               // exceptions.
               errorlist.Add(thisException.ToString());

               // Frames are only listed when an exception is also given. Each frame adds its
               // method, its file name when known, and always a line number, which is 0 when
               // unknown; two frames without file info add four lines: method, "0", method, "0".
               if (thisStackTrace != null)
               {
                   for (int x = 0; x < thisStackTrace.FrameCount; x++)
                   {
                       StackFrame currentframe = thisStackTrace.GetFrame(x);
                       if (currentframe != null)
                       {
                           if (currentframe.GetMethod() != null)
                           {
                               errorlist.Add(currentframe.GetMethod().ToString());
                           }

                           if (currentframe.GetFileName() != null)
                           {
                               errorlist.Add(currentframe.GetFileName());
                           }
                           errorlist.Add(currentframe.GetFileLineNumber().ToString());
                       }
                   }
               }
               // The timer starts only when an exception is passed; a message-only call leaves it
               // untouched.
               if (errorTimer != null)
               {
                   errorTimer.Start();
               }
           }
       }

       [MethodImpl(MethodImplOptions.Synchronized)]
       public static void clear_errors(Timer errorTimer = null)
       {
           errorlist.Clear();
           if (errorTimer != null)
           {
               errorTimer.Stop();
           }
       }
    }
}
