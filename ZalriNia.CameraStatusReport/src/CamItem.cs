/*
 * Pairs a media device with a camera id starting at -1, an error text, a done flag and a file
 * name.
 */
using System.Windows.Forms;

namespace ZalriNia.CameraStatusReport
{
	public class CamItem
	{
		public int camID;
		public string errStr;
		public bool bDone;
		public DVRClientKitModule.ICkMediaDevice mediaDev;
		public string fileNameStr;

		public CamItem(DVRClientKitModule.ICkMediaDevice mDev)
		{
			mediaDev = mDev;
			camID = -1;
			errStr = "";
			bDone = false;
		}
	}
}
