/* Stand-in for the native DVR client kit (IDVRClientKit): it creates stand-in servers, names the
   codes it raises, renders samples as JPEG, and sends its events to the control's multicaster,
   posted on the UI thread so they arrive after the call that caused them returns. */
using System;
using System.Collections.Generic;
using System.Threading;
using DVRClientKitModule;

namespace ClientKitHost
{
    public class StandInKit : IDVRClientKit
    {
        public const int HostNotFound = unchecked((int)0x80072AF9);
        public const int WrongCredentials = unchecked((int)0x81260002);
        public const int ServerBusy = unchecked((int)0x8106001A);
        public const int NoVideo = unchecked((int)0x8126000A);

        private readonly List<ServerData> data;
        private readonly List<StandInServer> servers = new List<StandInServer>();
        private _DVRClientKitEvents sink;
        private SynchronizationContext context;

        public StandInKit(string dataFile)
        {
            data = ServerData.Load(dataFile ?? ServerData.DefaultPath);
        }

        /// <summary>What the COM connection point does on Windows: the kit's events go to sink.</summary>
        public void SetSink(_DVRClientKitEvents sink, SynchronizationContext context)
        {
            this.sink = sink;
            this.context = context;
        }

        /// <summary>Drops the sink and every server, so events still queued are not delivered.</summary>
        public void Shutdown()
        {
            sink = null;
            servers.Clear();
        }

        internal ServerData Find(string host)
        {
            return data.Find(d => string.Equals(d.Host, host, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>Posts one event; it is dropped if the server was removed or the sink is gone by then.</summary>
        internal void Raise(StandInServer server, Action<_DVRClientKitEvents> call)
        {
            SynchronizationContext target = context;
            if (target == null)
            {
                return;
            }
            target.Post(delegate
            {
                if (sink != null && servers.Contains(server))
                {
                    call(sink);
                }
            }, null);
        }

        public ICkServer CreateServer(string sCustomTitle)
        {
            StandInServer server = new StandInServer(this);
            servers.Add(server);
            return server;
        }

        public void RemoveServer(ICkServer pServer)
        {
            StandInServer server = pServer as StandInServer;
            if (server != null)
            {
                server.Drop();
                servers.Remove(server);
            }
        }

        public string GetExceptionDescription(int nhResult)
        {
            switch (nhResult)
            {
                case HostNotFound: return "The server could not be found: no such host is known.";
                case WrongCredentials: return "Authentication failed: wrong user name or password.";
                case ServerBusy: return "The server is busy and accepts no more connections.";
                case NoVideo: return "The camera sends no video.";
                default: return string.Format("Unknown error 0x{0:X8}.", nhResult);
            }
        }

        public void DecodeKeySampleToJpeg(CCkVideoSample pSample, object vParameters, out object pvData, out uint pnDataSize)
        {
            byte[] jpeg = ((StandInSample)pSample).RenderJpeg();
            pvData = jpeg;
            pnDataSize = (uint)jpeg.Length;
        }

        public ICkServer GetServerByIdentifier(string sIdentifier) { throw new NotSupportedException(); }
        public void ExceptionTest(int hResult) { throw new NotSupportedException(); }
        public object CreateServersFromFile(string sFileName) { throw new NotSupportedException(); }
        public object GetServers() { throw new NotSupportedException(); }
        public object CreateDecoder() { throw new NotSupportedException(); }
        public ICkDownsampleFilter CreateDownsampleFilterForCScreen(object pScreenUnknown, int nWidth, int nHeight) { throw new NotSupportedException(); }
        public bool AllowAutoConnect { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
    }
}
