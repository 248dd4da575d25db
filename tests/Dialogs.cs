using System;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace ZalriNia.CameraStatusReport.Tests
{
    /// <summary>
    /// Answers the program's modal dialogs from the test, so that no test waits on a dialog that
    /// nobody closes, and pumps the message loop while the program works through posted events.
    /// </summary>
    static class Dialogs
    {
        /// <summary>
        /// Once a visible form of type T is open (the dialog that the next call shows), runs
        /// answer on it from a timer on the UI thread. Disposing the timer that it returns drops an
        /// answer that was not needed.
        /// </summary>
        public static IDisposable Answer<T>(Action<T> answer) where T : Form
        {
            return Answer(f => f is T, f => answer((T)f));
        }

        /// <summary>
        /// Until the returned timer is disposed, hands the text of every message box to read and
        /// closes the box.
        /// </summary>
        public static IDisposable AnswerMessageBoxes(Action<string> read)
        {
            return Answer(f => f.GetType().Name == "MessageBoxForm", f =>
            {
                read((string)f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f));
                f.DialogResult = DialogResult.OK;
            }, false);
        }

        private static IDisposable Answer(Func<Form, bool> match, Action<Form> answer, bool once = true)
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 50;
            timer.Tick += delegate
            {
                foreach (Form form in Application.OpenForms)
                {
                    if (match(form) && form.Visible && form.DialogResult == DialogResult.None)
                    {
                        if (once)
                        {
                            timer.Dispose();
                        }
                        answer(form);
                        return;
                    }
                }
            };
            timer.Start();
            return timer;
        }

        /// <summary>
        /// Pumps messages until done holds or the time is up, then asserts done.
        /// </summary>
        public static void PumpUntil(Func<bool> done, int seconds)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            Assert.True(done());
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true)[0];
        }
    }
}
