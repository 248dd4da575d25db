/*
 * Main window. Lists the servers of HList.hostList with a check box each, adds, edits and removes
 * them through the AddHost dialog, and runs a scan: ScanSetting, then Progress, then the HTML
 * report. The report folder given on the command line is kept between scans.
 */
using System;
using System.Windows.Forms;

namespace ZalriNia.CameraStatusReport
{
    /// <summary>
    /// HList.hostList is the single store: add, edit, remove and scan change that list or its
    /// ServerConfig objects, then rebuild the ListView with UpdateHostList. That rebuild also
    /// refreshes the button states. Edit and Remove act on the first selected item, so they rely on
    /// UpdateButtons to disable them when nothing is selected. A scan chains two modal dialogs and
    /// copies the ScanSetting choices into static HTMLReport fields before Progress is created.
    /// </summary>
    public class Main : Form
    {
        private System.ComponentModel.IContainer components;
        private ListView listHosts;
        private ColumnHeader columnName;
        private ColumnHeader columnHost;
        private ColumnHeader columnPort;
        private ColumnHeader columnUsername;
        private Button btnAdd;
        private Button btnEdit;
        private Button btnRemove;
        private Button btnScan;
        /// <summary>
        /// Replaced by the constructor argument and then by each accepted ScanSetting path, so the
        /// next scan starts from the last folder used.
        /// </summary>
        private string reportFolder = "";

        public Main(string reportFolder)
        {
            InitializeComponent();
            this.reportFolder = reportFolder;
            // InitializeComponent must run first so that listHosts exists when the list is filled.
            UpdateHostList();
        }

        /// <summary>
        /// Rebuilds the list from HList.hostList. Each item keeps its ServerConfig in Tag, so the
        /// check box writes straight to ServerConfig.Check.
        /// </summary>
        private void UpdateHostList()
        {
            listHosts.Items.Clear();
            foreach (ServerConfig config in HList.hostList)
            {
                ListViewItem item = new ListViewItem(new string[] { config.Name, config.Host, config.Port, config.UserName });
                item.Tag = config;
                item.Checked = config.Check;
                listHosts.Items.Add(item);
            }
            UpdateButtons();
        }

        private void UpdateButtons()
        {
            // MultiSelect is false, so the selection count is 0 or 1, and Edit and Remove read
            // index 0.
            btnEdit.Enabled = listHosts.SelectedItems.Count > 0;
            btnRemove.Enabled = listHosts.SelectedItems.Count > 0;
            // Scan is enabled by checked servers, not by the current selection.
            btnScan.Enabled = HList.serversCheckCount() > 0;
        }

        private void listHosts_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            ServerConfig config = (ServerConfig)e.Item.Tag;
            // An item without a ServerConfig in Tag only refreshes the buttons.
            if (config != null)
            {
                config.Check = e.Item.Checked;
            }
            // Runs after Check is written so that HList.serversCheckCount sees the new value.
            UpdateButtons();
        }

