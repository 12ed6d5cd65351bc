using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using PxMoveSDKLib;

namespace Ixtevik.MoveSDK
{
    public partial class MoveEng : IDisposable
    {
        private _OnMoveEventHandler onEvent;
        private unsafe IPxMoveSDK* m_pMoveSDK;
        private unsafe IPxMoveSDK2* m_pMoveSDK2;
        private unsafe IPxMoveSDK3* m_pMoveSDK3;
        private unsafe CMoveEventHandler* m_pMoveEventHandler;

        private void Destroy()
        {
            Release();
        }

        public event _OnMoveEventHandler OnEvent
        {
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
            _OnMoveEventHandler handler = onEvent;
            if (handler != null)
            {
                // With several subscribers each writes the same abort slot; the last one invoked
                // decides.
                handler(eventCode, param1, param2, out abort);
            }
        }

        public void OnMoveEvent(PX_BURNING_EVENT_CODE nEventID, long nParam1, long nParam2, out int pnAbort)
        {
            // The local copy keeps a concurrent unsubscribe from nulling the handler between check
            // and call.
            _OnMoveEventHandler handler = onEvent;
            if (handler != null)
            {
                // nParam1 is cast unchecked to int, so out-of-range values wrap; nParam2 widens to
                // double.
                handler(nEventID, (int)nParam1, nParam2, out pnAbort);
            }
            else
            {
                // No subscribers means the engine is told not to abort.
                pnAbort = 0;
            }
        }

        protected virtual void Dispose(bool disposing)
        {
            Release();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        ~MoveEng()
        {
            Dispose(false);
        }
    }
}
