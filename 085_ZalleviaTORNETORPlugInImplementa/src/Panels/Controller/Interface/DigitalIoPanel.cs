/*
 * Adds one tab page to an axis page. The tab is keyed by a translation ID, holds the DigitalPanel
 * type and is set up with this page's PageConfiguration. The page only adds the tab in InitSP, and
 * any other setup is left to the TabableAxisPage base class.
 */
using System.Windows.Forms;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Forms;
using Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Filters;
using System.ComponentModel;
using System.Drawing;
using Zallevia.Common;
using Zallevia.TORNETOR.PlugInBase.Drives.Forms;
using Zallevia.TORNETOR.PlugInBase.Drives.UI;
using Zallevia.Common.Translation;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Panels.Controller.Interface
{
    public class DigitalIoPanel:TabableAxisPage
    {
        #region private variables

        private IContainer components = null;

        #endregion

        #region constructors

        // Note: This constructor is required by the editor. Don't remove it!
        public DigitalIoPanel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The configuration goes to the base class; InitSP later reads PageConfiguration from
        /// there for the added tab.
        /// </summary>
        public DigitalIoPanel(AxisPageConfiguration configuration)
            : base (configuration)
        {
            InitializeComponent();
        }

        #endregion

        #region internal methods

        // Note: This method is required by the editor. Don't remove it!
        protected override void InitSP()
        {
            base.InitSP();
            // Base setup runs first. The tab is given the panel type rather than an instance, with
            // the page configuration passed along.
            AddTabPage(Translations.InterfaceDigitalPageCommon.ID, typeof(DigitalPanel), PageConfiguration);
        }

        /// <summary>
        /// Only the designer container is released here; everything else is left to the base class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region private methods
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // HelpInfo
            // 
            this.HelpInfo.Bookmark = "";
            this.HelpInfo.HelpFile = null;
            //
            // DigitalIoPanel
            //
            this.Name = "DigitalIoPanel";
            this.Size = new Size(1407, 764);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
