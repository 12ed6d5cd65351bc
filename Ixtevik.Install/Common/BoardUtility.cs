/*
 * Decides which board types are present, and whether the analog-tuner type is among a set of
 * types. For each board type, GetRecognizedBoard asks the native CheckDriverInstallStat about
 * every hardware ID that BoardHWID lists, and ignores IDs reported missing. It records the type
 * only when all its IDs were found, with their results OR-ed into one BoardStatus.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Ixtevik.Install.Common
{
    /// <summary>
    /// ハードウェアに対する操作を行うクラス
    /// </summary>
    class BoardUtility
    {
        /// <summary>HWIDに該当するハードウェアが存在しないことを示す判定結果</summary>
        private const int MISSING_HWID = 1;

        /// <summary>
        /// 指定された文字列をHWIDとして持つハードウェアに
        /// インストールされているドライバを判定する
        /// </summary>
        /// <param name="hwIDStr">ハードウェアのHWID文字列</param>
        /// <returns>判定結果に対応する数値</returns>
        [DllImport("DTVI2CAccessChecker.dll")]
        private static extern int CheckDriverInstallStat(string hwIDStr);

        /// <summary>
        /// アナログチューナーが含まれているかを判定する
        /// </summary>
        /// <param name="types">判定するボードタイプ群</param>
        /// <returns>DA022を含んでいればTrue,含んでいなければFalse</returns>
        public static bool ExistAnalogTuner(BoardType[] types)
        {
            if (types == null)
            {
                return false;
            }

            foreach (BoardType type in types)
            {
                // Bitwise test, so any element sharing a bit with PIX_DA022 counts, not only an
                // exact match.
                if ((type & BoardType.PIX_DA022) != 0)
                { 
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// 接続されただけのボードを検出する。
        /// </summary>
        /// <param name="supportedBoards">検出するボードタイプ群</param>
        /// <returns>
        /// Dictionary&lt;ボードタイプ, ボードステータス&gt;形のDictionary オブジェクト。
        /// </returns>
        public static Dictionary<BoardType, BoardStatus> GetRecognizedBoard(BoardType[] supportedBoards)
        {
            Dictionary<BoardType, BoardStatus> recognizedBoard
                    = new Dictionary<BoardType, BoardStatus>();
            if (supportedBoards == null)
            {
                return recognizedBoard;
            }

            foreach (BoardType type in supportedBoards)
            {
                string[] hwIDStrings = BoardHWID.GetHWIDString(type);

                // Types unknown to BoardHWID give null and are left out of the result.
                if (hwIDStrings == null || hwIDStrings.Length == 0)
                {
                    continue;
                }

                // count tallies the IDs found; allStat accumulates their native results.
                int count = 0;
                int allStat = 0;
                foreach (string hwIDString in hwIDStrings)
                {
                    try
                    {
                        int hwIDStat = 
                            CheckDriverInstallStat(hwIDString);
                        // A missing ID adds nothing to count, which keeps the type out of the
                        // result below.
                        if (hwIDStat == MISSING_HWID)
                        {
                            continue;
                        }
                        count++;
                        allStat |= hwIDStat;
                    }
                    catch
                    {
                        // If the native call throws, for instance because the DLL cannot be
                        // loaded, the types collected so far are returned and the remaining types
                        // are not checked.
                        return recognizedBoard;
                    }
                }
                // For DA022 with the digital ID found and the analog one missing, count is 1
                // against a length of 2, so the board is omitted.
                if (count == hwIDStrings.Length)
                {
                    // Results 2 and 4 combine into status 6. Add throws if the same type appears
                    // twice in the input array.
                    recognizedBoard.Add(type, (BoardStatus)allStat);
                }
            }
            return recognizedBoard;
        }
    }
}
