/*
 * Checks Log's output end to end: the formatted trace line and the minimum offsets of its columns,
 * the FileLevel filter on the log file, and the single listener that receives the message type and
 * raw text. Capture keeps every WriteLine so the formatted lines can be inspected afterwards.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace ZalriNia.CameraStatusReport.Tests
{
    public class LogTests
    {
        internal class Capture : TraceListener
        {
            public readonly List<string> Lines = new List<string>();
            /// <summary>
            /// Partial writes are ignored; only whole lines are inspected.
            /// </summary>
            public override void Write(string message) { }
            public override void WriteLine(string message) { Lines.Add(message); }
        }

        /// <summary>
        /// A trace line carries the time, the thread, the caller (type, hash and method) and the
        /// type, padded into columns; the file gets the lines that FileLevel admits, and the one
        /// listener gets the raw message.
        /// </summary>
        [Fact]
        public void LineFormatFileAndListener()
        {
            string path = Path.GetTempFileName();
            Log.Initialize(path);
            var received = new List<string>();
            Log.AddListener((type, time, msg) => received.Add(type + ":" + msg));
            // Only one listener may be added, so a second one throws.
            Assert.Throws<ApplicationException>(() => Log.AddListener((type, time, msg) => { }));
            var capture = new Capture();
            Trace.Listeners.Add(capture);
            // Warning is admitted to the file and Debug is not; the finally block sets the level
            // back to 0 so later tests are unaffected.
            Log.FileLevel = (int)Log.MsgType.Warning;
            try
            {
                Log.Warning(this, "to the file");
                // With null as the caller, the From column still names the type and method but
                // carries no bracketed hash.
                Log.Debug(null, "not to the file");
            }
            finally
            {
                Log.FileLevel = 0;
                Trace.Listeners.Remove(capture);
            }

            // "not to the file" also ends with "to the file", so it is excluded explicitly.
            string line = capture.Lines.Find(l => l.EndsWith("to the file") && !l.EndsWith("not to the file"));
            Assert.Matches(@"^\d\d\.\d\d\.\d{4} \d\d:\d\d:\d\d\.\d{3} Thread=", line);
            // The minimum offsets check that padding pushes the caller and type columns at least
            // that far right.
            Assert.True(line.IndexOf(" From=LogTests[" + GetHashCode().ToString("X8") + "].LineFormatFileAndListener ") >= 40);
            Assert.True(line.IndexOf(" Warning : to the file") >= 115);
            Assert.Contains(capture.Lines, l => l.Contains("From=LogTests.LineFormatFileAndListener") && l.EndsWith(" Debug   : not to the file"));
            Assert.Equal(new[] { "Warning:to the file", "Debug:not to the file" }, received);
            // FileShare.ReadWrite lets the read share the file with a writer that still has it
            // open.
            using (var reader = new StreamReader(new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
            {
                // The file holds only the Warning line, the same text as the trace.
                Assert.Equal(line + Environment.NewLine, reader.ReadToEnd());
            }
        }
    }
}
