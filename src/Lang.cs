using System;
using System.Collections.Generic;

namespace UpdateUtil {
	/// <summary>
	/// Texts of the user interface, read from the English language file (key=value lines)
	/// </summary>
	public class Lang {
		private static readonly Lang singleton = new Lang();
		private Dictionary<string, string> arrTexts = new Dictionary<string, string>();

		private Lang() {
			foreach(string strLine in global::UpdateUtil.Properties.Resources.lang.Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries)) {
				int nPos = strLine.IndexOf('=');
				if(nPos>0) arrTexts[strLine.Substring(0, nPos)] = strLine.Substring(nPos+1);
			}
		}

		public static Lang Singleton { get { return singleton; } }

		/// <summary>
		/// Text for the key; a missing key returns the key itself
		/// </summary>
		public string this[string key] {
			get {
				string strText;
				return arrTexts.TryGetValue(key, out strText) ? strText : key;
			}
		}
	}
}
