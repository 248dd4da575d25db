using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ClientKitHost;
using Xunit;

namespace ZalriNia.CameraStatusReport.Tests
{
    /// <summary>
    /// Scans through Progress as the Main window creates it, with the stand-in kit attached to its
    /// control and the servers of scan-servers.txt. The form is never shown: the tests pump messages
    /// until the scan ends, and answer the dialogs it opens.
    /// </summary>
    public class ScanTests : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), "ScanTests-" + Guid.NewGuid().ToString("N"));
        private Progress progress;
        private StandInKit kit;

        public ScanTests()
        {
            Log.Initialize(null);
            HList.hostList.Clear();
            HTMLReport.serversResultsArray.Clear();
            Directory.CreateDirectory(folder);
        }

        public void Dispose()
        {
            if (progress != null)
            {
                KitAttach.Detach(progress.oCDVRClientKit);
                progress.Dispose();
            }
            HList.hostList.Clear();
            HTMLReport.serversResultsArray.Clear();
            Directory.Delete(folder, true);
        }

        /// <summary>
        /// Sets the scan choices as Main copies them from ScanSetting, builds Progress while no
        /// server is checked, attaches the stand-in, adds the servers (checked) and starts the scan.
        /// Each server is "name|host|user|password", with port 8080.
        /// </summary>
        private void StartScan(bool reportAll, bool snapshots, bool archive, params string[] servers)
        {
            HTMLReport.reportAll = reportAll;
            HTMLReport.saveVideoSnapshots = snapshots;
            HTMLReport.checkArchive = archive;
            progress = new Progress(folder);
            string data = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "scan-servers.txt");
            kit = KitAttach.Attach(progress.oCDVRClientKit, data);
            foreach (string server in servers)
            {
                string[] s = server.Split('|');
                HList.AddItem(s[0], s[1], "8080", s[2], s[3]);
            }
            progress.Start();
        }

        /// <summary>The scan ended: closed by itself or cancelled, or waiting on "Show results".</summary>
        private bool Ended()
        {
            return progress.DialogResult != DialogResult.None || progress.bScanIsFinished;
        }

        /// <summary>
        /// All cameras, snapshots and the archive check over a good server and an unknown host:
        /// each camera's state, archive age and snapshot, the kit's texts, the JPEG files, both
        /// servers to uncheck, and the report Main then writes.
        /// </summary>
        [Fact]
        public void ScanReadsCamerasSavesSnapshotsAndReport()
        {
            StartScan(true, true, true, "Test|dvr-test.local|admin|pw", "|nowhere.local|admin|pw");
            Dialogs.PumpUntil(Ended, 20);

            Button button = Dialogs.Find<Button>(progress, "btnCancelFinish");
            Assert.Equal(DialogResult.None, progress.DialogResult);
            Assert.Equal("Show results", button.Text);
            Assert.Equal(DialogResult.OK, button.DialogResult);
            Assert.Equal(new object[] { 0, 1 }, progress.arrUncheckServers.ToArray());
            // Roof's notification left the server while its snapshot timeout ran: it must not run on.
            Assert.False(((Timer)typeof(Progress).GetField("timeoutTimer", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(progress)).Enabled);

            Assert.Equal(2, HTMLReport.serversResultsArray.Count);
            ServerResults good = HTMLReport.serversResultsArray[0];
            Assert.Equal("Test [dvr-test.local]", good.name);
            Assert.True(good.connectionResults);
            Assert.Equal("", good.errorMessage);
            Assert.Equal("", good.errorTimeMessage);
            // A disabled or not-recording camera after a recording one keeps neither its
            // recording flag nor its archive age.
            Assert.Equal(
                new[] { "Entrance True True True 00:02:00 ", "Loading dock False False False 00:00:00 ",
                    "Storage room True False False 00:00:00 ", "Parking lot True True True 01:35:00 ",
                    "Back yard True True True 00:00:00 Archive is not available", "Roof True True False 00:01:00 " },
                good.aCamerasResults.Select(c => string.Join(" ", c.name, c.enabled, c.recEnabled, c.liveVideoActive, c.archiveAge, c.errorArchiveAge)));
            Assert.Equal(kit.GetExceptionDescription(StandInKit.NoVideo) + "\n", good.aCamerasResults[5].camera.errStr);
            Assert.Equal("", good.aCamerasResults[0].camera.errStr);

            ServerResults unknown = HTMLReport.serversResultsArray[1];
            Assert.Equal("[nowhere.local]", unknown.name);
            Assert.False(unknown.connectionResults);
            Assert.Equal(kit.GetExceptionDescription(StandInKit.HostNotFound), unknown.errorMessage);
            Assert.Equal("Error (Cannot obtain server time)", unknown.errorTimeMessage);
            Assert.Empty(unknown.aCamerasResults);

            string stamp = progress.sReportStamp;
            string[] jpegs = { "dvr-test.local_0.jpg", "dvr-test.local_3.jpg", "dvr-test.local_4.jpg" };
            Assert.Equal(jpegs, Directory.GetFiles(Path.Combine(folder, stamp)).Select(Path.GetFileName).OrderBy(f => f));
            foreach (string jpeg in jpegs)
            {
                byte[] bytes = File.ReadAllBytes(Path.Combine(folder, stamp, jpeg));
                Assert.True(bytes.Length > 1000 && bytes[0] == 0xFF && bytes[1] == 0xD8, jpeg);
            }

            using (Dialogs.AnswerMessageBoxes(text => { }))
            {
                HTMLReport.saveReport(folder, stamp, progress.sReportDateLabel, progress.sReportTimeLabel);
            }
            string html = File.ReadAllText(Path.Combine(folder, stamp + ".html"));
            Assert.Contains("<table class=\"camera\">", html);
            Assert.Contains("Roof", html);
            foreach (string jpeg in jpegs)
            {
                Assert.Contains("<img src=\"" + stamp + "/" + jpeg + "\"", html);
            }
        }

        /// <summary>
        /// Wrong credentials open ConnectionError with the server text, the user name and an empty
        /// password. Retry with the right password connects, Ignore records the failure and goes
        /// on to the next server, Cancel ends the scan before it.
        /// </summary>
        [Theory]
        [InlineData("btnRetry")]
        [InlineData("btnIgnore")]
        [InlineData("btnCancel")]
        public void WrongCredentialsAreAnsweredInConnectionError(string answer)
        {
            string shown = null, user = null, password = null;
            bool askedAgain = false;
            IDisposable again = null;
            StartScan(false, false, false, "Office|dvr-office.local|operator|wrong", "Small|dvr-small.local|admin|");
            try
            {
                using (Dialogs.Answer<ConnectionError>(dlg =>
                {
                    shown = Dialogs.Find<Label>(dlg, "labelServer").Text;
                    user = dlg.username;
                    password = dlg.password;
                    dlg.password = "secret";
                    // A second dialog (the retry failed) is cancelled, so that the test cannot hang.
                    again = Dialogs.Answer<ConnectionError>(next => { askedAgain = true; next.DialogResult = DialogResult.Cancel; });
                    Dialogs.Find<Button>(dlg, answer).PerformClick();
                }))
                {
                    Dialogs.PumpUntil(Ended, 10);
                }
            }
            finally
            {
                again?.Dispose();
            }
            Assert.False(askedAgain);

            string authError = kit.GetExceptionDescription(StandInKit.WrongCredentials);
            Assert.Equal("Office [dvr-office.local]\n\n(" + authError + ")", shown);
            Assert.Equal("operator", user);
            Assert.Equal("", password);
            var results = HTMLReport.serversResultsArray;
            if (answer == "btnRetry")
            {
                Assert.Equal(DialogResult.No, progress.DialogResult);
                Assert.Equal(new[] { true, true }, results.Select(r => r.connectionResults));
                Assert.Equal("Reception", results[0].aCamerasResults.Single().name);
            }
            else if (answer == "btnIgnore")
            {
                Assert.True(progress.bScanIsFinished);
                Assert.Equal(new[] { false, true }, results.Select(r => r.connectionResults));
                Assert.Equal(authError, results[0].errorMessage);
                Assert.Empty(results[0].aCamerasResults);
            }
            else
            {
                Assert.Equal(DialogResult.Cancel, progress.DialogResult);
                Assert.False(progress.bScanIsFinished);
                Assert.Empty(results);
            }
        }

        /// <summary>
        /// With no server checked, the scan connects nothing and records nothing.
        /// </summary>
        [Fact]
        public void NoCheckedServerConnectsNothing()
        {
            HList.AddItem("Small", "dvr-small.local", "8080", "admin", "");
            ((ServerConfig)HList.hostList[0]).Check = false;
            StartScan(false, false, false);
            Application.DoEvents();

            Assert.Equal(DialogResult.None, progress.DialogResult);
            Assert.Empty(HTMLReport.serversResultsArray);
            Assert.Empty(progress.arrUncheckServers);
        }

        /// <summary>
        /// A busy server stays out of arrUncheckServers, so Main leaves it checked for the next
        /// scan, while the good server after it is in.
        /// </summary>
        [Fact]
        public void BusyServerStaysChecked()
        {
            StartScan(false, false, false, "Busy|dvr-busy.local|admin|", "Small|dvr-small.local|admin|");
            Dialogs.PumpUntil(Ended, 10);

            Assert.Equal(2, HTMLReport.serversResultsArray.Count);
            Assert.Equal(new object[] { 1 }, progress.arrUncheckServers.ToArray());
        }

        /// <summary>
        /// A camera that never sends a sample is ended by the 30 s timeout with the generic text,
        /// while the camera that sent one keeps its snapshot, and the scan ends.
        /// </summary>
        [Fact]
        public void SilentCameraEndsByTimeout()
        {
            StartScan(false, true, false, "Silent|dvr-silent.local|admin|");
            Dialogs.PumpUntil(() => HTMLReport.serversResultsArray.Count == 1, 10);
            DateTime connected = DateTime.Now;
            Dialogs.PumpUntil(Ended, 45);

            Assert.InRange((DateTime.Now - connected).TotalSeconds, 25, 40);
            CameraResults[] cameras = HTMLReport.serversResultsArray[0].aCamerasResults.ToArray();
            Assert.True(cameras[0].liveVideoActive);
            Assert.Equal("", cameras[0].errorOnSample);
            Assert.False(cameras[1].liveVideoActive);
            Assert.Equal("Unknown error. Image from camera can not be obtained.", cameras[1].errorOnSample);
        }
    }
}
