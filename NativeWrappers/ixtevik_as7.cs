public partial class ixtevik_as7 {
    private unsafe ixtevik_t7* native;
    public unsafe ixtevik_as7() {
        ixtevik_t7* memory = (ixtevik_t7*)Module1.@new(12u);
        bool constructed = false;
        ixtevik_t7* instance;
        try {
            // A null block skips construction and leaves the field null, and constructed still
            // becomes true, so nothing is deleted.
            instance = memory != null ? Module1.Construct(memory) : null;
            constructed = true;
        } finally {
            // The block is freed only when the call above threw.
            if (!constructed) {
                Module1.delete((void*)memory);
            }
        }
        // Reached only when construction returned normally, so the field never holds a block that
        // was freed.
        native = instance;
    }
    public void Dispose() {
        System.GC.SuppressFinalize(this);
        DestroyNative();
    }
}
