/*
 * Wraps Monitor on one sync object with an isLocked flag. The Acquire and TryAcquire overloads
 * enter at most once, and Release or Dispose exit only while the flag says the lock is held.
 * Acquire throws ApplicationException on timeout, where TryAcquire returns false.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;

internal class MonitorLock : IDisposable
{
	private object syncObject;

	private bool isLocked;

	private void ReleaseInternal()
	{
		if (isLocked)
		{
			isLocked = false;
			Monitor.Exit(syncObject);
		}
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public bool IsLocked()
	{
		return isLocked;
	}

	public string GetStateText()
	{
		string text;
		if (!isLocked)
		{
			text = LockStateText.Unlocked;
		}
		else
		{
			text = LockStateText.Locked;
		}
		return text;
	}

	public void Acquire(TimeSpan timeout)
	{
		// Monitor allows re-entry, but the flag turns a second Acquire into a no-op, so a single
		// Release fully exits.
		if (!isLocked)
		{
			if (!Monitor.TryEnter(syncObject, timeout))
			{
				throw new ApplicationException("lock timeout");
			}
			isLocked = true;
		}
	}

	public void Acquire()
	{
		if (!isLocked)
		{
			// Timeout.Infinite waits forever, so this never throws for a timeout.
			if (!Monitor.TryEnter(syncObject, Timeout.Infinite))
			{
				throw new ApplicationException("lock timeout");
			}
			isLocked = true;
		}
	}

	/// <summary>
	/// The timeout is in milliseconds: 0 tries once without waiting and -1 waits forever.
	/// </summary>
	public void Acquire(int timeout)
	{
		if (!isLocked)
		{
			if (!Monitor.TryEnter(syncObject, timeout))
			{
				throw new ApplicationException("lock timeout");
			}
			isLocked = true;
		}
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public bool TryAcquire(TimeSpan timeout)
	{
		if (!isLocked)
		{
			if (!Monitor.TryEnter(syncObject, timeout))
			{
				return false;
			}
			isLocked = true;
		}
		return true;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public bool TryAcquire(int timeout)
	{
		if (!isLocked)
		{
			if (!Monitor.TryEnter(syncObject, timeout))
			{
				return false;
			}
			isLocked = true;
		}
		return true;
	}

	public void Release()
	{
		// Must run on the acquiring thread, because Monitor.Exit throws
		// SynchronizationLockException on a thread that does not own the lock.
		if (isLocked)
		{
			isLocked = false;
			Monitor.Exit(syncObject);
		}
	}

	protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			if (isLocked)
			{
				isLocked = false;
				Monitor.Exit(syncObject);
			}
		}
	}

	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
	}
}
