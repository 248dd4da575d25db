/*
 * Connects .NET handlers for the PTZ component's OnError event to its COM connection point.
 * add_OnError looks up the connection point on first use, advises a new sink helper for each
 * handler and records it with its cookie. remove_OnError unadvises the first helper holding an
 * equal delegate and releases the connection point once the list empties. The destructor, which
 * Dispose also runs, unadvises whatever is left.
 */
namespace DVRClientKitModule
{
    using System;
    using System.Collections;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    internal sealed partial class _CkPtzComponentEvents_EventProvider : _CkPtzComponentEvents_Event, IDisposable 
    {
    	private IConnectionPointContainer m_ConnectionPointContainer;
    	private ArrayList m_aEventSinkHelpers;
    	private IConnectionPoint m_ConnectionPoint;

    	private void Init()
    	{
    		IConnectionPoint tempConnectionPoint = null;
    		// The events interface ID comes from a fixed byte array; FindConnectionPoint returns
    		// the point used by all later Advise and Unadvise calls.
    		Guid zeroEventsInterfaceId = new Guid(new byte[] { 127, 118, 210, 118, 82, 
    77, 94, 76, 135, 26, 82, 98, 47, 177, 220, 51 });
    		m_ConnectionPointContainer.FindConnectionPoint(ref zeroEventsInterfaceId, out tempConnectionPoint);
    		m_ConnectionPoint = tempConnectionPoint;
    		m_aEventSinkHelpers = new ArrayList();
    	}

    	public void add_OnError(_CkPtzComponentEvents_OnErrorEventHandler value)
    	{
    		lock (this)
    		{
    			if (m_ConnectionPoint == null)
    				Init();
    			_CkPtzComponentEvents_SinkHelper eventSinkHelper = new _CkPtzComponentEvents_SinkHelper();
    			int cookie = 0;
    			// Advise precedes the list insert, so a failed registration leaves no stale helper
    			// behind; the cookie is saved for removal.
    			m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
    			eventSinkHelper.m_dwCookie = cookie;
    			eventSinkHelper.m_OnErrorDelegate = value;
    			m_aEventSinkHelpers.Add(eventSinkHelper);
    		}
    	}

    	public void remove_OnError(_CkPtzComponentEvents_OnErrorEventHandler value)
    	{
    		lock (this)
    		{
    			if (m_aEventSinkHelpers == null)
    				return;
    			int index = 0;
    			// Taken before RemoveAt: a value of 1 means the helper being removed is the only
    			// one, so the connection point is released and both fields reset, making the next
    			// add_OnError call Init again.
    			int count = m_aEventSinkHelpers.Count;
    			if (index < count)
    			{
    				do
    				{
    					_CkPtzComponentEvents_SinkHelper eventSinkHelper = (_CkPtzComponentEvents_SinkHelper) m_aEventSinkHelpers[index];
    					if (eventSinkHelper.m_OnErrorDelegate != null && eventSinkHelper.m_OnErrorDelegate.Equals(value))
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

    	public _CkPtzComponentEvents_EventProvider(object container)
    	{
    		m_ConnectionPointContainer = (IConnectionPointContainer) container;
    	}

    	/// <summary>
    	/// Unadvises every sink that is still subscribed and releases the connection point, so the
    	/// component stops calling handlers that were never removed. Dispose runs it at once.
    	/// </summary>
    	~_CkPtzComponentEvents_EventProvider()
    	{
    		lock (this)
    		{
    			try
    			{
    				if (m_ConnectionPoint != null)
    				{
    					foreach (_CkPtzComponentEvents_SinkHelper helper in m_aEventSinkHelpers)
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
    		// Runs the destructor immediately through a virtual reflection call, then suppresses
    		// finalization so it does not run twice.
    		typeof(object).GetMethod("Finalize", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(this, null);
    		GC.SuppressFinalize(this);
    	}
    }
}
