/*
 * Dialog for entering one server's name, host, port and credentials. The caller sets and reads the
 * values through the host* properties, which map straight to the text fields. The OK button closes
 * the dialog only when the input passes validation against HList.hostList.
 */
using System;
using System.Windows.Forms;

namespace ZalriNia.CameraStatusReport
{
    public class AddHost : Form
    {   
        public string hostName
        {
            get { return this.txtfieldName.Text; }
            set { this.txtfieldName.Text = value; }
        }
        public string hostHost
        {
            get { return this.txtfieldHost.Text; }
            set { this.txtfieldHost.Text = value; }
        }
        public string hostPort
        {
            get { return this.txtfieldPort.Text; }
            set { this.txtfieldPort.Text = value; }
        }
        public string hostUsername
        {
            get { return this.txtfieldUsername.Text; }
            set { this.txtfieldUsername.Text = value; }
        }
        public string hostPassword
        {
            get { return this.txtfieldPassword.Text; }
            set { this.txtfieldPassword.Text = value; }
        }

        private System.ComponentModel.IContainer components;
        private Panel panel1;
        private Label label2;
        private Label label4;
        private TextBox txtfieldHost;
        private TextBox txtfieldPassword;
        private TextBox txtfieldUsername;
        private Label label3;
        private Button btnOk;
        private TextBox txtfieldPort;
        private Button button1;
        private Label label1;
        private TextBox txtfieldName;
        private Label label5;
        /// <summary>
        /// Name the entry had before editing. A name equal to it is not reported as a duplicate, so
        /// an edited server may keep its own name.
        /// </summary>
        public string originalName = "";

        public AddHost()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Collects every problem into one message. DialogResult OK, which closes the dialog, is
        /// set only when there are none; btnOk has no DialogResult of its own, so a failed check
        /// keeps the dialog open.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            bool bError = false;
            string strtmp = "";
            foreach(ServerConfig config in HList.hostList)
            {
                // An empty name is never a duplicate, and the first clash ends the search.
                if (txtfieldName.Text != originalName && txtfieldName.Text != "" && txtfieldName.Text == config.Name)
                {
                    bError = true;
                    strtmp += "Server name \"" + txtfieldName.Text + "\" is already used.\n";
                    break;
                }
            }
            if (txtfieldHost.Text == "")
            {
                bError = true;
                strtmp += "\"Host/IP\" field is mandatory.\n";
            }
            if (txtfieldPort.Text == "")
            {
                bError = true;
                strtmp += "\"Port\" field is mandatory.\n";
            }
            try
            {
                // Port "0" or "-5" fails the range check, and "abc" or a value beyond the int range
                // fails parsing. The empty case was already reported above.
                if (txtfieldPort.Text != "")
                {
                    if (int.Parse(txtfieldPort.Text) <= 0)
                    {
                        bError = true;
                        strtmp += "\"Port\" value must be > 0.\n";
                    }
                }
            }
            catch (Exception ex) when (ex is FormatException || ex is OverflowException)
            {
                bError = true;
                strtmp += "\"Port\" must be number.\n";
            }           
            if (!bError)
            {
                DialogResult = DialogResult.OK;
            }
            else
            {
                MessageBox.Show(strtmp, "Validation errors", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #region Component
        /// <summary> 
        /// Clean up any resources being used.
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
        /// Enter triggers btnOk and Esc triggers button1. With the control box off, the dialog
        /// closes only through these two buttons.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddHost));
            this.panel1 = new System.Windows.Forms.Panel();
            this.txtfieldName = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtfieldPort = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txtfieldHost = new System.Windows.Forms.TextBox();
            this.txtfieldPassword = new System.Windows.Forms.TextBox();
            this.txtfieldUsername = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.btnOk = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.txtfieldName);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.txtfieldPort);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.txtfieldHost);
            this.panel1.Controls.Add(this.txtfieldPassword);
            this.panel1.Controls.Add(this.txtfieldUsername);
            this.panel1.Controls.Add(this.label3);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // txtfieldName
            // 
            resources.ApplyResources(this.txtfieldName, "txtfieldName");
            this.txtfieldName.Name = "txtfieldName";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // txtfieldPort
            // 
            resources.ApplyResources(this.txtfieldPort, "txtfieldPort");
            this.txtfieldPort.Name = "txtfieldPort";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // txtfieldHost
            // 
            resources.ApplyResources(this.txtfieldHost, "txtfieldHost");
            this.txtfieldHost.Name = "txtfieldHost";
            // 
            // txtfieldPassword
            // 
            resources.ApplyResources(this.txtfieldPassword, "txtfieldPassword");
            this.txtfieldPassword.Name = "txtfieldPassword";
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
            // btnOk
            // 
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.Name = "btnOk";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // button1
            // 
            resources.ApplyResources(this.button1, "button1");
            this.button1.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button1.Name = "button1";
            this.button1.UseVisualStyleBackColor = true;
            // 
            // AddHost
            // 
            this.AcceptButton = this.btnOk;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.button1;
            this.ControlBox = false;
            this.Controls.Add(this.button1);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "AddHost";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion    
    }
}
