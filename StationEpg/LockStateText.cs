/// <summary>
/// Supplies the strings MonitorLock.GetStateText returns; Unlocked starts as null.
/// </summary>
internal struct LockStateText
{
	public static string Locked = Defaults.Text;

	public static string Unlocked = null;

	public struct Defaults
	{
		public static readonly string Text = "";
	}
}
