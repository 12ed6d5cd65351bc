/*
 * Holds whether the VICA2 effect is enabled, either read from a native SVICA2_EFFECT or given
 * directly. Assign copies the flag between instances.
 */
using System.Runtime.InteropServices;
namespace CppRascal
{
    #region RascalPlayerの公開メソッド(パブリックメソッド）
    /// <summary>
    /// VICA2エフェクト
    /// </summary>
    public class Vica2Effect
    {
        // VICA2イネーブル
        public bool isEnable_;


        internal unsafe Vica2Effect(SVICA2_EFFECT* nativeInfo)
        {
            // Any nonzero native value means enabled, so 2 also gives true, unlike the font and
            // page flags that accept only 1.
            isEnable_ = nativeInfo->isEnable_ == 0 ? false : true;
        }


        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="isEnable">VICA2イネーブル</param>
        public Vica2Effect([MarshalAs(UnmanagedType.U1)] bool isEnable)
        {
            isEnable_ = isEnable;
        }

        internal virtual Vica2Effect Assign(Vica2Effect info)
        {
            if (this != info)
            {
                isEnable_ = info.isEnable_;
            }
            return this;
        }
    }
    #endregion
}
