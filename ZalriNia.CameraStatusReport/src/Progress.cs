/*
 * Runs one scan over the configured servers as a chain of kit events shown on a progress form.
 * Start picks the first server whose Check is set, and ConnectToServer begins a connect.
 * OnServerConnected then reads each camera's state and archive age and, when snapshots are wanted,
 * starts live view so that OnSample can save one JPEG per camera. Each server's results become one
 * ServerResults entry appended to HTMLReport.serversResultsArray, and later handlers always update
 * the last entry, so only one server is in flight at a time. Every path that disconnects a server
 * leads to OnServerDisconnected, which moves to the next checked server or calls Finish.
 */
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

using DVRClientKitModule;

namespace ZalriNia.CameraStatusReport
{
    /// <summary>
    /// One entry of HList.hostList. Port is kept as text, and an empty Port means the host is
    /// dialed without a ":port" suffix. Only entries with Check set are scanned.
    /// </summary>
    public class ServerConfig
    {
        public string Name;               
        public string Host;
        public string Port;
        public string UserName;
        public string Password;
        public bool Check;

        public ServerConfig(string name, string host, string port, string userName, string password, bool check)
        {
            Name = name;            
            Host = host;
            Port = port;
            UserName = userName;
            Password = password;
            Check = check;
        }

        public override string ToString()
        {
            // A set Password is shown as "****" and an empty one as empty, so the GetFirstServer
            // and GetNextServer logs that print an entry never hold it.
            return string.Format("ServerConfig: Name={0}, Host={1}, Port={2}, UserName={3}, Password={4}, Check={5}", Name, Host, Port, UserName, string.IsNullOrEmpty(Password) ? "" : "****", Check);
        }
    }
    ////////////////////////////////////////////////////////////////////////////////////////////////////////
    public class Progress : Form
    {
        /// <summary>
        /// Result codes compared against the status reported by the kit events.
        /// AUTHENTIFICATION_ERROR sends the user to the credential dialog, and TOO_BUSY keeps a
        /// server out of arrUncheckServers.
        /// </summary>
        private static long RES_SUCCESS = 0x00000000;
        private static long AUTHENTIFICATION_ERROR = unchecked((int)0x81260002);
        private static long TOO_BUSY = unchecked((int)0x8106001A);

        public bool bError = false;                                                                      //Indicator for connection and session errors
        public bool bCamError = false;                                                                   //Indicator for camera issues
        public bool bScanIsFinished = false;                                                             //Indicator that the Scan has finished
        /// <summary>
        /// OnServerDisconnected adds list indices (iCurrServerID) here, not ServerConfig objects.
        /// </summary>
        public ArrayList arrUncheckServers = new ArrayList();                                            // ServerConfig entries with connection issues. Those are unchecked
        /// <summary>
        /// Built in the constructor and used by SaveFile as the subfolder of reportFolder that
        /// receives the snapshots.
        /// </summary>
        public string sReportStamp = "";                                                                 // Name of the output folder
        public string sReportDateLabel = "";                                                             // Date for report used to display at the 
        public string sReportTimeLabel = "";

        /// <summary>
        /// Index into HList.hostList of the server being scanned; -1 means none. GetNextServer
        /// resumes its search right after this index.
        /// </summary>
        private int iCurrServerID = -1;                                                                  // Current server index that is being process
        /// <summary>
        /// These fields are static, so every Progress instance shares them. Start resets currServer
        /// and bConnected, and ConnectToServer resets currServerDone.
        /// </summary>
        private static DVRClientKitModule.ICkServer currServer = null;
        /// <summary>
        /// Set false for each new connection and true by the first disconnect event for it. This
        /// way the several Disconnect calls made per server are acted on only once.
        /// </summary>
        private static bool currServerDone = false;
        /// <summary>
        /// True only after OnServerConnected succeeds. OnServerDisconnected uses it to tell the
        /// normal end of a server from a failed connect.
        /// </summary>
        private static bool bConnected = false;

        private string reportFolder = "";
        /// <summary>
        /// CamItem entries for the current server's cameras in live view, cleared on each connect.
        /// bDone on an entry marks a camera handled by a snapshot, a notification or the timeout.
        /// </summary>
        private static ArrayList camList = new ArrayList();

        //GUI components
        #region GUI Components
        private System.ComponentModel.IContainer components;                                            // Component Container   
        private ProgressBar progressBar1;
        private Label label1;
        private Button btnCancelFinish;
        public AxDVRClientKitModule.AxCDVRClientKit oCDVRClientKit;
        private AxDVRClientTools.AxCScreen axCScreen;
        private Label labelCurrentServer;
        private Label labelCurrentCamera;
        private Label currentServer;
        private Label currentCamera;
        private System.Windows.Forms.Timer timeoutTimer;
        #endregion

