/* Stand-in for a camera of a DVR server (ICkMediaDevice) and its video sample (CCkVideoSample):
   live view sends a sample every half second until stopped, a notification for a camera without
   video, or nothing for a silent one; a sample renders as a JPEG with the title and the time. */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Threading.Tasks;
using DVRClientKitModule;

namespace ClientKitHost
{
    public class StandInCamera : ICkMediaDevice
    {
        private readonly StandInServer server;
        private readonly CameraData data;
        private bool live;

        public StandInCamera(StandInServer server, CameraData data)
        {
            this.server = server;
            this.data = data;
        }

        public string Title { get { return data.Title; } set { throw new NotSupportedException(); } }
        public bool Enabled { get { return data.Enabled; } }
        public bool RecordingEnabled { get { return data.Recording; } set { throw new NotSupportedException(); } }

        public ICkStoredStream GetLastStoredStream()
        {
            return data.ArchiveMinutes < 0 ? null : new StandInStoredStream(server.ClockUtc.AddMinutes(-data.ArchiveMinutes));
        }

        public void StartLiveView()
        {
            live = true;
            if (data.Video != "silent")
            {
                Send();
            }
        }

        public void StopLiveView()
        {
            live = false;
        }

        private void Send()
        {
            server.Kit.Raise(server, sink =>
            {
                if (!live || !server.Connected)
                {
                    return;
                }
                if (data.Video == "novideo")
                {
                    sink.OnNotification(this, StandInKit.NoVideo, null);
                    return;
                }
                sink.OnSample(this, new StandInSample(data.Title, server.Now()));
                Task.Delay(500).ContinueWith(t => Send());
            });
        }

        /// <summary>
        /// In this stub, this member and every one below it throw NotSupportedException, as do the
        /// Title and RecordingEnabled setters above. The kit's camera object carries out these
        /// calls instead of refusing them.
        /// </summary>
        public string GetIdentifier() { throw new NotSupportedException(); }
        public ICkServer GetServer() { throw new NotSupportedException(); }
        public bool MotionDetectorEnabled { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
        public bool MotionRecordingEnabled { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
        public bool TimelapseRecordingEnabled { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
        public double TimelapseRecordingFrameRate { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
        public bool MotionControlledRecordingEnabled { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
        public double MotionControlledRecordingFrameRate { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
        public double PostMotionRecordingInterval { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
        public double MotionControlledRecordingStillFrameRate { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
        public void ShowProperties(int nWindowHandle) { throw new NotSupportedException(); }
        public void RegisterScreen(object pScreen) { throw new NotSupportedException(); }
        public void UnregisterScreen(object pScreen) { throw new NotSupportedException(); }
        public string GetComponentIdentifier() { throw new NotSupportedException(); }
        public string GetHttpLocation() { throw new NotSupportedException(); }
        public object GetChannelIdentifier() { throw new NotSupportedException(); }
        public object GetStoredStreams() { throw new NotSupportedException(); }
        public ICkStoredStream GetStoredStreamByTime(DateTime fTime, bool bTakeNearest) { throw new NotSupportedException(); }
        public void StartStream(DVRCLIENTKIT_MEDIADEVICE_STREAMTYPEFLAGS nFlags) { throw new NotSupportedException(); }
        public void StopStream(DVRCLIENTKIT_MEDIADEVICE_STREAMTYPEFLAGS nFlags) { throw new NotSupportedException(); }
        public DVRCLIENTKIT_MEDIADEVICE_STREAMTYPEFLAGS GetStartedStreams() { throw new NotSupportedException(); }
    }

    public class StandInSample : CCkVideoSample
    {
        private readonly string title;
        private readonly DateTime time;

        public StandInSample(string title, DateTime time)
        {
            this.title = title;
            this.time = time;
        }

        /// <summary>A plain picture with the camera's title and the server time, encoded as JPEG.</summary>
        internal byte[] RenderJpeg()
        {
            using (Bitmap bitmap = new Bitmap(352, 288))
            using (Graphics g = Graphics.FromImage(bitmap))
            using (Font font = new Font(FontFamily.GenericSansSerif, 16f))
            using (MemoryStream stream = new MemoryStream())
            {
                g.Clear(Color.SteelBlue);
                g.DrawString(title, font, Brushes.White, 16, 16);
                g.DrawString(time.ToString("yyyy-MM-dd HH:mm:ss"), font, Brushes.White, 16, 248);
                bitmap.Save(stream, ImageFormat.Jpeg);
                return stream.ToArray();
            }
        }

        public void Push(object pSource) { throw new NotSupportedException(); }
        public void GetData(IntPtr ppnData, out uint pnSize) { throw new NotSupportedException(); }
        public object GetDataAsVariant() { throw new NotSupportedException(); }
        public void GetFormat(IntPtr ppnData, out uint pnSize) { throw new NotSupportedException(); }
        public object GetFormatAsVariant() { throw new NotSupportedException(); }
        public void Copy(object pSourceSampleUnknown) { throw new NotSupportedException(); }
    }
}
