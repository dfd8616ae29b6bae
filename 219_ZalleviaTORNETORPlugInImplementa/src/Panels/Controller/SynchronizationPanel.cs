/*
 * Hosts a single EncoderX10 control and delegates synchronisation and validity to it. The
 * constructor builds the layout and then sets the help file of the page and the encoder to this
 * class's runtime type name. CommunicationAdapter wraps the encoder's synchronisation units in an
 * adapter with fixed upload and download page names.
 */
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Zallevia.Common.Translation;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase.Drives.Communication;
using Zallevia.TORNETOR.PlugInBase.Drives.Forms;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Controls;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Panels.Controller
{
    /// <summary>
    /// Control for the Synchronisation page.
    /// </summary>
    public class SynchronizationPanel : CmmpAsMainPage
    {
        private Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Controls.EncoderX10 encoderX10;

        private System.ComponentModel.IContainer components;

        #region constructors
        public SynchronizationPanel()
        {
            this.InitializeComponent();
            // Must follow InitializeComponent, which sets the page's HelpFile to null and would
            // otherwise undo this.
            this.HelpInfo.HelpFile = this.GetType().Name;
            this.encoderX10.HelpInfo.HelpFile = this.GetType().Name;
        }
        #endregion

        #region public properties
        /// <summary>
        /// The encoder's units are copied into the list, then converted to the typed array the
        /// adapter constructor takes; a new adapter is built on every get.
        /// </summary>
        public override CommunicationAdapter CommunicationAdapter
        {
            get
            {
                ArrayList synchronisationUnits = new ArrayList();
                synchronisationUnits.AddRange(this.encoderX10.GetSynchronisationUnits());
                string name = Translations.TreeViewSynchronization.ID;
                string[] uploadPages = new string[] { "UploadPageSynchronization" };
                string[] downloadPages = new string[] { "DownloadPageSynchronization" };

                return new CommunicationAdapter(name, uploadPages, downloadPages, (SynchronisationUnit[])synchronisationUnits.ToArray(typeof(SynchronisationUnit)));
            }
        }
        #endregion

        #region public methods
        /// <summary>
        /// The page is valid exactly when the encoder control reports valid.
        /// </summary>
        public override bool IsValid()
        {
            return this.encoderX10.IsValid();
        }
        #endregion

        #region private methods
        #region InitializeComponent
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();

            this.encoderX10 = new Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Controls.EncoderX10();

            this.SuspendLayout();

            this.encoderX10.Command = null;
            this.encoderX10.LinkedVar = null;
            this.encoderX10.Location = new System.Drawing.Point(8, 8);
            this.encoderX10.Name = "encoderX10";
            this.encoderX10.Size = new System.Drawing.Size(408, 243);
            this.encoderX10.TabIndex = 0;


            this.Controls.Add(this.encoderX10);
            this.HelpInfo.Bookmark = "";
            this.HelpInfo.HelpFile = null;
            this.Name = "SynchronizationPanel";
            this.Size = new System.Drawing.Size(916, 875);
            this.ResumeLayout(false);
        }
        #endregion
        #endregion
    }
}
