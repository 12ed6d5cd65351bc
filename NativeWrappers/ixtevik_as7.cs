public partial class ixtevik_as7 {
    private unsafe ixtevik_t7* native;
    public unsafe ixtevik_as7() {
        ixtevik_t7* memory = (ixtevik_t7*)Module1.b(12u);
        bool constructed = false;
        ixtevik_t7* instance;
        try {
            // A null block skips construction and leaves native null.
            instance = memory != null ? Module1.b(memory) : null;
            constructed = true;
        } finally {
            // Memory goes to Module1.d only when the call above threw.
            if (!constructed) {
                Module1.d((void*)memory);
            }
        }
        native = instance;
    }
    public void Dispose() {
        System.GC.SuppressFinalize(this);
        DestroyNative();
    }
}
