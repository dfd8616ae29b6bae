/*
 * Hosts three tab pages for Direct Mode settings and shows only those that fit the active fieldbus
 * profile and the comparator functions in use. InitSP creates the tabs and subscribes to the
 * profile and comparator-flag change events, and CleanupSP removes those same subscriptions. Every
 * event handler, OnSelection and InitSP itself end in UpdateDirectModePagesVisible, which
 * recomputes all three tab visibilities from the current parameter values. The tab fields are only
 * set in InitSP, so the visibility update needs InitSP to have run first.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Zallevia.TORNETOR.PlugInImplementation.CmmoBase;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.ParameterPages;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.ParameterPages.DirectMode;


namespace Zallevia.TORNETOR.PlugInImplementation.Emca.UI.ParameterPages.DirectMode
{
    /// <summary>
	/// Page to configure the Direct Mode parameter (control personality in case of MMCD)
	/// </summary>
    public class DirectModePage : CmmoBaseTabableMainPage
    {
        /// <summary>
        /// Tab shown only for the DirectMode410s420 profile; null until InitSP runs.
        /// </summary>
        private TabablePage _parameterPage;
        /// <summary>
        /// Tab shown only for the CiA402 profile; null until InitSP runs.
        /// </summary>
        private TabablePage _parameterCiA402Page;
        /// <summary>
        /// Tab shown only when the profile is DirectMode410s420 and at least one comparator
        /// function is enabled.
        /// </summary>
        private TabablePage _comparatorPage;
        private System.ComponentModel.IContainer components;


        #region Constructor

        public DirectModePage()
            : base()
        {
            // This call is required by the Windows Forms Designer.
            InitializeComponent();
        }

        /// <summary>
        /// Occurs after the current selection for the containing editor has changed.
        /// </summary>
        public override void OnSelection()
        {
            // The base selection handling runs first, and then the tabs are refreshed so they
            // match any parameter changes made while the page was not selected.
            base.OnSelection();
            UpdateDirectModePagesVisible();
        }

        protected override void SetupHelp()
        {
            // Key for the help content tied to this page.
            HelpInfo.HelpFile = "DirectMode";
        }

        #endregion

        #region Overridden methods

        protected override void InitSP()
        {
            base.InitSP();

            // Both parameter tabs use the same title key; at most one of them is visible at a
            // time, because the profile can only equal one of the two values.
            this._parameterPage = this.AddTabPage(Translations.ParameterPageDirectModeParameter.ID, typeof(DirectModeParameterPage));
            this._parameterCiA402Page = this.AddTabPage(Translations.ParameterPageDirectModeParameter.ID, typeof(DirectModeCiA402ParameterPage));
            this._comparatorPage = this.AddTabPage(Translations.ParameterPageDirectModeComparator.ID, typeof(DirectModeComparatorPage));

            // Both the CANopen and the EtherCAT profiles are watched, because the bus protocol
            // decides which one counts at update time.
            this.Params.CmmoBase.Data.Controller.Fieldbus.CanOpen.Profile.ValueChanged += new EventHandler(Profile_ValueChanged);
            this.Params.CmmoBase.Data.Controller.Fieldbus.EtherCAT.Profile.ValueChanged += new EventHandler(Profile_ValueChanged);

            // Any of the four comparator flags can change whether the comparator tab is shown.
            this.Params.CmmoBase.Data.ApplicationData.UsedFunctions.PositionComparator.ValueChanged += new EventHandler(Comparators_ValueChanged);
            this.Params.CmmoBase.Data.ApplicationData.UsedFunctions.ForceComparator.ValueChanged += new EventHandler(Comparators_ValueChanged);
            this.Params.CmmoBase.Data.ApplicationData.UsedFunctions.TimeComparator.ValueChanged += new EventHandler(Comparators_ValueChanged);
            this.Params.CmmoBase.Data.ApplicationData.UsedFunctions.VelocityComparator.ValueChanged += new EventHandler(Comparators_ValueChanged);

            // Sets the initial visibility once the tabs exist and the handlers are attached.
            UpdateDirectModePagesVisible();
        }

        protected override void CleanupSP()
        {
            // Removing a new delegate for the same instance method detaches the handler added in
            // InitSP, because delegates with the same target and method compare equal.
            this.Params.CmmoBase.Data.Controller.Fieldbus.CanOpen.Profile.ValueChanged -= new EventHandler(Profile_ValueChanged);
            this.Params.CmmoBase.Data.Controller.Fieldbus.EtherCAT.Profile.ValueChanged -= new EventHandler(Profile_ValueChanged);

            this.Params.CmmoBase.Data.ApplicationData.UsedFunctions.PositionComparator.ValueChanged -= new EventHandler(Comparators_ValueChanged);
            this.Params.CmmoBase.Data.ApplicationData.UsedFunctions.ForceComparator.ValueChanged -= new EventHandler(Comparators_ValueChanged);
            this.Params.CmmoBase.Data.ApplicationData.UsedFunctions.TimeComparator.ValueChanged -= new EventHandler(Comparators_ValueChanged);
            this.Params.CmmoBase.Data.ApplicationData.UsedFunctions.VelocityComparator.ValueChanged -= new EventHandler(Comparators_ValueChanged);

            // The base cleanup runs last, the reverse of InitSP, which calls the base first.
            base.CleanupSP();
        }

        void Comparators_ValueChanged(object sender, EventArgs e)
        {
            UpdateDirectModePagesVisible();
        }

        void Profile_ValueChanged(object sender, EventArgs eventArgs)
        {
            this.UpdateDirectModePagesVisible();
        }

        private void UpdateDirectModePagesVisible()
        {
            // An EtherCAT bus uses the EtherCAT profile, and any other protocol falls back to the
            // CANopen profile. For example, with EtherCAT and the CiA402 profile, only the CiA402
            // tab is shown and the comparator tab stays hidden whatever the comparator flags are.
            CMMOBaseVarsT.BusProtocolsEnum eProtocol = this.Params.CmmoBase.Data.Identification.BusProtocol.Value;
            CMMOBaseVarsT.CanOpenProfilesEnum eProfile = ( eProtocol == CMMOBaseVarsT.BusProtocolsEnum.EtherCAT )
                                                    ? this.Params.CmmoBase.Data.Controller.Fieldbus.EtherCAT.Profile.Value
                                                    : this.Params.CmmoBase.Data.Controller.Fieldbus.CanOpen.Profile.Value;

            bool bOptionalComparatorUsed = this.Params.CmmoBase.Data.ApplicationData.UsedFunctions.PositionComparator.Value ||
                                           this.Params.CmmoBase.Data.ApplicationData.UsedFunctions.ForceComparator.Value ||
                                           this.Params.CmmoBase.Data.ApplicationData.UsedFunctions.TimeComparator.Value ||
                                           this.Params.CmmoBase.Data.ApplicationData.UsedFunctions.VelocityComparator.Value;

            this._parameterPage.Visible = (eProfile == CMMOBaseVarsT.CanOpenProfilesEnum.DirectMode410s420);
            this._parameterCiA402Page.Visible = (eProfile == CMMOBaseVarsT.CanOpenProfilesEnum.CiA402);
            this._comparatorPage.Visible = (eProfile == CMMOBaseVarsT.CanOpenProfilesEnum.DirectMode410s420) && bOptionalComparatorUsed;
        }

        // Clean up any resources being used.
        protected override void Dispose(bool disposing)
        {
            // The designer container may be null when no designer components were created.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }	

        #endregion

        #region Windows Forms designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ctlHelpOnL1
            // 
            this.HelpInfo.Bookmark = "";
            this.HelpInfo.HelpFile = null;
            // 
            // DirectModePage
            // 
            this.Name = "DirectModePage";
            this.Size = new System.Drawing.Size(1500, 684);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
