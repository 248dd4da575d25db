/*
 * Declares the dispatch-only COM event interface the native screen overlay calls to request
 * painting, along with a matching .NET delegate type.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace DVRClientKitModule
{
	[ComImport]
	[Guid("A2097557-F722-45b2-94CB-0B4B2AACB050")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[TypeLibType(TypeLibTypeFlags.FDispatchable)]
	public interface _ScreenOverlayEvents
	{
		/// <summary>
		/// The drawing surface arrives as a 32-bit int handle, together with its width and height.
		/// </summary>
		[DispId(1)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void OnPaintOverlay([In] int nDeviceContextHandle, [In] int nWidth, [In] int nHeight);
	}

	[ComVisible(false)]
	public delegate void _ScreenOverlayEvents_OnPaintOverlayEventHandler([In] int nDeviceContextHandle, [In] int nWidth, [In] int nHeight);
}
