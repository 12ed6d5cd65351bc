using System;
using System.Runtime.InteropServices;

namespace Ixtevik.MoveSDK
{

    /// <summary>
    /// Progress notification event handler
    /// </summary> 
    /// <param name="nEventID">Event ID (Please see the PX_BURNING_EVENT_CODE enumeration.)</param> 
    /// <param name="nParam1">The meaning changes depending on nEventID. The values that can be taken are determined by each event.</param> 
    /// <param name="nParam2">The meaning changes depending on nEventID. The values that can be taken are determined by each event.</param> 
    /// <param name="pnAbort">If this value is a value that is not 0, the process aborts. (After that, the disc is ejected.)</param> 
    [UnmanagedFunctionPointer(CallingConvention.StdCall)]
    public delegate void _OnMoveEventHandler(PX_BURNING_EVENT_CODE nEventID, Int32 nParam1, double nParam2, out Int32 pnAbort);
}
