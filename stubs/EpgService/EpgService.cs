// Stand-in for the EPG service that EpgDataManager (StationEpg) asks for EPG data; the real
// service cannot be had here. It listens on http://127.0.0.1:<port>/ and answers
// GET <any path>?id=<identifier>&station=<station id> for a station it was started with by
// that station's EPG lines, made from the request, and 404 for any other station.
// Run: mono EpgService.exe <port> <station id>...   (Ctrl+C stops it)
using System;
using System.Collections.Generic;
using System.Net;
using System.Text;
using System.Threading;

public class EpgService : IDisposable
{
	private HttpListener listener = new HttpListener();

	private List<uint> stations;

	public EpgService(int port, IEnumerable<uint> stationIds)
	{
		stations = new List<uint>(stationIds);
		listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
		listener.Start();
		Thread thread = new Thread(Serve);
		thread.IsBackground = true;
		thread.Start();
	}

	private void Serve()
	{
		while (true)
		{
			HttpListenerContext context;
			try
			{
				context = listener.GetContext();
			}
			catch (Exception)
			{
				// Dispose stopped the listener.
				return;
			}
			Answer(context);
		}
	}

	private void Answer(HttpListenerContext context)
	{
		string station = context.Request.QueryString["station"];
		string identifier = context.Request.QueryString["id"];
		uint id;
		StringBuilder text = new StringBuilder();
		if (uint.TryParse(station, out id) && stations.Contains(id))
		{
			// Four six-hour programmes from today 00:00: station, start, minutes, title.
			for (int i = 0; i < 4; i++)
			{
				text.AppendFormat("{0}\t{1:yyyy-MM-dd HH:mm}\t360\tProgramme {2} of station {0} for {3}\n",
					id, DateTime.Today.AddHours(i * 6), i + 1, identifier);
			}
		}
		else
		{
			context.Response.StatusCode = 404;
			text.Append("unknown station " + station);
		}
		byte[] bytes = Encoding.UTF8.GetBytes(text.ToString());
		context.Response.ContentType = "text/plain; charset=utf-8";
		context.Response.ContentLength64 = bytes.Length;
		context.Response.OutputStream.Write(bytes, 0, bytes.Length);
		context.Response.Close();
	}

	public void Dispose()
	{
		listener.Close();
	}

	public static void Main(string[] args)
	{
		List<uint> ids = new List<uint>();
		for (int i = 1; i < args.Length; i++)
		{
			ids.Add(uint.Parse(args[i]));
		}
		new EpgService(int.Parse(args[0]), ids);
		Console.WriteLine("EPG service stand-in on http://127.0.0.1:{0}/ for stations {1}", args[0],
			string.Join(" ", ids));
		Thread.Sleep(Timeout.Infinite);
	}
}
