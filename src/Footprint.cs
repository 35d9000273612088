/*
 * Reads a footprint file in which each INI section describes one device, and builds one Footprint
 * per section holding a flat key/value table. The MLM and license strings are read from
 * content.info and content.lic in the footprint's folder, and every section gets the same values.
 * Map and resource folders are resolved against that folder. ChangeMlm rewrites both files and
 * updates the table, and ToUrlParams turns the table into an update query string. The constructor
 * is private, so instances come only from LoadFootprintFile.
 */
using System;
using System.IO;
using System.Collections.Generic;
using UpdateUtil.Services;

namespace UpdateUtil {
	/// <summary>
	/// Footprint file - information about data content in device
	/// </summary>
	public class Footprint {
		/// <summary>
		/// Filled only by LoadFootprintFile; the indexer and GetValue return an empty string for
		/// any key not in it.
		/// </summary>
		private Dictionary<string, string> arrParams;
		private string strMapFolder = string.Empty;
		private string strResFolder = string.Empty;
		private string strDescription = string.Empty;
		/// <summary>
		/// Set when uu_info.dat exists in the resolved map folder.
		/// </summary>
		private bool isCustom;

		private Footprint() {
			arrParams = new Dictionary<string, string>();
		}

		#region Properties

		public string this[string key] {
			get {
				if(arrParams==null || !arrParams.ContainsKey(key)) return string.Empty;
				return arrParams[key];
			}
		}

		/// <summary>
		/// Get item value in string format
		/// </summary>
		/// <param name="key">key name</param>
		/// <returns>value as string</returns>
		public string GetValue(string key) {
			if(arrParams==null || !arrParams.ContainsKey(key)) return string.Empty;
			return arrParams[key];
		}

		public string MapFolder { get { return strMapFolder; } }
        
		public string ResFolder { get { return strResFolder; } }

		public string Description {
			get {
				//"model - app version device / user"
				string strRet = string.Format("{0} - {1} {2} {3}", 
					this["model"], 
					this["app"], 
					this["version"], 
					this["device"]);
				// The user part is added only when it is non-empty: model "X", app "A", version
				// "1", device "D" and no user give "X - A 1 D".
				if(this["user"]!=string.Empty) strRet += " / " + this["user"];
				return strRet;
			}
		}

		/// <summary>
		/// Returns true if this is custom device
		/// </summary>
		public bool IsCustom { get { return isCustom; } }

		/// <summary>
		/// Get platform as numeric value
		/// </summary>
		public int Platform {
			get {
				// The match is exact and case-sensitive, so a missing or unlisted platform yields
				// 0.
				switch(this["platform"]) {
					case "win32":
						return 1;
					case "wince":
						return 2;
					case "pocketpc":
						return 3;
					case "linux":
						return 4;
					case "android":
						return 5;
					case "symbian":
						return 6;
					case "macos":
						return 7;
					case "bada":
						return 8;
				}
				return 0;
			}
		}

		#endregion

		/// <summary>
		/// Change MLM and license number
		/// </summary>
		/// <param name="strFootprintPath">footprint file (fprint.ebf)</param>
		/// <param name="strMlm">new MLM number</param>
		/// <param name="strLic">license numbers seperated by '-'</param>
		/// <returns>true if writing is successful</returns>
		public bool ChangeMlm(string strFootprintPath, string strMlm, string strLic) {
			//do not change anything if values are empty
			if(strMlm=="" || strLic=="") return true;
			// Either value being empty returns true without touching any file. Any exception is
			// logged and gives false, and the table is left unchanged.
			try {
				string strPath = Path.GetDirectoryName(strFootprintPath);
				if(strPath==null || strPath==string.Empty) return false;
				// Adding the trailing backslash lets the file names below be joined directly to
				// the directory.
				if(strPath[strPath.Length-1]!='\\') strPath += "\\";

				string strPathInfo = strPath+"content.info";
				string strPathLic = strPath+"content.lic";

				// content.info is replaced outright, while content.lic is merged. If the merge
				// throws, content.info has already been written but the table is not updated.
				File.WriteAllText(strPathInfo, strMlm);
				string strNewLic = _WriteLic(strPathLic, strLic);

				arrParams["mlm"] = strMlm;
				arrParams["lic"] = strNewLic;

				return true;
			} catch(Exception ex) {
				Log.Singleton.Add(ex.ToString());
			}
			return false;
		}

		/// <summary>
		/// Lowercases both the stored and the new list, and appends each new item with a leading
		/// '-' unless the stored text already contains it. For example, stored "a1-b2" with input
		/// "B2-C3" writes "a1-b2-c3", while a missing file with input "c3" writes "-c3". Returns
		/// the written text.
		/// </summary>
		private string _WriteLic(string strPath, string strLic) {
			string strNewLic = string.Empty;
			if(File.Exists(strPath)) strNewLic = File.ReadAllText(strPath).ToLower();			
			string[] arrLics = strLic.ToLower().Split('-');
			foreach(string strItem in arrLics) {
				if(strNewLic.IndexOf(strItem)==-1) {
					strNewLic += "-" + strItem;
				}
			}
			File.WriteAllText(strPath, strNewLic);
			return strNewLic;
		}

