/*
 * Writes text to per-day log files under the application folder and echoes each entry to the
 * console. Each writer takes the shared lock, makes sure the month folder exists, builds the day's
 * file name, rotates a file that has reached 1 MB, and then writes. Exceptions are swallowed,
 * except in WriteLineToFullPath, which reports them. The Exception overloads split an exception
 * into its message, inner exception and stack trace.
 */
using System;
using System.IO;

namespace FennoLix
{
	public static class Logger
	{		
		/// <summary>
		/// Public lock that serializes every write in this class, so concurrent callers cannot
		/// interleave entries.
		/// </summary>
		public static object obj = new object();
		private static bool CreateDirectoryChecked;
		private const string logFile = "EnpGmpLog";
		private static string ActiveDirectory;

		/// <summary>
		/// Recomputed on every access, so the first write after a month change goes to a new
		/// yyyy-MM subfolder of Logs.
		/// </summary>
		public static string LogDirectory {
			get {
				return Path.Combine (AppDomain.CurrentDomain.BaseDirectory + "\\Logs", DateTime.Now.ToString ("yyyy-MM"));
			}
		}

		#region WriteLine ve WriteLineNoLog

		public static void WriteLine (string str)
		{
			WriteLine (str, logFile);
		}

		public static void WriteLine (string str, string fileName)
		{
			WriteLine (str, fileName, true);
		}

		/// <summary>
		/// With append false the file is overwritten and no time prefix is written, so only the
		/// last such entry remains in that day's file.
		/// </summary>
		public static void WriteLine (string str, string fileName, bool append)
		{
			try {
				lock (obj) {
					// For EnpGmpLog (9 characters) the header "====== EnpGmpLog ======" is 23
					// wide, and the footer of 7 + 9 + 7 '=' matches it. str runs straight into the
					// footer with no line break.
					var formed = "====== " + fileName + " ======" + Environment.NewLine + str + "=======" + String.Empty.PadLeft (fileName.Length, '=') + "=======";
					System.Console.WriteLine (Environment.NewLine + formed);
					// The flag left true by the previous call is cleared here, so Directory.Exists
					// runs on every call and CreateDirectory runs only when the month folder is
					// missing.
					if ((CreateDirectoryChecked || LogDirectory != ActiveDirectory))
						CreateDirectoryChecked = false;
					if ((!CreateDirectoryChecked && !Directory.Exists (LogDirectory))) {
						CreateDirectoryChecked = true;
						ActiveDirectory = LogDirectory;
						Directory.CreateDirectory (LogDirectory);
					}
					CreateDirectoryChecked = true;
					
					//Path.Combine is for save cross-(win, linux, mac) platform recommended way. https://msdn.microsoft.com/en-us/library/fyy7a5kt%28v=vs.110%29.aspx
					string logPath = Path.Combine (LogDirectory, fileName + "_" + DateTime.Today.ToString ("dd_MM_yy") + ".txt");

					//Overwritting existing files fails on some locking scenario, that's why we are moving the file and deleting if it exists.

					if (File.Exists (logPath) && new FileInfo (logPath).Length >= 1048576) {//1 MB
						File.Move (logPath, string.Format ("{0}_{1}.txt", logPath.Replace (".txt", ""), DateTime.Now.ToString ("HH_mm")));
						File.Delete (logPath);
					}

					using (StreamWriter Writer = new StreamWriter (logPath, append)) {
						if (append)
							Writer.Write (String.Format ("[{0}] - ", DateTime.Now.TimeOfDay.ToString ()));
						Writer.WriteLine (str);
					}
					System.Console.WriteLine (DateTime.Now.TimeOfDay.ToString () + " " + fileName.ToNnString () + " == > " + str);
				}
			} catch (Exception ex) {
				
			}
		}

