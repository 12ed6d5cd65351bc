/*
 * Maps each supported board type to the PCI hardware ID strings of the drivers it needs, which
 * BoardUtility.GetRecognizedBoard then probes one by one.
 */
namespace Ixtevik.Install.Common
{
    /// <summary>
    /// ボードごとのHWIDを管理するクラス
    /// </summary>
    class BoardHWID
    {
        /// <summary>
        /// 指定されたボードに対して、
        /// 全ドライバのHWID文字列のリストを返す。
        /// </summary>
        /// <param name="type">指定するボードタイプ</param>
        /// <returns>
        /// 指定されたボードに対する全ドライバのHWID文字列配列
        /// </returns>
        public static string[] GetHWIDString(BoardType type)
        {
            // Cases match exact enum values, so any other value falls to default, including a
            // combination of the listed types.
            switch (type)
            {
                // The DA022 needs two drivers, so two IDs are returned, and GetRecognizedBoard
                // reports the board only when both are present.
                case BoardType.PIX_DA022:
                    return new string[] {
						HWID_PIX_DA022_DIGITAL, 
						HWID_PIX_DA021_ANALOG};
                case BoardType.PIX_DT012:
                    return new string[] { HWID_PIX_DT012 };
                case BoardType.PIX_DT011:
                    return new string[] { HWID_PIX_DT011 };
                case BoardType.PIX_DT050:
                    return new string[] { HWID_PIX_DT050 };
                // Null rather than an empty array; GetRecognizedBoard skips types that get null.
                default:
                    return null;
            }
        }
        /// <summary>
        /// DA022デジタルドライバのHWID
        /// </summary>
        private static readonly string HWID_PIX_DA022_DIGITAL =
			@"PCI\VEN_10CF&DEV_201C&SUBSYS_00051718&REV_01";
        /// <summary>
        /// DA022アナログドライバのHWID
        /// </summary>
        private static readonly string HWID_PIX_DA021_ANALOG =
			@"PCI\VEN_10CF&DEV_202A&SUBSYS_10F31718&REV_00";
        /// <summary>
        /// DT050のHWID
        /// </summary>
        private static readonly string HWID_PIX_DT050 =
			@"PCI\VEN_10CF&DEV_201C&SUBSYS_00051718&REV_01";
        /// <summary>
        /// DT012のHWID
        /// </summary>
        private static readonly string HWID_PIX_DT012 =
			@"PCI\VEN_10CF&DEV_201C&SUBSYS_00041718&REV_01";
        /// <summary>
        /// DT011のHWID
        /// </summary>
        private static readonly string HWID_PIX_DT011 =
			@"PCI\VEN_10CF&DEV_201C&SUBSYS_00011718&REV_01";
    }
}
