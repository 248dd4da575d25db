/* Stand-in: the DVR servers and cameras the stand-in kit pretends to reach, read from the data
   file servers.txt (format described at its top), or from the file CLIENTKIT_SERVERS names. */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace ClientKitHost
{
    public class CameraData
    {
        public string Title;
        public bool Enabled = true;
        public bool Recording = true;
        public int ArchiveMinutes = -1;   // minutes before the server clock; -1: no archive
        public string Video = "video";    // video, novideo or silent
    }

    public class ServerData
    {
        public string Host;
        public string User = "";
        public string Password = "";
        public bool Busy;
        public TimeSpan? ClockOffset = TimeSpan.Zero;   // null: the clock cannot be read
        public List<CameraData> Cameras = new List<CameraData>();

        public static string DefaultPath
        {
            get
            {
                return Environment.GetEnvironmentVariable("CLIENTKIT_SERVERS")
                    ?? Path.Combine(Path.GetDirectoryName(typeof(ServerData).Assembly.Location), "servers.txt");
            }
        }

        public static List<ServerData> Load(string path)
        {
            List<ServerData> servers = new List<ServerData>();
            foreach (string raw in File.ReadAllLines(path))
            {
                string line = raw.Trim();
                if (line.Length == 0 || line.StartsWith("#"))
                {
                    continue;
                }
                int bar = line.IndexOf('|');
                string head = (bar < 0 ? line : line.Substring(0, bar)).Trim();
                string[] words = (bar < 0 ? "" : line.Substring(bar + 1)).Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
                int space = head.IndexOf(' ');
                string kind = space < 0 ? head : head.Substring(0, space);
                string name = space < 0 ? "" : head.Substring(space + 1).Trim();

                if (kind == "server")
                {
                    ServerData s = new ServerData { Host = name };
                    foreach (string w in words)
                    {
                        if (w == "busy") s.Busy = true;
                        else if (w.StartsWith("user=")) s.User = w.Substring(5);
                        else if (w.StartsWith("password=")) s.Password = w.Substring(9);
                        else if (w == "clock=unreadable") s.ClockOffset = null;
                        else if (w.StartsWith("clock=")) s.ClockOffset = TimeSpan.ParseExact(w.Substring(6).TrimStart('+', '-'), @"hh\:mm", CultureInfo.InvariantCulture, w.Contains("-") ? TimeSpanStyles.AssumeNegative : TimeSpanStyles.None);
                        else throw new FormatException(path + ": unknown word '" + w + "' in: " + line);
                    }
                    servers.Add(s);
                }
                else if (kind == "camera" && servers.Count > 0)
                {
                    CameraData c = new CameraData { Title = name };
                    foreach (string w in words)
                    {
                        if (w == "disabled") c.Enabled = false;
                        else if (w == "not-recording") c.Recording = false;
                        else if (w == "archive=none") c.ArchiveMinutes = -1;
                        else if (w.StartsWith("archive=")) c.ArchiveMinutes = int.Parse(w.Substring(8), CultureInfo.InvariantCulture);
                        else if (w == "video" || w == "novideo" || w == "silent") c.Video = w;
                        else throw new FormatException(path + ": unknown word '" + w + "' in: " + line);
                    }
                    servers[servers.Count - 1].Cameras.Add(c);
                }
                else
                {
                    throw new FormatException(path + ": expected a server or camera line: " + line);
                }
            }
            return servers;
        }
    }
}
