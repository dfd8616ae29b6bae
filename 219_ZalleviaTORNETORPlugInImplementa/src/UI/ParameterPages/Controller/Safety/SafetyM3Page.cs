/*
 * Shows the safety options of option slot 3 as tabs, with only the tabs that match the module type
 * configured in that slot visible. InitSP creates the five tabs and keeps them in a dictionary
 * keyed by an enum. It then subscribes to the slot's ValueChanged event, so UpdateTabPages runs
 * again on every change. CleanupSP removes that subscription again.
 */
using System;
using System.Collections.Generic;

using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Datatypes;
using Zallevia.EditorSDK.Forms;

using Params;
using Params.CmmpAs;

using Zallevia.TORNETOR.PlugInBase.Drives.Forms;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.UI.ParameterPages.Controller.Safety
{
    /// <summary>
    /// Page showing the safety M3 options
    /// </summary>
    public class SafetyM3Page : TabableCmmpAsMainPage
    {
        /// <summary>
        /// Keys for the tabs; the three BaseData entries stand for alternative module types, and at
        /// most one of them is visible at a time.
        /// </summary>
        private enum SafetyTabPage
        {
            BaseDataSwitchModule,
            BaseDataStoModule,
            BaseDataSafeMoveModule,
            IoSettings,
            SafetyFunctions
        }

        /// <summary>
        /// Filled in InitSP; UpdateTabPages and the event handler index it directly, so neither may
        /// run before all five entries have been added.
        /// </summary>
        private IDictionary<SafetyTabPage, TabableDrivesMainPage.TabablePage> safetyTabPageDict;
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// C'tor
        /// </summary>
        public SafetyM3Page()
        {
            // Required designer constructor
            InitializeComponent();
        }

        protected override void InitSP()
        {
            base.InitSP();

            safetyTabPageDict = new Dictionary<SafetyTabPage, TabableDrivesMainPage.TabablePage>(6);
            // Adding tab pages
            safetyTabPageDict[SafetyTabPage.BaseDataSwitchModule] = AddTabPage("CmmpAs.UI.ParameterPages.Controller.Safety.BaseSafetyPage.DataTabPage.BaseData", typeof(SwitchModulePage));
            // The three base data tabs share one title key; UpdateTabPages tells them apart by
            // showing only the one whose module type is in the slot.
            safetyTabPageDict[SafetyTabPage.BaseDataStoModule] = AddTabPage("CmmpAs.UI.ParameterPages.Controller.Safety.BaseSafetyPage.DataTabPage.BaseData", typeof(StoModulePage));
            safetyTabPageDict[SafetyTabPage.BaseDataSafeMoveModule] = AddTabPage("CmmpAs.UI.ParameterPages.Controller.Safety.BaseSafetyPage.DataTabPage.BaseData", typeof(SafeMoveModulePage));
            safetyTabPageDict[SafetyTabPage.IoSettings] = AddTabPage("CmmpAs.UI.ParameterPages.Controller.Safety.BaseSafetyPage.DataTabPage.IoSettings", typeof(IoSettingsPage));
            safetyTabPageDict[SafetyTabPage.SafetyFunctions] = AddTabPage("CmmpAs.UI.ParameterPages.Controller.Safety.BaseSafetyPage.DataTabPage.SafetyFunction", typeof(SafetyFunctionsPage));

            // Register value changed event
            Params.CmmpAs.Configuration.OptionSlot3.ValueChanged += OptionSlot3_ValueChanged;

            // Sets the initial visibility from the current slot value, because the handler only
            // runs on later changes.
            UpdateTabPages();
        }

        protected override void CleanupSP()
        {
            // Unregister value changed event
            Params.CmmpAs.Configuration.OptionSlot3.ValueChanged -= OptionSlot3_ValueChanged;
            // The handler is removed before base cleanup, so that later changes of the slot value
            // no longer call UpdateTabPages on this page.
            base.CleanupSP();
        }

        private void OptionSlot3_ValueChanged(object sender, EventArgs e)
        {
            UpdateTabPages();
        }

        /// <summary>
        /// Each tab is visible only when OptionSlot3 holds its module type. SwitchModule shows just
        /// the switch base data tab and StoModule just the STO base data tab. SafeMoveModule shows
        /// three tabs: safe move base data, IO settings and safety functions. Any other value hides
        /// all five.
        /// </summary>
        private void UpdateTabPages()
        {
            safetyTabPageDict[SafetyTabPage.BaseDataSwitchModule].Visible = Params.CmmpAs.Configuration.OptionSlot3.Value == CMMPASVarsT.ConfigurationOptionSlotSafetyEnum.SwitchModule;
            safetyTabPageDict[SafetyTabPage.BaseDataStoModule].Visible = Params.CmmpAs.Configuration.OptionSlot3.Value == CMMPASVarsT.ConfigurationOptionSlotSafetyEnum.StoModule;
            safetyTabPageDict[SafetyTabPage.BaseDataSafeMoveModule].Visible = Params.CmmpAs.Configuration.OptionSlot3.Value == CMMPASVarsT.ConfigurationOptionSlotSafetyEnum.SafeMoveModule;
            safetyTabPageDict[SafetyTabPage.IoSettings].Visible = Params.CmmpAs.Configuration.OptionSlot3.Value == CMMPASVarsT.ConfigurationOptionSlotSafetyEnum.SafeMoveModule;
            safetyTabPageDict[SafetyTabPage.SafetyFunctions].Visible = Params.CmmpAs.Configuration.OptionSlot3.Value == CMMPASVarsT.ConfigurationOptionSlotSafetyEnum.SafeMoveModule;
        }

        /// <summary>
        /// Dispose
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The designer component container is released only on explicit disposal; the base
            // class then disposes the rest.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Komponentendesigner generierter Code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();

            // General properties.
            this.HelpInfo.Bookmark = "";
            this.HelpInfo.HelpFile = "SafetyM3Page";
            this.Name = "SafetyM3Page";
            this.Size = new System.Drawing.Size(1315, 1028);

            this.ResumeLayout(false);
        }

        #endregion
    }
}
