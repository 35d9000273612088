using System;
using System.Collections.Generic;
using System.Management;
using System.IO;
using UpdateUtil.Services;

namespace UpdateUtil {
	/// <summary>
	/// Disk.
	/// </summary>
    public abstract class DiskBase {
		/// <summary>
		/// Disk types
		/// </summary>
		public enum DiskType {
			/// <summary>
			/// Members have no explicit values, so inserting or reordering them changes the numeric
			/// value of the existing ones.
			/// </summary>
			CyradexDisk,
			CustomDisk,
			CyradexOldDisk
		}

		protected DiskType type;

		#region Properties

		/// <summary>
		/// Disk type
		/// </summary>
		public DiskType Type { get { return type; } }

		/// <summary>
		/// Check if disk is plugged in
		/// </summary>
		public virtual bool IsPluggedIn { get { return false; } }

		/// <summary>
		/// Check if disk is writable
		/// </summary>
		public virtual bool IsWritable { get { return false; } }

		#endregion

		/// <summary>
		/// Returns all map files from map directory
		/// </summary>
		/// <returns></returns>
		public abstract List<FileInfo> GetMapFiles();
	}
}
