/*
 * Tests StationList loading from rsdata/stationlist.tsv, the StationIds setter of the shared
 * EpgDataManager, and a refresh against a local EpgService that reports through Callback. Load
 * reads relative to the current directory, so LoadFrom swaps in a temp folder and restores the old
 * directory afterwards. Refresh blocks until Completed or Failed, and fails the test after 20
 * seconds.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using Xunit;
using Status = EpgDataManager.EpgStatus;

namespace StationEpg.Tests
{
	public class StationEpgTests
	{
		static bool LoadFrom(string text, out StationList list)
		{
			string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
			Directory.CreateDirectory(Path.Combine(dir, "rsdata"));
			if (text != null)
			{
				// Written as code page 932; the name checks in the first test rely on Load
				// decoding it the same way.
				File.WriteAllText(Path.Combine(dir, "rsdata", "stationlist.tsv"), text, Encoding.GetEncoding(932));
			}
			string saved = Environment.CurrentDirectory;
			Environment.CurrentDirectory = dir;
			try
			{
				list = new StationList();
				return list.Load();
			}
			finally
			{
				Environment.CurrentDirectory = saved;
				Directory.Delete(dir, true);
			}
		}

		[Fact]
		public void LoadReadsEachStationWithItsFields()
		{
			StationList list;
			// Nine tab-separated fields per line, ended by CRLF; empty text fields are accepted,
			// as the second line shows.
			Assert.True(LoadFrom("7\t1024\tさくらテレビ\tさくら\t関東\t地上\ts.png\t3\t1\r\n8\t1032\tみなと\t\t\t\t\t4\t0\r\n", out list));
			Assert.Equal(2, list.Stations.Count);
			StationInfo s = list.Stations[0];
			Assert.Equal(new object[] { 7u, 1024u, "さくらテレビ", "さくら", "関東", "地上", "s.png", 3u, 1u },
				new object[] { s.StationId, s.ServiceId, s.Name, s.ShortName, s.Region, s.Category, s.LogoFile, s.SortOrder, s.Flags });
			Assert.Equal("みなと", list.Stations[1].Name);
		}

		/// <summary>
		/// A line of only eight fields, or no file at all, makes Load return false and leaves
		/// Stations null.
		/// </summary>
		[Theory]
		[InlineData("7\t1024\tさくら\tさくら\t関東\t地上\ts.png\t3\n")]
		[InlineData(null)]
		public void LoadFailsOnAWrongLineOrAMissingFile(string text)
		{
			StationList list;
			Assert.False(LoadFrom(text, out list));
			Assert.Null(list.Stations);
		}

		[Fact]
		public void StationIdsSkipsNoIdAndKeepsOneEntryPerStation()
		{
			EpgDataManager manager = EpgDataManager.GetInstance();
			// uint.MaxValue is dropped, each set replaces the whole list, and the ids come back in
			// ascending order.
			manager.StationIds = new List<uint> { 501, uint.MaxValue, 502 };
			Assert.Equal(new List<uint> { 501, 502 }, manager.StationIds);
			manager.StationIds = new List<uint> { 502 };
			Assert.Equal(new List<uint> { 502 }, manager.StationIds);
			manager.StationIds = new List<uint> { 502, 501 };
			Assert.Equal(new List<uint> { 501, 502 }, manager.StationIds);
		}

		static int FreePort()
		{
			// Port 0 lets the system pick a free loopback port. It is released before returning,
			// so a later bind can still lose it to another process.
			TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			int port = ((IPEndPoint)probe.LocalEndpoint).Port;
			probe.Stop();
			return port;
		}

		// Runs one refresh against 127.0.0.1:port and returns each status with its data.
		static List<KeyValuePair<Status, object>> Refresh(int port, params uint[] ids)
		{
			List<KeyValuePair<Status, object>> log = new List<KeyValuePair<Status, object>>();
			ManualResetEvent done = new ManualResetEvent(false);
			EpgDataManager manager = EpgDataManager.GetInstance();
			manager.RequestUrl = "127.0.0.1:" + port + "/service/getepgdata";
			manager.Identifier = "tester";
			manager.StationIds = new List<uint>(ids);
			manager.Callback = (status, data) =>
			{
				log.Add(new KeyValuePair<Status, object>(status, data));
				// Only these two statuses end a refresh; Started and Progress just add to the log.
				if (status == Status.Completed || status == Status.Failed)
				{
					done.Set();
				}
			};
			Assert.True(manager.RequestRefresh());
			// The 20-second bound makes a refresh that never finishes fail the test instead of
			// hanging it.
			Assert.True(done.WaitOne(20000));
			return log;
		}

		[Fact]
		public void RefreshReportsEachStationAndCompletesWithTheirData()
		{
			int port = FreePort();
			using (new EpgService(port, new uint[] { 601, 602 }))
			{
				List<KeyValuePair<Status, object>> log = Refresh(port, 601, 602);
				Assert.Equal(new List<Status> { Status.Started, Status.Progress, Status.Progress, Status.Completed },
					log.ConvertAll(e => e.Key));
				// Each Progress carries the id of the station just fetched, in the order the ids
				// were requested.
				Assert.Equal(new object[] { 601u, 602u }, new[] { log[1].Value, log[2].Value });
				Dictionary<uint, string> data = (Dictionary<uint, string>)log[3].Value;
				Assert.Equal(2, data.Count);
				Assert.StartsWith("601\t", data[601]);
				Assert.Contains("of station 602 for tester", data[602]);
			}
		}

		[Fact]
		public void RefreshWithNoServiceFails()
		{
			// The port is free but nothing listens on it, so the request fails and Failed carries
			// the WebException.
			List<KeyValuePair<Status, object>> log = Refresh(FreePort(), 601);
			Assert.Equal(Status.Started, log[0].Key);
			Assert.Equal(Status.Failed, log[1].Key);
			Assert.IsType<WebException>(log[1].Value);
		}

		[Fact]
		public void DisposeEndsTheWorkerThread()
		{
			// A manager of its own, so the shared instance keeps its worker for the other tests.
			EpgDataManager manager = (EpgDataManager)Activator.CreateInstance(typeof(EpgDataManager), true);
			// The non-public worker field is read by reflection to reach its WorkerThread.
			object worker = typeof(EpgDataManager).GetField("worker", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(manager);
			Thread thread = (Thread)worker.GetType().GetField("WorkerThread").GetValue(worker);
			Assert.True(thread.IsAlive);
			manager.Dispose();
			// This check passes only if Dispose returns after the thread has ended.
			Assert.False(thread.IsAlive);
		}
	}
}
