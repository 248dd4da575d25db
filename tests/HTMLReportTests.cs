/*
 * Builds server and camera results directly in HTMLReport's static list and checks the HTML it
 * generates: which servers and cameras errors-only mode lists, how archive ages are worded, how
 * snapshot rows look, and how saveReport writes the page and clears the results. The constructor
 * resets every static setting these tests touch, because HTMLReport's state outlives each test and
 * xUnit builds a new instance per test.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Xunit;

namespace ZalriNia.CameraStatusReport.Tests
{
    public class HTMLReportTests
    {
        public HTMLReportTests()
        {
            HTMLReport.serversResultsArray.Clear();
            HTMLReport.SummaryReport = "";
            HTMLReport.DetailedReport = "";
            // reportAll off means errors-only mode; checkArchive on makes archive ages part of the
            // report.
            HTMLReport.reportAll = false;
            HTMLReport.checkArchive = true;
            HTMLReport.saveVideoSnapshots = false;
        }

        private static CameraResults Camera(string name, bool enabled, bool recording, int ageMinutes)
        {
            // A camera with live video inactive, an archive age given in minutes and an empty
            // archive error text.
            return new CameraResults(name, enabled, recording, false, TimeSpan.FromMinutes(ageMinutes), null, "");
        }

        private static void Server(string name, bool connected, params CameraResults[] cameras)
        {
            // A server that did not connect gets the error text "Host not found"; the time string
            // and the empty time error are the same for every server.
            HTMLReport.serversResultsArray.Add(new ServerResults(name, connected, connected ? "" : "Host not found", "10:00:00", "", new List<CameraResults>(cameras)));
        }

        /// <summary>
        /// In errors-only mode a server without camera errors is left out, the others are counted
        /// and numbered alike in the summary and the details, and only failing cameras get rows.
        /// </summary>
        [Fact]
        public void ErrorsOnlyListsFailingServersAndCamerasWithMatchingAnchors()
        {
            Server("Good [dvr1]", true, Camera("Fine", true, true, 1));
            // Off is disabled, Idle is not recording and Old's archive is 31 minutes old; Fresh,
            // at 2 minutes, is the one camera left out, which gives the "Error (3)" count.
            Server("Mixed [dvr2]", true, Camera("Off", false, false, 0), Camera("Idle", true, false, 0), Camera("Old", true, true, 31), Camera("Fresh", true, true, 2));
            Server("Down [dvr3]", false);

            string summary = HTMLReport.generateSummaryReport();
            string details = HTMLReport.generateDetailedReport("ScanReport_1");

            Assert.DoesNotContain("Good", summary + details);
            // Anchors count listed servers only: Mixed is #0, not #1, because Good is left out.
            Assert.Contains("<tr class=\"errorrow\">\n<td style=\"text-align:left;\"><a href=\"#0\">Mixed [dvr2]</a></td>\n<td>Ok</td>\n<td>Error (3)</td>", summary);
            // A server that failed to connect shows Error in the connection cell and an empty
            // camera cell.
            Assert.Contains("<a href=\"#1\">Down [dvr3]</a></td>\n<td>Error</td>\n<td>&nbsp;</td>", summary);
            Assert.Contains("Server: Mixed [dvr2]<a name=\"0\" id=\"0\"></a>", details);
            Assert.Contains("Server: Down [dvr3]<a name=\"1\" id=\"1\"></a><br />\nConnection result: Error (Host not found)", details);
            // Splitting on the row marker and subtracting one counts its occurrences: three error
            // rows, matching Mixed's three failing cameras.
            Assert.Equal(3, details.Split(new[] { "<tr class=\"errorrow\">" }, StringSplitOptions.None).Length - 1);
            Assert.DoesNotContain("Fresh", details);
        }

        /// <summary>
        /// Each row is an age in seconds, an archive error text and the expected cell. Exactly 0 s
        /// and 30 minutes read as "ago", 12 min 3 s reads as days and clock time, and 26 h 5 s
        /// reads as 1 day, 2 hours and 5 seconds; an archive error text replaces the age.
        /// </summary>
        [Theory]
        [InlineData(0, "", "0 seconds ago")]
        [InlineData(12 * 60 + 3, "", "00 d. 00:12:03")]
        [InlineData(30 * 60, "", "30 minutes ago")]
        [InlineData(26 * 3600 + 5, "", "Most recently recorded data - 1 days 2 hours and 5 seconds ago")]
        [InlineData(0, "Archive is not available", "Archive is not available")]
        public void ArchiveAgeTexts(int seconds, string archiveError, string expected)
        {
            // reportAll gives a row even to a camera with no error.
            HTMLReport.reportAll = true;
            Server("S", true, new CameraResults("Cam", true, true, false, TimeSpan.FromSeconds(seconds), null, archiveError));
            Assert.Contains("<td>\n" + expected + "</td>", HTMLReport.generateDetailedReport("r"));
        }

        /// <summary>
        /// With snapshots, a camera that sent one gets its image, one with an error text gets the
        /// text, and one without live video is an error.
        /// </summary>
        [Fact]
        public void SnapshotRows()
        {
            HTMLReport.reportAll = true;
            HTMLReport.saveVideoSnapshots = true;
            CameraResults shot = Camera("Shot", true, true, 1);
            // Shot has live video and a file name, Failed has live video and an error text, and
            // Dark has no live video.
            shot.liveVideoActive = true;
            shot.camera.fileNameStr = "dvr1_0";
            CameraResults failed = Camera("Failed", true, true, 1);
            failed.liveVideoActive = true;
            failed.camera.errStr = "No video";
            Server("S", true, shot, failed, Camera("Dark", true, true, 1));

            string summary = HTMLReport.generateSummaryReport();
            string details = HTMLReport.generateDetailedReport("ScanReport_1");

            // Only Dark counts as a camera error; Failed's snapshot error text does not raise the
            // count.
            Assert.Contains("<td>Error (1)</td>", summary);
            // The image path joins the stamp folder with fileNameStr and ".jpg", and the same file
            // is linked to open in a new window.
            Assert.Contains("<a href=\"ScanReport_1/dvr1_0.jpg\" target=\"_blank\"><img src=\"ScanReport_1/dvr1_0.jpg\" border=\"0\" /></a>", details);
            Assert.Contains("<h3 style=\"margin-top:0px;\">&nbsp;No video</h3>", details);
            Assert.Contains("<tr class=\"errorrow\">\n<td style=\"text-align:left;\">\nDark</td>\n<td>\nEnabled</td>\n<td>\nEnabled</td>\n<td>\nNot active</td>", details);
        }

        /// <summary>
        /// The page is written as folder/stamp.html and the results are cleared for the next
        /// scan; a missing folder or a file that cannot be written is reported and the results
        /// are cleared all the same.
        /// </summary>
        [Fact]
        public void SaveReportWritesPageOrReportsMissingFolder()
        {
            // A fresh folder per run, so no earlier page is read back.
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(folder);
            var messages = new List<string>();
            // saveReport reports failures in message boxes; this collects their texts and closes
            // them so the test does not block.
            using (Dialogs.AnswerMessageBoxes(messages.Add))
            {
                Server("Down [dvr3]", false);
                HTMLReport.saveReport(folder, "ScanReport_1", "Friday, 18 December 2026", "10:00:00");
                string page = File.ReadAllText(Path.Combine(folder, "ScanReport_1.html"));
                Assert.Contains("<h1>Scan Report: Friday, 18 December 2026 [10:00:00]</h1>", page);
                Assert.Contains("Server: Down [dvr3]", page);
                // After a save the result list and both report strings are empty, ready for the
                // next scan.
                Assert.Empty(HTMLReport.serversResultsArray);
                Assert.Equal("", HTMLReport.SummaryReport + HTMLReport.DetailedReport);

                Server("Down [dvr3]", false);
                string missing = Path.Combine(folder, "missing");
                // A folder that does not exist.
                HTMLReport.saveReport(missing, "ScanReport_2", "", "");
                Assert.Contains("Reports folder \"" + missing + "\" is not avalable!", messages);
                Assert.Empty(HTMLReport.serversResultsArray);

                Server("Down [dvr3]", false);
                // A directory with the page's own name makes the write fail even though the folder
                // exists, and the message names that folder.
                Directory.CreateDirectory(Path.Combine(folder, "ScanReport_3.html"));
                messages.Clear();
                HTMLReport.saveReport(folder, "ScanReport_3", "", "");
                Assert.Contains("Reports folder \"" + folder + "\" is not avalable!", messages);
                Assert.Empty(HTMLReport.serversResultsArray);
            }
        }
    }
}
