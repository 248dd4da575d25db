/*
 * Builds an HTML scan report from static state. The caller fills serversResultsArray with
 * ServerResults, sets reportAll, checkArchive, saveVideoSnapshots and archiveAgeLimit, and then
 * calls saveReport. saveReport places the summary table from generateSummaryReport and the
 * per-server sections from generateDetailedReport inside a fixed page, writes it as
 * directoryName.html in the chosen folder, and opens it. Both generators use the same camera-error
 * and server-selection rules, so the numbered summary links land on the matching detail anchors.
 * After saving, the static strings and the result list are cleared so the next scan starts empty.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Diagnostics;
using System.ComponentModel;
using System.Net;
using System.Windows.Forms;

namespace ZalriNia.CameraStatusReport
{
    public static class HTMLReport
    {
        /// <summary>
        /// Collects summary rows. generateSummaryReport appends to it rather than assigning, so it
        /// must be empty before a run; saveReport later overwrites it with the whole page.
        /// </summary>
        public static string SummaryReport = "";
        /// <summary>
        /// Collects per-server detail sections, also only by appending.
        /// </summary>
        public static string DetailedReport = "";
        /// <summary>
        /// When false, only servers with camera errors or with no cameras are listed, and only
        /// failing cameras get rows.
        /// </summary>
        public static bool reportAll = false;
        public static bool checkArchive = false;
        public static bool saveVideoSnapshots = false;
        public static List<ServerResults> serversResultsArray = new List<ServerResults>();
        /// <summary>
        /// Maximum archive age in minutes, compared with TimeSpan.TotalMinutes. With the default
        /// 30, an age of 30 min 1 s counts as an error.
        /// </summary>
        public static int archiveAgeLimit = 30;
        //--Function Methods--
        public static string generateSummaryReport() //Function to generate the summary, should be generated after serversResultsArray has been filled
        {
            // Anchor number that advances only for listed servers. It stays in step with the same
            // counter in generateDetailedReport because both use the same filter.
            int ix = 0;
            int countCameraErrors;
            foreach (ServerResults sr in serversResultsArray)
            {
                countCameraErrors = 0;
                foreach (CameraResults cr in sr.aCamerasResults)
                {
                    // Since && binds tighter than ||, a camera is an error when the archive check
                    // is on and its age exceeds the limit, or it is disabled, or recording is off,
                    // or snapshots are on and an enabled, recording camera has no live video.
                    if (checkArchive && cr.archiveAge.TotalMinutes > archiveAgeLimit || (!cr.enabled || !cr.recEnabled || (!cr.liveVideoActive && cr.recEnabled && cr.enabled && saveVideoSnapshots)))
                    { countCameraErrors++; }
                }
                // A server is listed when everything is reported, when it has a camera error, or
                // when its camera list is empty. In errors-only mode, a failed connection with
                // error-free cameras does not list it.
                if (reportAll || (!reportAll && countCameraErrors != 0) || (!reportAll && sr.aCamerasResults.Count == 0))
                {
                    string cameraStatus = "&nbsp;";
                    // With no cameras the column stays a non-breaking space. Example: a good
                    // connection with 2 camera errors gives "Error (2)", and a failed connection
                    // with no camera errors gives "Error".
                    if (sr.aCamerasResults.Count > 0)
                    {
                        cameraStatus = ((sr.connectionResults && countCameraErrors == 0) ? "Ok" : "Error") + ((countCameraErrors != 0) ? " (" + countCameraErrors.ToString() + ")" : "");
                    }
                    // The row is styled errorrow if the connection or any camera failed, and the
                    // server name links to anchor number ix in the detail section.
                    SummaryReport += "<tr"+ ((!sr.connectionResults || countCameraErrors != 0) ? " class=\"errorrow\"" : "") +">\n"
                                    +"<td style=\"text-align:left;\"><a href=\"#" + ix++ + "\">" + WebUtility.HtmlEncode(sr.name) + "</a></td>\n"
                                    +"<td>" + ((sr.connectionResults) ? "Ok" : "Error") + "</td>\n"
                                    +"<td>" + cameraStatus + "</td>\n"
                                    +"</tr>\n";
                }
            }
            return SummaryReport;
        }

        /// <summary>
        /// For each listed server, writes a heading with the connection result, error text and
        /// server time, then a camera table, with snapshot rows when snapshots are saved.
        /// imagesLocation becomes a relative path prefix for the jpg links.
        /// </summary>
        public static string generateDetailedReport(string imagesLocation) //Function to generate the detailed report, should be generated after the serversResultsArray array has been filled
        {
            int ix = 0;
            int countCameraErrors;
            foreach (ServerResults sr in serversResultsArray)
            {
                countCameraErrors = 0;
                foreach (CameraResults cr in sr.aCamerasResults)
                {
                    if (checkArchive && cr.archiveAge.TotalMinutes > archiveAgeLimit || (!cr.enabled || !cr.recEnabled || (!cr.liveVideoActive && cr.recEnabled && cr.enabled && saveVideoSnapshots)))
                    { countCameraErrors++; }
                }
                if (reportAll || (!reportAll && countCameraErrors != 0) || (!reportAll && sr.aCamerasResults.Count == 0))
                {
                    // The name attribute reads ix, then id reads the same value before the
                    // post-increment, so both carry one number. A non-empty errorTimeMessage
                    // replaces the server time.
                    DetailedReport += "<h3>\nServer: " + WebUtility.HtmlEncode(sr.name) + "<a name=\"" + ix + "\" id=\"" + ix++ + "\"></a><br />\nConnection result: " + ((sr.connectionResults ? "Ok" : "Error"))
                                        + ((sr.errorMessage != "") ? " (" + WebUtility.HtmlEncode(sr.errorMessage) + ")" : "") + "<br />\nCurrent server time: "
                                        + WebUtility.HtmlEncode((sr.errorTimeMessage == "") ? sr.currentTime : sr.errorTimeMessage) + "<br />\n</h3>\n";

                    string camHeaderRow = "<table class=\"camera\">\n<tr>\n" +
                                        "<th style=\"text-align:left;\">Camera name</th><th>Camera status</th><th>Recording status</th><th>Live Video active</th><th>Most recently recorded data date/time</th>\n"
                                        + "</tr>\n";
                    foreach (CameraResults cr in sr.aCamerasResults)
                    {
                        string ageMsg; //String variable for archive age message
                        if (checkArchive)
                        {
                                // A non-empty archive error text replaces the computed age.
                                if (cr.errorArchiveAge != "")
                                {
                                    ageMsg = WebUtility.HtmlEncode(cr.errorArchiveAge);
                                }
                                else
                                {
                                   // Zero or negative ages both print as zero seconds.
                                   if (cr.archiveAge.TotalSeconds <= 0)
                                   { //The time difference is 0
                                            ageMsg = "0 seconds ago";
                                   }
                                   else
                                   { //The time difference is greater than 0, we need to generate the message
                                            // Only non-zero parts are used, and "and" appears only
                                            // when seconds follow a larger unit. Example: 1 day 2
                                            // h 0 min 5 s gives "1 days 2 hours and 5 seconds
                                            // ago".
                                            ageMsg = ((cr.archiveAge.Days == 0) ? "" : cr.archiveAge.Days + " days ");
                                            ageMsg += ((cr.archiveAge.Hours == 0) ? "" : cr.archiveAge.Hours + " hours ");
                                            ageMsg += ((cr.archiveAge.Minutes == 0) ? "" : cr.archiveAge.Minutes + " minutes ");
                                            ageMsg += (((cr.archiveAge.Days != 0 ||
                                                cr.archiveAge.Hours != 0 || cr.archiveAge.Minutes != 0) && cr.archiveAge.Seconds != 0) ? "and " : "");
                                            ageMsg += ((cr.archiveAge.Seconds == 0) ? "" : cr.archiveAge.Seconds + " seconds ");
                                            ageMsg += ((cr.archiveAge.Days == 0 && cr.archiveAge.Hours == 0 && cr.archiveAge.Minutes == 0 && cr.archiveAge.Seconds == 0) ? "" : "ago");
                                        // Over the limit, the verbose text gets a prefix. Under
                                        // it, the text is replaced by a compact form, e.g. 12 min
                                        // 3 s becomes "00 d. 00:12:03". An age of exactly the
                                        // limit keeps the verbose text with no prefix.
                                        if (cr.archiveAge.TotalMinutes > archiveAgeLimit)
                                        {
                                            ageMsg = "Most recently recorded data - " + ageMsg;
                                        }
                                        else if ((cr.archiveAge.TotalSeconds > 0) && (cr.archiveAge.TotalMinutes < archiveAgeLimit))
                                        {
                                             ageMsg = string.Format("{0:00} d. {1:00}:{2:00}:{3:00}",cr.archiveAge.Days,cr.archiveAge.Hours,cr.archiveAge.Minutes,cr.archiveAge.Seconds);
                                        }
                                   }
                                }
                        }
                        else
                        { ageMsg = "&nbsp;"; }
                        // In all-cameras mode every camera gets a row; otherwise only cameras
                        // meeting the error rule used for counting.
                        if (reportAll || (!reportAll && checkArchive && cr.archiveAge.TotalMinutes > archiveAgeLimit || (!cr.enabled || !cr.recEnabled || (!cr.liveVideoActive && cr.recEnabled && cr.enabled && saveVideoSnapshots))))
                        {
                            // Recording status shows only for enabled cameras. Live video shows
                            // only when the camera is enabled, recording and snapshots are on.
                            // Archive age shows only when the camera is enabled and recording.
                            DetailedReport += camHeaderRow + "<tr" + ((cr.archiveAge.TotalMinutes > archiveAgeLimit && checkArchive) || (!cr.enabled || !cr.recEnabled) || (!cr.liveVideoActive && cr.recEnabled && cr.enabled && saveVideoSnapshots) ? " class=\"errorrow\"" : "") +">\n"
                                + "<td style=\"text-align:left;\">\n" + WebUtility.HtmlEncode(cr.name) + "</td>\n<td>\n" + ((cr.enabled) ? "Enabled" : "Disabled") + "</td>\n"
                                + "<td>\n" + ((cr.enabled) ? (cr.recEnabled) ? "Enabled" : "Disabled" : "&nbsp;")+ "</td>\n"
                                + "<td>\n" + ((cr.enabled && cr.recEnabled && saveVideoSnapshots) ? (cr.liveVideoActive) ? "Active" : "Not active" : "&nbsp;") + "</td>\n"
                                + "<td>\n" + ((cr.enabled && cr.recEnabled) ? ageMsg : "&nbsp;") + "</td>\n"
                                + "</tr>\n";


                            // Later cameras of this server then add rows to the same table.
                            camHeaderRow = "";

                                // When the camera's errStr is empty, the row shows
                                // imagesLocation/fileNameStr.jpg as a linked image. Otherwise it
                                // shows that error text across all five columns.
                                if (saveVideoSnapshots && cr.enabled && cr.liveVideoActive) //last snapshot
                                {
                                    if (cr.camera.errStr == "")
                                    {
                                        DetailedReport += "<tr><td colspan=\"5\" style=\"text-align:left;padding-top:0px;padding-left:0px;padding-right:0px;\"><h3 style=\"margin-top:0px;\"><a href=\""+WebUtility.HtmlEncode(imagesLocation)+"/" + WebUtility.HtmlEncode(cr.camera.fileNameStr) + ".jpg\" target=\"_blank\"><img src=\""+WebUtility.HtmlEncode(imagesLocation)+"/" + WebUtility.HtmlEncode(cr.camera.fileNameStr) + ".jpg\" border=\"0\" /></a></h3></td></tr>\n";
                                    }
                                    else
                                    {
                                        DetailedReport += "<tr><td colspan=\"5\" style=\"text-align:left;padding-top:0px;padding-left:0px;padding-right:0px;\"><h3 style=\"margin-top:0px;\">&nbsp;" + WebUtility.HtmlEncode(cr.camera.errStr) + "</h3></td></tr>\n";
                                    }
                                }
                        }
                    }
                    DetailedReport += "</table>\n";
                }
            }
            return DetailedReport;
        }


        /// <summary>
        /// Builds the page head with dateLabel and timeLabel, adds summary and detail, saves to
        /// path/directoryName.html, resets shared state and opens the file. Snapshot links are
        /// relative to directoryName, so images are expected in a folder of that name beside the
        /// html file.
        /// </summary>
        public static void saveReport(string path, string directoryName, string dateLabel, string timeLabel) //Function to save generated reports
        {
            string fileName = directoryName + ".html";
            string reportStart = "<!DOCTYPE html PUBLIC \" -//W3C//DTD XHTML 1.0 Transitional//EN\" \"http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd\"><html>\n"
                + "<head>\n<meta http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\" />\n<title>Scan Report: "+dateLabel+" ["+timeLabel+"]</title>\n<style type=\"text/css\">\n<!--\n"
                + "body {\nfont-family:Verdana, Arial, Helvetica, sans-serif;font-size:14px;\n}\n"
                + "h1 {\nbackground:#9AABBE;padding:10px;font-size:18px;color:#ffffff;\n}\n"
                + "table {\nborder:solid 1px #878CAD;width:100%;background:#D6D8E2;\n}\n"
                + "h3 {\nbackground:#9AABBE;padding:5px;font-size:14px;color:#ffffff;margin-bottom:0px;\n}\n"
                + "table {\nborder:solid 1px #878CAD;width:100%;background:#D6D8E2;\n}\n"
                + "td {\npadding:5px;font-size:10px;background:#FFFFFF;text-align:center;\n}\n"
                + ".errorrow td {\nbackground-color:#FFF2F2;color:#CC0000;\n}\n"
                + ".errorrow a, .errorrow a:active{\ncolor:#CC3300;\n}\n"
                + ".errorrow a:visited {\ncolor:#990000;\n}\n"
                + "table.camera th {\nfont-size:12px;\n}\n"
                + "img {\nmax-width: 640px;\n}\n"
                + "-->\n</style>\n</head>\n"
                + "<body>\n<h1>Scan Report: " + dateLabel + " [" + timeLabel + "]</h1>\n"
                + "<h2>Summary</h2><table>\n"
                + "<tr>\n<th style=\"text-align:left;\">Server</th><th>Status</th><th>Camera status</th>\n</tr>\n";
            string reportEnd = "</table><br />\n";
            string reportTail = "</body>\n</html>";

            // The summary and the detail each read serversResultsArray on their own. SummaryReport
            // is then reused to hold the finished page.
            SummaryReport = reportStart + generateSummaryReport() + reportEnd + generateDetailedReport(directoryName) + reportTail; //The summary file
            try
            {
                // StreamWriter writes UTF-8 by default, which matches the charset in the meta tag.
                using (TextWriter tw = new StreamWriter(path + "/" + fileName)) //We save the file
                {
                    tw.WriteLine(SummaryReport); //We save the Server Scan results
                }
            }
            catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
            {
                // A missing folder, a folder that cannot be written or any other IO failure is
                // reported here. The state is still cleared afterwards and the open attempt is
                // still made.
                MessageBox.Show("Reports folder \"" + path + "\" is not avalable!", "Report Save Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // Needed after every save because both generators only append.
            SummaryReport = ""; //We clean the SummaryReport variable
            DetailedReport = ""; //We clean the DetailedReport variable
            serversResultsArray.Clear(); //We clean the serversResultsArray variable

            try
            {
                // Opens the report through the default handler for the file URL.
                Process.Start("file://" + path + "/" + fileName); //View the generated report
            }
            catch (System.ComponentModel.Win32Exception exc)
            {
                // Only a Win32Exception with this error code shows a message; any other is caught
                // and ignored.
                if (exc.ErrorCode == -2147467259)
                {
                    MessageBox.Show(exc.Message + "\nTry to open \"" + fileName + "\" report manually.", "Report Open Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
    }

    /// <summary>
    /// Holds one camera's check results. archiveAge is compared in minutes, and a non-empty
    /// errorArchiveAge replaces the age text.
    /// </summary>
    public class CameraResults //Class that contains camera results in the moment of the generation of the report
    {
        public string name;
        public bool enabled;
        public bool recEnabled;
        public bool liveVideoActive;
        public TimeSpan archiveAge;
        public DVRClientKitModule.ICkMediaDevice mediaDev;
        public CamItem camera;
        public string errorOnSample = "";
        public string errorArchiveAge = "";

        public CameraResults(string n, bool en, bool ren, bool lv, TimeSpan age, DVRClientKitModule.ICkMediaDevice mDev, string ageError)
        {
            name = n;
            enabled = en;
            recEnabled = ren;
            liveVideoActive = lv;
            archiveAge = age;
            mediaDev = mDev;
            // Each result gets its own CamItem on the same media device. Its errStr starts empty,
            // so the report shows an image unless errStr is set later.
            camera = new CamItem(mediaDev);
            errorArchiveAge = ageError; //String message in case the error is on archive age
        }
    }
}
