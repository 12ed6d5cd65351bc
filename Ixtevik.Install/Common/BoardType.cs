/*
 * Board types use distinct high bits over a zero unknown value; PIX_DT011 and PIX_DT012 share
 * 0x40000000 and differ only in the lowest bit.
 */
namespace Ixtevik.Install.Common
{
    enum BoardType : uint
    {
        /// <summary>不明なボードの場合</summary>
        UNKNOWN = 0x00000000,
        /// <summary>PIX-DT050の場合</summary>
        PIX_DT050 = 0x10000000,
        /// <summary>PIX-DA022の場合</summary>
        PIX_DA022 = 0x20000000,
        /// <summary>PIX-DT011</summary>
        PIX_DT011 = 0x40000000,
        /// <summary>PIX-DT012</summary>
        PIX_DT012 = 0x40000001
    }
}
