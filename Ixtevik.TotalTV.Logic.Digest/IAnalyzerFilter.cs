/*
 * Wraps a native analyzer filter pointer together with its stream position, forwards plug-in
 * messages to it, and releases the native reference once on Dispose. Each message makes its own
 * native call through the pointer this class holds.
 */
using System;
using System.Runtime.InteropServices;
using Ixtevik.TotalTV.Logic.Digest.BelviZa;

namespace Ixtevik.TotalTV.Logic.Digest
{
    public partial class IAnalyzerFilter : IDisposable
    {
        unsafe global::IAnalyzerFilter* iAnalyzer_;
        AnalyzerPosition position_;

        /// <summary>
        /// Takes over the host's reference to the native filter; Dispose releases it.
        /// </summary>
        unsafe public IAnalyzerFilter(global::IAnalyzerFilter* iAnalyzer, AnalyzerPosition position)
        {
            iAnalyzer_ = iAnalyzer;
            position_ = position;
        }

        unsafe public object GetPointer()
        {
            // The returned runtime-callable wrapper holds its own COM reference, separate from the
            // one Dispose releases.
            return Marshal.GetObjectForIUnknown((IntPtr)iAnalyzer_);
        }

        public AnalyzerPosition GetPosition()
        {
            return position_;
        }

        unsafe public int SendMessageToPlugIn<T>(Guid plugInGuid, T param) where T : PlugInMessageBase
        {
            if (iAnalyzer_ == null || param == null)
            {
                // A missing filter pointer, including after Dispose, or a null message returns
                // this failure HRESULT without any native call.
                return unchecked((int)0x80004003);
            }
            return param.SendMessage(iAnalyzer_, plugInGuid);            
        }

        unsafe public static void DeleteFilterMessageParams(int paramPointer)
        {
            Module1.CoTaskMemFree(paramPointer);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        unsafe protected virtual void Dispose(bool disposing)
        {
            if (iAnalyzer_ != null)
            {
                ((delegate* unmanaged[Stdcall]<global::IAnalyzerFilter*, uint>)iAnalyzer_->lpVtbl->Release)(iAnalyzer_);
                // Clearing the pointer makes a second Dispose a no-op.
                iAnalyzer_ = null;
            }
        }
    }
}
