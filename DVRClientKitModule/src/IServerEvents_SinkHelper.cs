/*
 * Acts as the sink that the server-events connection point calls. Each IServerEvents method
 * forwards its arguments unchanged to the matching delegate field when that field is set, and
 * otherwise returns without doing anything. The provider fills one delegate field per helper, so
 * each instance reacts to one event only.
 */
namespace DVRClientKitModule
{
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	[System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
	public sealed class IServerEvents_SinkHelper : IServerEvents
	{
		public IServerEvents_OnConnectingEventHandler m_OnConnectingDelegate;
		public IServerEvents_OnConnectedEventHandler m_OnConnectedDelegate;
		public IServerEvents_OnDisconnectingEventHandler m_OnDisconnectingDelegate;
		public IServerEvents_OnDisconnectedEventHandler m_OnDisconnectedDelegate;
		public IServerEvents_OnTitleChangedEventHandler m_OnTitleChangedDelegate;
		public IServerEvents_OnLiveStreamsAndGroupsFetchedEventHandler m_OnLiveStreamsAndGroupsFetchedDelegate;
		public IServerEvents_OnArchiveStreamsAndGroupsFetchedEventHandler m_OnArchiveStreamsAndGroupsFetchedDelegate;
		/// <summary>
		/// Cookie from Advise, set by the provider after registration and passed back to Unadvise
		/// when this helper is removed.
		/// </summary>
		public int m_dwCookie;

		public void OnConnecting()
		{
			if (m_OnConnectingDelegate != null)
			{
				m_OnConnectingDelegate();
				return;
			}
		}

		public void OnConnected()
		{
			if (m_OnConnectedDelegate != null)
			{
				m_OnConnectedDelegate();
				return;
			}
		}

		/// <summary>
		/// nConnectionResult is forwarded as is; the helper does not interpret it.
		/// </summary>
		public void OnDisconnecting(int nConnectionResult)
		{
			if (m_OnDisconnectingDelegate != null)
			{
				m_OnDisconnectingDelegate(nConnectionResult);
				return;
			}
		}

		public void OnDisconnected(int nConnectionResult)
		{
			if (m_OnDisconnectedDelegate != null)
			{
				m_OnDisconnectedDelegate(nConnectionResult);
				return;
			}
		}

		public void OnTitleChanged()
		{
			if (m_OnTitleChangedDelegate != null)
			{
				m_OnTitleChangedDelegate();
				return;
			}
		}

		/// <summary>
		/// nStatus passes straight through to the handler.
		/// </summary>
		public void OnLiveStreamsAndGroupsFetched(int nStatus)
		{
			if (m_OnLiveStreamsAndGroupsFetchedDelegate != null)
			{
				m_OnLiveStreamsAndGroupsFetchedDelegate(nStatus);
				return;
			}
		}

		public void OnArchiveStreamsAndGroupsFetched(int nStatus)
		{
			if (m_OnArchiveStreamsAndGroupsFetchedDelegate != null)
			{
				m_OnArchiveStreamsAndGroupsFetchedDelegate(nStatus);
				return;
			}
		}

		/// <summary>
		/// Every delegate starts null, so until the provider assigns one, each callback does
		/// nothing.
		/// </summary>
		internal IServerEvents_SinkHelper()
		{
			m_dwCookie = 0;
			m_OnConnectingDelegate = null;
			m_OnConnectedDelegate = null;
			m_OnDisconnectingDelegate = null;
			m_OnDisconnectedDelegate = null;
			m_OnTitleChangedDelegate = null;
			m_OnLiveStreamsAndGroupsFetchedDelegate = null;
			m_OnArchiveStreamsAndGroupsFetchedDelegate = null;
		}
	}
}
