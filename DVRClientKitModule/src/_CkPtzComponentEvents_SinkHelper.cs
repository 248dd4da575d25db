/*
 * Implements the PTZ events interface as a sink that passes each error code to the stored OnError
 * delegate, or ignores it when none is set.
 */
namespace DVRClientKitModule
{
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	[System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
	public sealed class _CkPtzComponentEvents_SinkHelper : _CkPtzComponentEvents
	{
		public _CkPtzComponentEvents_OnErrorEventHandler m_OnErrorDelegate;
		/// <summary>
		/// Cookie from Advise, used for Unadvise.
		/// </summary>
		public int m_dwCookie;

		public void OnError(int nErrorCode)
		{
			if (m_OnErrorDelegate != null)
			{
				m_OnErrorDelegate(nErrorCode);
				return;
			}
		}

		internal _CkPtzComponentEvents_SinkHelper()
		{
			m_dwCookie = 0;
			m_OnErrorDelegate = null;
		}
	}
}
