/*
 * Packs protection level enums into one unsigned value, methodType_, which each constructor sets
 * once from its arguments.
 */
namespace CppRascal{
    public class CoppParam{
        internal uint methodType_;
        public CoppParam(AcpLevel acpLevel, CgmsLevel cgmsLevel){
            // Bitwise OR merges both levels into one combined value.
            methodType_ = (uint)acpLevel | (uint)cgmsLevel;
        }
        public CoppParam(HdcpLevel hdcpLevel){
            methodType_ = (uint)hdcpLevel;
        }
        public CoppParam(CgmsLevel cgmsLevel){
            methodType_ = (uint)cgmsLevel;
        }
        public CoppParam(AcpLevel acpLevel){
            methodType_ = (uint)acpLevel;
        }
    };
}
