/*
 * Holds one camera's name, enabled, recording and live-video flags, and an archive age kept as a
 * whole number rather than a TimeSpan.
 */
using System.Windows.Forms;

namespace ZalriNia.CameraStatusReport
{
	class CameraStatus
	{
        public string name;
        public bool enabled;
        public bool recordingEnabled;
        public bool liveVideoActive;
        public int archiveAge;

		public CameraStatus(string n, bool e, bool rec, bool livevid, int arch)
		{
            name = n;
            enabled = e;
            recordingEnabled = rec;
            liveVideoActive = livevid;
            archiveAge = arch;
        }
	}
}
