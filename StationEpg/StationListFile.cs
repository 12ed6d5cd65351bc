using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

public partial class StationList
{
	/// <summary>
	/// Reads one station per line of the Shift-JIS file; a missing file or a line StationInfo
	/// refuses gives false and leaves the stations as they were.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	private bool LoadFile(string path)
	{
		try
		{
			List<StationInfo> list = new List<StationInfo>();
			foreach (string line in File.ReadAllLines(path, Encoding.GetEncoding("shift_jis")))
			{
				list.Add(new StationInfo(line));
			}
			stations = list;
			return true;
		}
		catch (Exception)
		{
			return false;
		}
	}
}
