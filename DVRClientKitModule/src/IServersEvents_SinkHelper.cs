/*
 * Receives the servers list's added, removing and sorted events and passes each one, with its
 * server argument where there is one, to the delegate held in the matching public field. The
 * constructor starts every delegate as null and the cookie as 0, so an event that arrives before a
 * delegate is assigned is simply ignored.
 */
namespace DVRClientKitModule
{
    using System.Runtime.InteropServices;

    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class IServersEvents_SinkHelper : IServersEvents
    {
        // Fields
        public DVRClientKitModule.IServersEvents_OnAddedEventHandler m_OnAddedDelegate;
        public DVRClientKitModule.IServersEvents_OnRemovingEventHandler m_OnRemovingDelegate;
        public DVRClientKitModule.IServersEvents_OnSortedEventHandler m_OnSortedDelegate;
        public int m_dwCookie;

        // Methods
        internal IServersEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_OnAddedDelegate = null;
            this.m_OnRemovingDelegate = null;
            this.m_OnSortedDelegate = null;
        }

        public void OnAdded(CServer server)
        {
            // A null delegate means no handler is assigned, and the event returns without effect
            // instead of throwing NullReferenceException; OnRemoving and OnSorted follow the same
            // pattern.
            if (this.m_OnAddedDelegate != null)
            {
                this.m_OnAddedDelegate(server);
            }
        }

        public void OnRemoving(CServer server)
        {
            if (this.m_OnRemovingDelegate != null)
            {
                this.m_OnRemovingDelegate(server);
            }
        }

        public void OnSorted()
        {
            if (this.m_OnSortedDelegate != null)
            {
                this.m_OnSortedDelegate();
            }
        }
    }
}
