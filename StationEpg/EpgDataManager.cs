/*
 * Keeps one shared instance that owns a settings store and a background worker thread built on it.
 * The public properties forward into EpgSettings, where one reader-writer lock guards every field.
 * The Worker holds the same EpgSettings reference, so a change made here is visible to its next
 * read. RequestRefresh signals the worker's update event. Dispose signals its stop event and then
 * blocks until the thread ends.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Runtime.InteropServices;
using System.Threading;

public partial class EpgDataManager : IDisposable
{
	private uint status;
	private Worker worker;
	private EpgSettings settings;
	private ReaderWriterLock syncLock;

	/// <summary>
	/// Builds settings, then a worker sharing them, then the worker's thread, started here as a
	/// background thread so that it never keeps the process alive.
	/// </summary>
	private EpgDataManager()
	{
		status = 0u;
		worker = null;
		settings = null;
		syncLock = new ReaderWriterLock();
		syncLock.AcquireWriterLock(Timeout.Infinite);
		settings = new EpgSettings();
		if (settings != null)
		{
			worker = new Worker(settings);
		}
		ThreadStart threadStart = null;
		if (worker != null)
		{
			threadStart = new ThreadStart(worker.Run);
			if (threadStart != null)
			{
				worker.WorkerThread = new Thread(threadStart);
				worker.WorkerThread.IsBackground = true;
				worker.WorkerThread.Start();
			}
		}
		syncLock.ReleaseWriterLock();
	}

	private void Destroy()
	{
		StopWorker();
	}

	/// <summary>
	/// Signals the worker to stop and waits for its thread to end.
	/// </summary>
	private void StopWorker()
	{
		if (worker != null)
		{
			// StopEvent is manual-reset and stays set, so once the thread has ended a repeated
			// StopWorker call returns from Join at once.
			worker.StopEvent.Set();
			// Blocks the caller until the worker thread ends; calling this from the worker thread
			// itself would make it wait on itself forever.
			worker.WorkerThread.Join();
		}
	}

	/// <summary>
	/// Built during type initialization, so the worker thread is already running when GetInstance
	/// first returns.
	/// </summary>
	private static EpgDataManager instance = new EpgDataManager();

	public static EpgDataManager GetInstance()
	{
		return instance;
	}

	/// <summary>
	/// The getter returns a fresh list of enabled station ids in the order their entries were first
	/// added. The setter makes exactly the given ids enabled, as traced in SetEnabledIds.
	/// </summary>
	public List<uint> StationIds
	{
		get
		{
			if (settings != null)
			{
				return settings.GetEnabledIds(Entry.EntryKind.Station);
			}
			return null;
		}
		set
		{
			if (settings != null)
			{
				settings.SetEnabledIds(Entry.EntryKind.Station, value);
			}
		}
	}

	/// <summary>
	/// Sent with each request to the EPG service.
	/// </summary>
	public string Identifier
	{
		get
		{
			if (settings != null)
			{
				return settings.Identifier;
			}
			return null;
		}
		set
		{
			if (settings != null)
			{
				settings.Identifier = value;
			}
		}
	}

	/// <summary>
	/// The proxy the requests go through; the system default when unset.
	/// </summary>
	public WebProxy Proxy
	{
		get
		{
			if (settings != null)
			{
				return settings.Proxy;
			}
			return null;
		}
		set
		{
			if (settings != null)
			{
				settings.Proxy = value;
			}
		}
	}

	/// <summary>
	/// Receives each EpgStatus of a refresh, on the worker thread.
	/// </summary>
	public StatusCallback Callback
	{
		get
		{
			if (settings != null)
			{
				return settings.Callback;
			}
			return null;
		}
		set
		{
			if (settings != null)
			{
				settings.Callback = value;
			}
		}
	}

	/// <summary>
	/// The EPG service address without its scheme; the worker asks it over http.
	/// </summary>
	public string RequestUrl
	{
		get
		{
			if (settings != null)
			{
				return settings.RequestUrl;
			}
			return null;
		}
		set
		{
			if (settings != null)
			{
				settings.RequestUrl = value;
			}
		}
	}

	/// <summary>
	/// Returns the result of EventWaitHandle.Set, so false means there is no worker or the signal
	/// failed. The event is manual-reset and stays signaled until it is reset, so several calls
	/// before then count as one request.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	public bool RequestRefresh()
	{
		if (worker != null)
		{
			return worker.UpdateEvent.Set();
		}
		return false;
	}

	protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			StopWorker();
		}
	}

	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
	}

	/// <summary>
	/// Holds one station or genre id with an Enabled flag; SetEnabledIds only disables entries and
	/// never removes them.
	/// </summary>
	private class Entry
	{
		public uint Id;

		public EntryKind Kind;

		public ValueType Tag;

		public bool Enabled;

		public Entry()
		{
		}

		public enum EntryKind : int
		{
			Genre = 1,
			Station = 0
		}
	}

	/// <summary>
	/// Every setting sits behind entriesLock, so readers run together and a writer excludes them
	/// all. The setters ignore null, so a value cannot be cleared through them once it is set.
	/// </summary>
	private class EpgSettings
	{
		[return: MarshalAs(UnmanagedType.U1)]
		private bool IsReadable()
		{
			return true;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		private bool IsWritable()
		{
			return true;
		}

		/// <summary>
		/// Searches linearly for the first entry with this kind and id. It takes no lock itself, so
		/// callers must already hold entriesLock, as SetEnabledIds does with its writer lock.
		/// </summary>
		private Entry FindEntry(Entry.EntryKind kind, uint id)
		{
			using (List<Entry>.Enumerator enumerator = entries.GetEnumerator())
				while (enumerator.MoveNext())
				{
					Entry current = enumerator.Current;
					if (current.Id == id && current.Kind == kind)
					{
						return current;
					}
				}
			return null;
		}

		private WebProxy proxy = null;

		private string identifier = null;

		private string requestUrl = null;

		private StatusCallback callback = null;

		private List<Entry> entries = new List<Entry>();

		private ReaderWriterLock entriesLock = new ReaderWriterLock();

		public EpgSettings()
		{
			// Default service address; RequestUrl sets another.
			requestUrl = "epg.example/service/getepgdata";
		}

		public string Identifier
		{
			get
			{
				// Yields String.Empty rather than null while no identifier has been set.
				string result = string.Empty;
				entriesLock.AcquireReaderLock(Timeout.Infinite);
				if (identifier != null)
				{
					result = identifier;
				}
				entriesLock.ReleaseReaderLock();
				return result;
			}
			set
			{
				entriesLock.AcquireWriterLock(Timeout.Infinite);
				if (value != null)
				{
					identifier = value;
				}
				entriesLock.ReleaseWriterLock();
			}
		}

		public string RequestUrl
		{
			get
			{
				entriesLock.AcquireReaderLock(Timeout.Infinite);
				string result = requestUrl;
				entriesLock.ReleaseReaderLock();
				return result;
			}
			set
			{
				entriesLock.AcquireWriterLock(Timeout.Infinite);
				if (value != null)
				{
					requestUrl = value;
				}
				entriesLock.ReleaseWriterLock();
			}
		}

		public WebProxy Proxy
		{
			get
			{
				WebProxy result = null;
				entriesLock.AcquireReaderLock(Timeout.Infinite);
				if (proxy != null)
				{
					// Hands out a new WebProxy built from the stored address alone, so changing
					// the returned object leaves the stored one as it was. The setter likewise
					// keeps only value.Address, so other proxy settings such as credentials are
					// not kept.
					result = new WebProxy(proxy.Address);
				}
				entriesLock.ReleaseReaderLock();
				return result;
			}
			set
			{
				entriesLock.AcquireWriterLock(Timeout.Infinite);
				if (value != null)
				{
					proxy = new WebProxy(value.Address);
				}
				entriesLock.ReleaseWriterLock();
			}
		}

		public StatusCallback Callback
		{
			get
			{
				StatusCallback result = null;
				entriesLock.AcquireReaderLock(Timeout.Infinite);
				if (callback != null)
				{
					result = (StatusCallback)callback.Clone();
				}
				entriesLock.ReleaseReaderLock();
				return result;
			}
			set
			{
				entriesLock.AcquireWriterLock(Timeout.Infinite);
				if (value != null)
				{
					callback = (StatusCallback)value.Clone();
				}
				entriesLock.ReleaseWriterLock();
			}
		}

		public List<uint> GetEnabledIds(Entry.EntryKind kind)
		{
			List<uint> result = new List<uint>();
			entriesLock.AcquireReaderLock(Timeout.Infinite);
			if (result != null)
			{
				if (entries != null)
				{
					using (List<Entry>.Enumerator enumerator = entries.GetEnumerator())
						while (enumerator.MoveNext())
						{
							Entry current = enumerator.Current;
							if (current.Kind == kind && current.Enabled)
							{
								result.Add(current.Id);
							}
						}
				}
			}
			entriesLock.ReleaseReaderLock();
			return result;
		}

		/// <summary>
		/// Disables every entry of the kind, then enables or adds each listed id and skips
		/// uint.MaxValue. For example, with stations 5 and 7 enabled, [7, 9, uint.MaxValue] leaves
		/// 5 disabled, keeps 7 enabled and adds 9, so GetEnabledIds returns [7, 9]. A repeated id
		/// finds the entry added for its first occurrence, so no duplicate is stored. An empty list
		/// disables every entry of the kind, and a null list changes nothing.
		/// </summary>
		public void SetEnabledIds(Entry.EntryKind kind, List<uint> ids)
		{
			if (ids != null)
			{
				entriesLock.AcquireWriterLock(Timeout.Infinite);
				if (entries != null)
				{
					using (List<Entry>.Enumerator enumerator = entries.GetEnumerator())
						while (enumerator.MoveNext())
						{
							Entry current = enumerator.Current;
							if (current.Kind == kind)
							{
								current.Enabled = false;
							}
						}
					using (List<uint>.Enumerator enumerator2 = ids.GetEnumerator())
						while (enumerator2.MoveNext())
						{
							uint id = enumerator2.Current;
							if (id != uint.MaxValue)
							{
								Entry existing = FindEntry(kind, id);
								if (existing != null)
								{
									existing.Enabled = true;
								}
								else
								{
									Entry added = new Entry();
									if (added != null)
									{
										added.Kind = kind;
										added.Id = id;
										added.Enabled = true;
										entries.Add(added);
									}
								}
							}
						}
				}
				entriesLock.ReleaseWriterLock();
			}
		}
	}

	private partial class Worker
	{
		public EventWaitHandle UpdateEvent;

		public EventWaitHandle StopEvent;

		public Thread WorkerThread;

		public EpgSettings Settings;

		public Worker(EpgSettings settings)
		{
			Settings = settings;
			UpdateEvent = new ManualResetEvent(false);
			StopEvent = new ManualResetEvent(false);
		}
	}

	public enum EpgStatus : int
	{
		Failed = 4,
		Completed = 3,
		Progress = 2,
		Started = 1,
		Idle = 0
	}

	public delegate void StatusCallback(EpgStatus status, object data);
}
