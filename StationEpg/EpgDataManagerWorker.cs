using System;
using System.Collections.Generic;
using System.Net;
using System.Threading;

public partial class EpgDataManager
{
	private partial class Worker
	{
		/// <summary>
		/// The worker thread's body: on each update request it asks the EPG service for every
		/// enabled station and reports through the settings' callback; a stop request ends it.
		/// </summary>
		public void Run()
		{
			WaitHandle[] handles = new WaitHandle[2] { StopEvent, UpdateEvent };
			// WaitAny returns the lowest signalled index, so a stop wins over a pending update.
			while (WaitHandle.WaitAny(handles) != 0)
			{
				UpdateEvent.Reset();
				StatusCallback callback = Settings.Callback;
				callback?.Invoke(EpgStatus.Started, null);
				try
				{
					// Station id to the EPG data the service sent for it.
					Dictionary<uint, string> data = new Dictionary<uint, string>();
					using (WebClient client = new WebClient())
					{
						WebProxy proxy = Settings.Proxy;
						if (proxy != null)
						{
							client.Proxy = proxy;
						}
						foreach (uint id in Settings.GetEnabledIds(Entry.EntryKind.Station))
						{
							data[id] = client.DownloadString("http://" + Settings.RequestUrl + "?id=" +
								Uri.EscapeDataString(Settings.Identifier) + "&station=" + id);
							callback?.Invoke(EpgStatus.Progress, id);
						}
					}
					callback?.Invoke(EpgStatus.Completed, data);
				}
				catch (Exception ex)
				{
					callback?.Invoke(EpgStatus.Failed, ex);
				}
			}
		}
	}
}
