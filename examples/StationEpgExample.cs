using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;

/// <summary>
/// The station list shipped with StationEpg, then one EPG refresh against the EpgService
/// stand-in (stubs/EpgService), started here on a free port of 127.0.0.1.
/// </summary>
static class StationEpgExample
{
	public static void Run()
	{
		// Load reads ./rsdata/stationlist.tsv, which ships beside the program.
		string saved = Environment.CurrentDirectory;
		Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
		StationList list = new StationList();
		bool loaded = list.Load();
		Environment.CurrentDirectory = saved;
		Console.WriteLine("Station list loaded: " + loaded);
		if (!loaded)
		{
			return;
		}
		foreach (StationInfo s in list.Stations)
		{
			Console.WriteLine("  {0} service {1}: {2} ({3}), {4}, {5}", s.StationId, s.ServiceId, s.Name, s.ShortName, s.Region, s.Category);
		}

		TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
		probe.Start();
		int port = ((IPEndPoint)probe.LocalEndpoint).Port;
		probe.Stop();
		uint[] ids = { list.Stations[0].StationId, list.Stations[1].StationId };
		using (new EpgService(port, ids))
		{
			EpgDataManager manager = EpgDataManager.GetInstance();
			manager.RequestUrl = "127.0.0.1:" + port + "/service/getepgdata";
			manager.Identifier = "example";
			manager.StationIds = new List<uint>(ids);
			ManualResetEvent done = new ManualResetEvent(false);
			manager.Callback = (status, data) =>
			{
				// Progress carries the station id, Completed the EPG data by station, Failed the error.
				Dictionary<uint, string> received = data as Dictionary<uint, string>;
				Console.WriteLine("EPG status {0}: {1}", status, received != null ? received.Count + " stations" : data);
				if (received != null)
				{
					foreach (KeyValuePair<uint, string> epg in received)
					{
						Console.Write("  station " + epg.Key + ":\n" + epg.Value);
					}
				}
				if (status == EpgDataManager.EpgStatus.Completed || status == EpgDataManager.EpgStatus.Failed)
				{
					done.Set();
				}
			};
			Console.WriteLine("Refresh requested: " + manager.RequestRefresh());
			done.WaitOne(20000);
		}
	}
}
