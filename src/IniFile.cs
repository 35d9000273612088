using System;
using System.IO;
using System.Collections.Generic;

namespace UpdateUtil {
	/// <summary>
	/// INI file read once in managed code; names match case-insensitively
	/// </summary>
	public class IniFile {
		private List<string> arrSections = new List<string>();
		private Dictionary<string, Dictionary<string, string>> arrValues = new Dictionary<string, Dictionary<string, string>>(StringComparer.OrdinalIgnoreCase);

		public IniFile(string strPath) {
			if(!File.Exists(strPath)) return;
			Dictionary<string, string> section = null;
			foreach(string strItem in File.ReadAllLines(strPath)) {
				string strLine = strItem.Trim();
				if(strLine.StartsWith("[") && strLine.EndsWith("]")) {
					string strName = strLine.Substring(1, strLine.Length-2).Trim();
					if(!arrValues.TryGetValue(strName, out section)) {
						section = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
						arrValues.Add(strName, section);
						arrSections.Add(strName);
					}
				} else if(section!=null && !strLine.StartsWith(";")) {
					int nPos = strLine.IndexOf('=');
					string strKey = nPos>0 ? strLine.Substring(0, nPos).Trim() : string.Empty;
					// the first value of a key is kept
					if(strKey!=string.Empty && !section.ContainsKey(strKey)) section.Add(strKey, strLine.Substring(nPos+1).Trim());
				}
			}
		}

		/// <summary>
		/// Section names in the file's order
		/// </summary>
		public string[] GetSections() {
			return arrSections.ToArray();
		}

		/// <summary>
		/// Get value; string.Empty when the section or the key is missing
		/// </summary>
		public string GetValue(string strSection, string strKey) {
			Dictionary<string, string> section;
			string strValue;
			if(arrValues.TryGetValue(strSection, out section) && section.TryGetValue(strKey, out strValue)) return strValue;
			return string.Empty;
		}
	}
}