        #region Common
        /// <summary>
        /// Builds the stamp and starts the first connection from the constructor, so the scan is
        /// already under way when the caller shows the form.
        /// </summary>
        public Progress(string reportFolder)
        {
            Log.Debug(this, "Begin");

            InitializeComponent();

            DateTime date = DateTime.Now;            
            this.reportFolder = reportFolder;
            // Year, month, day and hour are not padded, while minute and second are, so 9:05:07
            // gives a name ending in "_9-05-07".
            sReportStamp = "ScanReport_" + date.Year + "_" + date.Month + "_" + date.Day + "_" + date.Hour + "-" +
                ((date.Minute < 10) ? "0" + date.Minute : date.Minute.ToString()) + "-" +
                ((date.Second < 10) ? "0" + date.Second : date.Second.ToString());
            sReportDateLabel = date.ToLongDateString();
            sReportTimeLabel = date.ToLongTimeString();

            Start();

            Log.Debug(this, "End");
        }

        // Start a scan process
        public void Start()
        {
            Log.Debug(this, "Begin");

            // Clears the shared state left by any earlier scan before the first server is chosen.
            // When no server is returned, nothing is connected and no kit event follows.
            iCurrServerID = -1;
            bConnected = false;
            currServer = null;
            ServerConfig itm = GetFirstServer();
            if (itm != null)
            {
                ConnectToServer(itm);
            }

            Log.Debug(this, "End");
        }

        // Connect to a server using a server config entry.
        // This method is called on start and each time we need to connect to another server 
        private void ConnectToServer(ServerConfig itm)
        {
            Log.Debug(this, "Begin");

            // The server from the previous step, or from a retry after an authentication error, is
            // removed from the kit before its replacement is created.
            if (currServer != null)
            {
                oCDVRClientKit.RemoveServer(currServer);
            }

            currServer = oCDVRClientKit.CreateServer("");
            currServerDone = false;

            currServer.Host = itm.Host;

            // An empty Port leaves Host as given; otherwise the port is appended, so host "srv"
            // with port "80" becomes "srv:80". OnServerConnected later cuts this at ':' to build
            // snapshot file names.
            if (itm.Port != "")
            {
                currServer.Host += ":" + itm.Port;
            }

            currServer.UserName = itm.UserName;
            currServer.UserPassword = itm.Password;
            
            // First of the progress steps taken for this server; the labels are updated before
            // Connect.
            UpdateProgressBar(itm);

            // The outcome of this call is handled in OnServerConnected and OnServerDisconnected,
            // not here.
            currServer.Connect();

            Log.Debug(this, "End");
        }

        // Handling Time out event. This event is a guaranty that if for which ever reason a report is not generated for a server, it stops process for the one or all cameras.
        private void Timeout(Object sender, EventArgs e)
        {
            Log.Debug(this, "Begin");

            // Fires 30 seconds after live view was started for the current server's cameras. The
            // timer is stopped first, so it fires at most once per start.
            timeoutTimer.Stop();

            if (isCamsLeft())
            {
                //check each camera in global camera list. Each camera item in the global list has bDone and errStr. These must be updated.
                foreach (CamItem cam in camList)
                {
                    // Each camera still waiting gets its live view stopped and is marked done. It
                    // keeps any error a notification already set, or gets the generic message
                    // otherwise.
                    if (!cam.bDone)
                    {
                        cam.mediaDev.StopLiveView();

                        if (cam.errStr == "")
                        {
                            cam.errStr = "Unknown error. Image from camera can not be obtained.";
                        }
                        cam.bDone = true;

                        // Report entry that is handled through HTMLReport class is updated as well. 
                        ServerResults itm = HTMLReport.serversResultsArray[HTMLReport.serversResultsArray.Count - 1];
                        // The current server's entry is the last one in serversResultsArray,
                        // because OnServerConnected added it before starting the timer. Here the
                        // camera result is matched by title among enabled cameras.
                        foreach (CameraResults sTmp in itm.aCamerasResults)
                        {
                            if (sTmp.enabled && sTmp.name == cam.mediaDev.Title)
                            {
                                sTmp.errorOnSample = cam.errStr;
                                break;
                            }
                        }
                    }
                }
            }

            // Disconnect the server
            if (currServer != null)
            {
                // Disconnecting leads to OnServerDisconnected, which continues with the next
                // server.
                currServer.Disconnect();
            }

            Log.Debug(this, "End");
        }
        #endregion

