/*
 * Declares the screen control's dispatch event interface, covering mouse, keyboard, focus,
 * media-type and error events. A delegate type with the same parameters is declared for each event
 * so .NET handlers can be written for it. Because the interface is InterfaceIsIDispatch, an event
 * source fires these events through IDispatch.Invoke by dispatch id, not by vtable position.
 * _ScreenEvents_Event ties this interface to its event provider through ComEventInterface.
 */
namespace DVRClientTools
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    // The DispIds of these events are not known.
    [ComImport, Guid("56522539-3CD1-438C-96A6-66BCF25D2B25"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface _ScreenEvents
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Click();
        [MethodImpl(MethodImplOptions.InternalCall)]
        void DblClick();
        /// <summary>
        /// KeyDown and KeyUp take the same two arguments: an int key code and a short nShift.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void KeyDown([In] int nKeyCode, [In] short nShift);
        /// <summary>
        /// KeyPress carries only one int character code, with no nShift value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void KeyPress([In] int nCharacterCode);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void KeyUp([In] int nKeyCode, [In] short nShift);
        /// <summary>
        /// The three mouse button events share one signature: button and shift as 16-bit values,
        /// then X and Y as 32-bit values.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void MouseDown([In] short nButton, [In] short nShift, [In] int nX, [In] int nY);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void MouseMove([In] short nButton, [In] short nShift, [In] int nX, [In] int nY);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void MouseUp([In] short nButton, [In] short nShift, [In] int nX, [In] int nY);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ChangingMediaType();
        /// <summary>
        /// This event and Error each pass one int status value and nothing else.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void MediaTypeChangeCompleted([In] int nStatus);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Error([In] int nStatus);
        /// <summary>
        /// The two focus events take no arguments, like Click, DblClick and ChangingMediaType.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GotFocus2();
        [MethodImpl(MethodImplOptions.InternalCall)]
        void LostFocus2();
        /// <summary>
        /// nDelta takes the place that nButton has in the button events, and the remaining three
        /// arguments keep the same positions and types.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void MouseWheel([In] short nDelta, [In] short nShift, [In] int nX, [In] int nY);
    }

    // C# cannot declare the add_/remove_ methods of the provider as interface events, so this only marks the source interface.
    [ComEventInterface(typeof(_ScreenEvents), typeof(_ScreenEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _ScreenEvents_Event
    {
    }

    /// <summary>
    /// Each delegate mirrors its event's parameter list with the same [In] marks, so a method of
    /// that delegate type matches the event's signature.
    /// </summary>
    [ComVisible(false)]
    public delegate void _ScreenEvents_ClickEventHandler();
    [ComVisible(false)]
    public delegate void _ScreenEvents_DblClickEventHandler();
    [ComVisible(false)]
    public delegate void _ScreenEvents_KeyDownEventHandler([In] int nKeyCode, [In] short nShift);
    [ComVisible(false)]
    public delegate void _ScreenEvents_KeyPressEventHandler([In] int nCharacterCode);
    [ComVisible(false)]
    public delegate void _ScreenEvents_KeyUpEventHandler([In] int nKeyCode, [In] short nShift);
    /// <summary>
    /// The three mouse button delegates share one signature, so one handler method can be bound to
    /// any of them.
    /// </summary>
    [ComVisible(false)]
    public delegate void _ScreenEvents_MouseDownEventHandler([In] short nButton, [In] short nShift, [In] int nX, [In] int nY);
    [ComVisible(false)]
    public delegate void _ScreenEvents_MouseMoveEventHandler([In] short nButton, [In] short nShift, [In] int nX, [In] int nY);
    [ComVisible(false)]
    public delegate void _ScreenEvents_MouseUpEventHandler([In] short nButton, [In] short nShift, [In] int nX, [In] int nY);
    [ComVisible(false)]
    public delegate void _ScreenEvents_ChangingMediaTypeEventHandler();
    [ComVisible(false)]
    public delegate void _ScreenEvents_MediaTypeChangeCompletedEventHandler([In] int nStatus);
    [ComVisible(false)]
    public delegate void _ScreenEvents_ErrorEventHandler([In] int nStatus);
    [ComVisible(false)]
    public delegate void _ScreenEvents_GotFocus2EventHandler();
    [ComVisible(false)]
    public delegate void _ScreenEvents_LostFocus2EventHandler();
    /// <summary>
    /// The wheel delegate has the button delegates' shape, with nDelta in the first position.
    /// </summary>
    [ComVisible(false)]
    public delegate void _ScreenEvents_MouseWheelEventHandler([In] short nDelta, [In] short nShift, [In] int nX, [In] int nY);
}