		/// <summary>
		/// Load footprint file
		/// </summary>
		/// <param name="strFootprintPath">full path to footprint file</param>
		/// <returns>Footprint array</returns>
		public static Footprint[] LoadFootprintFile(string strFootprintPath) {
			// A path with no directory part, or any exception during reading, gives null instead
			// of an array.
			try {
				string strPath = Path.GetDirectoryName(strFootprintPath);
				if(strPath==null || strPath==string.Empty) return null;
				if(strPath[strPath.Length-1]!='\\') strPath += "\\";

				string strPathInfo = strPath+"content.info";
				string strPathLic = strPath+"content.lic";

				string strMlm = string.Empty;
				string strLic = string.Empty;
				// A missing file leaves its value empty in every footprint.
				if(File.Exists(strPathInfo)) strMlm = File.ReadAllText(strPathInfo);
				if(File.Exists(strPathLic)) strLic = File.ReadAllText(strPathLic);
				
				List<Footprint> arr = new List<Footprint>();

				IniFile fpFile = new IniFile(strFootprintPath);

				//search all sections
				string[] arrSections = fpFile.GetSections();
				// Each section gets its own Footprint and a fresh table, so the fixed keys added
				// below never collide.
				foreach(string strSection in arrSections) {
					Footprint fp = new Footprint();

					fp.strMapFolder = fpFile.GetValue(strSection,"mappath");
					fp.strResFolder = fpFile.GetValue(strSection,"respath");
					if(fp.strMapFolder!=string.Empty) {
						// Drops the first character of the stored path before joining it to the
						// footprint directory: "E:\" with "\maps" gives "E:\maps", and a slash is
						// added afterwards. An empty value falls back to the directory itself.
						fp.strMapFolder = strPath+fp.strMapFolder.Substring(1);
					} else {
						fp.strMapFolder = strPath;
					}
					if(fp.strResFolder!=string.Empty) {
						fp.strResFolder = strPath+fp.strResFolder.Substring(1);
					} else {
						fp.strResFolder = strPath;		
					}
					fp.strMapFolder += "\\";
					fp.strResFolder += "\\";

					string strPathVersionInfo = fp.strMapFolder+"uu_info.dat";
					if(File.Exists(strPathVersionInfo)) fp.isCustom = true;					

					fp.arrParams.Add("device",strSection);
					fp.arrParams.Add("lang",fpFile.GetValue(strSection,"lang"));
					fp.arrParams.Add("user",fpFile.GetValue(strSection,"user"));

					string strApp = fpFile.GetValue(strSection,"app");					
					if(fp.isCustom) {
						// For custom devices, non-empty content of uu_info.dat replaces the app
						// value from the section.
						string strGps = File.ReadAllText(strPathVersionInfo);
						strApp = strGps==null || strGps==string.Empty ? strApp : strGps;
					}
					fp.arrParams.Add("app",strApp);

					fp.arrParams.Add("brand",fpFile.GetValue(strSection,"brand"));
					fp.arrParams.Add("Customer",fpFile.GetValue(strSection,"Customer"));
					fp.arrParams.Add("ref",fpFile.GetValue(strSection,"ref"));
					fp.arrParams.Add("version",fpFile.GetValue(strSection,"version"));
					fp.arrParams.Add("build",fpFile.GetValue(strSection,"build"));
					fp.arrParams.Add("platform",fpFile.GetValue(strSection,"platform"));
					fp.arrParams.Add("manufacturer",fpFile.GetValue(strSection,"manufacturer"));
					fp.arrParams.Add("model",fpFile.GetValue(strSection,"model"));
					fp.arrParams.Add("mlm",strMlm);
					fp.arrParams.Add("lic",strLic);
					fp.arrParams.Add("activated",fpFile.GetValue(strSection,"activated"));
					fp.arrParams.Add("protocol",fpFile.GetValue(strSection,"protocol"));
					fp.arrParams.Add("map_version",fpFile.GetValue(strSection,"map_version"));
					fp.arrParams.Add("lang_version",fpFile.GetValue(strSection,"lang_version"));
					fp.arrParams.Add("cityGuide_version",fpFile.GetValue(strSection,"cityGuide_version"));
					fp.arrParams.Add("speedCam_version",fpFile.GetValue(strSection,"speedCam_version"));
					fp.arrParams.Add("voice_ver",fpFile.GetValue(strSection,"voice_ver"));
					fp.arrParams.Add("tts_version",fpFile.GetValue(strSection,"tts_version"));
					fp.arrParams.Add("resolution",fpFile.GetValue(strSection,"resolution"));
					fp.arrParams.Add("dpi",fpFile.GetValue(strSection,"dpi"));
					fp.arrParams.Add("icon",fpFile.GetValue(strSection,"icon"));
					fp.arrParams.Add("3daccel",fpFile.GetValue(strSection,"3daccel"));

					arr.Add(fp);
				}

				return arr.ToArray();
			} catch {
				return null;
			}
		}

		/// <summary>
		/// Build url parameters for update
		/// </summary>
		/// <returns>url paramters</returns>
		public string ToUrlParams() {
			// Keys follow the table's enumeration order, and values are inserted as stored. Each
			// pair starts with '&', and the final Substring removes the first one.
			string strRet = string.Empty;
			foreach(string strKey in arrParams.Keys) {	
				//we keep 'user', device, etc... data for internal use so exclude them
				//from parameters sent to update server
				if(strKey=="user" || strKey=="device" || strKey=="platform" || strKey=="app" ||
					strKey=="version" || strKey=="build" || strKey=="mlm" || strKey=="lic"
					|| strKey=="brand") continue;
				strRet += string.Format("&{0}={1}", strKey, arrParams[strKey]);			
			}
			return strRet.Substring(1);
		}
	}
}
