/*
 * Shows a crash dialog for an exception. The constructors build the caption from the version info
 * of the calling assembly, put the exception text in a details box and start with that box hidden.
 * The buttons then set DialogResult and close the dialog. A static flag shared by all instances
 * makes any dialog activated while another holds the flag close itself. The caller reads
 * DialogResult and TryToSave afterwards. With killProcess set, Don't Send raises BeforeKillProcess
 * and then ends the process.
 */
using System;
using System.Diagnostics;
using System.Resources;
using Zallevia.Common.ToolSupport.Forms;
using System.Drawing;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Windows.Forms;

namespace Zallevia.Common.ToolSupport.ErrorHandling
{
    public class CAbnormalExit : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.CheckBox chkTryToSave;
        private System.Windows.Forms.Label lblPleaseTellTheProblem;
        private System.Windows.Forms.Button btnDebug;
        private System.Windows.Forms.TextBox txtError;
        private System.Windows.Forms.Button btnSendErrorReport;
        private System.Windows.Forms.Button btnDontSend;
        private System.Windows.Forms.Button btnTryToContinue;
        private System.Windows.Forms.TextBox lblErrorCaption;
        private System.Windows.Forms.TextBox lblInformationMightBeLost;
        private System.Windows.Forms.TextBox lblSendReport;

        /// <summary>
        /// Form height as laid out by the designer, with the details box showing. It is captured
        /// once in the constructor and is the base for both window sizes.
        /// </summary>
        private int iBigSizeHeight;
        /// <summary>
        /// When true, Don't Send ends the process instead of only closing the dialog. Only the
        /// three-argument public constructor sets it.
        /// </summary>
        private bool killProcess;
        /// <summary>
        /// This flag is static, so every instance shares it. It is set on first activation and
        /// cleared when the dialog is closed by one of its buttons.
        /// </summary>
        private static bool inProgress;
        /// <summary>
        /// Kept per instance, so the shared-flag check in OnActivated runs on the first activation
        /// only, not on later re-activations.
        /// </summary>
        private bool activated;

        [DllImport("msvcr71.dll", EntryPoint = "_controlfp", CallingConvention = CallingConvention.Cdecl)]
        private static extern int _controlfp(int n, int mask);

        public event EventHandler BeforeKillProcess;

        /// <summary>
        /// For a non-exe assembly the constructor forces the box off, so this reads false there.
        /// </summary>
        public bool TryToSave { get { return chkTryToSave.Checked; } }
        public bool InProgress { get { return inProgress; } }

        // Workaround, to control MICROSOFT somewhat misbehaving Font functions ...
        private static void ResolveMicrosoftFontBug(int n, int mask)
        {
            // Any exception from the native call, such as a missing library, is caught and dropped
            // so that form setup goes on.
            try
            {
                _controlfp(n, mask);
            }
            catch (Exception x)
            {
                x.ToString();
            }
        }

        private void AdjustWindowSize(bool bShowError)
        {
            if (bShowError)
            {
                txtError.Visible = true;
                // With designer height H and the 200-pixel details box, the shown height is H + 30
                // and the hidden height is H - 175.
                Size = new Size(Size.Width, iBigSizeHeight + 30);
                // One line's height times the line count estimates the text height. A vertical
                // scrollbar appears only when that exceeds the box, e.g. 13 × 20 lines = 260 >
                // 200.
                if (txtError.PreferredHeight * txtError.Lines.GetLength(0) > txtError.Height)
                {
                    txtError.ScrollBars = ScrollBars.Vertical;
                }
                else
                {
                    txtError.ScrollBars = ScrollBars.None;
                }
            }
            else
            {
                txtError.Visible = false;
                Size = new Size(Size.Width, iBigSizeHeight - (txtError.Height - 25));
            }
        }

        public CAbnormalExit(Exception errorException, bool showTryToContinueButton, bool killProcess)
            : this(errorException, showTryToContinueButton, System.Reflection.Assembly.GetCallingAssembly())
        {
            // This runs after the chained private constructor, which resets killProcess to false,
            // so the flag takes effect only because it is assigned here.
            this.killProcess = killProcess;
        }

        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Leaves killProcess false, so Don't Send only closes the dialog.
        /// </summary>
        public CAbnormalExit(Exception ErrorException, bool bShowTryToContinueButton)
            : this(ErrorException, bShowTryToContinueButton, System.Reflection.Assembly.GetCallingAssembly())
        {
        }

