/*
 * Login dialog with user name and password boxes, where OK and Cancel are the accept and cancel
 * buttons and close it with matching dialog results. User and Password read and write the text
 * boxes directly. The view interface members are explicit implementations that forward to the
 * Form's own Close, Closed and Enabled.
 */
using System;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Forms;
using Zallevia.Scan.Forms.View;
using Zallevia.Scan.Interfaces;
using System.Windows.Forms;


namespace Zallevia.Scan.Forms
{
    /// <summary>Dialog asking for user name and password.</summary>
    public class UserLogin : DialogView, ILoginView
    {
        private EditorSDK.Forms.Button buttonOK;
        private EditorSDK.Forms.Button buttonCancel;
        private EditorSDK.Forms.Label labelInformation;
        private EditorSDK.Forms.Label labelPassword;
        private EditorSDK.Forms.TextBox password;
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// The box masks input with '*' on screen, but this property returns the text unmasked.
        /// </summary>
        public string Password { get { return password.Text; } set { password.Text = value; } }

        private EditorSDK.Forms.Label labelUser;
        private EditorSDK.Forms.TextBox user;

        public string User { get { return user.Text; } set { user.Text = value; } }

        /// <summary>Initializes a new instance of UserLogin.</summary>
        public UserLogin(IEditorServiceProvider serviceProvider)
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            // Attaches the service provider to this dialog after its controls are created.
            EditorSDK.Forms.UserControl.SetServiceProvider(this, serviceProvider);
        }


        /// <summary>Disposes the object.</summary>
        /// <param name="disposing">Is true when called explicitly (not by finalizer).</param>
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

        #region Windows.Forms.Designer generated code
        /// <summary>Required method for Designer support - do not modify.</summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserLogin));
            this.password = new Zallevia.EditorSDK.Forms.TextBox();
            this.labelInformation = new Zallevia.EditorSDK.Forms.Label();
            this.labelPassword = new Zallevia.EditorSDK.Forms.Label();
            this.buttonOK = new Zallevia.EditorSDK.Forms.Button();
            this.buttonCancel = new Zallevia.EditorSDK.Forms.Button();
            this.labelUser = new Zallevia.EditorSDK.Forms.Label();
            this.user = new Zallevia.EditorSDK.Forms.TextBox();
            this.SuspendLayout();
            // 
            // password
            // 
            this.password.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.password.Location = new System.Drawing.Point(80, 60);
            this.password.Name = "password";
            this.password.PasswordChar = '*';
            this.password.Size = new System.Drawing.Size(199, 20);
            this.password.TabIndex = 4;
            this.password.ValueVarLink = null;
            // 
            // labelInformation
            // 
            this.labelInformation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.labelInformation.Location = new System.Drawing.Point(14, 14);
            this.labelInformation.Name = "labelInformation";
            this.labelInformation.Size = new System.Drawing.Size(265, 14);
            this.labelInformation.TabIndex = 1;
            this.labelInformation.Text = "Please enter user and password:";
            this.labelInformation.TextVarLink = null;
            this.labelInformation.TranslationKey = "EnterUserAndPwd";
            // 
            // labelPassword
            // 
            this.labelPassword.Location = new System.Drawing.Point(14, 62);
            this.labelPassword.Name = "labelPassword";
            this.labelPassword.Size = new System.Drawing.Size(60, 14);
            this.labelPassword.TabIndex = 2;
            this.labelPassword.Text = "Password:";
            this.labelPassword.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelPassword.TextVarLink = null;
            this.labelPassword.TranslationKey = "Password";
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOK.Command = null;
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(140, 86);
            this.buttonOK.MouseDownCommand = null;
            this.buttonOK.MouseUpCommand = null;
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(66, 21);
            this.buttonOK.TabIndex = 1;
            this.buttonOK.Text = "OK";
            this.buttonOK.Translate = false;
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.Command = null;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(212, 86);
            this.buttonCancel.MouseDownCommand = null;
            this.buttonCancel.MouseUpCommand = null;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(67, 21);
            this.buttonCancel.TabIndex = 2;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.TranslationKey = "Cancel";
            // 
            // labelUser
            // 
            this.labelUser.Location = new System.Drawing.Point(14, 36);
            this.labelUser.Name = "labelUser";
            this.labelUser.Size = new System.Drawing.Size(60, 14);
            this.labelUser.TabIndex = 6;
            this.labelUser.Text = "User:";
            this.labelUser.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelUser.TextVarLink = null;
            this.labelUser.TranslationKey = "User";
            // 
            // user
            // 
            this.user.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.user.Location = new System.Drawing.Point(80, 34);
            this.user.Name = "user";
            this.user.Size = new System.Drawing.Size(199, 20);
            this.user.TabIndex = 3;
            this.user.ValueVarLink = null;
            // 
            // UserLogin
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(294, 117);
            this.Controls.Add(this.labelUser);
            this.Controls.Add(this.user);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.labelPassword);
            this.Controls.Add(this.labelInformation);
            this.Controls.Add(this.password);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UserLogin";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Login";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        #region ILoginView Members

        /// <summary>
        /// Explicit implementation so callers holding IDialogView reach Form.Close.
        /// </summary>
        void IDialogView.Close()
        {
            this.Close();
        }

        /// <summary>
        /// Forwards subscriptions to the Form's own Closed event.
        /// </summary>
        event EventHandler IDialogView.Closed
        {
            add { this.Closed += value; }
            remove { this.Closed -= value; }
        }

        /// <summary>
        /// Maps the IView property onto the Form's Enabled.
        /// </summary>
        bool IView.Enabled
        {
            get { return this.Enabled; }
            set { this.Enabled = value; }
        }
        #endregion


    }
}
