/*
 * Parameter page for the M0 safety configuration whose only own content is one
 * SafetyStoModuleControl. All other page behaviour comes from CmmpAsMainPage. The constructor
 * builds the control through InitializeComponent, and Dispose releases the components container
 * before the base dispose.
 */
using System.Windows.Forms;
using System.ComponentModel;

using Zallevia.Common.Parameter;
using Zallevia.Common.Translation;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Forms;
using Zallevia.EditorSDK.Forms.Commands;
using Zallevia.EditorSDK.UiHelpers;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Managers;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.UI.Dialogs;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.UI.ParameterPages.Controller;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.UI.ParameterPages.Controller.Safety;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.UI.ParameterPages.Controller.Safety
{
    /// <summary>
    /// M0 page of safety configuration.
    /// </summary>
    public class SafetyM0Page : CmmpAsMainPage
    {
        /// <summary>
        /// Placed at (10, 51) at 408 by 225 on the page, with the same help file as the page
        /// itself.
        /// </summary>
        private Zallevia.TORNETOR.PlugInImplementation.CmmpAs.UI.Controls.SafetyStoModuleControl safetyStoModuleControl1;

        #region Construction

        public SafetyM0Page()
        {
            InitializeComponent();
        }
        #endregion

        #region Framework code

        /// <summary>
        /// InitializeComponent never assigns this container, so the Dispose check finds null and
        /// only base.Dispose does work.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        /// <summary>
        /// Setting the child index to 0 puts the control at the front of the z-order, in front of
        /// any controls the base page adds.
        /// </summary>
        private void InitializeComponent()
        {
            this.safetyStoModuleControl1 = new Zallevia.TORNETOR.PlugInImplementation.CmmpAs.UI.Controls.SafetyStoModuleControl();
            this.SuspendLayout();
            // 
            // safetyStoModuleControl1
            // 
            this.safetyStoModuleControl1.Command = null;
            this.safetyStoModuleControl1.HelpInfo.HelpFile = "SafetyM0Page";
            this.safetyStoModuleControl1.LinkedVar = null;
            this.safetyStoModuleControl1.Location = new System.Drawing.Point(10, 51);
            this.safetyStoModuleControl1.Name = "safetyStoModuleControl1";
            this.safetyStoModuleControl1.Size = new System.Drawing.Size(408, 225);
            this.safetyStoModuleControl1.TabIndex = 1;
            // 
            // SafetyM0Page
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.safetyStoModuleControl1);
            this.HelpInfo.Bookmark = "";
            this.HelpInfo.HelpFile = "SafetyM0Page";
            this.Name = "SafetyM0Page";
            this.Size = new System.Drawing.Size(1362, 1017);
            this.Controls.SetChildIndex(this.safetyStoModuleControl1, 0);
            this.ResumeLayout(false);

        }

        #endregion

        #endregion
    }
}
