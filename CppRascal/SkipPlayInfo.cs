/*
 * Holds a skip direction plus interval and length values, stored unchanged by the constructor in
 * public mutable fields.
 */
namespace CppRascal{
    public class SkipPlayInfo{
        public SkipDirection    direction_;
        public uint             interval_;
        public uint             length_;
        public SkipPlayInfo(SkipDirection direction, uint interval, uint length){
            direction_ = direction;
            interval_ = interval;
            length_ = length;
        }//public
    };//class
}//namespace
