// Stand-in for the CD drive: Mono on Linux reports no CDFS drive and no volume label.
// The drives are read from AUTORUN_DRIVES, entries FORMAT:LABEL separated by ';'
// (for example "CDFS:PWP-20101-i586;NTFS:DATA"); an entry with no label is a drive with no disc.
using System;

namespace autorun
{
	public class DriveInfo
	{
		public string DriveFormat;
		public string VolumeLabel;

		public bool IsReady
		{
			get
			{
				return VolumeLabel != "";
			}
		}

		public static DriveInfo[] GetDrives()
		{
			string[] entries = (Environment.GetEnvironmentVariable("AUTORUN_DRIVES") ?? "").Split(new char[] {';'}, StringSplitOptions.RemoveEmptyEntries);
			DriveInfo[] drives = new DriveInfo[entries.Length];
			for (int i = 0; i < entries.Length; i++)
			{
				string[] entry = entries[i].Split(':');
				drives[i] = new DriveInfo();
				drives[i].DriveFormat = entry[0];
				drives[i].VolumeLabel = entry.Length > 1 ? entry[1] : "";
			}
			return drives;
		}
	}
}
