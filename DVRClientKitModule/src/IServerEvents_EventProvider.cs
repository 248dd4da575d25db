/*
 * Bridges .NET subscriptions for the seven server events to a COM connection point on the wrapped
 * container. Every add_ method makes a new sink helper, registers it with Advise and stores it
 * with its cookie in one shared list, so the list mixes helpers of all seven events and each
 * helper forwards only the event whose delegate it holds. Every remove_ method scans that list for
 * the first helper holding an equal delegate for its event, unadvises it and drops it, releasing
 * the connection point when it was the last. The connection point is looked up by the first add_
 * and again after a full release, and all changes run under a lock on the provider.
 */
namespace DVRClientKitModule
{
    using System;
    using System.Collections;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    internal sealed partial class IServerEvents_EventProvider : IServerEvents_Event, IDisposable 
    {
    	private IConnectionPointContainer m_ConnectionPointContainer;
    	/// <summary>
    	/// Holds only IServerEvents_SinkHelper objects in subscription order; Init creates it, and
    	/// it is set back to null, together with m_ConnectionPoint, when the last helper is
    	/// removed.
    	/// </summary>
    	private ArrayList m_aEventSinkHelpers;
    	private IConnectionPoint m_ConnectionPoint;

    	/// <summary>
    	/// Called only while m_ConnectionPoint is null; it stores the connection point that later
    	/// Advise and Unadvise calls use and starts an empty helper list.
    	/// </summary>
    	private void Init()
    	{
    		IConnectionPoint tempConnectionPoint = null;
    		Guid _IServerEventsEventsInterfaceId;
    		_IServerEventsEventsInterfaceId = new Guid(new byte[] { 236, 170, 216, 168, 46, 33, 13, 69, 154, 152, 87, 245, 154, 162, 115, 66 });
    		m_ConnectionPointContainer.FindConnectionPoint(ref _IServerEventsEventsInterfaceId, out tempConnectionPoint);
    		m_ConnectionPoint = tempConnectionPoint;
    		m_aEventSinkHelpers = new ArrayList();
    	}

    	public void add_OnConnecting(IServerEvents_OnConnectingEventHandler value)
    	{
    		// The lock makes the null check, Init and the list insert one step, so two first
    		// subscribers do not both run Init.
    		lock (this)
    		{
    			if (m_ConnectionPoint == null)
    				Init();
    			IServerEvents_SinkHelper eventSinkHelper = new IServerEvents_SinkHelper();
    			int cookie = 0;
    			// Advise precedes the list insert, so a helper whose registration throws is never
    			// recorded; the cookie it returns is what Unadvise takes later.
    			m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
    			eventSinkHelper.m_dwCookie = cookie;
    			eventSinkHelper.m_OnConnectingDelegate = value;
    			m_aEventSinkHelpers.Add(eventSinkHelper);
    		}
    	}

    	public void remove_OnConnecting(IServerEvents_OnConnectingEventHandler value)
    	{
    		lock (this)
    		{
    			// A null list means nothing is subscribed, either before the first add_ or after
    			// the last removal, so there is nothing to unadvise.
    			if (m_aEventSinkHelpers == null)
    				return;
    			int index = 0;
    			// count is read before RemoveAt, so count <= 1 below means the list held only this
    			// helper. Example: after add_OnConnecting and add_OnConnected, removing
    			// OnConnecting sees count 2 and keeps the connection point; removing OnConnected
    			// next sees count 1 and releases it.
    			int count = m_aEventSinkHelpers.Count;
    			if (index < count)
    			{
    				do
    				{
    					IServerEvents_SinkHelper eventSinkHelper = (IServerEvents_SinkHelper) m_aEventSinkHelpers[index];
    					// Only this event's delegate field is compared, so helpers subscribed for
    					// other events are passed over even if they wrap the same method.
    					if (eventSinkHelper.m_OnConnectingDelegate != null && eventSinkHelper.m_OnConnectingDelegate.Equals(value))
    					{
    						m_aEventSinkHelpers.RemoveAt(index);
    						m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
    						if (count <= 1)
    						{
    							Marshal.ReleaseComObject(m_ConnectionPoint);
    							m_ConnectionPoint = null;
    							m_aEventSinkHelpers = null;
    						}
    						// Stops at the first match, so a handler added twice needs two remove
    						// calls.
    						return;
    					}
    					index = index + 1;
    				}
    				while (index < count);
    			}
    		}
    	}

    	public void add_OnConnected(IServerEvents_OnConnectedEventHandler value)
    	{
    		lock (this)
    		{
    			if (m_ConnectionPoint == null)
    				Init();
    			IServerEvents_SinkHelper eventSinkHelper = new IServerEvents_SinkHelper();
    			int cookie = 0;
    			m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
    			eventSinkHelper.m_dwCookie = cookie;
    			// Only this field is set; the helper's other six delegates stay null, so it
    			// forwards OnConnected alone.
    			eventSinkHelper.m_OnConnectedDelegate = value;
    			m_aEventSinkHelpers.Add(eventSinkHelper);
    		}
    	}

    	public void remove_OnConnected(IServerEvents_OnConnectedEventHandler value)
    	{
    		lock (this)
    		{
    			if (m_aEventSinkHelpers == null)
    				return;
    			int index = 0;
    			int count = m_aEventSinkHelpers.Count;
    			if (index < count)
    			{
    				do
    				{
    					IServerEvents_SinkHelper eventSinkHelper = (IServerEvents_SinkHelper) m_aEventSinkHelpers[index];
    					// Delegate Equals compares target and method, so a separately created
    					// delegate for the same method and object still matches the one added.
    					if (eventSinkHelper.m_OnConnectedDelegate != null && eventSinkHelper.m_OnConnectedDelegate.Equals(value))
    					{
    						m_aEventSinkHelpers.RemoveAt(index);
    						m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
    						if (count <= 1)
    						{
    							// Releasing and clearing both fields returns the provider to its
    							// starting state, so the next add_ of any event runs Init again.
    							Marshal.ReleaseComObject(m_ConnectionPoint);
    							m_ConnectionPoint = null;
    							m_aEventSinkHelpers = null;
    						}
    						return;
    					}
    					index = index + 1;
    				}
    				while (index < count);
    			}
    		}
    	}

    	public void add_OnDisconnecting(IServerEvents_OnDisconnectingEventHandler value)
    	{
    		lock (this)
    		{
    			if (m_ConnectionPoint == null)
    				Init();
    			IServerEvents_SinkHelper eventSinkHelper = new IServerEvents_SinkHelper();
    			int cookie = 0;
    			m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
    			eventSinkHelper.m_dwCookie = cookie;
    			// Assigned after Advise; an OnDisconnecting call that reaches the helper before
    			// this line finds a null delegate, and the helper skips it.
    			eventSinkHelper.m_OnDisconnectingDelegate = value;
    			m_aEventSinkHelpers.Add(eventSinkHelper);
    		}
    	}

    	public void remove_OnDisconnecting(IServerEvents_OnDisconnectingEventHandler value)
    	{
    		lock (this)
    		{
    			if (m_aEventSinkHelpers == null)
    				return;
    			int index = 0;
    			int count = m_aEventSinkHelpers.Count;
    			if (index < count)
    			{
    				do
    				{
    					IServerEvents_SinkHelper eventSinkHelper = (IServerEvents_SinkHelper) m_aEventSinkHelpers[index];
    					// A null value never matches: a null field is skipped before Equals, and a
    					// delegate's Equals(null) returns false.
    					if (eventSinkHelper.m_OnDisconnectingDelegate != null && eventSinkHelper.m_OnDisconnectingDelegate.Equals(value))
    					{
    						m_aEventSinkHelpers.RemoveAt(index);
    						m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
    						if (count <= 1)
    						{
    							Marshal.ReleaseComObject(m_ConnectionPoint);
    							m_ConnectionPoint = null;
    							m_aEventSinkHelpers = null;
    						}
    						return;
    					}
    					index = index + 1;
    				}
    				while (index < count);
    			}
    		}
    	}

    	public void add_OnDisconnected(IServerEvents_OnDisconnectedEventHandler value)
    	{
    		lock (this)
    		{
    			if (m_ConnectionPoint == null)
    				Init();
    			IServerEvents_SinkHelper eventSinkHelper = new IServerEvents_SinkHelper();
    			int cookie = 0;
    			// Subscribing the same delegate twice advises two helpers with two cookies, and
    			// each one is removed by its own remove_OnDisconnected call.
    			m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
    			eventSinkHelper.m_dwCookie = cookie;
    			eventSinkHelper.m_OnDisconnectedDelegate = value;
    			m_aEventSinkHelpers.Add(eventSinkHelper);
    		}
    	}

    	public void remove_OnDisconnected(IServerEvents_OnDisconnectedEventHandler value)
    	{
    		lock (this)
    		{
    			if (m_aEventSinkHelpers == null)
    				return;
    			int index = 0;
    			int count = m_aEventSinkHelpers.Count;
    			if (index < count)
    			{
    				do
    				{
    					IServerEvents_SinkHelper eventSinkHelper = (IServerEvents_SinkHelper) m_aEventSinkHelpers[index];
    					if (eventSinkHelper.m_OnDisconnectedDelegate != null && eventSinkHelper.m_OnDisconnectedDelegate.Equals(value))
    					{
    						m_aEventSinkHelpers.RemoveAt(index);
    						m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
    						if (count <= 1)
    						{
    							Marshal.ReleaseComObject(m_ConnectionPoint);
    							m_ConnectionPoint = null;
    							m_aEventSinkHelpers = null;
    						}
    						return;
    					}
    					index = index + 1;
    				}
    				while (index < count);
    			}
    		}
    	}

    	public void add_OnTitleChanged(IServerEvents_OnTitleChangedEventHandler value)
    	{
    		lock (this)
    		{
    			if (m_ConnectionPoint == null)
    				Init();
    			IServerEvents_SinkHelper eventSinkHelper = new IServerEvents_SinkHelper();
    			int cookie = 0;
    			m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
    			eventSinkHelper.m_dwCookie = cookie;
    			eventSinkHelper.m_OnTitleChangedDelegate = value;
    			m_aEventSinkHelpers.Add(eventSinkHelper);
    		}
    	}

    	public void remove_OnTitleChanged(IServerEvents_OnTitleChangedEventHandler value)
    	{
    		lock (this)
    		{
    			if (m_aEventSinkHelpers == null)
    				return;
    			int index = 0;
    			int count = m_aEventSinkHelpers.Count;
    			if (index < count)
    			{
    				do
    				{
    					IServerEvents_SinkHelper eventSinkHelper = (IServerEvents_SinkHelper) m_aEventSinkHelpers[index];
    					if (eventSinkHelper.m_OnTitleChangedDelegate != null && eventSinkHelper.m_OnTitleChangedDelegate.Equals(value))
    					{
    						m_aEventSinkHelpers.RemoveAt(index);
    						m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
    						if (count <= 1)
    						{
    							Marshal.ReleaseComObject(m_ConnectionPoint);
    							m_ConnectionPoint = null;
    							m_aEventSinkHelpers = null;
    						}
    						return;
    					}
    					index = index + 1;
    				}
    				while (index < count);
    			}
    		}
    	}

    	public void add_OnLiveStreamsAndGroupsFetched(IServerEvents_OnLiveStreamsAndGroupsFetchedEventHandler value)
    	{
    		lock (this)
    		{
    			if (m_ConnectionPoint == null)
    				Init();
    			IServerEvents_SinkHelper eventSinkHelper = new IServerEvents_SinkHelper();
    			int cookie = 0;
    			m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
    			eventSinkHelper.m_dwCookie = cookie;
    			// The helper hands the component's nStatus to this delegate unchanged.
    			eventSinkHelper.m_OnLiveStreamsAndGroupsFetchedDelegate = value;
    			m_aEventSinkHelpers.Add(eventSinkHelper);
    		}
    	}

    	public void remove_OnLiveStreamsAndGroupsFetched(IServerEvents_OnLiveStreamsAndGroupsFetchedEventHandler value)
    	{
    		lock (this)
    		{
    			if (m_aEventSinkHelpers == null)
    				return;
    			int index = 0;
    			int count = m_aEventSinkHelpers.Count;
    			if (index < count)
    			{
    				do
    				{
    					IServerEvents_SinkHelper eventSinkHelper = (IServerEvents_SinkHelper) m_aEventSinkHelpers[index];
    					if (eventSinkHelper.m_OnLiveStreamsAndGroupsFetchedDelegate != null && eventSinkHelper.m_OnLiveStreamsAndGroupsFetchedDelegate.Equals(value))
    					{
    						m_aEventSinkHelpers.RemoveAt(index);
    						m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
    						if (count <= 1)
    						{
    							Marshal.ReleaseComObject(m_ConnectionPoint);
    							m_ConnectionPoint = null;
    							m_aEventSinkHelpers = null;
    						}
    						return;
    					}
    					index = index + 1;
    				}
    				while (index < count);
    			}
    		}
    	}

    	public void add_OnArchiveStreamsAndGroupsFetched(IServerEvents_OnArchiveStreamsAndGroupsFetchedEventHandler value)
    	{
    		lock (this)
    		{
    			if (m_ConnectionPoint == null)
    				Init();
    			IServerEvents_SinkHelper eventSinkHelper = new IServerEvents_SinkHelper();
    			int cookie = 0;
    			m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
    			eventSinkHelper.m_dwCookie = cookie;
    			// Works like the live-streams subscription but fills the archive field, so the two
    			// fetch events get separate helpers.
    			eventSinkHelper.m_OnArchiveStreamsAndGroupsFetchedDelegate = value;
    			m_aEventSinkHelpers.Add(eventSinkHelper);
    		}
    	}

    	public void remove_OnArchiveStreamsAndGroupsFetched(IServerEvents_OnArchiveStreamsAndGroupsFetchedEventHandler value)
    	{
    		lock (this)
    		{
    			if (m_aEventSinkHelpers == null)
    				return;
    			int index = 0;
    			int count = m_aEventSinkHelpers.Count;
    			if (index < count)
    			{
    				do
    				{
    					IServerEvents_SinkHelper eventSinkHelper = (IServerEvents_SinkHelper) m_aEventSinkHelpers[index];
    					if (eventSinkHelper.m_OnArchiveStreamsAndGroupsFetchedDelegate != null && eventSinkHelper.m_OnArchiveStreamsAndGroupsFetchedDelegate.Equals(value))
    					{
    						m_aEventSinkHelpers.RemoveAt(index);
    						m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
    						if (count <= 1)
    						{
    							Marshal.ReleaseComObject(m_ConnectionPoint);
    							m_ConnectionPoint = null;
    							m_aEventSinkHelpers = null;
    						}
    						return;
    					}
    					index = index + 1;
    				}
    				while (index < count);
    			}
    		}
    	}

    	/// <summary>
    	/// Stores the container only; no COM call happens until the first add_. The cast throws
    	/// InvalidCastException if the object does not implement IConnectionPointContainer.
    	/// </summary>
    	public IServerEvents_EventProvider(object container)
    	{
    		m_ConnectionPointContainer = (IConnectionPointContainer) container;
    	}

    	/// <summary>
    	/// Unadvises every sink that is still subscribed and releases the connection point, so the
    	/// component stops calling handlers that were never removed. Dispose runs it at once.
    	/// </summary>
    	~IServerEvents_EventProvider()
    	{
    		// Locking here keeps a Dispose call from unadvising while an add_ or remove_ is
    		// changing the list on another thread.
    		lock (this)
    		{
    			// Every exception is caught and dropped, so a failing Unadvise or release does not
    			// escape the destructor or Dispose.
    			try
    			{
    				if (m_ConnectionPoint != null)
    				{
    					foreach (IServerEvents_SinkHelper helper in m_aEventSinkHelpers)
    					{
    						m_ConnectionPoint.Unadvise(helper.m_dwCookie);
    					}
    					Marshal.ReleaseComObject(m_ConnectionPoint);
    				}
    			}
    			catch (Exception)
    			{
    			}
    		}
    	}

    	public void Dispose()
    	{
    		// Calls Object.Finalize through reflection, which reaches this type's destructor by
    		// virtual dispatch and does its cleanup at once; SuppressFinalize then stops a second
    		// run.
    		typeof(object).GetMethod("Finalize", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(this, null);
    		GC.SuppressFinalize(this);
    	}
    }
}
