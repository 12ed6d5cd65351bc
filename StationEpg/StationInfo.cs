/*
 * Holds one station parsed from a tab-separated line of exactly nine fields: station id, service
 * id, name, short name, region, category, logo file, sort order and flags. For example
 * "12\t34\tA\tB\tC\tD\te\t3\t1" gives station 12, service 34, sort order 3 and flags 1. A null
 * line or any other field count throws Exception. A numeric field that is empty, negative or above
 * uint.MaxValue makes uint.Parse throw.
 */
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

	public StationInfo(string line)
	{
		// Ids start at uint.MaxValue, the id that SetEnabledIds skips.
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
			throw new Exception();
		}
		string[] fields = line.Split('\t');
		if (fields != null && fields.Length == 9)
		{
			stationId = uint.Parse(fields[0]);
			serviceId = uint.Parse(fields[1]);
			name = fields[2];
			shortName = fields[3];
			region = fields[4];
			category = fields[5];
			logoFile = fields[6];
			sortOrder = uint.Parse(fields[7]);
			flags = uint.Parse(fields[8]);
			return;
		}
		throw new Exception();
	}

	public StationInfo()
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
