/*
 * Hosts a single EncoderX10 control as the synchronization page and forwards help, communication
 * and validation to it. The help file name set in SetupHelp is copied to the control. The
 * communication adapter is built from the control's synchronisation units. The page counts as
 * valid exactly when the control does.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Zallevia.EditorSDK.Forms;
using Zallevia.TORNETOR.PlugInBase.Drives.Communication;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.UI.Controls;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.UI.ParameterPages.Controller
{
    /// <summary>
    /// This page configures the Synchronization of Cmmp
    /// </summary>
    public class SynchronizationPage : CmmpAsMainPage
    {

        #region Attributes

        /// <summary>
        /// The only content control; it is created in InitializeComponent and used by SetupHelp,
        /// CommunicationAdapter and IsValid.
        /// </summary>
        private EncoderX10 encoderX10;

        #endregion

        #region Constructor

        /// <summary>
        /// C'tor
        /// </summary>
        public SynchronizationPage()
        {
            // Required designer constructor.
            InitializeComponent();
        }

        #endregion

        #region Protected methods

        protected override void SetupHelp()
        {
            base.SetupHelp();

            HelpInfo.HelpFile = "SynchronizationPage";

            // Copied after the page's own help file is set, so the control opens the same help
            // file as the page.
            encoderX10.HelpInfo.HelpFile = HelpInfo.HelpFile;
        }

        #endregion

        #region Overridden public members

        public override Zallevia.TORNETOR.PlugInBase.Drives.Communication.CommunicationAdapter CommunicationAdapter
        {
            get
            {
                // A new adapter is built on each read, so it carries the units the control reports
                // at that moment. The title is a text key, and the upload and download arrays each
                // name one page command.
                List<SynchronisationUnit> synchronisationUnits = new List<SynchronisationUnit>();
                synchronisationUnits.AddRange(encoderX10.GetSynchronisationUnits());

                return new Zallevia.TORNETOR.PlugInBase.Drives.Communication.CommunicationAdapter("CmmpAs.UI.ParameterPages.Controller.SynchronizationPage.Title", new string[] { "UploadPageSynchronization" }, new string[] { "DownloadPageSynchronization" }, synchronisationUnits.ToArray());
            }
        }

        public override bool IsValid()
        {
            return encoderX10.IsValid();
        }

        #endregion

        #region Component Designer generierter Code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.encoderX10 = new Zallevia.TORNETOR.PlugInImplementation.CmmpAs.UI.Controls.EncoderX10();
            this.SuspendLayout();
            // 
            // encoderX10
            // 
            this.encoderX10.Command = null;
            this.encoderX10.LinkedVar = null;
            this.encoderX10.Location = new System.Drawing.Point(10, 51);
            this.encoderX10.Margin = new System.Windows.Forms.Padding(10, 3, 3, 3);
            this.encoderX10.Name = "encoderX10";
            this.encoderX10.Size = new System.Drawing.Size(408, 243);
            this.encoderX10.TabIndex = 0;
            // 
            // SynchronizationPage
            // 
            this.Controls.Add(this.encoderX10);
            this.Name = "SynchronizationPage";
            this.Controls.SetChildIndex(this.encoderX10, 0);
            this.ResumeLayout(false);

        }

        #endregion

    }
}