        #region GUI methods
        private void UpdateProgressBar(ServerConfig itm)
        {
            Log.Debug(this, "Begin");

            if (itm != null)
            {                
                // Display form is "Name [Host]", or "[Host]" when Name is empty; ErrorMessage and
                // AddReportEntry build the same form.
                currentServer.Text = ((itm.Name != "") ? (itm.Name + " [") : ("[")) + itm.Host + "]";
                currentCamera.Text = "none";
            }
            // Each call adds 25 divided by HList.serversCheckCount(), and a successful server gets
            // four calls. With 3 servers each step is 8 after integer division, so the bar reaches
            // 96 before Finish sets it to 100.
            progressBar1.Increment(25 / HList.serversCheckCount());
            
            Log.Debug(this, "End");
        }
        #endregion

        #region Flow methods
        // provides the first server entry with "check = true" in the list. The Index of the entry is stored in iCurrServerID. Returns null if non fined (no entires with check = true).
        private ServerConfig GetFirstServer()
        {
            ServerConfig itm = null;

            for (int i = 0; i < HList.hostList.Count; i++)
            {
                itm = (ServerConfig)HList.hostList[i];
                // The first checked entry wins, and its index becomes the starting point for
                // GetNextServer.
                if (itm.Check)
                {
                    iCurrServerID = i;
                    break;
                }
                else
                {
                    itm = null;
                }
            }

            Log.Debug(this, "Result: " + itm);
            
            return itm;
        }

        // Returns the next server entry with "check = true" based on iCurrServerID. Sets iCurrServerID to the index of new entry. If none is found returns null.
        private ServerConfig GetNextServer()
        {
            ServerConfig itm = null;

            // With no current index there is nothing to continue from, and the result is null.
            if (iCurrServerID != -1)
            {
                for (int i = iCurrServerID + 1; i < HList.hostList.Count; i++)
                {
                    itm = (ServerConfig)HList.hostList[i];
                    if (itm.Check)
                    {
                        iCurrServerID = i;
                        break;
                    }
                    else
                    {
                        // Clearing itm on unchecked entries makes the loop end with null when no
                        // later entry is checked. For entries [checked, unchecked, checked] and
                        // index 0, the search skips entry 1 and returns entry 2.
                        itm = null;
                    }
                }
            }

            if (itm == null)
            {
                // -1 marks the end of the list, so any further call also returns null.
                iCurrServerID = -1;
            }

            Log.Debug(this, "Result: " + itm);
            
            return itm;
        }

        // Actions to take on finish (success or error occured)
        private void Finish()
        {
            Log.Debug(this, "Begin");

            // Releases the last server from the kit. currServer is cleared so the Cancel handler
            // does not remove it again.
            oCDVRClientKit.RemoveServer(currServer);
            currServer = null;
            progressBar1.Value = 100;

            // The per-server labels are disposed, and currentServer is reused as the final status
            // line.
            labelCurrentCamera.Dispose();
            labelCurrentServer.Dispose();
            currentCamera.Dispose();
            currentServer.Text = "Scan process is finished";

            this.UseWaitCursor = false;

            // Update the buttons, show indicator and escape the wait state if there were any errors
            if (bError || HTMLReport.reportAll || bCamError)
            {
                // The button, which returned Cancel until now, becomes "Show results" returning
                // OK, and the form waits for the user.
                btnCancelFinish.Text = "Show results";
                btnCancelFinish.DialogResult = DialogResult.OK;

                bScanIsFinished = true;

                System.Console.Beep();
            }
            // Automatically set DialogResult for the progress window to Enter so that the report will be displyed right away.
            else if (!bError && !HTMLReport.reportAll)
            {
                // Setting DialogResult on the form closes it, so a clean scan with reportAll off
                // ends without user input and returns No.
                this.DialogResult = DialogResult.No;
            }
            Log.Debug(this, "End");
        }

