/*
 * Stores an integer width and height, taken from a native tagSIZE, from two values, or as zero. An
 * internal Assign copies both values from another size.
 */
namespace CppRascal
{
    #region RascalPlayerの公開メソッド(パブリックメソッド）
    /// <summary>
    /// サイズ情報
    /// </summary>
    public class RascalSize
    {
        public int width_;
        public int height_;



        internal unsafe RascalSize(tagSIZE* src)
        {
            width_ = src->width_;
            height_ = src->height_;
            return;
        }



        public RascalSize(int width, int height)
        {
            width_ = width;
            height_ = height;
        }

        public RascalSize()
        {
            width_ = 0;
            height_ = 0;
        }

        /// <summary>
        /// Assign mutates this instance and returns it, so every holder of the reference sees the
        /// change. Self-assignment is skipped.
        /// </summary>
        internal virtual RascalSize Assign(RascalSize info)
        {
            if (this != info)
            {
                width_ = info.width_;
                height_ = info.height_;
            }
            return this;
        }

    }
    #endregion
}