        private void listHosts_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateButtons();
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            AddHost dlg = new AddHost();
            // HList changes only when the dialog returns OK.
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                HList.AddItem(dlg.hostName, dlg.hostHost, dlg.hostPort, dlg.hostUsername, dlg.hostPassword);
                UpdateHostList();
            }
            // A form shown with ShowDialog is hidden, not disposed, when it closes, so it is
            // released here on both paths.
            dlg.Dispose();
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            // This is the ServerConfig held in HList.hostList, so the edits below change that
            // object in place instead of adding a new one.
            ServerConfig config = (ServerConfig)listHosts.SelectedItems[0].Tag;
            AddHost dlg = new AddHost();
            dlg.hostName = config.Name;
            dlg.hostHost = config.Host;
            dlg.hostPort = config.Port;
            dlg.hostUsername = config.UserName;
            dlg.hostPassword = config.Password;
            // originalName keeps the name from before editing, apart from hostName, which the user
            // may change.
            dlg.originalName = config.Name;
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                config.Name = dlg.hostName;
                config.Host = dlg.hostHost;
                config.Port = dlg.hostPort;
                config.UserName = dlg.hostUsername;
                config.Password = dlg.hostPassword;
                // Rebuilding recreates all items and clears the selection, so Edit and Remove stay
                // disabled until the user selects a row again.
                UpdateHostList();
            }
            dlg.Dispose();
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            // Removes the ServerConfig held in the selected item's Tag; the rebuild then brings
            // the view back in step with hostList.
            HList.hostList.Remove(listHosts.SelectedItems[0].Tag);
            UpdateHostList();
        }

        /// <summary>
        /// A scan that ends with OK or No gets its report; a cancelled one leaves no results for
        /// the next scan. Servers that Progress lists in arrUncheckServers are unchecked.
        /// </summary>
        private void btnScan_Click(object sender, EventArgs e)
        {
            ScanSetting settings = new ScanSetting();
            settings.path = reportFolder;
            // Closing the settings dialog without OK leaves reportFolder and the HTMLReport
            // options unchanged.
            if (settings.ShowDialog(this) != DialogResult.OK)
            {
                settings.Dispose();
                return;
            }
            reportFolder = settings.path;
            // These static options are set before Progress is created, so they hold this run's
            // choices.
            HTMLReport.checkArchive = settings.archive;
            HTMLReport.saveVideoSnapshots = settings.snapshot;
            HTMLReport.reportAll = settings.reportAll;
            settings.Dispose();

            // Progress also exposes the stamp and the date and time labels that saveReport
            // receives afterwards.
            Progress progress = new Progress(reportFolder);
            DialogResult result = progress.ShowDialog(this);
            // Any result other than OK or No, not only Cancel, takes the clearing branch.
            if (result == DialogResult.OK || result == DialogResult.No)
            {
                HTMLReport.saveReport(reportFolder, progress.sReportStamp, progress.sReportDateLabel, progress.sReportTimeLabel);
            }
            else
            {
                HTMLReport.serversResultsArray.Clear();
            }
            // Runs whatever the result was. The values are positions in HList.hostList, which
            // stays unchanged while the modal Progress dialog blocks this window.
            foreach (int index in progress.arrUncheckServers)
            {
                ((ServerConfig)HList.hostList[index]).Check = false;
            }
            // Disposed only after the report fields and arrUncheckServers have been read from it.
            progress.Dispose();
            // Rebuilds the list so cleared check boxes show and the Scan button state matches the
            // new Check values.
            UpdateHostList();
        }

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
        /// Wires ItemChecked and SelectedIndexChanged so ServerConfig.Check and the button states
        /// follow the list. Check boxes, Details view and single selection are set here, and the
        /// rest comes from resources.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Main));
            this.listHosts = new System.Windows.Forms.ListView();
            this.columnName = new System.Windows.Forms.ColumnHeader();
            this.columnHost = new System.Windows.Forms.ColumnHeader();
            this.columnPort = new System.Windows.Forms.ColumnHeader();
            this.columnUsername = new System.Windows.Forms.ColumnHeader();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnEdit = new System.Windows.Forms.Button();
            this.btnRemove = new System.Windows.Forms.Button();
            this.btnScan = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // listHosts
            // 
            this.listHosts.CheckBoxes = true;
            this.listHosts.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnName,
            this.columnHost,
            this.columnPort,
            this.columnUsername});
            this.listHosts.FullRowSelect = true;
            this.listHosts.HideSelection = false;
            this.listHosts.MultiSelect = false;
            resources.ApplyResources(this.listHosts, "listHosts");
            this.listHosts.Name = "listHosts";
            this.listHosts.UseCompatibleStateImageBehavior = false;
            this.listHosts.View = System.Windows.Forms.View.Details;
            this.listHosts.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.listHosts_ItemChecked);
            this.listHosts.SelectedIndexChanged += new System.EventHandler(this.listHosts_SelectedIndexChanged);
            // 
            // columnName
            // 
            resources.ApplyResources(this.columnName, "columnName");
            // 
            // columnHost
            // 
            resources.ApplyResources(this.columnHost, "columnHost");
            // 
            // columnPort
            // 
            resources.ApplyResources(this.columnPort, "columnPort");
            // 
            // columnUsername
            // 
            resources.ApplyResources(this.columnUsername, "columnUsername");
            // 
            // btnAdd
            // 
            resources.ApplyResources(this.btnAdd, "btnAdd");
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnEdit
            // 
            resources.ApplyResources(this.btnEdit, "btnEdit");
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnRemove
            // 
            resources.ApplyResources(this.btnRemove, "btnRemove");
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.UseVisualStyleBackColor = true;
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // btnScan
            // 
            resources.ApplyResources(this.btnScan, "btnScan");
            this.btnScan.Name = "btnScan";
            this.btnScan.UseVisualStyleBackColor = true;
            this.btnScan.Click += new System.EventHandler(this.btnScan_Click);
            // 
            // Main
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnScan);
            this.Controls.Add(this.btnRemove);
            this.Controls.Add(this.btnEdit);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.listHosts);
            this.Name = "Main";
            this.ResumeLayout(false);

        }
        #endregion
    }
}