        // Handling error message pop up window for Auth_Errors. Handles the following action of that window
        private void ErrorMessage(int index, string errStr)
        {
            Log.Debug(this, "Begin");

            // index is the current server's position in HList.hostList.
            ServerConfig cfg = (ServerConfig)HList.hostList[index];
            if (cfg != null)
            {
                ConnectionError errorWin = new ConnectionError();
                errorWin.server = ((cfg.Name != "") ? (cfg.Name + " [") : ("[")) + cfg.Host + "]" + "\n\n(" + errStr + ")";
                errorWin.username = cfg.UserName;
                // The user name is prefilled, but the password field starts empty so the user
                // retypes it.
                errorWin.password = "";
                DialogResult result = errorWin.ShowDialog();

                // Cancel was pushed
                if (result == DialogResult.Cancel)
                {
                    // Cancel ends the whole scan: the form closes with Cancel and bScanIsFinished
                    // stays false.
                    bScanIsFinished = false;
                    this.DialogResult = DialogResult.Cancel;
                }
                // Retry was pushed
                else if (result == DialogResult.Retry)
                {
                    // Try again with the new user name and password
                    ServerConfig itm = new ServerConfig(cfg.Name, cfg.Host, cfg.Port, errorWin.username, errorWin.password, true);
                    // The retry uses a temporary config while HList.hostList and iCurrServerID
                    // stay unchanged, so report entries and the next-server search still follow
                    // the stored entry.
                    ConnectToServer(itm);
                }
                // Ignore was pushed
                else if (result == DialogResult.Ignore)
                {
                    // Ignore records the server as failed with no cameras, then moves on the same
                    // way a failed connect would.
                    bError = true;
                    AddReportEntry(false, errStr, new DateTime(), "", new List<CameraResults>());

                    cfg = GetNextServer();
                    if (cfg != null)
                    {
                        ConnectToServer(cfg);
                    }
                    else
                    {
                        Finish();
                    }
                }
            }

            Log.Debug(this, "End");
        }
        #endregion

