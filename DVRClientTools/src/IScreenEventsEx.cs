/*
 * Declares an IUnknown-based COM callback interface for painting, graph construction, sample
 * setting and pin connection. It also declares one delegate type per callback method. Because the
 * interface is InterfaceIsIUnknown, the caller reaches each method by its vtable slot, so the
 * order of the six methods is the binary contract. Moving a method would send a call to another
 * method's code with the wrong arguments.
 */
namespace DVRClientTools
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    // Method order follows IScreenEventsEx_SinkHelper; the parameter names are not known.
    [ComImport, Guid("8BB42643-7AF9-4BC4-AEA6-428100D04CD1"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IScreenEventsEx
    {
        /// <summary>
        /// Ref parameters are marshaled as pointers, so values a handler writes to b and c go back
        /// to the COM caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void OnPainting(int a, ref int b, ref int c);
        /// <summary>
        /// The IntPtr is passed through as a raw pointer, and the marshaler does not read what it
        /// points to.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void OnConstructingGraph(object a, IntPtr b, ref uint c);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void OnGraphConstructed(object a);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void OnSettingSample(IntPtr a, IntPtr b, ref uint c);
        /// <summary>
        /// The int in the last position is a ref parameter and, like the others, can be written by
        /// the handler.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void OnConnectingGraphPins(object a, uint b, object c, object d, ref int e);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void OnGraphPinsConnected(object a, uint b, object c, object d);
    }

    // C# cannot declare the add_/remove_ methods of the provider as interface events, so this only marks the source interface.
    [ComEventInterface(typeof(IScreenEventsEx), typeof(IScreenEventsEx_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface IScreenEventsEx_Event
    {
    }

    /// <summary>
    /// Each delegate repeats one method's parameter list exactly, including its ref parameters, so
    /// a handler of that type fits the matching callback.
    /// </summary>
    [ComVisible(false)]
    public delegate void IScreenEventsEx_OnPaintingEventHandler(int a, ref int b, ref int c);
    [ComVisible(false)]
    public delegate void IScreenEventsEx_OnConstructingGraphEventHandler(object a, IntPtr b, ref uint c);
    [ComVisible(false)]
    public delegate void IScreenEventsEx_OnGraphConstructedEventHandler(object a);
    [ComVisible(false)]
    public delegate void IScreenEventsEx_OnSettingSampleEventHandler(IntPtr a, IntPtr b, ref uint c);
    [ComVisible(false)]
    public delegate void IScreenEventsEx_OnConnectingGraphPinsEventHandler(object a, uint b, object c, object d, ref int e);
    [ComVisible(false)]
    public delegate void IScreenEventsEx_OnGraphPinsConnectedEventHandler(object a, uint b, object c, object d);
}
