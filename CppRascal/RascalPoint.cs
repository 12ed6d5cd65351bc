/*
 * Stores an integer x and y coordinate, built from a native tagPOINT or from two values. Assign
 * copies both values from another point in place.
 */
namespace CppRascal
{
    #region RascalPlayerの公開メソッド(パブリックメソッド）
    /// <summary>
    /// 座標情報
    /// </summary>
    public class RascalPoint
    {
        public int x_;
        public int y_;



        public unsafe RascalPoint(tagPOINT* src)
        {
            x_ = src->x_;
            y_ = src->y_;
            return;
        }



        public RascalPoint(int x, int y)
        {
            x_ = x;
            y_ = y;
        }

        /// <summary>
        /// Assign changes this object instead of creating a new one, so every holder of the
        /// reference sees the new coordinates. Self-assignment is skipped.
        /// </summary>
        public virtual RascalPoint Assign(RascalPoint info)
        {
            if (this != info)
            {
                x_ = info.x_;
                y_ = info.y_;
            }
            return this;
        }

    }
    #endregion
}