        #region DVR Kit EventHandlers
        //OnDVRClientKitEvent_OnServerConnectedEvent
        private void oCDVRClientKit_OnServerConnected(object sender, AxDVRClientKitModule._DVRClientKitEvents_OnServerConnectedEvent e)
        {
            Log.Debug(this, "Begin");

            try
            {
                ICkServer iCurrServer = e.pServer;
                // The camera list of the previous server is dropped before this server's cameras
                // are added.
                camList.Clear();
                
                //first part of progress bar
                UpdateProgressBar(null);

                ICkMediaDevice tmpCam;
                ICkStoredStream lastStoredStream;
                DateTime date = new System.DateTime();

                string timeError = "";
                string camName;
                bool enabled = false;
                bool bRecording = false;

                TimeSpan timeDiff = new System.TimeSpan();
                string camErrStr = "";
                long res = e.nStatus;
                if (res == RES_SUCCESS)
                {   
                    List<CameraResults> camResults = new List<CameraResults>();
                    CameraResults cam = null;

                    date = iCurrServer.GetServerUTCTime();
                    // A DateTime with year 1 is the default value, taken here to mean the server
                    // time could not be read. In that case date stays unconverted and timeError is
                    // reported.
                    if (date.Year != 1)
                    {
                        date = iCurrServer.ConvertUTCTimeToServerTime(date);
                    }
                    else
                    {
                        timeError = "Error - Can not obtain server time";
                    }
                                     
                    // Marks the connect as successful, so OnServerDisconnected treats the later
                    // disconnect as a normal end.
                    bConnected = true;

                    Array camArray = (Array)iCurrServer.GetMediaDevices();
                    // for each camera on the server create a camResults entry
                    for (int j = 0; j < camArray.GetLongLength(0); j++)
                    {
                        // j counts every position in the device array, including null and disabled
                        // entries, so file names built from it stay distinct on one server. A
                        // camera's recording flag and archive age start out false and zero, so a
                        // disabled or not-recording camera never keeps those of the one before it.
                        camErrStr = "";
                        bRecording = false;
                        timeDiff = new TimeSpan();

                        tmpCam = (ICkMediaDevice)camArray.GetValue(j);
                        if (tmpCam != null)
                        {
                            camName = tmpCam.Title;
                            enabled = tmpCam.Enabled;

                            if (enabled)
                            {
                                bRecording = tmpCam.RecordingEnabled;
                                if (bRecording)
                                {
                                    // timeDiff is reset for each recording camera. It stays zero
                                    // when archive checking is off or no stored stream exists.
                                    timeDiff = new TimeSpan();

                                    // Check archive
                                    if (HTMLReport.checkArchive)
                                    {
                                        DateTime firstDate = new DateTime();
                                        DateTime lastDate = new DateTime();

                                        lastStoredStream = tmpCam.GetLastStoredStream();
                                        bool bErrorState = false;
                                        if (lastStoredStream != null)
                                        {
                                            // Boundaries come back in UTC and only the last one is
                                            // converted, so timeDiff is server time minus the end
                                            // of the newest stored stream.
                                            lastStoredStream.GetBoundaries(out firstDate, out lastDate);
                                            lastDate = iCurrServer.ConvertUTCTimeToServerTime(lastDate);

                                            timeDiff = date.Subtract(lastDate);

                                            // A boundary before the year 2000 is treated as
                                            // invalid data, the same as a missing stream.
                                            if ((firstDate.Year < 2000) || (lastDate.Year < 2000))
                                            {
                                                bErrorState = true;
                                            }
                                        }
                                        else
                                        {
                                            bErrorState = true;
                                        }
                                        if (bErrorState)
                                        {
                                            camErrStr = "Archive is not available";
                                        }
                                    }

                                    // check sample
                                    // This is where an entry for the new cam is added to the camList global, and LiveVideoFeed is started. That starts a listner OnSample().
                                    if (HTMLReport.saveVideoSnapshots)
                                    {
                                        CamItem tmp = new CamItem(tmpCam);
                                        // The file name is the host without its port, an
                                        // underscore and j. Host "srv:80" with j = 3 gives
                                        // "srv_3", which SaveFile stores with ".jpg".
                                        int i = iCurrServer.Host.IndexOf(':');
                                        if (i != -1)
                                        {
                                            tmp.fileNameStr = iCurrServer.Host.Substring(0, i);
                                        }
                                        else
                                        {
                                            tmp.fileNameStr = iCurrServer.Host;
                                        }
                                        tmp.fileNameStr = tmp.fileNameStr + '_';
                                        tmp.fileNameStr += j;

                                        camList.Add(tmp);
                                        // Live view makes the kit raise OnSample for this camera.
                                        // The camList entry is added first so the handler can find
                                        // it.
                                        tmpCam.StartLiveView();
                                    }
                                }
                                // not recording
                                else
                                {
                                    bCamError = true;
                                }
                            }
                            // not enabled
                            else
                            {
                                bCamError = true;
                            }

                            currentCamera.Text = camName;
                            // Each camera result starts with liveVideoActive false; OnSample sets
                            // it once a snapshot is saved.
                            cam = new CameraResults(camName, enabled, bRecording, false, timeDiff, tmpCam, camErrStr);
                            camResults.Add(cam);

                            // Age check in minutes against HTMLReport.archiveAgeLimit. With server
                            // time 12:00, newest archive ending 11:40 and a limit of 15,
                            // TotalMinutes is 20 and the scan is flagged.
                            if ((timeDiff.TotalMinutes > HTMLReport.archiveAgeLimit) && (HTMLReport.checkArchive))
                            {
                                // over the arch age limit so this camera has an issue
                                bError = true;
                            }
                        }
                    }

                    //second part of progress bar
                    UpdateProgressBar(null);

                    // The entry is appended after all cameras are read but before any snapshot
                    // arrives, so OnSample, OnNotification and Timeout can update it as the last
                    // entry.
                    AddReportEntry(true, "", date, timeError, camResults);
                    // When snapshots are pending, the timer bounds the wait. Otherwise the server
                    // is disconnected at once, which leads to the next one.
                    if (HTMLReport.saveVideoSnapshots && isCamsLeft())
                    {
                        timeoutTimer.Start();
                    }
                    else
                    {  
                        //Disconnect from the server
                        iCurrServer.Disconnect();                                                  
                    }
                }

                // Errors on connect are handled in on on OnServerDisconnected and OnNotification
            }
            catch (Exception ex)
            {
                // Exceptions from the kit calls are logged and not rethrown.
                Log.Error(this, ex);
            }

            Log.Debug(this, "End");
        }

        // adds new entry to the report
        private void AddReportEntry(bool conRes, string errorMessage, DateTime date, string timeError, List<CameraResults> camerasResults)
        {
            Log.Debug(this, "Begin");

            // iCurrServerID must still point at the server being reported, so this runs before
            // GetNextServer moves it. The time is stored through ToLongTimeString, so the new
            // DateTime() passed on failures yields the default time of day.
            ServerConfig cfg = (ServerConfig)HList.hostList[iCurrServerID];
            string hostName = ((cfg.Name != "") ? (cfg.Name + " [") : ("[")) + cfg.Host + "]";
            ServerResults svR = new ServerResults(hostName, conRes, errorMessage, date.ToLongTimeString(), timeError, camerasResults);
            HTMLReport.serversResultsArray.Add(svR);

            Log.Debug(this, "End");
        }

