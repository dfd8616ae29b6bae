/*
 * Builds the safety section as six tab pages and shows or hides them to match the safety module
 * set in option slot 3. InitSP creates the pages, subscribes to changes of that slot and applies
 * the current value at once. CleanupSP removes the subscription. UpdateTabPages reads the
 * safetyTabPage array, so it can only run after InitSP has filled it.
 */
using System;
using System.ComponentModel;
using System.Drawing;

using Zallevia.Common;

using Zallevia.EditorSDK;

using Zallevia.TORNETOR.PlugInBase.Drives.Forms;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.DataItems;

using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Panels.Controller.Safety
{
    /// <summary>
    /// Summary description for SafetyPanel.
    /// </summary>
    public class SafetyPanel : TabableCmmpAsMainPage
    {
        /// <summary>
        /// Indices are fixed by the order of the AddTabPage calls in InitSP, and UpdateTabPages
        /// relies on that order.
        /// </summary>
        private Zallevia.TORNETOR.PlugInBase.Drives.Forms.TabableDrivesMainPage.TabablePage[] safetyTabPage;

        private System.ComponentModel.Container components = null;

        #region Construction

        public SafetyPanel()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
        }
        #endregion

        #region public methods


        protected override void InitSP()
        {
            base.InitSP();

            // Six slots, one for each AddTabPage call below.
            safetyTabPage = new Zallevia.TORNETOR.PlugInBase.Drives.Forms.TabableDrivesMainPage.TabablePage[6];
            // The first three pages share one title ID and differ only in panel type, and the slot
            // value decides which of them is visible.
            safetyTabPage[0] = AddTabPage(Translations.SafetyBaseDataTabPage.ID, typeof(SafetyBaseDataM1Panel));
            safetyTabPage[1] = AddTabPage(Translations.SafetyBaseDataTabPage.ID, typeof(SafetyBaseDataS1Panel));
            safetyTabPage[2] = AddTabPage(Translations.SafetyBaseDataTabPage.ID, typeof(SafetyBaseDataF3Panel));
            safetyTabPage[3] = AddTabPage(Translations.SafetyIODataTabPage.ID, typeof(SafetyIoDataPanel));
            safetyTabPage[4] = AddTabPage(Translations.SafetyFunctionTabPage.ID, typeof(SafetyFunctionPanel));
            safetyTabPage[5] = AddTabPage(Translations.SafetyLogTabPage.ID, typeof(SafetyLogPanel));
            // UpdateTabPages never touches index 5, so this page stays hidden whatever module is
            // set.
            safetyTabPage[5].Visible = false; //Notes to the User: this tab will initially NOT be visible

            // if user changes slot3 module
            ((Variable)Params.CmmpAs.Configuration.OptionSlot3).ValueChanged += OptionSlot3_ValueChanged;

            // ValueChanged reports only later changes, so the current slot value is applied here
            // once.
            UpdateTabPages(); //! required for visibility model refresh
        }

        /// <summary>
        /// Unsubscribing before the base cleanup stops slot changes from reaching this panel once
        /// it is torn down.
        /// </summary>
        protected override void CleanupSP()
        {
            ((Variable)Params.CmmpAs.Configuration.OptionSlot3).ValueChanged -= OptionSlot3_ValueChanged;

            base.CleanupSP();
        }

        void OptionSlot3_ValueChanged(object sender, EventArgs e)
        {
            UpdateTabPages();
        }

        private void UpdateTabPages()
        {
            // Each page is compared with one enum value. For CAMCGF3, pages 2 to 4 show and 0 and
            // 1 hide. For a value that matches none of these, all five pages hide.
            safetyTabPage[0].Visible = (Params.CmmpAs.Configuration.OptionSlot3.Value.Equals(CMMPASVarsT.ConfigurationOptionSlotSafetyEnum.CAMCDSM1));
            safetyTabPage[1].Visible = (Params.CmmpAs.Configuration.OptionSlot3.Value.Equals(CMMPASVarsT.ConfigurationOptionSlotSafetyEnum.CAMCGF1));
            safetyTabPage[2].Visible = (Params.CmmpAs.Configuration.OptionSlot3.Value.Equals(CMMPASVarsT.ConfigurationOptionSlotSafetyEnum.CAMCGF3));
            safetyTabPage[3].Visible = (Params.CmmpAs.Configuration.OptionSlot3.Value.Equals(CMMPASVarsT.ConfigurationOptionSlotSafetyEnum.CAMCGF3));
            safetyTabPage[4].Visible = (Params.CmmpAs.Configuration.OptionSlot3.Value.Equals(CMMPASVarsT.ConfigurationOptionSlotSafetyEnum.CAMCGF3));
        }

        #endregion

        #region "Disposing code"
        protected override void Dispose(bool disposing)
        {
            if(disposing)
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            SuspendLayout();
            // 
            // SafetyPanel
            // 
            HelpInfo.Bookmark = string.Empty;
            HelpInfo.HelpFile = null;
            Name = "SafetyPanel";
            Size = new System.Drawing.Size(908, 831);
            ResumeLayout(false);
        }
        #endregion

    }
}
