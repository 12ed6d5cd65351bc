/*
 * Holds the station list, which is null until loaded. Load passes LoadFile a path relative to the
 * current working directory and returns its result.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;

public partial class StationList
{
	private List<StationInfo> stations;

	public StationList()
	{
		stations = null;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public bool Load()
	{
		return LoadFile("./rsdata/stationlist.tsv");
	}

	public List<StationInfo> Stations
	{
		get
		{
			return stations;
		}
	}
}