        // This is an event listner. The evenet is triggered when an image is grabbed in the live view. it actually saves the image to a file and updates the entry in 
        // the HTMLReport.serversResultsArray entry that is responsible for that given server
        private void oCDVRClientKit_OnSample(object sender, AxDVRClientKitModule._DVRClientKitEvents_OnSampleEvent e)
        {
            Log.Debug(this, "Begin");

            try
            {
                // Go over the entire camList to find the entry that corresponds to the device that fired the event
                foreach (CamItem cam in camList)
                {
                    // Found the match
                    if (cam.mediaDev == e.pMediaDevice && !cam.bDone)
                    {
                        // Grab the image from the event and save it to a file.
                        object oPictureBuffer = new object();
                        object oTimeStampObject = new object();
                        UInt32 unBufferSize;
                        // Decodes the sample into a JPEG byte buffer. When no buffer comes back,
                        // the camera stays pending and the next sample is tried.
                        oCDVRClientKit.DecodeKeySampleToJpeg(e.pSample, oTimeStampObject, out oPictureBuffer, out unBufferSize);
                        if (oPictureBuffer != null)
                        {
                            // Mark the global camList item that it has been checked.
                            cam.bDone = true;
                            // Save the image from memory buffer to the file
                            SaveFile(cam.fileNameStr, oPictureBuffer as byte[]);

                            // Stop Live View on the camera. This eliminates generation of the same sample over and over
                            e.pMediaDevice.StopLiveView();

                            // Update the global report entry that corresponds to this server with a checked camera
                            ServerResults itm = HTMLReport.serversResultsArray[HTMLReport.serversResultsArray.Count - 1];

                            CameraResults camRes = null;

                            // Result entries are matched by device reference, the same object held
                            // in camList, not by title.
                            foreach (CameraResults sTmp in itm.aCamerasResults)
                            {
                                if (sTmp.mediaDev == cam.mediaDev)
                                {
                                    camRes = sTmp;

                                    camRes.liveVideoActive = true;
                                    camRes.mediaDev = cam.mediaDev;
                                    camRes.camera = cam;

                                    break;
                                }
                            }

                            // Checkf if there are any cams left without having images taken
                            if (!isCamsLeft())
                            {                               
                                // After the last snapshot the timer is no longer needed, and the
                                // disconnect moves the scan to the next server.
                                timeoutTimer.Stop();
                                currServer.Disconnect();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Error(this, ex);
            }

            Log.Debug(this, "End");
        }

        // check if there are cams left in the global camList
        private bool isCamsLeft()
        {
            // Returns false for an empty camList, so a server with no snapshot cameras counts as
            // finished.
            bool bRes = false;

            // go through the camList and look for a camera that has not been handled yet
            foreach (CamItem cam in camList)
            {
                if (!cam.bDone)
                {
                    bRes = true;
                    break;
                }
            }
            Log.Debug(this, "Result: " + bRes);

            return bRes;
        }

        /// <summary>
        /// A kit notification for a camera in live view stores the kit's text for e.nCode as that
        /// camera's error and marks it done. The current server is then disconnected, whichever
        /// camera the notification named.
        /// </summary>
        private void oCDVRClientKit_OnNotification(object sender, AxDVRClientKitModule._DVRClientKitEvents_OnNotificationEvent e)
        {
            Log.Debug(this, "Begin");

            try
            {
                // Go over the entire camList to find the entry that corresponds to the device that fired the event
                foreach (CamItem cam in camList)
                {
                    // Found the match
                    if (cam.mediaDev == e.pCkMediaDevice)
                    {
                        string errStr = "";

                        ServerResults itm = HTMLReport.serversResultsArray[HTMLReport.serversResultsArray.Count - 1];

                        CameraResults sTmpRes = null;
                        foreach (CameraResults sTmp in itm.aCamerasResults)
                        {
                            if (sTmp.mediaDev == cam.mediaDev)
                            {
                                sTmpRes = sTmp;
                                break;
                            }
                        }

                        // Checkf if there are any cams left without having images taken
                        if (!isCamsLeft())
                        {
                            // isCamsLeft runs before this camera is marked done, so the timer
                            // stops here only if every camera was already handled. Otherwise
                            // OnServerDisconnected stops it, after the disconnect below.
                            timeoutTimer.Stop();
                        }

                        // Mark the global camList item that it has been checked.
                        errStr = oCDVRClientKit.GetExceptionDescription(e.nCode);
                        // A newline is added after the kit's description. Timeout keeps this text
                        // instead of its generic message.
                        cam.errStr = errStr + "\n";
                        sTmpRes.mediaDev = cam.mediaDev;
                        sTmpRes.camera = cam;
                        cam.bDone = true;
                        break;
                    }
                }

                //Disconnect from the server
                if (currServer != null)
                {
                    // Disconnecting leads to OnServerDisconnected, where currServerDone keeps
                    // repeated calls from advancing more than once.
                    currServer.Disconnect();
                }
            }
            catch (Exception ex)
            {
                Log.Error(this, ex);
            }
            
            Log.Debug(this, "End");

        }

        /// <summary>
        /// Every path that ends a server comes here. It decides between moving on, asking for new
        /// credentials, or recording a failed connect.
        /// </summary>
        private void oCDVRClientKit_OnServerDisconnected(object sender, AxDVRClientKitModule._DVRClientKitEvents_OnServerDisconnectedEvent e)
        {            
            Log.Debug(this, "Begin");

            try
            {
                ServerConfig itm;
                long res = e.nConnectionResult;
                string errStr = "";

                // Events whose server has no Host are ignored.
                if (e.pServer.Host == null)
                {
                    return;
                }

                // Only the first disconnect event after ConnectToServer is acted on; later ones
                // for the same server return here.
                if (currServerDone)
                {
                    return;
                }

                currServerDone = true;
                // The server is left here, however it ended, so the snapshot timeout that was
                // started for it must not run on into the next server.
                timeoutTimer.Stop();
                UpdateProgressBar(null);

                if (res != RES_SUCCESS)
                {
                    // The kit's text for a failing result goes into the report entry or the
                    // credential dialog.
                    errStr = oCDVRClientKit.GetExceptionDescription((int)res);
                }

                // Records the current index unless the result is TOO_BUSY.
                if (res != TOO_BUSY && iCurrServerID != -1)
                {
                    arrUncheckServers.Add(iCurrServerID);
                }

                // A server that had connected already has its report entry, so the scan just moves
                // on.
                if (bConnected)
                {
                    bConnected = false;
                    itm = GetNextServer();
                    if (itm != null)
                    {
                        ConnectToServer(itm);
                    }
                    else
                    {
                        Finish();
                    }
                }
                else if (res == AUTHENTIFICATION_ERROR)
                {
                    // The dialog decides what follows: retry reconnects, ignore advances, and
                    // cancel closes the form.
                    ErrorMessage(iCurrServerID, errStr);
                }
                else
                {
                    //first part of progress bar
                    UpdateProgressBar(null);

                    bError = true;
                    // A failed connect still gets a report entry, with no cameras and a time error
                    // text.
                    AddReportEntry(false, errStr, new DateTime(), "Error (Cannot obtain server time)", new List<CameraResults>());
                    
                    itm = GetNextServer();
                    if (itm != null)
                    {   
                        ConnectToServer(itm);
                    }
                    else
                    {
                        Finish();
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Error(this, ex);
            }

            Log.Debug(this, "End");
        }
        #endregion

        #region GUI Handlers
        // Handle the Cancel button. Essential for the closing event
        private void btnCancelFinish_Click(object sender, EventArgs e)
        {
            // Releases the server from the kit and clears currServer, so later handlers skip their
            // Disconnect call. The button's DialogResult closes the form.
            if (currServer != null)
            {
                oCDVRClientKit.RemoveServer(currServer);
                currServer = null;
            }
        }
        #endregion
        #region File Handling
        // save image to files. Actually stores the images in a file. Path is specified for the Form Action
        private void SaveFile(string fileName, byte[] image)
        {
            Log.Debug(this, "Begin");

            try
            {
                // The report folder is created only when the first image is saved. If creation
                // fails with an IOException, a message is shown and File.Create below throws,
                // which OnSample's catch logs.
                if (!Directory.Exists(reportFolder + "/" + sReportStamp))
                {
                    Directory.CreateDirectory(reportFolder + "/" + sReportStamp);
                }
            }
            catch (IOException)
            {
                MessageBox.Show("Cannot create \"" + reportFolder + "/" + sReportStamp + "\" folder!", "Report Save Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // An existing file of the same name is replaced.
            using (FileStream fs = File.Create(reportFolder + '/' + sReportStamp + '/' + fileName + ".jpg"))
            {
                fs.Write(image, 0, image.Length);
            }

            Log.Debug(this, "End");
        }

        #endregion
        #region Component
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Wires the four kit events to their handlers and the timer's Tick to Timeout, with a
        /// 30000 ms interval. btnCancelFinish starts with DialogResult.Cancel and is the form's
        /// CancelButton, so Esc behaves like it.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Progress));
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.label1 = new System.Windows.Forms.Label();
            this.btnCancelFinish = new System.Windows.Forms.Button();
            this.labelCurrentServer = new System.Windows.Forms.Label();
            this.labelCurrentCamera = new System.Windows.Forms.Label();
            this.currentServer = new System.Windows.Forms.Label();
            this.currentCamera = new System.Windows.Forms.Label();
            this.oCDVRClientKit = new AxDVRClientKitModule.AxCDVRClientKit();
            this.axCScreen = new AxDVRClientTools.AxCScreen();
            this.timeoutTimer = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.oCDVRClientKit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.axCScreen)).BeginInit();
            this.SuspendLayout();
            // 
            // progressBar1
            // 
            resources.ApplyResources(this.progressBar1, "progressBar1");
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.UseWaitCursor = true;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            this.label1.UseWaitCursor = true;
            // 
            // btnCancelFinish
            // 
            this.btnCancelFinish.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btnCancelFinish, "btnCancelFinish");
            this.btnCancelFinish.Name = "btnCancelFinish";
            this.btnCancelFinish.UseVisualStyleBackColor = true;
            this.btnCancelFinish.UseWaitCursor = true;
            this.btnCancelFinish.Click += new System.EventHandler(this.btnCancelFinish_Click);
            // 
            // labelCurrentServer
            // 
            resources.ApplyResources(this.labelCurrentServer, "labelCurrentServer");
            this.labelCurrentServer.Name = "labelCurrentServer";
            this.labelCurrentServer.UseWaitCursor = true;
            // 
            // labelCurrentCamera
            // 
            resources.ApplyResources(this.labelCurrentCamera, "labelCurrentCamera");
            this.labelCurrentCamera.Name = "labelCurrentCamera";
            this.labelCurrentCamera.UseWaitCursor = true;
            // 
            // currentServer
            // 
            resources.ApplyResources(this.currentServer, "currentServer");
            this.currentServer.Name = "currentServer";
            this.currentServer.UseWaitCursor = true;
            // 
            // currentCamera
            // 
            resources.ApplyResources(this.currentCamera, "currentCamera");
            this.currentCamera.Name = "currentCamera";
            this.currentCamera.UseWaitCursor = true;
            // 
            // oCDVRClientKit
            // 
            resources.ApplyResources(this.oCDVRClientKit, "oCDVRClientKit");
            this.oCDVRClientKit.Name = "oCDVRClientKit";
            this.oCDVRClientKit.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("oCDVRClientKit.OcxState")));
            this.oCDVRClientKit.UseWaitCursor = true;
            this.oCDVRClientKit.OnServerDisconnected += new AxDVRClientKitModule._DVRClientKitEvents_OnServerDisconnectedEventHandler(this.oCDVRClientKit_OnServerDisconnected);
            this.oCDVRClientKit.OnNotification += new AxDVRClientKitModule._DVRClientKitEvents_OnNotificationEventHandler(this.oCDVRClientKit_OnNotification);
            this.oCDVRClientKit.OnServerConnected += new AxDVRClientKitModule._DVRClientKitEvents_OnServerConnectedEventHandler(this.oCDVRClientKit_OnServerConnected);
            this.oCDVRClientKit.OnSample += new AxDVRClientKitModule._DVRClientKitEvents_OnSampleEventHandler(this.oCDVRClientKit_OnSample);
            // 
            // axCScreen
            // 
            resources.ApplyResources(this.axCScreen, "axCScreen");
            this.axCScreen.Name = "axCScreen";
            this.axCScreen.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axCScreen.OcxState")));
            this.axCScreen.UseWaitCursor = true;
            // 
            // timeoutTimer
            // 
            this.timeoutTimer.Interval = 30000;
            this.timeoutTimer.Tick += new System.EventHandler(this.Timeout);
            // 
            // Progress
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancelFinish;
            this.Controls.Add(this.axCScreen);
            this.Controls.Add(this.oCDVRClientKit);
            this.Controls.Add(this.currentCamera);
            this.Controls.Add(this.currentServer);
            this.Controls.Add(this.labelCurrentCamera);
            this.Controls.Add(this.labelCurrentServer);
            this.Controls.Add(this.btnCancelFinish);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.progressBar1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Progress";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.UseWaitCursor = true;
            ((System.ComponentModel.ISupportInitialize)(this.oCDVRClientKit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.axCScreen)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion  
    }
}
