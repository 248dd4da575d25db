/*
 * Declares the managed face of a native DVR client COM library. It has creatable coclass wrappers,
 * the enums passed across the COM boundary, and the dual or IUnknown interfaces for media devices,
 * PTZ control, samples and screens. No member has a managed body. Each extern marked InternalCall
 * is forwarded by COM interop to the native object, with its arguments converted as the MarshalAs
 * attributes say: strings as BSTR, objects as IUnknown or VARIANT. The collection classes let
 * foreach walk the native enumerator, and the classes that name source interfaces raise native
 * events through the matching _Event interfaces.
 */
namespace DVRClientKitModule
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.CustomMarshalers;
    using System.Collections;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// COM coclass wrapper with no class interface of its own (ClassInterfaceType.None); calls
    /// dispatch through ILayoutTour, so DispIds must match the type library or calls reach the
    /// wrong member.
    /// </summary>
    [ComImport, Guid("CD9B4516-768A-4D0D-8F21-B2E2341339EC"), ClassInterface(ClassInterfaceType.None)]
    public class CLayoutTourClass : ILayoutTour, CLayoutTour
    {
        /// <summary>
        /// Neither Activate nor Deactivate takes an argument or returns a value, and the wrapper
        /// holds no state of its own. Whether a tour is active lives only in the native object, and
        /// a failing HRESULT comes back as an exception from interop.
        /// </summary>
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Activate();
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Deactivate();
    }

    /// <summary>
    /// ComSourceInterfaces takes a list string ended by two nulls, and each entry must be the
    /// namespace-qualified event interface name. The runtime parses it to hook
    /// ILayoutToursEvents_Event handlers to the native connection point, so a wrong name breaks
    /// event delivery, not method calls.
    /// </summary>
    [ComImport, Guid("54EAE6B7-8024-460D-AE51-E3B974542569"), ComSourceInterfaces("DVRClientKitModule.ILayoutToursEvents\0\0"), ClassInterface(ClassInterfaceType.None)]
    public class CLayoutToursClass : ILayoutTours, CLayoutTours, ILayoutToursEvents_Event, IEnumerable
    {
        /// <summary>
        /// DispId -4 is DISPID_NEWENUM. EnumeratorToEnumVariantMarshaler wraps the native
        /// IEnumVARIANT as a managed IEnumerator, which is what makes foreach over the collection
        /// work; the restricted flag only hides the member from type browsers.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FRestricted), DispId(-4), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef=typeof(EnumeratorToEnumVariantMarshaler))]
        public virtual extern IEnumerator GetEnumerator();
        /// <summary>
        /// Add passes the name as a BSTR and gets back the new tour as a CLayoutTour interface
        /// pointer. How a duplicate or empty name is handled is decided natively, and a failure
        /// surfaces as an exception, not as a null return.
        /// </summary>
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CLayoutTour Add([In, MarshalAs(UnmanagedType.BStr)] string sName);
        /// <summary>
        /// Remove is keyed by the same name string given to Add, so the caller has to keep the name
        /// it used; there is no remove-by-object overload.
        /// </summary>
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Remove([In, MarshalAs(UnmanagedType.BStr)] string sName);
    }

    [ComImport, Guid("FD8021F3-13D1-4D8B-8666-179A9EB6284C"), ComSourceInterfaces("DVRClientKitModule.ILayoutsEvents\0\0"), ClassInterface(ClassInterfaceType.None)]
    public class CLayoutsClass : ILayouts, CLayouts, ILayoutsEvents_Event, IEnumerable
    {
        /// <summary>
        /// Same enumerator marshaling as the tours collection. The attributes are split over
        /// separate brackets here, which C# treats the same as one combined list.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FRestricted), DispId(-4)] [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef=typeof(EnumeratorToEnumVariantMarshaler))] [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern IEnumerator GetEnumerator();
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CLayout Add([In, MarshalAs(UnmanagedType.BStr)] string sName);
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Remove([In, MarshalAs(UnmanagedType.BStr)] string sName);
    }

    /// <summary>
    /// TypeLibType FCanCreate marks the class as creatable; its events come from the
    /// _ScreenOverlayEvents source interface.
    /// </summary>
    [ComImport, Guid("2837CB85-0A3D-47BC-A101-FE4507E997CA"), ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate), ComSourceInterfaces("DVRClientKitModule._ScreenOverlayEvents\0\0")]
    public class CScreenOverlayClass : IScreenOverlay, CScreenOverlay, _ScreenOverlayEvents_Event
    {
        /// <summary>
        /// Initialize takes the screen as a raw IUnknown, so any COM object reference passes
        /// marshaling, and only the native side decides whether it is usable. Terminate is the
        /// matching call with no arguments; this class itself enforces no order between them.
        /// </summary>
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Initialize([In, MarshalAs(UnmanagedType.IUnknown)] object pScreenUnknown);
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Terminate();
    }

    [ComImport, Guid("63A6C58F-A48A-429D-919A-FF66361CFD03"), ComSourceInterfaces("DVRClientKitModule.IServerEvents\0\0"), ClassInterface(ClassInterfaceType.None)]
    public class CServerClass : IServer, CServer, IServerEvents_Event
    {
        /// <summary>
        /// Connect and Disconnect are void and take no arguments, so a connection failure reaches
        /// the caller only as an exception mapped from the native HRESULT.
        /// </summary>
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Connect();
        [DispId(6), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Disconnect();
    }

    /// <summary>
    /// Values are implicit from zero: GRAYSCALE 0, RGB24 1, YV12 2, YUY2 3, JPEG 4. The native side
    /// reads the integers, so inserting or reordering a member shifts every later value.
    /// </summary>
    public enum DVRCLIENTKIT_DECODER_OUTPUTTYPE
    {
        DVRCLIENTKIT_DECODER_OUTPUTTYPE_GRAYSCALE,
        DVRCLIENTKIT_DECODER_OUTPUTTYPE_RGB24,
        DVRCLIENTKIT_DECODER_OUTPUTTYPE_YV12,
        DVRCLIENTKIT_DECODER_OUTPUTTYPE_YUY2,
        DVRCLIENTKIT_DECODER_OUTPUTTYPE_JPEG
    }

    /// <summary>
    /// Implicit values are NONE 0, LIVESTREAM 1, MOTIONSTREAM 2 and ALL 3. ALL therefore equals
    /// LIVESTREAM | MOTIONSTREAM (1 | 2 = 3), which fits the flag-style use in StartStream,
    /// StopStream and GetStartedStreams.
    /// </summary>
    public enum DVRCLIENTKIT_MEDIADEVICE_STREAMTYPEFLAGS
    {
        DVRCLIENTKIT_MEDIADEVICE_STREAMTYPEFLAG_NONE,
        DVRCLIENTKIT_MEDIADEVICE_STREAMTYPEFLAG_LIVESTREAM,
        DVRCLIENTKIT_MEDIADEVICE_STREAMTYPEFLAG_MOTIONSTREAM,
        DVRCLIENTKIT_MEDIADEVICE_STREAMTYPEFLAG_ALL
    }

    /// <summary>
    /// NOTHING is -1, a sentinel outside the zero-based range. VIDEO 0 through EVENT 3 line up by
    /// name and number with DVRCLIENTKIT_STREAMTYPE, so a cast between the two enums keeps the
    /// matching name.
    /// </summary>
    public enum DVRCLIENTKIT_RECORDERTYPE
    {
        DVRCLIENTKIT_RECORDERTYPE_NOTHING = -1,
        DVRCLIENTKIT_RECORDERTYPE_VIDEO = 0,
        DVRCLIENTKIT_RECORDERTYPE_MOTION = 1,
        DVRCLIENTKIT_RECORDERTYPE_AUDIO = 2,
        DVRCLIENTKIT_RECORDERTYPE_EVENT = 3
    }

    /// <summary>
    /// default(DVRCLIENTKIT_SERVER_STATE) is 0, which is DISCONNECTED, so an unset field of this
    /// type reads as disconnected.
    /// </summary>
    public enum DVRCLIENTKIT_SERVER_STATE
    {
        DVRCLIENTKIT_SERVER_STATE_DISCONNECTED,
        DVRCLIENTKIT_SERVER_STATE_CONNECTING,
        DVRCLIENTKIT_SERVER_STATE_CONNECTED,
        DVRCLIENTKIT_SERVER_STATE_DISCONNECTEDPAUSE
    }

    /// <summary>
    /// UNSPECIFIED is -1, so default(DVRCLIENTKIT_STREAMPOSITION) is BEGINNING (0), not
    /// UNSPECIFIED; callers who mean unspecified must set it explicitly.
    /// </summary>
    public enum DVRCLIENTKIT_STREAMPOSITION
    {
        DVRCLIENTKIT_STREAMPOSITION_UNSPECIFIED = -1,
        DVRCLIENTKIT_STREAMPOSITION_BEGINNING = 0,
        DVRCLIENTKIT_STREAMPOSITION_END = 1
    }

    /// <summary>
    /// As with the position enum, default(DVRCLIENTKIT_STREAMTYPE) is VIDEO (0), not UNSPECIFIED
    /// (-1).
    /// </summary>
    public enum DVRCLIENTKIT_STREAMTYPE
    {
        DVRCLIENTKIT_STREAMTYPE_UNSPECIFIED = -1,
        DVRCLIENTKIT_STREAMTYPE_VIDEO = 0,
        DVRCLIENTKIT_STREAMTYPE_MOTION = 1,
        DVRCLIENTKIT_STREAMTYPE_AUDIO = 2,
        DVRCLIENTKIT_STREAMTYPE_EVENT = 3
    }

    /// <summary>
    /// TypeLibType FDispatchable | FDual marks a dual, dispatchable interface; member order and
    /// DispIds define the vtable and must not change.
    /// </summary>
    [ComImport, Guid("E5687017-C0EB-4B57-BBD4-6D68A076EEAB"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    public interface ICkDownsampleFilter
    {
        /// <summary>
        /// Width and height go across as plain 32-bit ints with no checks here, so zero or negative
        /// values reach the native filter unchanged.
        /// </summary>
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
        void SetExtent([In] int nWidth, [In] int nHeight);
    }

    [ComImport, Guid("60CD80D0-E779-48D9-8703-52BE7EBB5AA9"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    public interface ICkMediaDevice
    {
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)]
        string GetIdentifier();
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)]
        ICkServer GetServer();
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
        void StartLiveView();
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall)]
        void StopLiveView();
        /// <summary>
        /// Each property reuses one DispId for get and set. Dispatch tells them apart by invoke
        /// kind (property get or put), so both accessors must keep the same id.
        /// </summary>
        [DispId(5)]
        string Title { [DispId(5), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(5), MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(6)]
        bool MotionDetectorEnabled { [DispId(6), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(6), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        [DispId(7)]
        bool RecordingEnabled { [DispId(7), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(7), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        [DispId(8)]
        bool MotionRecordingEnabled { [DispId(8), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(8), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        [DispId(9)]
        bool TimelapseRecordingEnabled { [DispId(9), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(9), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        [DispId(10)]
        double TimelapseRecordingFrameRate { [DispId(10), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(10), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        [DispId(11)]
        bool MotionControlledRecordingEnabled { [DispId(11), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(11), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        [DispId(12)]
        double MotionControlledRecordingFrameRate { [DispId(12), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(12), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        [DispId(13)]
        double PostMotionRecordingInterval { [DispId(13), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(13), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        [DispId(14)]
        double MotionControlledRecordingStillFrameRate { [DispId(14), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(14), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        /// <summary>
        /// Enabled has only a getter, so it reports a state that this interface cannot set
        /// directly, unlike the other boolean settings above it.
        /// </summary>
        [DispId(15)]
        bool Enabled { [DispId(15), MethodImpl(MethodImplOptions.InternalCall)] get; }
        /// <summary>
        /// The window handle is an int, so a caller holding an IntPtr handle must convert it, for
        /// example with ToInt32, before calling.
        /// </summary>
        [DispId(20), MethodImpl(MethodImplOptions.InternalCall)]
        void ShowProperties([In] int nWindowHandle);
        [DispId(50), MethodImpl(MethodImplOptions.InternalCall)]
        void RegisterScreen([In, MarshalAs(UnmanagedType.IUnknown)] object pScreen);
        /// <summary>
        /// The DispIds switch to hex from here: 0x33 is 51, right after RegisterScreen's 50, and
        /// 0x37 to 0x39 are 55 to 57. UnregisterScreen takes its object as IUnknown, the same way
        /// RegisterScreen does.
        /// </summary>
        [DispId(0x33), MethodImpl(MethodImplOptions.InternalCall)]
        void UnregisterScreen([In, MarshalAs(UnmanagedType.IUnknown)] object pScreen);
        [DispId(0x37), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)]
        string GetComponentIdentifier();
        [DispId(0x38), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)]
        string GetHttpLocation();
        /// <summary>
        /// The VARIANT return comes back as object, with its runtime type chosen by the variant
        /// type the native side sets, so callers must check the type before casting.
        /// </summary>
        [DispId(0x39), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Struct)]
        object GetChannelIdentifier();
        [DispId(80), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)]
        ICkStoredStream GetLastStoredStream();
        /// <summary>
        /// 0x51 is 81, following GetLastStoredStream at 80. The streams come back as a VARIANT
        /// whose managed type must be checked at runtime.
        /// </summary>
        [DispId(0x51), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Struct)]
        object GetStoredStreams();
        /// <summary>
        /// A DateTime in a COM interface call is marshaled as an OLE Automation DATE, and a bool
        /// defaults to VARIANT_BOOL. Sub-millisecond precision and DateTimeKind do not survive the
        /// trip.
        /// </summary>
        [DispId(0x52), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)]
        ICkStoredStream GetStoredStreamByTime([In] DateTime fTime, [In] bool bTakeNearest);
        /// <summary>
        /// For example, StartStream(ALL) passes 3, asking for both the live and motion streams, and
        /// GetStartedStreams then returns the combined flags of whatever is running.
        /// </summary>
        [DispId(0x53), MethodImpl(MethodImplOptions.InternalCall)]
        void StartStream([In] DVRCLIENTKIT_MEDIADEVICE_STREAMTYPEFLAGS nFlags);
        [DispId(0x54), MethodImpl(MethodImplOptions.InternalCall)]
        void StopStream([In] DVRCLIENTKIT_MEDIADEVICE_STREAMTYPEFLAGS nFlags);
        [DispId(0x55), MethodImpl(MethodImplOptions.InternalCall)]
        DVRCLIENTKIT_MEDIADEVICE_STREAMTYPEFLAGS GetStartedStreams();
    }

    [ComImport, Guid("51A80B1C-947A-4B0D-B54F-BDC3D2EEBD53"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    public interface ICkPtzComponent
    {
        [DispId(1)]
        ICkMediaDevice MediaDevice { [DispId(1), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; [DispId(1), MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.Interface)] set; }
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
        void Refresh();
    }

    [ComImport, TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual), Guid("AACC7056-0295-4882-9ED7-04334A6B9A37")]
    public interface ICkPtzControl
    {
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
        CK_PTZCONTROLCAPABILITYFLAGS GetCapabilityFlag();
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
        void StartCommand([In] CK_PTZCOMMAND nPtzCommand);
        /// <summary>
        /// StopCommand takes no argument, so it ends whatever command StartCommand began rather
        /// than a named one.
        /// </summary>
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
        void StopCommand();
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall)]
        void Reset();
        /// <summary>
        /// PresetCount and the nIndex parameters of GetPresetTitle and ActivatePreset share the
        /// type uint. Looping with a uint counter avoids signed and unsigned casts, and a count of
        /// zero means the loop body never runs.
        /// </summary>
        [DispId(5)]
        uint PresetCount { [DispId(5), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(6)]
        object Presets { [DispId(6), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Struct)] get; }
        [DispId(7), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)]
        string GetPresetTitle([In] uint nIndex);
        [DispId(8), MethodImpl(MethodImplOptions.InternalCall)]
        void ActivatePreset([In] uint nIndex);
    }

    /// <summary>
    /// ComConversionLoss marks an interface whose native signatures could not be fully expressed in
    /// managed types; here GetData and GetFormat are shaped around raw IntPtr arguments.
    /// </summary>
    [ComConversionLoss, Guid("D6A657D2-11E4-46E2-95BF-D400CA15C1EA"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual), ComImport]
    public interface ICkSample
    {
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
        void Push([In, MarshalAs(UnmanagedType.IUnknown)] object pSource);
        [DispId(6), MethodImpl(MethodImplOptions.InternalCall)]
        void GetData([Out] IntPtr ppnData, out uint pnSize);
        /// <summary>
        /// GetDataAsVariant and GetFormatAsVariant return their results as managed objects from a
        /// VARIANT, so callers get a managed value with no raw pointer or size handling.
        /// </summary>
        [DispId(7), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Struct)]
        object GetDataAsVariant();
        [DispId(9), MethodImpl(MethodImplOptions.InternalCall)]
        void GetFormat([Out] IntPtr ppnData, out uint pnSize);
        [DispId(10), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Struct)]
        object GetFormatAsVariant();
        /// <summary>
        /// Copy and Push both take their source as IUnknown, so the argument type is checked only
        /// natively, not by the C# compiler.
        /// </summary>
        [DispId(12), MethodImpl(MethodImplOptions.InternalCall)]
        void Copy([In, MarshalAs(UnmanagedType.IUnknown)] object pSourceSampleUnknown);
    }

    /// <summary>
    /// This interface is IUnknown-only with no dispatch, so it is reachable only through
    /// early-bound vtable calls. The order of its members fixes the vtable slots.
    /// </summary>
    [ComImport, InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("1114002C-FB2F-4DB7-BFF7-F043710D96A2"), ComConversionLoss]
    public interface ICkSampleSetup
    {
        /// <summary>
        /// The data is passed as ref byte. Pass the first array element with its length, for
        /// example SetData(ref buffer[0], (uint)buffer.Length); an empty array has no element 0, so
        /// it throws IndexOutOfRangeException before the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetData([In] ref byte pnData, [In] uint nSize);
    }

    /// <summary>
    /// TypeLibType FDispatchable without the dual flag; the sample is handed over as IUnknown.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDispatchable), Guid("4C10B851-7CCC-4C91-8433-CD65FF2C3223")]
    public interface ICkScreenInjector
    {
        /// <summary>
        /// InjectSample has no DispId, and the sample goes across as IUnknown, so any COM object
        /// passes marshaling and only the native injector decides whether it is a usable sample.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void InjectSample([In, MarshalAs(UnmanagedType.IUnknown)] object pSampleUnknown);
    }
}
