/*
 * A static logger. Each message becomes one line with timestamp, thread, caller and type, then
 * goes to a file, the trace output and one optional listener according to per-target levels.
 * Initialize must run first, since every write throws until it has; the file is opened on the
 * first message that FileLevel admits.
 */
using System;
using System.Windows.Forms;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading;

namespace ZalriNia {
	public class Log
	{

		/// <summary>
		/// Lower numbers are more severe. A target takes a message when its level is at least the
		/// message's number.
		/// </summary>
		public enum MsgType
		{
			Error = 1,
			Warning = 2,
			Trace = 3,
			Debug = 4
		};

		public delegate void Listener(MsgType msgType, DateTime time, string msg);

		public static int DebugOutputLevel = (int) MsgType.Debug;
		/// <summary>
		/// Since message types start at 1, a level of 0 writes no file.
		/// </summary>
		public static int FileLevel = 0;

		private static bool _initialized = false;
		private static string _filePath = null;
		private static StreamWriter _logFile = null;
		private static readonly object _fileLock = new object();
		private static Listener _listener = null;

		public static void AddListener(Listener listener)
		{
			if (listener == null) throw new ArgumentNullException();
			// Only one listener may be registered; a second call throws.
			if (_listener != null) throw new ApplicationException();
			_listener = listener;
		}

		public static void Error(object from, string msg)
		{
			WriteMsg(MsgType.Error, from, msg);
		}

		public static void Error(object from, Exception ex)
		{
			WriteMsg(MsgType.Error, from, ex.ToString());
		}

		public static void Error(object from, string msg, Exception ex)
		{
			WriteMsg(MsgType.Error, from, msg + "\n" + ex);
		}
		
		public static void Warning(object from, string msg)
		{
			WriteMsg(MsgType.Warning, from, msg);
		}

		public static void Trace(object from, string msg)
		{
			WriteMsg(MsgType.Trace, from, msg);
		}

		public static void Debug(object from, string msg)
		{
			WriteMsg(MsgType.Debug, from, msg);
		}

		private static void WriteMsg(MsgType msgType, object from, string msg)
		{
			if (!_initialized) throw new ApplicationException();
			try
			{
				DateTime now = DateTime.Now;

				var sb = new System.Text.StringBuilder(100);
				sb.Append(now.ToString("dd.MM.yyy HH:mm:ss.fff"));
				sb.Append(" Thread=");
				// Managed thread 1 is labelled Main. Other threads show their optional name, "@"
				// and their id, e.g. "Worker@7".
				if (Thread.CurrentThread.ManagedThreadId == 1)
				{
					sb.Append("Main");
				}
				else
				{
					string tName = Thread.CurrentThread.Name ?? "";
					if (tName.Length > 0) sb.Append(tName);
					sb.Append("@");
					sb.Append(Thread.CurrentThread.ManagedThreadId);
				}
				// Padding to column 40 here and 115 below keeps the From and type fields aligned.
				if (sb.Length < 40) sb.Append(' ', 40 - sb.Length);
				sb.Append(" From=");
				// Frame 2 skips WriteMsg and the public wrapper, reaching Log's caller. Without
				// from, that caller's declaring type is used; otherwise it is from's type name, or
				// the Type itself, with its hash code in eight hex digits.
				MethodBase method = new StackFrame(2, true).GetMethod();
				if (from != null)
				{
					sb.Append(from is Type ? ((Type)from).Name : from.GetType().Name);
					sb.Append("[");
					sb.Append(from.GetHashCode().ToString("X8"));
					sb.Append("]");
				}
				else
				{
					sb.Append(method.DeclaringType.Name);
				}
				sb.Append('.');
				sb.Append(method.Name);
				if (sb.Length < 115) sb.Append(' ', 115 - sb.Length);
				switch (msgType)
				{
					case MsgType.Error: sb.Append(" Error   : "); break;
					case MsgType.Warning: sb.Append(" Warning : "); break;
					case MsgType.Trace: sb.Append(" Trace   : "); break;
					case MsgType.Debug: sb.Append(" Debug   : "); break;
				}
				sb.Append(msg);
				string result = sb.ToString();

				if (FileLevel >= (int) msgType)
				{
					// One thread at a time opens and writes the file. A file that cannot be opened
					// loses its own line only, not the trace output or the listener call.
					lock (_fileLock)
					{
						try
						{
							if (_logFile == null) _logFile = new StreamWriter(_filePath) { AutoFlush = true };
							_logFile.WriteLine(result);
						}
						catch { }
					}
				}
				
				if (DebugOutputLevel >= (int)msgType)
				{
					System.Diagnostics.Trace.WriteLine(result);
				}

				// The listener gets the raw message without the prefix. Any failure while
				// formatting or writing is swallowed.
				if (_listener != null) _listener(msgType, now, msg);
			}
			catch { }
		}

		public static void Initialize(string logFilePath)
		{
			_filePath = logFilePath;
			_initialized = true;
			Trace(null, "<<< Logging started >>>");
		}
	}
}
