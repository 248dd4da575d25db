/*
 * Hosts a COM screen control on a Windows Forms surface through AxHost. It forwards property
 * reads, property writes and one method call to the COM interface held in ocx, and turns the
 * control's COM events into .NET events. AttachInterfaces casts the created control to IScreen,
 * and CreateSink, which builds on that interface, connects an AxCScreenEventMulticaster to the
 * control's _ScreenEvents connection point; DetachSink breaks that connection through the stored
 * cookie. When the control fires an event, the multicaster packs its arguments into one of the
 * small _ScreenEvents_*Event classes and calls the matching internal Raise method, which invokes
 * the handlers added through the public event. While ocx is null, each wrapped property other than
 * BackColor and ForeColor, and GetDirectDrawVideoInformation, throws InvalidActiveXStateException.
 */
using AxHost = System.Windows.Forms.AxHost;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;

namespace AxDVRClientTools
{
    /// <summary>
    /// DefaultEvent makes ChangingMediaType the event the designer selects by default, and
    /// DesignTimeVisible(true) lets the control show at design time; the CLSID here matches the one
    /// the constructor passes to AxHost.
    /// </summary>
    [AxHost.ClsidAttribute("{a0cd2be0-9eca-4205-92fc-6a45139b933d}")]
    [DefaultEvent("ChangingMediaType")]
    [DesignTimeVisible(true)]
    public class AxCScreen : AxHost
    {
        /// <summary>
        /// COM interface of the hosted control, null until AttachInterfaces succeeds; every wrapped
        /// member below checks it before use.
        /// </summary>
        private DVRClientTools.IScreen ocx;

        /// <summary>
        /// Sink object handed to the connection point, held in a field so it stays referenced while
        /// the control may still call it.
        /// </summary>
        private AxCScreenEventMulticaster eventMulticaster;

        /// <summary>
        /// Handle returned when the sink is connected, kept so DetachSink can disconnect it; it
        /// stays null if CreateSink fails.
        /// </summary>
        private AxHost.ConnectionPointCookie cookie;

        /// <summary>
        /// One handler chain per COM event, filled by the custom event accessors below; a field is
        /// null while no handler is attached, which the Raise methods test before invoking.
        /// </summary>
        private EventHandler onClickEvent;
        private EventHandler onDblClickEvent;
        private _ScreenEvents_KeyDownEventHandler onKeyDownEventEvent;
        private _ScreenEvents_KeyPressEventHandler onKeyPressEventEvent;
        private _ScreenEvents_KeyUpEventHandler onKeyUpEventEvent;
        private _ScreenEvents_MouseDownEventHandler onMouseDownEventEvent;
        private _ScreenEvents_MouseMoveEventHandler onMouseMoveEventEvent;
        private _ScreenEvents_MouseUpEventHandler onMouseUpEventEvent;
        private EventHandler onChangingMediaTypeEvent;
        private _ScreenEvents_MediaTypeChangeCompletedEventHandler onMediaTypeChangeCompletedEvent;
        private _ScreenEvents_ErrorEventHandler onErrorEvent;
        private EventHandler onGotFocus2Event;
        private EventHandler onLostFocus2Event;
        private _ScreenEvents_MouseWheelEventHandler onMouseWheelEventEvent;
        /// <summary>
        /// AxHost receives the CLSID string and uses it to create the COM control; the string is
        /// the same one given in the ClsidAttribute on the class.
        /// </summary>
        public AxCScreen() : base("a0cd2be0-9eca-4205-92fc-6a45139b933d")
        {
        }

        [ComAliasName("System.UInt32")]
        [DispId(-501)]
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Bindable(BindableSupport.Yes)]
        public override Color BackColor
        {
            // Reads from the control only when it exists and PropsValid reports its properties
            // usable; otherwise returns the value kept by the base class, such as one set before
            // the control existed.
            get
            {
                if (ocx != null && PropsValid())
                {
                    // The control holds the color as an OLE color (aliased to an unsigned
                    // integer), so it is converted to a Color on the way out.
                    return AxHost.GetColorFromOleColor(ocx.BackColor);
                }
                return base.BackColor;
            }
            set
            {
                // The base value is written first so the getter's fallback still returns it when
                // no control is attached; the control itself is updated only if it exists.
                base.BackColor = value;
                if (ocx != null)
                {
                    // Converts the Color back to an OLE color value before handing it to the
                    // control.
                    ocx.BackColor = AxHost.GetOleColorFromColor(value);
                }
            }
        }

