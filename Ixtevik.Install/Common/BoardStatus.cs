/*
 * Defines three board states with fixed integer values, zero meaning active.
 */
namespace Ixtevik.Install.Common
{
    enum BoardStatus
    {
        /// <summary>Active</summary>
        Active = 0,
        /// <summary>無効化され取り外されています。</summary>
        None = 1,
        /// <summary>無効化されています。</summary>
        Disabled = 2,
    }
}
