using System;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace ExcelDBTools.Tests
{
    /// <summary>
    /// Drives the windows as a user would: pumps their messages, answers the modal boxes they open
    /// and reaches their controls by name.
    /// </summary>
    public static class Ui
    {
        public static void Pump(int milliseconds = 300)
        {
            var watch = Stopwatch.StartNew();
            do
            {
                Application.DoEvents();
            } while (watch.ElapsedMilliseconds < milliseconds);
        }

        /// <summary>
        /// Runs answer on the first window that the given test finds open, while a modal loop runs.
        /// </summary>
        public static void WhenOpen(Func<Form, bool> which, Action<Form> answer)
        {
            var timer = new Timer { Interval = 100 };
            timer.Tick += delegate
            {
                Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && which(f));
                if (form != null)
                {
                    timer.Stop();
                    timer.Dispose();
                    answer(form);
                }
            };
            timer.Start();
        }

        /// <summary>
        /// Types each answer in turn into the open InputBox and presses OK; a refused answer leaves
        /// its message in LastInputBoxError.
        /// </summary>
        public static void AnswerInputBox(params string[] answers)
        {
            WhenOpen(f => f is InputBox, form =>
            {
                Control(form, "TBvalue").Text = answers[0];
                ((Button)Control(form, "BTok")).PerformClick();
                if (answers.Length > 1)
                {
                    LastInputBoxError = Control(form, "LBerror").Text;
                    AnswerInputBox(answers.Skip(1).ToArray());
                }
            });
        }

        public static string LastInputBoxError;

        /// <summary>
        /// Answers the next message box with the given button; its text is kept in LastMessage.
        /// </summary>
        public static void AnswerMessageBox(DialogResult button)
        {
            WhenOpen(f => f.GetType().Name == "MessageBoxForm", form =>
            {
                LastMessage = (string)form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                form.DialogResult = button;
            });
        }

        public static string LastMessage;

        public static Control Control(Control parent, string name)
        {
            return parent.Controls.Find(name, true).Single();
        }

        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(owner);
        }

        public static object Call(object owner, string name, params object[] arguments)
        {
            return owner.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(owner, arguments);
        }

        public static void CloseAll()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                form.Dispose();
            }
            LastMessage = null;
            LastInputBoxError = null;
        }
    }
}
