using System;
using System.IO;

namespace UpdateUtil {
	/// <summary>
	/// Log file UpdateUtil.log in the temp folder
	/// </summary>
	public class Log {
		private static readonly Log singleton = new Log();
		private readonly string strPath = Path.Combine(Path.GetTempPath(), "UpdateUtil.log");
		private readonly object lockFile = new object();

		public static Log Singleton { get { return singleton; } }

		/// <summary>
		/// Append a line with date and time; a failed write is dropped
		/// </summary>
		/// <param name="text">text of the line</param>
		public void Add(string text) {
			lock(lockFile) {
				try {
					File.AppendAllText(strPath, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + text + Environment.NewLine);
				} catch {
				}
			}
		}
	}
}
