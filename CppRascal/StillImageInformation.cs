/*
 * Bundles a caller-supplied image buffer with its stated capacity and take-in type, plus an
 * effective size that starts at zero.
 */
using System;

namespace CppRascal {

    public class StillImageInformation {
        public object imageBuffer_;
        internal UInt32 imageBufferSize_;
        public UInt32 effectiveSize_;
        internal TakeInType takeInType_;
        public StillImageInformation(
                Object buffer,
                UInt32 bufferSize,
                TakeInType takeInType) {

            imageBuffer_ = buffer;
            imageBufferSize_ = bufferSize;
            // Kept separate from imageBufferSize_ and not derived from bufferSize, so a new
            // instance reports zero effective bytes.
            effectiveSize_ = 0;
            takeInType_ = takeInType;
        }
    }
}
