/*
 * Dialog shown by Progress when a server rejects the credentials. It shows the server with the
 * kit's error text and lets the user retype the user name and password. Retry, Ignore and Cancel
 * close it with the DialogResult of the same name.
 */
using System;
using System.Windows.Forms;

namespace ZalriNia.CameraStatusReport
{
    /// <summary>
    /// A modal dialog with no click handlers: Enter triggers Retry and Esc triggers Cancel through
    /// AcceptButton and CancelButton. The caller fills server, username and password before
    /// ShowDialog and reads username and password back after it returns.
    /// </summary>
    public class ConnectionError : Form
    {
        /// <summary>
        /// This property is write-only; the caller sets the label text but cannot read it back
        /// through it.
        /// </summary>
        public string server
        {
            set { this.labelServer.Text = value; }
        }
        /// <summary>
        /// Reads the text box directly, so after the dialog closes it returns what the user typed,
        /// or the preset value if the box was left alone.
        /// </summary>
        public string username
        {
            get { return this.txtfieldUsername.Text; }
            set { this.txtfieldUsername.Text = value; }
        }
        public string password
        {
            get { return this.txtfieldPassword.Text; }
            set { this.txtfieldPassword.Text = value; }
        }

        private System.ComponentModel.IContainer components;
        private Label label1;
        private Label labelServer;
        private Label label2;
        private TextBox txtfieldUsername;
        private Label label3;
        private TextBox txtfieldPassword;
        private Button btnRetry;
        private Button btnIgnore;
        private Button btnCancel;

        public ConnectionError()
        {
            InitializeComponent();
        }

        #region Component
        /// <summary>
        /// InitializeComponent never assigns components, so it stays null and only base.Dispose
        /// runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Text, positions and sizes come from the form's resources through ApplyResources, keyed
        /// by control name, with "$this" for the form itself.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConnectionError));
            this.label1 = new System.Windows.Forms.Label();
            this.labelServer = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtfieldUsername = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtfieldPassword = new System.Windows.Forms.TextBox();
            this.btnRetry = new System.Windows.Forms.Button();
            this.btnIgnore = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // labelServer
            // 
            resources.ApplyResources(this.labelServer, "labelServer");
            this.labelServer.Name = "labelServer";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // txtfieldUsername
            // 
            resources.ApplyResources(this.txtfieldUsername, "txtfieldUsername");
            this.txtfieldUsername.Name = "txtfieldUsername";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // txtfieldPassword
            // 
            resources.ApplyResources(this.txtfieldPassword, "txtfieldPassword");
            this.txtfieldPassword.Name = "txtfieldPassword";
            // 
            // btnRetry
            // 
            resources.ApplyResources(this.btnRetry, "btnRetry");
            this.btnRetry.DialogResult = System.Windows.Forms.DialogResult.Retry;
            this.btnRetry.Name = "btnRetry";
            this.btnRetry.UseVisualStyleBackColor = true;
            // 
            // btnIgnore
            // 
            resources.ApplyResources(this.btnIgnore, "btnIgnore");
            this.btnIgnore.DialogResult = System.Windows.Forms.DialogResult.Ignore;
            this.btnIgnore.Name = "btnIgnore";
            this.btnIgnore.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // ConnectionError
            // 
            this.AcceptButton = this.btnRetry;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnIgnore);
            this.Controls.Add(this.btnRetry);
            this.Controls.Add(this.txtfieldPassword);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtfieldUsername);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.labelServer);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ConnectionError";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
