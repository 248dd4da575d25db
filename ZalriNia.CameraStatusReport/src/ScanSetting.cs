/*
 * A modal dialog that collects the options for a scan: the report folder, whether to check the
 * archive, whether to report only errors or all cameras, and whether to save snapshots. The caller
 * reads and sets these options through the properties below. btnStart and btnCancel carry
 * DialogResult OK and Cancel and are also the Accept and Cancel buttons, so ShowDialog returns one
 * of these two values. The snapshot box is tied to the report mode by
 * radioReportAll_CheckedChanged.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ZalriNia.CameraStatusReport
{
	public class ScanSetting : System.Windows.Forms.Form
	{
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label1;

        private System.Windows.Forms.TextBox reportFolder;
        private System.Windows.Forms.Button btnBrowse;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox chkBoxCheckArchive;
        private System.Windows.Forms.RadioButton radioReportErrors;
        private System.Windows.Forms.RadioButton radioReportAll;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnStart;
        private System.Windows.Forms.CheckBox chkBoxSaveSnapshot;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        public ScanSetting()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The dialog's result is not checked. After a cancel, SelectedPath keeps its earlier
        /// value, so a folder chosen before is written back unchanged, and only an empty path
        /// leaves the text box alone.
        /// </summary>
        private void btnBrowse_Click(object sender, EventArgs e)
        {
            folderBrowserDialog1.ShowDialog();
            if (folderBrowserDialog1.SelectedPath != "")
            {
                reportFolder.Text = folderBrowserDialog1.SelectedPath;
            }
        }

        /// <summary>
        /// This handler runs on both check and uncheck, because the two radio buttons share
        /// groupBox1. In either case the snapshot box is cleared, so a snapshot choice never
        /// survives a change of mode, and the box stays enabled only under Report all.
        /// </summary>
        private void radioReportAll_CheckedChanged(object sender, EventArgs e)
        {
            if (radioReportAll.Checked)
            {
                chkBoxSaveSnapshot.CheckState = CheckState.Unchecked;
                chkBoxSaveSnapshot.Enabled = true;
            }
            else
            {
                chkBoxSaveSnapshot.CheckState = CheckState.Unchecked;
                chkBoxSaveSnapshot.Enabled = false;
            }
        }


        private void btnStart_Click(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Walks HList.hostList in order and returns the first entry whose Check is set. It returns
        /// null when the list is empty or no entry is checked. Each entry is cast to ServerConfig,
        /// so an entry of another type throws InvalidCastException.
        /// </summary>
        ServerConfig GetFirstServer()
        {
            ServerConfig config = null;
            for (int i = 0; i < HList.hostList.Count; ++i)
            {
                ServerConfig sc = (ServerConfig) HList.hostList[i];
                if (sc.Check)
                {
                    config = sc;
                    break;
                }
            }

            return config;
        }

        bool showRetryDialog()
        {
            return false;
        }

        bool ConnectToServer(string host, string user, string pass)
        {
            return false;
        }

        private void oCDVRClientKit_OnServerConnecting(object sender, AxDVRClientKitModule._DVRClientKitEvents_OnServerConnectingEvent e)
        {

        }

        private void oCDVRClientKit_OnServerConnected(object sender, AxDVRClientKitModule._DVRClientKitEvents_OnServerConnectedEvent e)
        {
            MessageBox.Show("done!!!");
        }
        /// <summary>
        /// The setter ignores an empty string, so passing "" keeps the folder already shown.
        /// </summary>
        public string path
        {
            get { return reportFolder.Text; }
            set { if (value != "") { reportFolder.Text = value; } }
        }

        public bool archive
        {
            get { return chkBoxCheckArchive.Checked; }
            set { chkBoxCheckArchive.Checked = value; }
        }

        public bool snapshot
        {
            get { return chkBoxSaveSnapshot.Checked; }
            set { chkBoxSaveSnapshot.Checked = value; }
        }

        /// <summary>
        /// Setting this to true unchecks radioReportAll through radio grouping, and that raises
        /// radioReportAll_CheckedChanged, which clears the snapshot box. Set snapshot only after
        /// the mode, or it is lost. Setting either radio property to false does not check the other
        /// one.
        /// </summary>
        public bool reportErrors
        {
            get { return radioReportErrors.Checked; }
            set { radioReportErrors.Checked = value; }
        }

        public bool reportAll
        {
            get { return radioReportAll.Checked; }
            set { radioReportAll.Checked = value; }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

		#region Windows Form Designer generated code

        /// <summary>
        /// ApplyResources loads text, position and size from the form's resources, which can differ
        /// by UI culture. The defaults are set here: Report errors and Check archive both start
        /// checked.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ScanSetting));
            this.label1 = new System.Windows.Forms.Label();
            this.reportFolder = new System.Windows.Forms.TextBox();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.chkBoxSaveSnapshot = new System.Windows.Forms.CheckBox();
            this.radioReportErrors = new System.Windows.Forms.RadioButton();
            this.radioReportAll = new System.Windows.Forms.RadioButton();
            this.chkBoxCheckArchive = new System.Windows.Forms.CheckBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnStart = new System.Windows.Forms.Button();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // reportFolder
            // 
            resources.ApplyResources(this.reportFolder, "reportFolder");
            this.reportFolder.Name = "reportFolder";
            this.reportFolder.TabStop = false;
            // 
            // btnBrowse
            // 
            resources.ApplyResources(this.btnBrowse, "btnBrowse");
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.chkBoxSaveSnapshot);
            this.groupBox1.Controls.Add(this.radioReportErrors);
            this.groupBox1.Controls.Add(this.radioReportAll);
            this.groupBox1.Controls.Add(this.chkBoxCheckArchive);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // chkBoxSaveSnapshot
            // 
            resources.ApplyResources(this.chkBoxSaveSnapshot, "chkBoxSaveSnapshot");
            this.chkBoxSaveSnapshot.Name = "chkBoxSaveSnapshot";
            this.chkBoxSaveSnapshot.UseVisualStyleBackColor = true;
            // 
            // radioReportErrors
            // 
            resources.ApplyResources(this.radioReportErrors, "radioReportErrors");
            this.radioReportErrors.Checked = true;
            this.radioReportErrors.Name = "radioReportErrors";
            this.radioReportErrors.TabStop = true;
            this.radioReportErrors.UseVisualStyleBackColor = true;
            // 
            // radioReportAll
            // 
            resources.ApplyResources(this.radioReportAll, "radioReportAll");
            this.radioReportAll.Name = "radioReportAll";
            this.radioReportAll.TabStop = true;
            this.radioReportAll.UseVisualStyleBackColor = true;
            this.radioReportAll.CheckedChanged += new System.EventHandler(this.radioReportAll_CheckedChanged);
            // 
            // chkBoxCheckArchive
            // 
            resources.ApplyResources(this.chkBoxCheckArchive, "chkBoxCheckArchive");
            this.chkBoxCheckArchive.Checked = true;
            this.chkBoxCheckArchive.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkBoxCheckArchive.Name = "chkBoxCheckArchive";
            this.chkBoxCheckArchive.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnStart
            // 
            resources.ApplyResources(this.btnStart, "btnStart");
            this.btnStart.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnStart.Name = "btnStart";
            this.btnStart.UseVisualStyleBackColor = true;
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            // 
            // ScanSetting
            // 
            this.AcceptButton = this.btnStart;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.btnStart);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnBrowse);
            this.Controls.Add(this.reportFolder);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ScanSetting";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion
	}
}
