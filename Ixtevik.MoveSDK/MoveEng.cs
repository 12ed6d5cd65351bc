using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using PxMoveSDKLib;

namespace Ixtevik.MoveSDK
{
    public partial class MoveEng : IDisposable
    {
        /// <summary>
        /// Combined multicast delegate behind OnEvent; it is null while no handler is subscribed.
        /// </summary>
        private _OnMoveEventHandler onEvent;
        /// <summary>
        /// Native COM-style interface pointers; Release frees each one through its own vtable and
        /// then sets it to null.
        /// </summary>
        private unsafe IPxMoveSDK* m_pMoveSDK;
        private unsafe IPxMoveSDK2* m_pMoveSDK2;
        private unsafe IPxMoveSDK3* m_pMoveSDK3;
        private unsafe CMoveEventHandler* m_pMoveEventHandler;

        private void Destroy()
        {
            Release();
        }

        /// <summary>
        /// Releases each SDK interface and the event handler once and clears them, so a second
        /// call does nothing.
        /// </summary>
        private unsafe void Release()
        {
            // Releases run from the newest interface to the oldest (3, 2, then base), and the
            // event handler is released last.
            if (m_pMoveSDK3 != null)
            {
                ((delegate* unmanaged[Stdcall]<IPxMoveSDK3*, uint>)m_pMoveSDK3->lpVtbl->Release)(m_pMoveSDK3);
                m_pMoveSDK3 = null;
            }
            if (m_pMoveSDK2 != null)
            {
                ((delegate* unmanaged[Stdcall]<IPxMoveSDK2*, uint>)m_pMoveSDK2->lpVtbl->Release)(m_pMoveSDK2);
                m_pMoveSDK2 = null;
            }
            if (m_pMoveSDK != null)
            {
                ((delegate* unmanaged[Stdcall]<IPxMoveSDK*, uint>)m_pMoveSDK->lpVtbl->Release)(m_pMoveSDK);
                m_pMoveSDK = null;
            }
            if (m_pMoveEventHandler != null)
            {
                ((delegate* unmanaged[Stdcall]<CMoveEventHandler*, uint>)m_pMoveEventHandler->lpVtbl->Release)(m_pMoveEventHandler);
                m_pMoveEventHandler = null;
            }
        }

        public event _OnMoveEventHandler OnEvent
        {
            // Synchronized locks on this instance, so an add and a remove running at the same time
            // cannot lose a combined delegate.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                onEvent = (_OnMoveEventHandler)Delegate.Combine(onEvent, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                onEvent = (_OnMoveEventHandler)Delegate.Remove(onEvent, value);
            }
        }

        protected void raise_OnEvent(PX_BURNING_EVENT_CODE eventCode, int param1, double param2, ref int abort)
        {
            // Copying to a local means the null check and the call use the same delegate, even if
            // a remove runs between them.
            _OnMoveEventHandler handler = onEvent;
            if (handler != null)
            {
                // Each subscriber writes abort, so with several handlers the caller sees the value
                // written by the last one.
                handler(eventCode, param1, param2, out abort);
            }
        }

        public void OnMoveEvent(PX_BURNING_EVENT_CODE nEventID, long nParam1, long nParam2, out int pnAbort)
        {
            _OnMoveEventHandler handler = onEvent;
            if (handler != null)
            {
                // nParam1 is narrowed to int and keeps only its low 32 bits, while nParam2
                // converts implicitly to double.
                handler(nEventID, (int)nParam1, nParam2, out pnAbort);
            }
            else
            {
                // The out parameter must be assigned, so it is set to 0 when there is no
                // subscriber.
                pnAbort = 0;
            }
        }

        /// <summary>
        /// Both the Dispose path and the finalizer path release the native pointers in the same
        /// way.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            Release();
        }

        public void Dispose()
        {
            Dispose(true);
            // Release has already run, so the finalizer does not need to run.
            GC.SuppressFinalize(this);
        }

        ~MoveEng()
        {
            Dispose(false);
        }
    }
}
