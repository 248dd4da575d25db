/* Stand-in for a DVR server (ICkServer) and its recorded stream (ICkStoredStream): Connect
   answers from the data file (unknown host, busy, wrong credentials, or connected), and the
   server clock is read once at connect, so archive ages come out exact. */
using System;
using System.Collections.Generic;
using DVRClientKitModule;

namespace ClientKitHost
{
    public class StandInServer : ICkServer
    {
        private readonly StandInKit kit;
        private string user = "";
        private string password = "";
        private ServerData data;
        private List<StandInCamera> cameras = new List<StandInCamera>();

        internal bool Connected;
        internal DateTime ClockUtc;   // the server's clock in UTC, read at connect, to the second

        public StandInServer(StandInKit kit)
        {
            this.kit = kit;
        }

        internal StandInKit Kit { get { return kit; } }

        public string Host { get; set; }
        public string UserName { set { user = value ?? ""; } }
        public string UserPassword { set { password = value ?? ""; } }

        public void Connect()
        {
            data = kit.Find(Host);
            int code = data == null ? StandInKit.HostNotFound
                : data.Busy ? StandInKit.ServerBusy
                : (data.User != user || data.Password != password) ? StandInKit.WrongCredentials
                : 0;
            if (code != 0)
            {
                kit.Raise(this, sink => sink.OnServerDisconnected(this, code));
                return;
            }
            DateTime now = DateTime.UtcNow;
            ClockUtc = new DateTime(now.Ticks - now.Ticks % TimeSpan.TicksPerSecond);
            cameras = data.Cameras.ConvertAll(c => new StandInCamera(this, c));
            Connected = true;
            kit.Raise(this, sink => sink.OnServerConnected(this, 0));
        }

        public void Disconnect()
        {
            if (Drop())
            {
                kit.Raise(this, sink => sink.OnServerDisconnected(this, 0));
            }
        }

        /// <summary>Ends the connection and every live view without an event; true if it was connected.</summary>
        internal bool Drop()
        {
            bool was = Connected;
            Connected = false;
            cameras.ForEach(c => c.StopLiveView());
            return was;
        }

        public DateTime GetServerUTCTime()
        {
            return data.ClockOffset.HasValue ? ClockUtc : default(DateTime);
        }

        public DateTime ConvertUTCTimeToServerTime(DateTime fUTCTime)
        {
            return DateTime.SpecifyKind(fUTCTime + (data.ClockOffset ?? TimeSpan.Zero), DateTimeKind.Unspecified);
        }

        /// <summary>The server's time now, as shown on the cameras' pictures.</summary>
        internal DateTime Now()
        {
            return ConvertUTCTimeToServerTime(DateTime.UtcNow);
        }

        public object GetMediaDevices()
        {
            return cameras.ConvertAll(c => (object)c).ToArray();
        }
    }

    public class StandInStoredStream : ICkStoredStream
    {
        private readonly DateTime lastUtc;

        public StandInStoredStream(DateTime lastUtc)
        {
            this.lastUtc = lastUtc;
        }

        public void GetBoundaries(out DateTime pfFirstTime, out DateTime pfLastTime)
        {
            pfFirstTime = lastUtc.AddDays(-1);
            pfLastTime = lastUtc;
        }
    }
}
