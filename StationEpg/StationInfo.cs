using System;

public class StationInfo
{
	private uint stationId;

	private uint serviceId;

	private string name;

	private uint flags;

	private uint sortOrder;

	private string logoFile;

	private string region;

	private string shortName;

	private string category;

	/// <summary>
	/// Expects exactly nine tab-separated fields: station id, service id, name, short name, region,
	/// category, logo, sort order, flags.
	/// </summary>
	public StationInfo(string line)
	{
		serviceId = uint.MaxValue;
		stationId = uint.MaxValue;
		flags = 0u;
		sortOrder = 0u;
		logoFile = null;
		category = null;
		region = null;
		shortName = null;
		name = null;
		if (line == null)
		{
			// Null input and a wrong field count both throw; a field that is not a number makes
			// uint.Parse throw.
			throw new Exception();
		}
		string[] array;
		char[] separator = new char[1] { '\t' };
		// An empty field still counts, so "1\t2\t\t\t\t\t\t0\t0" parses with empty strings.
		array = line.Split(separator);
		if (array != null && array.Length == 9)
		{
			stationId = uint.Parse(array[0]);
			serviceId = uint.Parse(array[1]);
			name = array[2];
			shortName = array[3];
			region = array[4];
			category = array[5];
			logoFile = array[6];
			sortOrder = uint.Parse(array[7]);
			flags = uint.Parse(array[8]);
			return;
		}
		throw new Exception();
	}

	public StationInfo()
	{
		// uint.MaxValue marks the station and service ids as unset.
		serviceId = uint.MaxValue;
		stationId = uint.MaxValue;
		flags = 0u;
		sortOrder = 0u;
		logoFile = null;
		category = null;
		region = null;
		shortName = null;
		name = null;
	}

	public uint StationId
	{
		get
		{
			return stationId;
		}
	}

	public uint ServiceId
	{
		get
		{
			return serviceId;
		}
	}

	public string Name
	{
		get
		{
			return name;
		}
	}

	public uint Flags
	{
		get
		{
			return flags;
		}
	}

	public uint SortOrder
	{
		get
		{
			return sortOrder;
		}
	}

	public string LogoFile
	{
		get
		{
			return logoFile;
		}
	}

	public string Region
	{
		get
		{
			return region;
		}
	}

	public string ShortName
	{
		get
		{
			return shortName;
		}
	}

	public string Category
	{
		get
		{
			return category;
		}
	}
}
