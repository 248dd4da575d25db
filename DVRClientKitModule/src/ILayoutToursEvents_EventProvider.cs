/*
 * Bridges .NET subscriptions for the layout-tour events to a COM connection point on the wrapped
 * container. Each add_ call creates its own sink helper holding that one delegate, registers it
 * with Advise and keeps it in a list with its cookie. Each remove_ call unadvises and drops the
 * first helper whose delegate for that event is equal. The connection point is looked up by the
 * first add and released when the last helper goes, all under a lock on the provider.
 */
namespace DVRClientKitModule
{
    using System;
    using System.Collections;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    internal sealed partial class ILayoutToursEvents_EventProvider : ILayoutToursEvents_Event, IDisposable 
    {
    	private IConnectionPointContainer m_ConnectionPointContainer;
    	/// <summary>
    	/// Holds helpers for both events in subscription order; Init creates it, and the last
    	/// removal sets it back to null along with m_ConnectionPoint.
    	/// </summary>
    	private ArrayList m_aEventSinkHelpers;
    	private IConnectionPoint m_ConnectionPoint;

    	private void Init()
    	{
    		IConnectionPoint tempConnectionPoint = null;
    		Guid _ILayoutToursEventsEventsInterfaceId;
            _ILayoutToursEventsEventsInterfaceId = new Guid(new byte[] { 73, 202, 143, 69, 126, 84, 41, 78, 156, 10, 107, 116, 227, 0, 243, 131 });

            m_ConnectionPointContainer.FindConnectionPoint(ref _ILayoutToursEventsEventsInterfaceId, out tempConnectionPoint);
    		m_ConnectionPoint = tempConnectionPoint;
    		m_aEventSinkHelpers = new ArrayList();
    	}

    	public void add_OnChanged(ILayoutToursEvents_OnChangedEventHandler value)
    	{
    		lock (this)
    		{
    			if (m_ConnectionPoint == null)
    				Init();
    			ILayoutToursEvents_SinkHelper eventSinkHelper = new ILayoutToursEvents_SinkHelper();
    			int cookie = 0;
    			// Advise runs before the helper is stored, so a registration that throws leaves
    			// nothing in the list; the cookie it returns is what Unadvise takes later.
    			m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
    			eventSinkHelper.m_dwCookie = cookie;
    			eventSinkHelper.m_OnChangedDelegate = value;
    			m_aEventSinkHelpers.Add(eventSinkHelper);
    		}
    	}

    	public void remove_OnChanged(ILayoutToursEvents_OnChangedEventHandler value)
    	{
    		lock (this)
    		{
    			if (m_aEventSinkHelpers == null)
    				return;
    			int index = 0;
    			// count is read before RemoveAt, so count <= 1 below means the helper being
    			// removed was the only one. Example: with one helper for OnChanged and one for
    			// OnActivating, removing OnChanged sees count 2 and keeps the connection point,
    			// then removing OnActivating sees count 1 and releases it, so the next add runs
    			// Init again.
    			int count = m_aEventSinkHelpers.Count;
    			if (index < count)
    			{
    				do
    				{
    					ILayoutToursEvents_SinkHelper eventSinkHelper = (ILayoutToursEvents_SinkHelper) m_aEventSinkHelpers[index];
    					// Delegate Equals compares target and method, so a separately built
    					// delegate for the same method and object still matches; only the first
    					// match is removed, and a null value matches nothing.
    					if (eventSinkHelper.m_OnChangedDelegate != null && eventSinkHelper.m_OnChangedDelegate.Equals(value))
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

    	public void add_OnActivating(ILayoutToursEvents_OnActivatingEventHandler value)
    	{
    		lock (this)
    		{
    			if (m_ConnectionPoint == null)
    				Init();
    			ILayoutToursEvents_SinkHelper eventSinkHelper = new ILayoutToursEvents_SinkHelper();
    			int cookie = 0;
    			m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
    			eventSinkHelper.m_dwCookie = cookie;
    			eventSinkHelper.m_OnActivatingDelegate = value;
    			m_aEventSinkHelpers.Add(eventSinkHelper);
    		}
    	}

    	public void remove_OnActivating(ILayoutToursEvents_OnActivatingEventHandler value)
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
    					ILayoutToursEvents_SinkHelper eventSinkHelper = (ILayoutToursEvents_SinkHelper) m_aEventSinkHelpers[index];
    					if (eventSinkHelper.m_OnActivatingDelegate != null && eventSinkHelper.m_OnActivatingDelegate.Equals(value))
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

    	public ILayoutToursEvents_EventProvider(object container)
    	{
    		m_ConnectionPointContainer = (IConnectionPointContainer) container;
    	}

    	/// <summary>
    	/// Unadvises every sink that is still subscribed and releases the connection point, so the
    	/// component stops calling handlers that were never removed. Dispose runs it at once.
    	/// </summary>
    	~ILayoutToursEvents_EventProvider()
    	{
    		lock (this)
    		{
    			try
    			{
    				if (m_ConnectionPoint != null)
    				{
    					foreach (ILayoutToursEvents_SinkHelper helper in m_aEventSinkHelpers)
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
    		// Invoking Object.Finalize by reflection dispatches virtually to the destructor above,
    		// running its cleanup now; SuppressFinalize then keeps the garbage collector from
    		// running it a second time.
    		typeof(object).GetMethod("Finalize", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(this, null);
    		GC.SuppressFinalize(this);
    	}
    }
}
