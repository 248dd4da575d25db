/*
 * Drives the Main window, the AddHost dialog and ScanSetting through their controls, with Dialogs
 * answering modal dialogs from a timer. Each test starts with Log initialized without a file and
 * HList's static host list empty, since that list is shared across tests. The tests cover the
 * entry point, adding, editing and removing a server, AddHost's validation message, and how
 * ScanSetting's choices depend on each other.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace ZalriNia.CameraStatusReport.Tests
{
    public class MainTests
    {
        public MainTests()
        {
            Log.Initialize(null);
            HList.hostList.Clear();
        }

        /// <summary>
        /// The entry point starts the log and opens the Main window with the report folder from
        /// the command line.
        /// </summary>
        [Fact]
        public void StartLogsAndOpensMainWithTheReportFolder()
        {
            string folder = null;
            // Runs once Main is visible: reads the private reportFolder by reflection, then closes
            // the window through BeginInvoke so Close runs from the message loop after this answer
            // returns, letting the entry point return.
            Dialogs.Answer<Main>(main =>
            {
                folder = (string)typeof(Main).GetField("reportFolder", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(main);
                main.BeginInvoke(new Action(main.Close));
            });
            LogTests.Capture capture = new LogTests.Capture();
            Trace.Listeners.Add(capture);
            try
            {
                // The folder is the one command-line argument; the call blocks until Main closes.
                typeof(Main).Assembly.EntryPoint.Invoke(null, new object[] { new[] { "/srv/reports" } });
            }
            finally
            {
                Trace.Listeners.Remove(capture);
            }
            Assert.Equal("/srv/reports", folder);
            Assert.Contains(capture.Lines, line => line.EndsWith("<<< Logging started >>>"));
        }

        /// <summary>
        /// Add, check box, edit (keeping its own name) and remove, all through the Main window and
        /// the AddHost dialog it opens.
        /// </summary>
        [Fact]
        public void ServerIsAddedEditedAndRemovedThroughMain()
        {
            using (Main main = new Main(""))
            {
                main.Show();
                ListView list = Dialogs.Find<ListView>(main, "listHosts");
                Button scan = Dialogs.Find<Button>(main, "btnScan");
                // Scan stays disabled while no server is checked.
                Assert.False(scan.Enabled);

                // Registered before the click, because the click shows AddHost modally and does
                // not return until it closes.
                Dialogs.Answer<AddHost>(dlg =>
                {
                    dlg.hostName = "Office";
                    dlg.hostHost = "dvr1.local";
                    dlg.hostPort = "8080";
                    dlg.hostUsername = "admin";
                    dlg.hostPassword = "secret";
                    dlg.AcceptButton.PerformClick();
                });
                Dialogs.Find<Button>(main, "btnAdd").PerformClick();
                ServerConfig config = (ServerConfig)Assert.Single(HList.hostList);
                // ToString masks the password, and a newly added server is checked.
                Assert.Equal("ServerConfig: Name=Office, Host=dvr1.local, Port=8080, UserName=admin, Password=****, Check=True", config.ToString());
                Assert.Equal("dvr1.local", list.Items[0].SubItems[1].Text);
                Assert.True(scan.Enabled);

                // Unchecking the item clears the config's Check and disables Scan, as no server is
                // checked any more.
                list.Items[0].Checked = false;
                Assert.False(config.Check);
                Assert.False(scan.Enabled);

                string shownName = null;
                string shownPassword = null;
                // Edit and Remove act on the selected item.
                list.Items[0].Selected = true;
                Dialogs.Answer<AddHost>(dlg =>
                {
                    shownName = dlg.hostName;
                    shownPassword = dlg.hostPassword;
                    dlg.hostHost = "dvr2.local";
                    dlg.AcceptButton.PerformClick();
                });
                Dialogs.Find<Button>(main, "btnEdit").PerformClick();
                // The edit dialog opens filled with the server's current values, password
                // included.
                Assert.Equal("Office", shownName);
                Assert.Equal("secret", shownPassword);
                // The same config object is changed in place, and keeping the name "Office" is not
                // rejected as already used.
                Assert.Same(config, Assert.Single(HList.hostList));
                Assert.Equal("dvr2.local", config.Host);
                Assert.Equal("dvr2.local", list.Items[0].SubItems[1].Text);

                list.Items[0].Selected = true;
                Dialogs.Find<Button>(main, "btnRemove").PerformClick();
                Assert.Empty(HList.hostList);
                Assert.Empty(list.Items);
            }
        }

        /// <summary>
        /// Each row is a name, host and port with the expected message, or null when the dialog
        /// accepts. All failing checks are joined into one message, each ending in a newline; an
        /// empty name passes, and "99999999999" is all digits yet is still rejected as not a
        /// number.
        /// </summary>
        [Theory]
        [InlineData("Office", "", "", "Server name \"Office\" is already used.\n\"Host/IP\" field is mandatory.\n\"Port\" field is mandatory.\n")]
        [InlineData("", "dvr2.local", "0", "\"Port\" value must be > 0.\n")]
        [InlineData("Annex", "dvr2.local", "80a", "\"Port\" must be number.\n")]
        [InlineData("Annex", "dvr2.local", "99999999999", "\"Port\" must be number.\n")]
        [InlineData("Annex", "dvr2.local", "8080", null)]
        public void AddHostValidatesAllFieldsInOneMessage(string name, string host, string port, string expected)
        {
            // "Office" already exists, so a new server with that name is rejected.
            HList.AddItem("Office", "dvr1.local", "8080", "", "");
            using (AddHost dlg = new AddHost())
            {
                dlg.hostName = name;
                dlg.hostHost = host;
                dlg.hostPort = port;
                dlg.Show();
                string message = null;
                // The message box is answered while the click's handler is still showing it.
                using (Dialogs.AnswerMessageBoxes(text => message = text))
                {
                    dlg.AcceptButton.PerformClick();
                }
                Assert.Equal(expected, message);
                // A failed check leaves DialogResult at None, so the dialog stays open.
                Assert.Equal(expected == null ? DialogResult.OK : DialogResult.None, dlg.DialogResult);
            }
        }

        [Fact]
        public void SnapshotsOnlyWithAllCamerasAndEmptyPathIsIgnored()
        {
            using (ScanSetting settings = new ScanSetting())
            {
                CheckBox snapshot = Dialogs.Find<CheckBox>(settings, "chkBoxSaveSnapshot");
                // Errors-only is the default, and the snapshot box is disabled until all cameras
                // are reported.
                Assert.True(settings.reportErrors);
                Assert.False(snapshot.Enabled);

                settings.reportAll = true;
                Assert.True(snapshot.Enabled);
                settings.snapshot = true;

                // Switching back to errors-only clears reportAll and snapshot and disables the box
                // again.
                settings.reportErrors = true;
                Assert.False(settings.reportAll);
                Assert.False(settings.snapshot);
                Assert.False(snapshot.Enabled);

                settings.path = "/srv/reports";
                // An empty path is ignored and the previous one stays.
                settings.path = "";
                Assert.Equal("/srv/reports", settings.path);
            }
        }
    }
}
