/// <summary>
/// Allocates a 12-byte native block with Module1.@new, constructs an object in it, and frees that
/// block in Dispose.
/// </summary>
public class ixtevik_atw {
    private unsafe ixtevik_ug* nativeObject;
    public unsafe ixtevik_atw() {
        ixtevik_ug* memory = (ixtevik_ug*)Module1.@new(12u);
        bool constructed = false;
        ixtevik_ug* instance;
        try {
            if (memory != null) {
                instance = Module1.Construct(memory);
            } else {
                // A null allocation skips construction and leaves nativeObject null.
                instance = null;
            }
            constructed = true;
        } finally {
            // If Construct throws, the flag stays false, so the block is freed before the
            // exception propagates.
            if (!constructed) {
                Module1.delete((void*)memory);
            }
        }
        nativeObject = instance;
    }
    public unsafe void Dispose() {
        System.GC.SuppressFinalize(this);
        typeof(object).GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
        // The native object is freed as the constructor frees its block.
        Module1.delete((void*)nativeObject);
        // Clearing the pointer stops it from being used after the block is freed.
        nativeObject = null;
    }
}