		/// <summary>
		/// Appends a time-prefixed fragment to the default file with no newline, so later calls
		/// continue the same line.
		/// </summary>
		public static void Write (string str)
		{
			try {
				lock (obj) {
					var formed = "====== " + logFile + " ======" + Environment.NewLine + str + "=======" + String.Empty.PadLeft (logFile.Length, '=') + "=======";
					System.Console.WriteLine (Environment.NewLine + formed);
					if ((CreateDirectoryChecked || LogDirectory != ActiveDirectory))
						CreateDirectoryChecked = false;
					if ((!CreateDirectoryChecked && !Directory.Exists (LogDirectory))) {
						CreateDirectoryChecked = true;
						ActiveDirectory = LogDirectory;
						Directory.CreateDirectory (LogDirectory);
					}
					CreateDirectoryChecked = true;
					string logPath = Path.Combine (LogDirectory, logFile + "_" + DateTime.Today.ToString ("dd_MM_yy") + ".txt");
					if (File.Exists (logPath) && new FileInfo (logPath).Length >= 1048576) {//1 MB
						File.Move (logPath, string.Format ("{0}_{1}.txt", logPath.Replace (".txt", ""), DateTime.Now.ToString ("HH_mm")));
						File.Delete (logPath);
					}
					using (StreamWriter Writer = new StreamWriter (logPath, true)) {
						Writer.Write (String.Format ("[{0}] - ", DateTime.Now.TimeOfDay.ToString ()) + str);
					}
					System.Console.WriteLine (DateTime.Now.TimeOfDay.ToString () + " " + logFile.ToNnString () + " == > " + str);
				}
			} catch (Exception ex) {
				
			}
		}

		/// <summary>
		/// Appends raw text with neither a time prefix nor a newline, so it can continue a line
		/// started by Write.
		/// </summary>
		public static void AppendWrite (string str)
		{
			try {
				lock (obj) {
					var formed = "====== " + logFile + " ======" + Environment.NewLine + str + "=======" + String.Empty.PadLeft (logFile.Length, '=') + "=======";
					System.Console.WriteLine (Environment.NewLine + formed);
					if ((CreateDirectoryChecked || LogDirectory != ActiveDirectory))
						CreateDirectoryChecked = false;
					if ((!CreateDirectoryChecked && !Directory.Exists (LogDirectory))) {
						CreateDirectoryChecked = true;
						ActiveDirectory = LogDirectory;
						Directory.CreateDirectory (LogDirectory);
					}
					CreateDirectoryChecked = true;
					string logPath = Path.Combine (LogDirectory, logFile + "_" + DateTime.Today.ToString ("dd_MM_yy") + ".txt");
					if (File.Exists (logPath) && new FileInfo (logPath).Length >= 1048576) {//1 MB
						File.Move (logPath, string.Format ("{0}_{1}.txt", logPath.Replace (".txt", ""), DateTime.Now.ToString ("HH_mm")));
						File.Delete (logPath);
					}
					using (StreamWriter Writer = new StreamWriter (logPath, true)) {
						Writer.Write (str);
					}
					System.Console.WriteLine (DateTime.Now.TimeOfDay.ToString () + " " + logFile.ToNnString () + " == > " + str);
				}
			} catch (Exception ex) {
				
			}
		}

		/// <summary>
		/// Writes to an exact path with no folder creation and no rotation. It clears errorMessage
		/// on success and returns false with the exception message on failure.
		/// </summary>
		public static bool WriteLineToFullPath (string str, string filePath, bool append, ref string errorMessage)
		{
			try {
				lock (obj) {
					errorMessage = string.Empty;
					using (StreamWriter Writer = new StreamWriter (filePath, append)) {
						Writer.WriteLine (str);
					}
					System.Console.WriteLine (DateTime.Now.TimeOfDay.ToString () + " " + filePath.ToNnString () + "== > " + str);
					return true;
				}
			} catch (Exception ex) {
				errorMessage = ex.Message;
				return false;
			}
		}

		#endregion

		/// <summary>
		/// Recurses through the InnerException chain: messages are logged from outermost to
		/// innermost, then stack traces from innermost back to outermost, stopping at a null inner
		/// exception.
		/// </summary>
		public static void WriteLine (Exception ex)
		{
			if (ex == null)
				return;
			WriteLine (ex.Message);
			WriteLine (ex.InnerException);
			WriteLine (ex.StackTrace);
			Console.WriteLine (ex.Message);
		}

		public static void WriteLine (Exception ex, string fileName)
		{
			if (ex == null)
				return;
			WriteLine (ex.Message, fileName);
			WriteLine (ex.InnerException, fileName);
			WriteLine (ex.StackTrace, fileName);
		}

		public static void WriteLine (Exception ex, string title, string fileName)
		{
			if (ex == null)
				return;
			if (title.ToNnString ().Trim () != string.Empty)
				WriteLine (title, fileName);
			WriteLine (ex.Message, fileName);
			WriteLine (ex.InnerException, fileName);
			WriteLine (ex.StackTrace, fileName);
		}
	}
}
