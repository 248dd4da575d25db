/*
 * Serves as the layout-tours event sink: each callback is forwarded to the delegate stored for it,
 * and is ignored when that delegate is null.
 */
namespace DVRClientKitModule
{
	[System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	public sealed class ILayoutToursEvents_SinkHelper : ILayoutToursEvents
	{
		public ILayoutToursEvents_OnChangedEventHandler m_OnChangedDelegate;
		public ILayoutToursEvents_OnActivatingEventHandler m_OnActivatingDelegate;
		/// <summary>
		/// Cookie returned by Advise, kept so the provider can Unadvise this exact sink.
		/// </summary>
		public int m_dwCookie;

		public void OnChanged()
		{
			if (m_OnChangedDelegate != null)
				m_OnChangedDelegate();
			return;
		}

		public void OnActivating(CLayoutTour pLayoutTour)
		{
			if (m_OnActivatingDelegate != null)
				m_OnActivatingDelegate(pLayoutTour);
			return;
		}

		internal ILayoutToursEvents_SinkHelper()
		{
			m_dwCookie = 0;
			m_OnChangedDelegate = null;
			m_OnActivatingDelegate = null;
		}
	}
}
