namespace DVRClientTools {
    using System;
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
    public sealed class IScreenEventsEx_SinkHelper : IScreenEventsEx {
        public IScreenEventsEx_OnPaintingEventHandler m_OnPaintingDelegate;
        public IScreenEventsEx_OnConstructingGraphEventHandler m_OnConstructingGraphDelegate;
        public IScreenEventsEx_OnGraphConstructedEventHandler m_OnGraphConstructedDelegate;
        public IScreenEventsEx_OnSettingSampleEventHandler m_OnSettingSampleDelegate;
        public IScreenEventsEx_OnConnectingGraphPinsEventHandler m_OnConnectingGraphPinsDelegate;
        public IScreenEventsEx_OnGraphPinsConnectedEventHandler m_OnGraphPinsConnectedDelegate;
        public int m_dwCookie;
        public void OnPainting(int a, ref int b, ref int c) {
            if ((m_OnPaintingDelegate != null)) {
                m_OnPaintingDelegate(a, ref b, ref c);
                return;
            }
        }

        public void OnConstructingGraph(object a, System.IntPtr b, ref uint c) {
            if ((m_OnConstructingGraphDelegate != null)) {
                m_OnConstructingGraphDelegate(a, b, ref c);
                return;
            }
        }

        public void OnGraphConstructed(object a) {
            if ((m_OnGraphConstructedDelegate != null)) {
                m_OnGraphConstructedDelegate(a);
                return;
            }
        }

        public void OnSettingSample(System.IntPtr a, System.IntPtr b, ref uint c) {
            if ((m_OnSettingSampleDelegate != null)) {
                m_OnSettingSampleDelegate(a, b, ref c);
                return;
            }
        }

        public void OnConnectingGraphPins(object a, uint b, object c, object d, ref int e) {
            if ((m_OnConnectingGraphPinsDelegate != null)) {
                m_OnConnectingGraphPinsDelegate(a, b, c, d, ref e);
                return;
            }
        }

        public void OnGraphPinsConnected(object a, uint b, object c, object d) {
            if ((m_OnGraphPinsConnectedDelegate != null)) {
                m_OnGraphPinsConnectedDelegate(a, b, c, d);
                return;
            }
        }

        internal IScreenEventsEx_SinkHelper() {
            m_dwCookie = 0;
            m_OnPaintingDelegate = null;
            m_OnConstructingGraphDelegate = null;
            m_OnGraphConstructedDelegate = null;
            m_OnSettingSampleDelegate = null;
            m_OnConnectingGraphPinsDelegate = null;
            m_OnGraphPinsConnectedDelegate = null;
        }
    }
}