        private CAbnormalExit(Exception ErrorException, bool bShowTryToContinueButton, System.Reflection.Assembly exeAssembly)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            activated = false;
            killProcess = false;

            //
            // Actual Controls Setup
            //

            iBigSizeHeight = Size.Height;
            // ToString gives the type, message and stack trace for the details box. A null
            // exception throws here.
            txtError.Text = ErrorException.ToString();

            // Default result when the dialog ends without a button choosing one.
            DialogResult = DialogResult.Cancel;

            FileVersionInfo exeVersionInfo = FileVersionInfo.GetVersionInfo(exeAssembly.Location);

            // Case-sensitive suffix test, so a path ending in ".EXE" takes the component branch.
            if (exeAssembly.Location.EndsWith(".exe"))
            {
                Text = exeVersionInfo.ProductName;
                lblErrorCaption.Text = exeVersionInfo.ProductName + "\r\n";
                lblErrorCaption.Text += "has encountered a problem ";

                btnTryToContinue.Visible = false;

                // With the continue button, the caption lines are the name, "has encountered a
                // problem ", "and eventually needs to close." and the apology.
                if (bShowTryToContinueButton)
                {
                    btnTryToContinue.Visible = true;
                    lblErrorCaption.Text += "\r\nand eventually ";
                }
                else
                {
                    lblErrorCaption.Text += "and ";
                }
                lblErrorCaption.Text += "needs to close.";
            }
            else
            {
                Text = exeVersionInfo.InternalName;
                lblErrorCaption.Text = exeVersionInfo.InternalName + "\r\n";
                lblErrorCaption.Text += "has encountered a problem ";

                // A non-exe assembly offers neither saving nor continuing. Don't Send is
                // relabelled Continue, but its handler stays the same.
                chkTryToSave.Checked = false;
                chkTryToSave.Visible = false;
                btnTryToContinue.Visible = false;
                btnDontSend.Text = "Continue";
            }


            lblErrorCaption.Text += "\r\nWe are sorry for the inconvenience.";

            // Each text box gets a scrollbar by the same line-height estimate used in
            // AdjustWindowSize.
            if (lblErrorCaption.PreferredHeight * lblErrorCaption.Lines.GetLength(0) > lblErrorCaption.Height)
            {
                lblErrorCaption.ScrollBars = ScrollBars.Vertical;
            }
            else
            {
                lblErrorCaption.ScrollBars = ScrollBars.None;
            }

            if (lblInformationMightBeLost.PreferredHeight * lblInformationMightBeLost.Lines.GetLength(0) > lblInformationMightBeLost.Height)
            {
                lblInformationMightBeLost.ScrollBars = ScrollBars.Vertical;
            }
            else
            {
                lblInformationMightBeLost.ScrollBars = ScrollBars.None;
            }

            if (lblSendReport.PreferredHeight * lblSendReport.Lines.GetLength(0) > lblSendReport.Height)
            {
                lblSendReport.ScrollBars = ScrollBars.Vertical;
            }
            else
            {
                lblSendReport.ScrollBars = ScrollBars.None;
            }

