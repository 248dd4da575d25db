/*
 * Entry point. Starts logging with no log file, takes the UI culture from a locale ID in the
 * registry, installs handlers that log unhandled exceptions, and runs the Main form with the first
 * command-line argument or an empty string.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Lang = ZalriNia.CameraStatusReport.Properties.Resources;

namespace ZalriNia.CameraStatusReport
{
	static class Program
	{
		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main(string[] args)
		{
			Log.Initialize(null);
			int localeId = 0;

			// The current-user key is tried first. CreateSubKey creates missing keys, so rk is
			// never null.
			RegistryKey rk = Registry.CurrentUser.CreateSubKey("Software").CreateSubKey("A&H").CreateSubKey("LuxRiot");
			RegistryKey rkLocale = rk.OpenSubKey("Locale");
			if (rkLocale != null)
			{
				object val = rkLocale.GetValue("Default");
				if (val != null) int.TryParse(val.ToString(), out localeId);
			}

			// Zero means no usable value was found, so the machine-wide key is tried next. It is
			// only read, as a user who is not an administrator may not write it; a missing key
			// leaves rk null.
			if (localeId == 0)
			{
				rk = Registry.LocalMachine.OpenSubKey("Software\\A&H\\LuxRiot");
				rkLocale = rk?.OpenSubKey("Locale");
				if (rkLocale != null)
				{
					object val = rkLocale.GetValue("Default");
					if (val != null) int.TryParse(val.ToString(), out localeId);
				}
			}

			if (localeId != 0)
			{
				// The ID is used as a Windows culture identifier; false turns off user overrides
				// of that culture.
				Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(localeId, false);
			}

			// Both handlers only write the exception to the log.
			Application.ThreadException += UiExceptionHanlder;
			AppDomain.CurrentDomain.UnhandledException += NonUiExceptionHanlder;

			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			Application.Run(new Main(args.Length > 0 ? args[0] : ""));
		}

		private static void UiExceptionHanlder(object sender, ThreadExceptionEventArgs e)
		{
			Log.Error(null, "UI exception" + e.Exception);
		}

		private static void NonUiExceptionHanlder(object sender, UnhandledExceptionEventArgs e)
		{
			Log.Error(null, "Unhandled exception: " + e.ExceptionObject);
		}
	}
}
