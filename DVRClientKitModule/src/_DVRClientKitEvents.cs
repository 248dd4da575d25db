/*
 * Declares the dispatch-only COM event interface through which the client kit's native side
 * reports motion, recorder, notification, server-connection, live-sample and stored-stream events,
 * along with one delegate type per event method. The interface is not implemented here; a COM
 * event source calls its methods through IDispatch by dispatch ID. Each delegate copies the
 * parameter list and marshaling of the interface method with the same name, so handlers written
 * against the delegates receive the same arguments the COM caller sends.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace DVRClientKitModule
{
	/// <summary>
	/// COM matches an event sink to its source by this identifier, so it must stay equal to the one
	/// the native type library declares for this dispinterface.
	/// </summary>
	[ComImport]
	[Guid("B163996F-1160-4fee-AA3A-54A925E221E9")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[TypeLibType(TypeLibTypeFlags.FDispatchable)]
	public interface _DVRClientKitEvents
	{
		/// <summary>
		/// Because the interface is IDispatch-only, callers reach each method by its DispId, not by
		/// its position or name. The ids here are not in declaration order (21, 22, 10 and so on),
		/// so each id must match the native declaration, while the order of the methods does not
		/// matter.
		/// </summary>
		[DispId(21)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void OnMotionStarted([In] [MarshalAs(UnmanagedType.Interface)] ICkMediaDevice pMediaDevice);

		[DispId(22)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void OnMotionStopped([In] [MarshalAs(UnmanagedType.Interface)] ICkMediaDevice pMediaDevice);

		[DispId(10)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void OnMotion([In] [MarshalAs(UnmanagedType.Interface)] ICkMediaDevice pMediaDevice);

		[DispId(24)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void OnRecorderDeactivated([In] [MarshalAs(UnmanagedType.Interface)] ICkMediaDevice pMediaDevice, [In] DVRCLIENTKIT_RECORDERTYPE Type);

		[DispId(23)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void OnRecorderActivated([In] [MarshalAs(UnmanagedType.Interface)] ICkMediaDevice pMediaDevice, [In] DVRCLIENTKIT_RECORDERTYPE Type);

		/// <summary>
		/// vParameters is marshaled as a VARIANT, so it arrives as a boxed .NET value, or as null
		/// for an empty VARIANT. Its type is not fixed by this signature, so a handler must check
		/// the runtime type before using it.
		/// </summary>
		[DispId(11)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void OnNotification([In] [MarshalAs(UnmanagedType.Interface)] ICkMediaDevice pCkMediaDevice, [In] int nCode, [In] [MarshalAs(UnmanagedType.Struct)] object vParameters);

		[DispId(1)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void OnServerConnecting([In] [MarshalAs(UnmanagedType.Interface)] ICkServer pServer);

		[DispId(2)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void OnServerConnected([In] [MarshalAs(UnmanagedType.Interface)] ICkServer pServer, [In] int nStatus);

		[DispId(3)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void OnServerDisconnecting([In] [MarshalAs(UnmanagedType.Interface)] ICkServer pServer, [In] int nConnectionResult);

		[DispId(4)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void OnServerDisconnected([In] [MarshalAs(UnmanagedType.Interface)] ICkServer pServer, [In] int nConnectionResult);

		[DispId(9)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void OnSample([In] [MarshalAs(UnmanagedType.Interface)] ICkMediaDevice pMediaDevice, [In] [MarshalAs(UnmanagedType.Interface)] CCkVideoSample pSample);

		[DispId(26)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void OnStoredStreamFinished([In] [MarshalAs(UnmanagedType.Interface)] ICkStoredStream pStoredStream, [In] DVRCLIENTKIT_STREAMPOSITION Position);

		/// <summary>
		/// The signature does not relate the two unsigned values. Dividing them needs a floating
		/// cast and a zero check: (double)512 / 2048 gives 0.25, while integer division of the same
		/// uints gives 0.
		/// </summary>
		[DispId(25)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void OnStoredStreamBuffering([In] [MarshalAs(UnmanagedType.Interface)] ICkStoredStream pStoredStream, [In] uint nBuffered, [In] uint nBufferSize);

		/// <summary>
		/// A DateTime in a dispinterface is marshaled as an OLE Automation DATE, a double of whole
		/// and fractional days. It is converted as DateTime.FromOADate would convert it, so it
		/// arrives with DateTimeKind.Unspecified, and any time zone must be applied by the handler.
		/// </summary>
		[DispId(20)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void OnStoredStreamSample([In] [MarshalAs(UnmanagedType.Interface)] ICkStoredStream pStoredStream, [In] DateTime fSampleTime);

		[DispId(27)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void OnStoredStreamError([In] [MarshalAs(UnmanagedType.Interface)] ICkStoredStream pStoredStream, [In] int nCode);
	}

	/// <summary>
	/// The delegates keep the same MarshalAs attributes as their interface methods.
	/// ComVisible(false) hides them from COM, so they serve only .NET code that subscribes to these
	/// events.
	/// </summary>
	[ComVisible(false)]
	public delegate void _DVRClientKitEvents_OnMotionEventHandler([In] [MarshalAs(UnmanagedType.Interface)] ICkMediaDevice pMediaDevice);

	[ComVisible(false)]
	public delegate void _DVRClientKitEvents_OnMotionStartedEventHandler([In] [MarshalAs(UnmanagedType.Interface)] ICkMediaDevice pMediaDevice);

	[ComVisible(false)]
	public delegate void _DVRClientKitEvents_OnMotionStoppedEventHandler([In] [MarshalAs(UnmanagedType.Interface)] ICkMediaDevice pMediaDevice);

	[ComVisible(false)]
	public delegate void _DVRClientKitEvents_OnNotificationEventHandler([In] [MarshalAs(UnmanagedType.Interface)] ICkMediaDevice pCkMediaDevice, [In] int nCode, [In] [MarshalAs(UnmanagedType.Struct)] object vParameters);

	[ComVisible(false)]
	public delegate void _DVRClientKitEvents_OnRecorderActivatedEventHandler([In] [MarshalAs(UnmanagedType.Interface)] ICkMediaDevice pMediaDevice, [In] DVRCLIENTKIT_RECORDERTYPE Type);

	[ComVisible(false)]
	public delegate void _DVRClientKitEvents_OnRecorderDeactivatedEventHandler([In] [MarshalAs(UnmanagedType.Interface)] ICkMediaDevice pMediaDevice, [In] DVRCLIENTKIT_RECORDERTYPE Type);

	[ComVisible(false)]
	public delegate void _DVRClientKitEvents_OnSampleEventHandler([In] [MarshalAs(UnmanagedType.Interface)] ICkMediaDevice pMediaDevice, [In] [MarshalAs(UnmanagedType.Interface)] CCkVideoSample pSample);

	[ComVisible(false)]
	public delegate void _DVRClientKitEvents_OnServerConnectedEventHandler([In] [MarshalAs(UnmanagedType.Interface)] ICkServer pServer, [In] int nStatus);

	[ComVisible(false)]
	public delegate void _DVRClientKitEvents_OnServerConnectingEventHandler([In] [MarshalAs(UnmanagedType.Interface)] ICkServer pServer);

	[ComVisible(false)]
	public delegate void _DVRClientKitEvents_OnServerDisconnectedEventHandler([In] [MarshalAs(UnmanagedType.Interface)] ICkServer pServer, [In] int nConnectionResult);

	[ComVisible(false)]
	public delegate void _DVRClientKitEvents_OnServerDisconnectingEventHandler([In] [MarshalAs(UnmanagedType.Interface)] ICkServer pServer, [In] int nConnectionResult);

	[ComVisible(false)]
	public delegate void _DVRClientKitEvents_OnStoredStreamBufferingEventHandler([In] [MarshalAs(UnmanagedType.Interface)] ICkStoredStream pStoredStream, [In] uint nBuffered, [In] uint nBufferSize);

	[ComVisible(false)]
	public delegate void _DVRClientKitEvents_OnStoredStreamErrorEventHandler([In] [MarshalAs(UnmanagedType.Interface)] ICkStoredStream pStoredStream, [In] int nCode);

	[ComVisible(false)]
	public delegate void _DVRClientKitEvents_OnStoredStreamFinishedEventHandler([In] [MarshalAs(UnmanagedType.Interface)] ICkStoredStream pStoredStream, [In] DVRCLIENTKIT_STREAMPOSITION Position);

	[ComVisible(false)]
	public delegate void _DVRClientKitEvents_OnStoredStreamSampleEventHandler([In] [MarshalAs(UnmanagedType.Interface)] ICkStoredStream pStoredStream, [In] DateTime fSampleTime);
}
