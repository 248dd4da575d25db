/*
 * Receives calls on the _ScreenEvents interface as a COM event sink and passes each one, with its
 * arguments unchanged, to the delegate stored in the matching public field. A method whose field
 * is null returns without doing anything, so one instance can serve just the events someone
 * assigned. The internal constructor starts every delegate at null and the cookie at zero. Whoever
 * advises the instance is expected to store the connection cookie in m_dwCookie for a later
 * Unadvise.
 */
namespace DVRClientTools {
    using System.Runtime.InteropServices;
    // Defines a helper class that implements the event interface and forwards
    // all calls to delegates.
    // This class can be instanciated by custom event providers and can be
    // assigned delegate handlers to dispatch event calls.
    // Note that the instance of this class must remain alive and assigned to
    // the event provider as long as the event calls might occur. It is 
    // therefore a responsibility of the event provider client to keep the
    // instance alive.
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _ScreenEvents_SinkHelper : _ScreenEvents {
        /// <summary>
        /// There is one delegate field per event, and each is read when the event arrives, so
        /// assigning or clearing a field changes where later calls go without re-advising.
        /// </summary>
        public _ScreenEvents_ClickEventHandler m_ClickDelegate;
        public _ScreenEvents_DblClickEventHandler m_DblClickDelegate;
        public _ScreenEvents_KeyDownEventHandler m_KeyDownDelegate;
        public _ScreenEvents_KeyPressEventHandler m_KeyPressDelegate;
        public _ScreenEvents_KeyUpEventHandler m_KeyUpDelegate;
        public _ScreenEvents_MouseDownEventHandler m_MouseDownDelegate;
        public _ScreenEvents_MouseMoveEventHandler m_MouseMoveDelegate;
        public _ScreenEvents_MouseUpEventHandler m_MouseUpDelegate;
        public _ScreenEvents_ChangingMediaTypeEventHandler m_ChangingMediaTypeDelegate;
        public _ScreenEvents_MediaTypeChangeCompletedEventHandler m_MediaTypeChangeCompletedDelegate;
        public _ScreenEvents_ErrorEventHandler m_ErrorDelegate;
        public _ScreenEvents_GotFocus2EventHandler m_GotFocus2Delegate;
        public _ScreenEvents_LostFocus2EventHandler m_LostFocus2Delegate;
        /// <summary>
        /// A field may hold a combined delegate, in which case every handler in it runs, in order,
        /// on one event.
        /// </summary>
        public _ScreenEvents_MouseWheelEventHandler m_MouseWheelDelegate;
        /// <summary>
        /// Zero until set after Advise; the connection point uses this value to identify the sink
        /// when it is unadvised.
        /// </summary>
        public int m_dwCookie;
        /// <summary>
        /// The null check makes an event with no handler a no-op rather than a
        /// NullReferenceException.
        /// </summary>
        public void Click() {
            if ((m_ClickDelegate != null)) {
                m_ClickDelegate();
                return;
            }
        }

        public void DblClick() {
            if ((m_DblClickDelegate != null)) {
                m_DblClickDelegate();
                return;
            }
        }

        /// <summary>
        /// Key code and shift state are forwarded exactly as the component supplies them; no
        /// translation happens here.
        /// </summary>
        public void KeyDown(int nKeyCode, short nShift) {
            if ((m_KeyDownDelegate != null)) {
                m_KeyDownDelegate(nKeyCode, nShift);
                return;
            }
        }

        public void KeyPress(int nCharacterCode) {
            if ((m_KeyPressDelegate != null)) {
                m_KeyPressDelegate(nCharacterCode);
                return;
            }
        }

        public void KeyUp(int nKeyCode, short nShift) {
            if ((m_KeyUpDelegate != null)) {
                m_KeyUpDelegate(nKeyCode, nShift);
                return;
            }
        }

        /// <summary>
        /// The button, shift and coordinate values pass straight through; MouseMove and MouseUp
        /// follow the same pattern.
        /// </summary>
        public void MouseDown(short nButton, short nShift, int nX, int nY) {
            if ((m_MouseDownDelegate != null)) {
                m_MouseDownDelegate(nButton, nShift, nX, nY);
                return;
            }
        }

        public void MouseMove(short nButton, short nShift, int nX, int nY) {
            if ((m_MouseMoveDelegate != null)) {
                m_MouseMoveDelegate(nButton, nShift, nX, nY);
                return;
            }
        }

        public void MouseUp(short nButton, short nShift, int nX, int nY) {
            if ((m_MouseUpDelegate != null)) {
                m_MouseUpDelegate(nButton, nShift, nX, nY);
                return;
            }
        }

        public void ChangingMediaType() {
            if ((m_ChangingMediaTypeDelegate != null)) {
                m_ChangingMediaTypeDelegate();
                return;
            }
        }

        /// <summary>
        /// nStatus is handed to the handler as is; its meaning comes from the component.
        /// </summary>
        public void MediaTypeChangeCompleted(int nStatus) {
            if ((m_MediaTypeChangeCompletedDelegate != null)) {
                m_MediaTypeChangeCompletedDelegate(nStatus);
                return;
            }
        }

        public void Error(int nStatus) {
            if ((m_ErrorDelegate != null)) {
                m_ErrorDelegate(nStatus);
                return;
            }
        }

        public void GotFocus2() {
            if ((m_GotFocus2Delegate != null)) {
                m_GotFocus2Delegate();
                return;
            }
        }

        public void LostFocus2() {
            if ((m_LostFocus2Delegate != null)) {
                m_LostFocus2Delegate();
                return;
            }
        }

        /// <summary>
        /// nDelta takes the place of the button argument used by the other mouse events.
        /// </summary>
        public void MouseWheel(short nDelta, short nShift, int nX, int nY) {
            if ((m_MouseWheelDelegate != null)) {
                m_MouseWheelDelegate(nDelta, nShift, nX, nY);
                return;
            }
        }

        /// <summary>
        /// Internal, so only code in this assembly can create a sink; the explicit assignments
        /// repeat the values the fields already have by default.
        /// </summary>
        internal _ScreenEvents_SinkHelper() {
            m_dwCookie = 0;
            m_ClickDelegate = null;
            m_DblClickDelegate = null;
            m_KeyDownDelegate = null;
            m_KeyPressDelegate = null;
            m_KeyUpDelegate = null;
            m_MouseDownDelegate = null;
            m_MouseMoveDelegate = null;
            m_MouseUpDelegate = null;
            m_ChangingMediaTypeDelegate = null;
            m_MediaTypeChangeCompletedDelegate = null;
            m_ErrorDelegate = null;
            m_GotFocus2Delegate = null;
            m_LostFocus2Delegate = null;
            m_MouseWheelDelegate = null;
        }
    }
}