            // The dialog starts collapsed, which requires iBigSizeHeight to be captured first.
            AdjustWindowSize(false);
        }

        #region Events

        protected virtual void OnBeforeKillProcess()
        {
            if (BeforeKillProcess != null) BeforeKillProcess(this, EventArgs.Empty);
        }
        #endregion

        protected override void OnActivated(EventArgs e)
        {
            base.OnActivated(e);

            // If another dialog already holds the shared flag, this one closes. The flag is set
            // either way.
            if (!activated)
            {
                activated = true;
                if (inProgress) Close();
                inProgress = true;
            }
        }

        //
        // Clean up any resources being used.
        //
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(CAbnormalExit));
            this.panel1 = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.chkTryToSave = new System.Windows.Forms.CheckBox();
            this.lblPleaseTellTheProblem = new System.Windows.Forms.Label();
            this.btnDebug = new System.Windows.Forms.Button();
            this.txtError = new System.Windows.Forms.TextBox();
            this.btnSendErrorReport = new System.Windows.Forms.Button();
            this.btnDontSend = new System.Windows.Forms.Button();
            this.btnTryToContinue = new System.Windows.Forms.Button();
            this.lblErrorCaption = new System.Windows.Forms.TextBox();
            this.lblInformationMightBeLost = new System.Windows.Forms.TextBox();
            this.lblSendReport = new System.Windows.Forms.TextBox();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.lblErrorCaption);
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(462, 96);
            this.panel1.TabIndex = 0;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(392, 16);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(56, 64);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // chkTryToSave
            // 
            this.chkTryToSave.Checked = true;
            this.chkTryToSave.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkTryToSave.Location = new System.Drawing.Point(8, 136);
            this.chkTryToSave.Name = "chkTryToSave";
            this.chkTryToSave.Size = new System.Drawing.Size(168, 24);
            this.chkTryToSave.TabIndex = 2;
            this.chkTryToSave.Text = "Try to save the project.";
            // 
            // lblPleaseTellTheProblem
            // 
            // * Workaround, to control MS somewhat misbehaving Font functions ...
            CAbnormalExit.ResolveMicrosoftFontBug(0x9001f, 0xfffff);
            this.lblPleaseTellTheProblem.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblPleaseTellTheProblem.Location = new System.Drawing.Point(8, 168);
            this.lblPleaseTellTheProblem.Name = "lblPleaseTellTheProblem";
            this.lblPleaseTellTheProblem.Size = new System.Drawing.Size(448, 16);
            this.lblPleaseTellTheProblem.TabIndex = 3;
            this.lblPleaseTellTheProblem.Text = "Please tell Zallevia about this problem.";
            // 
            // btnDebug
            // 
            this.btnDebug.Location = new System.Drawing.Point(8, 240);
            this.btnDebug.Name = "btnDebug";
            this.btnDebug.TabIndex = 5;
            this.btnDebug.Text = "Debug >>";
            this.btnDebug.Click += new System.EventHandler(this.btnDebug_Click);
            // 
            // txtError
            // 
            this.txtError.BackColor = System.Drawing.Color.White;
            this.txtError.Location = new System.Drawing.Point(8, 272);
            this.txtError.Multiline = true;
            this.txtError.Name = "txtError";
            this.txtError.ReadOnly = true;
            this.txtError.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtError.Size = new System.Drawing.Size(448, 200);
            this.txtError.TabIndex = 6;
            this.txtError.Text = "txtError";
            // 
            // btnSendErrorReport
            // 
            this.btnSendErrorReport.Enabled = false;
            this.btnSendErrorReport.Location = new System.Drawing.Point(264, 240);
            this.btnSendErrorReport.Name = "btnSendErrorReport";
            this.btnSendErrorReport.Size = new System.Drawing.Size(104, 23);
            this.btnSendErrorReport.TabIndex = 7;
            this.btnSendErrorReport.Text = "Send Error Report";
            this.btnSendErrorReport.Click += new System.EventHandler(this.btnSendErrorReport_Click);
            // 
            // btnDontSend
            // 
            this.btnDontSend.Location = new System.Drawing.Point(376, 240);
            this.btnDontSend.Name = "btnDontSend";
            this.btnDontSend.TabIndex = 8;
            this.btnDontSend.Text = "Don\'t Send";
            this.btnDontSend.Click += new System.EventHandler(this.btnDontSend_Click);
            // 
            // btnTryToContinue
            // 
            this.btnTryToContinue.Location = new System.Drawing.Point(168, 240);
            this.btnTryToContinue.Name = "btnTryToContinue";
            this.btnTryToContinue.Size = new System.Drawing.Size(88, 23);
            this.btnTryToContinue.TabIndex = 9;
            this.btnTryToContinue.Text = "TryToContinue";
            this.btnTryToContinue.Click += new System.EventHandler(this.btnTryToContinue_Click);
            // 
            // lblErrorCaption
            // 
            this.lblErrorCaption.AutoSize = false;
            this.lblErrorCaption.BackColor = System.Drawing.Color.White;
            this.lblErrorCaption.BorderStyle = System.Windows.Forms.BorderStyle.None;
            // * Workaround, to control MS somewhat misbehaving Font functions ...
            CAbnormalExit.ResolveMicrosoftFontBug(0x9001f, 0xfffff);
            this.lblErrorCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblErrorCaption.Location = new System.Drawing.Point(8, 8);
            this.lblErrorCaption.Multiline = true;
            this.lblErrorCaption.Name = "lblErrorCaption";
            this.lblErrorCaption.ReadOnly = true;
            this.lblErrorCaption.Size = new System.Drawing.Size(376, 80);
            this.lblErrorCaption.TabIndex = 7;
            this.lblErrorCaption.TabStop = false;
            this.lblErrorCaption.Text = " has encountered a problem and needs to close. We are sorry for the inconvenience." +
                "";
            // 
            // lblInformationMightBeLost
            // 
            this.lblInformationMightBeLost.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblInformationMightBeLost.Location = new System.Drawing.Point(8, 104);
            this.lblInformationMightBeLost.Multiline = true;
            this.lblInformationMightBeLost.Name = "lblInformationMightBeLost";
            this.lblInformationMightBeLost.ReadOnly = true;
            this.lblInformationMightBeLost.Size = new System.Drawing.Size(440, 32);
            this.lblInformationMightBeLost.TabIndex = 10;
            this.lblInformationMightBeLost.TabStop = false;
            this.lblInformationMightBeLost.Text = "If you were in the middle of something, the information you were working on might" +
                " be lost.";
            // 
            // lblSendReport
            // 
            this.lblSendReport.AutoSize = false;
            this.lblSendReport.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblSendReport.Location = new System.Drawing.Point(8, 192);
            this.lblSendReport.Multiline = true;
            this.lblSendReport.Name = "lblSendReport";
            this.lblSendReport.ReadOnly = true;
            this.lblSendReport.Size = new System.Drawing.Size(440, 40);
            this.lblSendReport.TabIndex = 11;
            this.lblSendReport.TabStop = false;
            this.lblSendReport.Text = "We have created an error report that you can send to help us improve the Zallevia Co" +
                "nfiguration Tool. We will treat this report as confidential and anonymous.";
            // 
            // CAbnormalExit
            // 
            this.AcceptButton = this.btnDontSend;
            this.AutoScale = false;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(462, 480);
            this.ControlBox = false;
            this.Controls.Add(this.lblSendReport);
            this.Controls.Add(this.lblInformationMightBeLost);
            this.Controls.Add(this.btnTryToContinue);
            this.Controls.Add(this.btnDontSend);
            this.Controls.Add(this.btnSendErrorReport);
            this.Controls.Add(this.txtError);
            this.Controls.Add(this.btnDebug);
            this.Controls.Add(this.lblPleaseTellTheProblem);
            this.Controls.Add(this.chkTryToSave);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CAbnormalExit";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "CAbnormalExit";
            this.TopMost = true;
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        private void btnDontSend_Click(object sender, System.EventArgs e)
        {
            // OK means the user asked for a save attempt and Cancel means not.
            if (!chkTryToSave.Checked)
            {
                DialogResult = System.Windows.Forms.DialogResult.Cancel;
            }
            else
            {
                DialogResult = System.Windows.Forms.DialogResult.OK;
            }

            if (killProcess)
            {
                // Handlers run before Exit and Kill so they can still act while the process lives.
                OnBeforeKillProcess();

                Application.Exit();
                Process.GetCurrentProcess().Kill();
            }
            // Clearing the shared flag lets a later dialog stay open.
            inProgress = false;
            Close();
        }

        private void btnSendErrorReport_Click(object sender, System.EventArgs e)
        {
            MessageBox.Show("To be implemented ...");
            if (!chkTryToSave.Checked)
                DialogResult = DialogResult.Cancel;
            else
                DialogResult = DialogResult.OK;

            inProgress = false;
            Close();
        }

        private void btnDebug_Click(object sender, System.EventArgs e)
        {
            // The button text holds the toggle state, so changing either caption means changing
            // this comparison too.
            if (btnDebug.Text == "Debug >>")
            {
                AdjustWindowSize(true);
                btnDebug.Text = "Debug <<";
            }
            else
            {
                AdjustWindowSize(false);
                btnDebug.Text = "Debug >>";
            }
        }

        private void btnTryToContinue_Click(object sender, System.EventArgs e)
        {
            inProgress = false;
            // Clears the shared flag without calling Close. Under ShowDialog, setting DialogResult
            // to Retry ends the dialog.
            DialogResult = System.Windows.Forms.DialogResult.Retry;
        }
    }
}