        [ComAliasName("System.UInt32")]
        [DispId(-513)]
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Bindable(BindableSupport.Yes)]
        public override Color ForeColor
        {
            get
            {
                // Same rule as BackColor: the control's value when it exists and PropsValid holds,
                // the base value otherwise.
                if (ocx != null && PropsValid())
                {
                    return AxHost.GetColorFromOleColor(ocx.ForeColor);
                }
                return base.ForeColor;
            }
            set
            {
                // Same order as BackColor: store in the base first, then push to the control if
                // present.
                base.ForeColor = value;
                if (ocx != null)
                {
                    ocx.ForeColor = AxHost.GetOleColorFromColor(value);
                }
            }
        }

        /// <summary>
        /// Both accessors throw InvalidActiveXStateException naming the property and the kind of
        /// access when ocx is null, rather than letting a null reference surface; the wrapped
        /// properties below follow the same pattern.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(1)]
        public virtual bool Active
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("Active", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.Active;
            }
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("Active", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.Active = value;
            }
        }

        /// <summary>
        /// Read-only; the width is fetched from the control on every read and not cached here.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(2)]
        public virtual int ImageWidth
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("ImageWidth", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.ImageWidth;
            }
        }

        /// <summary>
        /// Read-only and fetched on each read, like ImageWidth.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(3)]
        public virtual int ImageHeight
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("ImageHeight", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.ImageHeight;
            }
        }

        /// <summary>
        /// Returns the control's snapshot object as its COM interface; Browsable(false) keeps it
        /// out of the property grid.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(4)]
        public virtual DVRClientTools.IScreenSnapshot Snapshot
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("Snapshot", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.Snapshot;
            }
        }

        /// <summary>
        /// Read-only; returns the control's renderer mode as the enum type from the COM library.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(5)]
        public virtual DVRClientTools._RENDERERMODE RendererMode
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("RendererMode", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.RendererMode;
            }
        }

        /// <summary>
        /// Pass-through flag; the value lives only in the control, so reading or writing before ocx
        /// is set throws.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(6)]
        public virtual bool AllowVideoRenderer
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("AllowVideoRenderer", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.AllowVideoRenderer;
            }
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("AllowVideoRenderer", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.AllowVideoRenderer = value;
            }
        }

        /// <summary>
        /// Pass-through flag stored in the control, with the same null check as AllowVideoRenderer.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(7)]
        public virtual bool AllowVideoMixingRenderer
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("AllowVideoMixingRenderer", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.AllowVideoMixingRenderer;
            }
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("AllowVideoMixingRenderer", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.AllowVideoMixingRenderer = value;
            }
        }

        /// <summary>
        /// Pass-through flag stored in the control, with the same null check as AllowVideoRenderer.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(8)]
        public virtual bool AllowVideoMixingRenderer9
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("AllowVideoMixingRenderer9", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.AllowVideoMixingRenderer9;
            }
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("AllowVideoMixingRenderer9", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.AllowVideoMixingRenderer9 = value;
            }
        }

        /// <summary>
        /// Pass-through flag stored in the control; get and set each throw when ocx is null.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(9)]
        public virtual bool HoldCurrentSample
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("HoldCurrentSample", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.HoldCurrentSample;
            }
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("HoldCurrentSample", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.HoldCurrentSample = value;
            }
        }

        /// <summary>
        /// Read-only; queried from the control on every read.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(11)]
        public virtual bool SnapshotAvailable
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("SnapshotAvailable", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.SnapshotAvailable;
            }
        }

        /// <summary>
        /// Custom accessors keep the chain in onClickEvent. Combine with a null chain returns just
        /// the new handler, and Remove of a handler not in the chain returns the chain unchanged; a
        /// handler added twice runs twice and needs two removals.
        /// </summary>
        public event EventHandler ClickEvent
        {
            add
            {
                onClickEvent = (EventHandler)Delegate.Combine(onClickEvent, value);
            }
            remove
            {
                onClickEvent = (EventHandler)Delegate.Remove(onClickEvent, value);
            }
        }

        /// <summary>
        /// Same add and remove pattern as ClickEvent, backed by onDblClickEvent.
        /// </summary>
        public event EventHandler DblClick
        {
            add
            {
                onDblClickEvent = (EventHandler)Delegate.Combine(onDblClickEvent, value);
            }
            remove
            {
                onDblClickEvent = (EventHandler)Delegate.Remove(onDblClickEvent, value);
            }
        }

        /// <summary>
        /// Handlers receive the control's raw key code and shift value in a
        /// _ScreenEvents_KeyDownEvent, not Windows Forms KeyEventArgs.
        /// </summary>
        public event _ScreenEvents_KeyDownEventHandler KeyDownEvent
        {
            add
            {
                onKeyDownEventEvent = (_ScreenEvents_KeyDownEventHandler)Delegate.Combine(onKeyDownEventEvent, value);
            }
            remove
            {
                onKeyDownEventEvent = (_ScreenEvents_KeyDownEventHandler)Delegate.Remove(onKeyDownEventEvent, value);
            }
        }

        /// <summary>
        /// Handlers receive the character code reported by the control, unchanged.
        /// </summary>
        public event _ScreenEvents_KeyPressEventHandler KeyPressEvent
        {
            add
            {
                onKeyPressEventEvent = (_ScreenEvents_KeyPressEventHandler)Delegate.Combine(onKeyPressEventEvent, value);
            }
            remove
            {
                onKeyPressEventEvent = (_ScreenEvents_KeyPressEventHandler)Delegate.Remove(onKeyPressEventEvent, value);
            }
        }

        /// <summary>
        /// Carries the same key code and shift pair as KeyDownEvent.
        /// </summary>
        public event _ScreenEvents_KeyUpEventHandler KeyUpEvent
        {
            add
            {
                onKeyUpEventEvent = (_ScreenEvents_KeyUpEventHandler)Delegate.Combine(onKeyUpEventEvent, value);
            }
            remove
            {
                onKeyUpEventEvent = (_ScreenEvents_KeyUpEventHandler)Delegate.Remove(onKeyUpEventEvent, value);
            }
        }

        /// <summary>
        /// Handlers receive button, shift and the X and Y coordinates exactly as the control
        /// reports them.
        /// </summary>
        public event _ScreenEvents_MouseDownEventHandler MouseDownEvent
        {
            add
            {
                onMouseDownEventEvent = (_ScreenEvents_MouseDownEventHandler)Delegate.Combine(onMouseDownEventEvent, value);
            }
            remove
            {
                onMouseDownEventEvent = (_ScreenEvents_MouseDownEventHandler)Delegate.Remove(onMouseDownEventEvent, value);
            }
        }

        /// <summary>
        /// Same argument layout as MouseDownEvent, raised for each move the control reports.
        /// </summary>
        public event _ScreenEvents_MouseMoveEventHandler MouseMoveEvent
        {
            add
            {
                onMouseMoveEventEvent = (_ScreenEvents_MouseMoveEventHandler)Delegate.Combine(onMouseMoveEventEvent, value);
            }
            remove
            {
                onMouseMoveEventEvent = (_ScreenEvents_MouseMoveEventHandler)Delegate.Remove(onMouseMoveEventEvent, value);
            }
        }

        /// <summary>
        /// Same argument layout as MouseDownEvent.
        /// </summary>
        public event _ScreenEvents_MouseUpEventHandler MouseUpEvent
        {
            add
            {
                onMouseUpEventEvent = (_ScreenEvents_MouseUpEventHandler)Delegate.Combine(onMouseUpEventEvent, value);
            }
            remove
            {
                onMouseUpEventEvent = (_ScreenEvents_MouseUpEventHandler)Delegate.Remove(onMouseUpEventEvent, value);
            }
        }

        /// <summary>
        /// Plain EventArgs event with no data; the class's DefaultEvent attribute points at it.
        /// </summary>
        public event EventHandler ChangingMediaType
        {
            add
            {
                onChangingMediaTypeEvent = (EventHandler)Delegate.Combine(onChangingMediaTypeEvent, value);
            }
            remove
            {
                onChangingMediaTypeEvent = (EventHandler)Delegate.Remove(onChangingMediaTypeEvent, value);
            }
        }

        /// <summary>
        /// Handlers receive the integer status the control passes when the media type change
        /// finishes.
        /// </summary>
        public event _ScreenEvents_MediaTypeChangeCompletedEventHandler MediaTypeChangeCompleted
        {
            add
            {
                onMediaTypeChangeCompletedEvent = (_ScreenEvents_MediaTypeChangeCompletedEventHandler)Delegate.Combine(onMediaTypeChangeCompletedEvent, value);
            }
            remove
            {
                onMediaTypeChangeCompletedEvent = (_ScreenEvents_MediaTypeChangeCompletedEventHandler)Delegate.Remove(onMediaTypeChangeCompletedEvent, value);
            }
        }

        /// <summary>
        /// Handlers receive the control's integer status code as is; nothing here interprets it.
        /// </summary>
        public event _ScreenEvents_ErrorEventHandler Error
        {
            add
            {
                onErrorEvent = (_ScreenEvents_ErrorEventHandler)Delegate.Combine(onErrorEvent, value);
            }
            remove
            {
                onErrorEvent = (_ScreenEvents_ErrorEventHandler)Delegate.Remove(onErrorEvent, value);
            }
        }

        /// <summary>
        /// Raised from the control's own GotFocus2 callback and kept in its own field, apart from
        /// the inherited GotFocus event.
        /// </summary>
        public event EventHandler GotFocus2
        {
            add
            {
                onGotFocus2Event = (EventHandler)Delegate.Combine(onGotFocus2Event, value);
            }
            remove
            {
                onGotFocus2Event = (EventHandler)Delegate.Remove(onGotFocus2Event, value);
            }
        }

        /// <summary>
        /// Counterpart of GotFocus2, raised from the control's LostFocus2 callback.
        /// </summary>
        public event EventHandler LostFocus2
        {
            add
            {
                onLostFocus2Event = (EventHandler)Delegate.Combine(onLostFocus2Event, value);
            }
            remove
            {
                onLostFocus2Event = (EventHandler)Delegate.Remove(onLostFocus2Event, value);
            }
        }

        /// <summary>
        /// Handlers receive the wheel delta, shift value and coordinates unchanged from the
        /// control.
        /// </summary>
        public event _ScreenEvents_MouseWheelEventHandler MouseWheelEvent
        {
            add
            {
                onMouseWheelEventEvent = (_ScreenEvents_MouseWheelEventHandler)Delegate.Combine(onMouseWheelEventEvent, value);
            }
            remove
            {
                onMouseWheelEventEvent = (_ScreenEvents_MouseWheelEventHandler)Delegate.Remove(onMouseWheelEventEvent, value);
            }
        }

        /// <summary>
        /// Returns the control's result as a plain object, so callers must cast it themselves;
        /// throws InvalidActiveXStateException when ocx is null.
        /// </summary>
        public virtual object GetDirectDrawVideoInformation()
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("GetDirectDrawVideoInformation", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.GetDirectDrawVideoInformation();
        }

        /// <summary>
        /// Builds the sink and registers it on the _ScreenEvents connection point of ocx, so ocx
        /// must already be set; any exception is discarded, leaving cookie null and no events
        /// delivered.
        /// </summary>
        protected override void CreateSink()
        {
            try
            {
                eventMulticaster = new AxCScreenEventMulticaster(this);
                // The cookie records the connection so DetachSink can later undo it.
                cookie = new AxHost.ConnectionPointCookie(ocx, eventMulticaster, typeof(DVRClientTools._ScreenEvents));
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Disconnects the sink registered in CreateSink; when CreateSink failed, cookie is null
        /// and the resulting exception is discarded with any other.
        /// </summary>
        protected override void DetachSink()
        {
            try
            {
                cookie.Disconnect();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Casts the object from GetOcx to IScreen; if the call or the cast fails, the exception is
        /// discarded and ocx stays null, so the wrapped members throw InvalidActiveXStateException
        /// afterwards.
        /// </summary>
        protected override void AttachInterfaces()
        {
            try
            {
                ocx = (DVRClientTools.IScreen)GetOcx();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Called only by the multicaster; with no handlers attached the field is null and the
        /// notification is dropped.
        /// </summary>
        internal void RaiseOnClickEvent(object sender, EventArgs e)
        {
            if (this.onClickEvent != null)
            {
                this.onClickEvent(sender, e);
            }
        }

        /// <summary>
        /// Same null check as RaiseOnClickEvent; sender is the AxCScreen passed in by the
        /// multicaster.
        /// </summary>
        internal void RaiseOnDblClick(object sender, EventArgs e)
        {
            if (this.onDblClickEvent != null)
            {
                this.onDblClickEvent(sender, e);
            }
        }

        /// <summary>
        /// Passes the argument object through to handlers; nothing is translated here.
        /// </summary>
        internal void RaiseOnKeyDownEvent(object sender, _ScreenEvents_KeyDownEvent e)
        {
            if (this.onKeyDownEventEvent != null)
            {
                this.onKeyDownEventEvent(sender, e);
            }
        }

        internal void RaiseOnKeyPressEvent(object sender, _ScreenEvents_KeyPressEvent e)
        {
            if (this.onKeyPressEventEvent != null)
            {
                this.onKeyPressEventEvent(sender, e);
            }
        }

        internal void RaiseOnKeyUpEvent(object sender, _ScreenEvents_KeyUpEvent e)
        {
            if (this.onKeyUpEventEvent != null)
            {
                this.onKeyUpEventEvent(sender, e);
            }
        }

        internal void RaiseOnMouseDownEvent(object sender, _ScreenEvents_MouseDownEvent e)
        {
            if (this.onMouseDownEventEvent != null)
            {
                this.onMouseDownEventEvent(sender, e);
            }
        }

        internal void RaiseOnMouseMoveEvent(object sender, _ScreenEvents_MouseMoveEvent e)
        {
            if (this.onMouseMoveEventEvent != null)
            {
                this.onMouseMoveEventEvent(sender, e);
            }
        }

        internal void RaiseOnMouseUpEvent(object sender, _ScreenEvents_MouseUpEvent e)
        {
            if (this.onMouseUpEventEvent != null)
            {
                this.onMouseUpEventEvent(sender, e);
            }
        }

        /// <summary>
        /// With no subscribers the ChangingMediaType notification is dropped, the same as every
        /// Raise method.
        /// </summary>
        internal void RaiseOnChangingMediaType(object sender, EventArgs e)
        {
            if (this.onChangingMediaTypeEvent != null)
            {
                this.onChangingMediaTypeEvent(sender, e);
            }
        }

        internal void RaiseOnMediaTypeChangeCompleted(object sender, _ScreenEvents_MediaTypeChangeCompletedEvent e)
        {
            if (this.onMediaTypeChangeCompletedEvent != null)
            {
                this.onMediaTypeChangeCompletedEvent(sender, e);
            }
        }

        /// <summary>
        /// The status object reaches Error handlers exactly as the multicaster built it.
        /// </summary>
        internal void RaiseOnError(object sender, _ScreenEvents_ErrorEvent e)
        {
            if (this.onErrorEvent != null)
            {
                this.onErrorEvent(sender, e);
            }
        }

        internal void RaiseOnGotFocus2(object sender, EventArgs e)
        {
            if (this.onGotFocus2Event != null)
            {
                this.onGotFocus2Event(sender, e);
            }
        }

        internal void RaiseOnLostFocus2(object sender, EventArgs e)
        {
            if (this.onLostFocus2Event != null)
            {
                this.onLostFocus2Event(sender, e);
            }
        }

        /// <summary>
        /// Last of the Raise methods, same pattern: null check, then invoke the chain.
        /// </summary>
        internal void RaiseOnMouseWheelEvent(object sender, _ScreenEvents_MouseWheelEvent e)
        {
            if (this.onMouseWheelEventEvent != null)
            {
                this.onMouseWheelEventEvent(sender, e);
            }
        }
    }

    /// <summary>
    /// Holds the KeyDown arguments in public fields; it does not derive from EventArgs, unlike the
    /// usual .NET event data.
    /// </summary>
    public class _ScreenEvents_KeyDownEvent
    {
        public int nKeyCode;
        public short nShift;
        public _ScreenEvents_KeyDownEvent(int nKeyCode, short nShift)
        {
            this.nKeyCode = nKeyCode;
            this.nShift = nShift;
        }
    }
    /// <summary>
    /// Holds the single character code reported by KeyPress.
    /// </summary>
    public class _ScreenEvents_KeyPressEvent
    {
        public int nCharacterCode;
        public _ScreenEvents_KeyPressEvent(int nCharacterCode)
        {
            this.nCharacterCode = nCharacterCode;
        }
    }
    /// <summary>
    /// Same fields as the KeyDown holder.
    /// </summary>
    public class _ScreenEvents_KeyUpEvent
    {
        public int nKeyCode;
        public short nShift;
        public _ScreenEvents_KeyUpEvent(int nKeyCode, short nShift)
        {
            this.nKeyCode = nKeyCode;
            this.nShift = nShift;
        }
    }
    /// <summary>
    /// Holds button, shift and coordinates from MouseDown, copied in by the constructor without any
    /// checks.
    /// </summary>
    public class _ScreenEvents_MouseDownEvent
    {
        public short nButton;
        public short nShift;
        public int nX;
        public int nY;
        public _ScreenEvents_MouseDownEvent(short nButton, short nShift, int nX, int nY)
        {
            this.nButton = nButton;
            this.nShift = nShift;
            this.nX = nX;
            this.nY = nY;
        }
    }
    /// <summary>
    /// Same layout as the MouseDown holder.
    /// </summary>
    public class _ScreenEvents_MouseMoveEvent
    {
        public short nButton;
        public short nShift;
        public int nX;
        public int nY;
        public _ScreenEvents_MouseMoveEvent(short nButton, short nShift, int nX, int nY)
        {
            this.nButton = nButton;
            this.nShift = nShift;
            this.nX = nX;
            this.nY = nY;
        }
    }
    /// <summary>
    /// Same layout as the MouseDown holder.
    /// </summary>
    public class _ScreenEvents_MouseUpEvent
    {
        public short nButton;
        public short nShift;
        public int nX;
        public int nY;
        public _ScreenEvents_MouseUpEvent(short nButton, short nShift, int nX, int nY)
        {
            this.nButton = nButton;
            this.nShift = nShift;
            this.nX = nX;
            this.nY = nY;
        }
    }
    /// <summary>
    /// Holds the status value reported when a media type change completes.
    /// </summary>
    public class _ScreenEvents_MediaTypeChangeCompletedEvent
    {
        public int nStatus;
        public _ScreenEvents_MediaTypeChangeCompletedEvent(int nStatus)
        {
            this.nStatus = nStatus;
        }
    }
    /// <summary>
    /// Holds the status value reported with an error.
    /// </summary>
    public class _ScreenEvents_ErrorEvent
    {
        public int nStatus;
        public _ScreenEvents_ErrorEvent(int nStatus)
        {
            this.nStatus = nStatus;
        }
    }
    /// <summary>
    /// Holds the wheel delta in place of the button field, plus shift and coordinates.
    /// </summary>
    public class _ScreenEvents_MouseWheelEvent
    {
        public short nDelta;
        public short nShift;
        public int nX;
        public int nY;
        public _ScreenEvents_MouseWheelEvent(short nDelta, short nShift, int nX, int nY)
        {
            this.nDelta = nDelta;
            this.nShift = nShift;
            this.nX = nX;
            this.nY = nY;
        }
    }
    /// <summary>
    /// ClassInterface(None) means no class interface is generated, so COM reaches this object only
    /// through _ScreenEvents. Each callback builds a new argument object per call and passes parent
    /// as sender, so handlers see the AxCScreen rather than the COM control.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public class AxCScreenEventMulticaster : DVRClientTools._ScreenEvents
    {
        /// <summary>
        /// Set once by the constructor; every callback forwards to it.
        /// </summary>
        private AxCScreen parent;
        public AxCScreenEventMulticaster(AxCScreen parent)
        {
            this.parent = parent;
        }
        /// <summary>
        /// Events without data get a fresh EventArgs rather than a shared instance.
        /// </summary>
        public virtual void Click()
        {
            EventArgs e = new EventArgs();
            parent.RaiseOnClickEvent(parent, e);
        }
        public virtual void DblClick()
        {
            EventArgs e = new EventArgs();
            parent.RaiseOnDblClick(parent, e);
        }
        /// <summary>
        /// Wraps the key code and shift value unchanged, then raises KeyDownEvent on the parent.
        /// </summary>
        public virtual void KeyDown(int nKeyCode, short nShift)
        {
            _ScreenEvents_KeyDownEvent e = new _ScreenEvents_KeyDownEvent(nKeyCode, nShift);
            parent.RaiseOnKeyDownEvent(parent, e);
        }
        public virtual void KeyPress(int nCharacterCode)
        {
            _ScreenEvents_KeyPressEvent e = new _ScreenEvents_KeyPressEvent(nCharacterCode);
            parent.RaiseOnKeyPressEvent(parent, e);
        }
        public virtual void KeyUp(int nKeyCode, short nShift)
        {
            _ScreenEvents_KeyUpEvent e = new _ScreenEvents_KeyUpEvent(nKeyCode, nShift);
            parent.RaiseOnKeyUpEvent(parent, e);
        }
        /// <summary>
        /// The four mouse values are copied into the argument object in the same order the control
        /// supplies them.
        /// </summary>
        public virtual void MouseDown(short nButton, short nShift, int nX, int nY)
        {
            _ScreenEvents_MouseDownEvent e = new _ScreenEvents_MouseDownEvent(nButton, nShift, nX, nY);
            parent.RaiseOnMouseDownEvent(parent, e);
        }
        public virtual void MouseMove(short nButton, short nShift, int nX, int nY)
        {
            _ScreenEvents_MouseMoveEvent e = new _ScreenEvents_MouseMoveEvent(nButton, nShift, nX, nY);
            parent.RaiseOnMouseMoveEvent(parent, e);
        }
        public virtual void MouseUp(short nButton, short nShift, int nX, int nY)
        {
            _ScreenEvents_MouseUpEvent e = new _ScreenEvents_MouseUpEvent(nButton, nShift, nX, nY);
            parent.RaiseOnMouseUpEvent(parent, e);
        }
        public virtual void ChangingMediaType()
        {
            EventArgs e = new EventArgs();
            parent.RaiseOnChangingMediaType(parent, e);
        }
        /// <summary>
        /// The status passed by the control is wrapped and raised as MediaTypeChangeCompleted on
        /// the parent.
        /// </summary>
        public virtual void MediaTypeChangeCompleted(int nStatus)
        {
            _ScreenEvents_MediaTypeChangeCompletedEvent e = new _ScreenEvents_MediaTypeChangeCompletedEvent(nStatus);
            parent.RaiseOnMediaTypeChangeCompleted(parent, e);
        }
        /// <summary>
        /// Maps the COM Error callback onto the parent's Error event.
        /// </summary>
        public virtual void Error(int nStatus)
        {
            _ScreenEvents_ErrorEvent e = new _ScreenEvents_ErrorEvent(nStatus);
            parent.RaiseOnError(parent, e);
        }
        public virtual void GotFocus2()
        {
            EventArgs e = new EventArgs();
            parent.RaiseOnGotFocus2(parent, e);
        }
        public virtual void LostFocus2()
        {
            EventArgs e = new EventArgs();
            parent.RaiseOnLostFocus2(parent, e);
        }
        /// <summary>
        /// nDelta travels through untouched; any sign or scaling is left to the handler.
        /// </summary>
        public virtual void MouseWheel(short nDelta, short nShift, int nX, int nY)
        {
            _ScreenEvents_MouseWheelEvent e = new _ScreenEvents_MouseWheelEvent(nDelta, nShift, nX, nY);
            parent.RaiseOnMouseWheelEvent(parent, e);
        }
    }
    /// <summary>
    /// Handler types for the events that carry data; each takes the AxCScreen as sender and the
    /// matching argument holder.
    /// </summary>
    public delegate void _ScreenEvents_ErrorEventHandler(object sender, _ScreenEvents_ErrorEvent e);
    public delegate void _ScreenEvents_KeyDownEventHandler(object sender, _ScreenEvents_KeyDownEvent e);
    public delegate void _ScreenEvents_KeyPressEventHandler(object sender, _ScreenEvents_KeyPressEvent e);
    public delegate void _ScreenEvents_KeyUpEventHandler(object sender, _ScreenEvents_KeyUpEvent e);
    public delegate void _ScreenEvents_MediaTypeChangeCompletedEventHandler(object sender, _ScreenEvents_MediaTypeChangeCompletedEvent e);
    public delegate void _ScreenEvents_MouseDownEventHandler(object sender, _ScreenEvents_MouseDownEvent e);
    public delegate void _ScreenEvents_MouseMoveEventHandler(object sender, _ScreenEvents_MouseMoveEvent e);
    public delegate void _ScreenEvents_MouseUpEventHandler(object sender, _ScreenEvents_MouseUpEvent e);
    public delegate void _ScreenEvents_MouseWheelEventHandler(object sender, _ScreenEvents_MouseWheelEvent e);
}
