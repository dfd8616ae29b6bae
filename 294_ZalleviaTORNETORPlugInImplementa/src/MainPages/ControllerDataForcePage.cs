/*
 * Shows the force-control settings of one axis: five controller values and two monitoring limits,
 * each bound in InitSP to a variable under
 * Params.CMAX.Axis[AxisIndex].ControllerData.ForceControl. An ExpertMode flag in that same
 * parameter block gates editing. UpdateControls reads the flag to set each panel's Editable state,
 * the default button, the warning control, the reset state and the edit button's caption.
 * buttonEdit_Click flips the flag and reapplies it. CommunicationAdapter wraps the same seven
 * panels in sync units for upload and download, and PNUItems lists seven parameter entries for
 * export, built once and cached. InitSP subscribes mouse handlers that CleanupSP removes, so the
 * two must stay paired.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Zallevia.Common.Translation;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase.Communication;
using Zallevia.TORNETOR.PlugInBase.Drives.Communication;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.PNU;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Manager;
using Zallevia.EditorSDK.Forms;
using Zallevia.TORNETOR.PlugInBase.Drives.Forms;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.PNU.PNUHandling;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.MainPages
{
    /// <summary>
    /// IPNUExportable is met by PageTranslationKey, ExportNodeIndex and the overridden PNUItems in
    /// the PNUExport region.
    /// </summary>
    public class ControllerDataForcePage : AxisMainPage, IPNUExportable
    {
        /// <summary>
        /// A new adapter and new sync units are built on every read, wrapping the current panel
        /// instances.
        /// </summary>
        override public Zallevia.TORNETOR.PlugInBase.Drives.Communication.CommunicationAdapter CommunicationAdapter
        {
            get
            {
                //valuePanels
                ArrayList syncUnits = new ArrayList();

                // The five controller panels get these two keys (page name and tab) through
                // SyncUnitExtended, while the two monitoring panels below use plain
                // SynchronisationUnit without keys.
                string[] keys = new string[] {Translations.ControllerDataName.ID, Translations.ControllerDataForceControlTabPage.ID};

                syncUnits.Add(new SyncUnitExtended(vpForceControlGainFactor, keys));
                syncUnits.Add(new SyncUnitExtended(vpForceControlDampingFactor, keys));
                syncUnits.Add(new SyncUnitExtended(vpForceControlFilterFactor, keys));
                syncUnits.Add(new SyncUnitExtended(vpForceControlAttentionTime, keys));
                syncUnits.Add(new SyncUnitExtended(vpForceControlTimeOut, keys));

                syncUnits.Add(new SynchronisationUnit(vpForceControlStrokeLimit));
                syncUnits.Add(new SynchronisationUnit(valuePanelMaxPermittedVelocity));
                

                // ToArray(typeof(SynchronisationUnit)) needs every element to be assignable to
                // that type, including the SyncUnitExtended entries, or it throws. UploadMethod
                // and DownloadMethod come from the base page.
                return new TabPageCommunicationAdapter(Translations.ControllerDataName.ID, Translations.ControllerDataForceControlTabPage.ID, new string[] { UploadMethod }, new string[] { DownloadMethod }, (SynchronisationUnit[])syncUnits.ToArray(typeof(SynchronisationUnit)), true, false);
            }
        }

        private Zallevia.EditorSDK.Forms.GroupBox gbxForceControl;
        private ValuePanel vpForceControlGainFactor;
        private ValuePanel vpForceControlDampingFactor;
        private ValuePanel vpForceControlFilterFactor;
        private ValuePanel vpForceControlAttentionTime;
        private ValuePanel vpForceControlStrokeLimit;
        private ValuePanel valuePanelMaxPermittedVelocity;
     
        private Zallevia.EditorSDK.Forms.Button buttonDefault;
        private Zallevia.EditorSDK.Forms.Button buttonEdit;

        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.Container components = null;
        private WarningControl warningControl;
        private ValuePanel vpForceControlTimeOut;
        private Zallevia.EditorSDK.Forms.GroupBox groupBoxMonitoring;

        public ControllerDataForcePage() : base()
		{
			// Dieser Aufruf ist f黵 den Windows.Forms-Designer erforderlich.
			InitializeComponent();

            // Spezielles Context-Menu aktivieren
            ContextMenu = MainContextMenu;

            // Markieren der Seite als reset-bar
            ResetVisible = true;
            // Reset is shown but starts disabled; UpdateControls later turns it on only while
            // ExpertMode is true.
            ResetEnabled = false;

            //help
            this.HelpInfo.HelpFile = "ControllerDataPage";
            this.HelpInfo.Bookmark = "ControllerDataForcePage"; 
            // Each panel gets its own bookmark within the ControllerDataPage help file, so help on
            // a panel opens a different place than help on the page.
            this.vpForceControlGainFactor.HelpInfo.Bookmark = "ControllerDataForceControlGainFactor";
            this.vpForceControlDampingFactor.HelpInfo.Bookmark = "ControllerDataForceControlDampingFactor";
            this.vpForceControlFilterFactor.HelpInfo.Bookmark = "ControllerDataForceControlFilterFactor";
            this.vpForceControlAttentionTime.HelpInfo.Bookmark = "ControllerDataForceControlAttentionTime";
            this.vpForceControlTimeOut.HelpInfo.Bookmark = "ControllerDataForceControlTimeOut";
            this.vpForceControlStrokeLimit.HelpInfo.Bookmark = "ControllerDataForceControlStrokeLimit";
            this.valuePanelMaxPermittedVelocity.HelpInfo.Bookmark = "ControllerDataForceControlMaxPermittedVelocity";
		}

        /// <summary>
        /// Validity first depends on the Valid flag from GetVar() on this axis's force-control
        /// block. Only if it is set are the base checks run; otherwise false is returned without
        /// them.
        /// </summary>
        public override bool IsValid()
        {
            if (Params.CMAX.Axis[this.AxisIndex].ControllerData.ForceControl.GetVar().Valid)
            {
                return base.IsValid();
            }
            return false;
        }

        #region Initialisierungsmethoden
        /// <summary>
        /// Sends the same per-axis command that InitSP assigns to buttonDefault, so page reset and
        /// the default button take one path.
        /// </summary>
        protected override void ResetPage()
        {
            // Senden des Command zum Default-Setzen der in diesem Tab enthaltenen Objekte
            this.ServiceProvider.SendCommand(CommandsManager.GetResetPageControllerDataForceCommand(this.AxisIndex), CommandEventArgs.Empty);
        }
		
        protected override void InitSP()
		{
			// Base setup runs before any of the keys, units and variable links below are applied.
			base.InitSP ();
            //translation keys
            this.gbxForceControl.TranslationKey = Translations.ControllerDataControllerSettingsGroupBox.ID;
            this.vpForceControlGainFactor.LabelTranslationKey = Translations.ControllerDataGainFactorValuePanel.ID;
            this.vpForceControlDampingFactor.LabelTranslationKey = Translations.ControllerDataDynamicAmplificationValuePanel.ID;
            this.vpForceControlFilterFactor.LabelTranslationKey = Translations.ControllerDataFilterFactorValuePanel.ID;
            this.vpForceControlAttentionTime.LabelTranslationKey = Translations.ControllerDataAttentionTimeValuePanel.ID;
            this.vpForceControlTimeOut.LabelTranslationKey = Translations.ControllerDataTimeOutValuePanel.ID;
            this.groupBoxMonitoring.TranslationKey = Translations.ControllerDataMonitoringGroupBox.ID;
            this.vpForceControlStrokeLimit.LabelTranslationKey = Translations.ControllerDataStrokeLimitValuePanel.ID;
            this.valuePanelMaxPermittedVelocity.LabelTranslationKey = Translations.ControllerDataPermittedVelocityValuePanel.ID;
            //units
            this.vpForceControlGainFactor.UnitType = "Amplification";
            this.vpForceControlDampingFactor.UnitType = "Amplification";
            this.vpForceControlFilterFactor.UnitType = "Amplification";
            this.vpForceControlAttentionTime.UnitType = "Time";
            this.vpForceControlTimeOut.UnitType = "Time";
            // Stroke limit and velocity take their unit type from UnitTypeManager for this
            // AxisIndex, while the other five use fixed strings.
            this.vpForceControlStrokeLimit.UnitType = Zallevia.TORNETOR.PlugInImplementation.CMAX.Manager.UnitTypeManager.GetPositionUnitType(this.AxisIndex);
            this.valuePanelMaxPermittedVelocity.UnitType = Zallevia.TORNETOR.PlugInImplementation.CMAX.Manager.UnitTypeManager.GetVelocityUnitType(this.AxisIndex);
            //buttons
            this.buttonDefault.TranslationKey = Translations.ControllerDataDefaultValues.ID;
            // The warning text key is set here, but the control is only visible in expert mode
            // (see UpdateControls).
            this.warningControl.DangerousNameTranslationKey = Translations.ControllerDataWarningTextControllerParameter.ID;
            //Variable Links
            this.vpForceControlGainFactor.ValueVarLink = Params.CMAX.Axis[this.AxisIndex].ControllerData.ForceControl.GainFactor;
            // The damping-factor panel is labelled and bound through the DynamicAmplification
            // names.
            this.vpForceControlDampingFactor.ValueVarLink = Params.CMAX.Axis[this.AxisIndex].ControllerData.ForceControl.DynamicAmplification;
            this.vpForceControlFilterFactor.ValueVarLink = Params.CMAX.Axis[this.AxisIndex].ControllerData.ForceControl.FilterFactor;
            this.vpForceControlAttentionTime.ValueVarLink = Params.CMAX.Axis[this.AxisIndex].ControllerData.ForceControl.AttentionTime;
            this.vpForceControlTimeOut.ValueVarLink = Params.CMAX.Axis[this.AxisIndex].ControllerData.ForceControl.TimeOut;
            this.vpForceControlStrokeLimit.ValueVarLink = Params.CMAX.Axis[this.AxisIndex].ControllerData.ForceControl.StrokeLimit;
            this.valuePanelMaxPermittedVelocity.ValueVarLink = Params.CMAX.Axis[this.AxisIndex].ControllerData.ForceControl.MaxPermittedVelocity;
            //help
            this.buttonDefault.HelpInfo.Bookmark = this.buttonDefault.TranslationKey;
            // This bookmark stays on the enable-editing key even after UpdateControls swaps the
            // button caption to the disable key.
            this.buttonEdit.HelpInfo.Bookmark = Translations.ControllerDataEnableEditing.ID; 

            //Default Button Commands
            this.buttonDefault.Command = CommandsManager.GetResetPageControllerDataForceCommand(this.AxisIndex);
           
            // Runs after the variable links so that, on first display, the editable state matches
            // the stored ExpertMode.
            UpdateControls();

            //mouse
            this.vpForceControlGainFactor.MouseEnter += new EventHandler(PnuMouseEnter);
            this.vpForceControlDampingFactor.MouseEnter += new EventHandler(PnuMouseEnter);
            this.vpForceControlFilterFactor.MouseEnter += new EventHandler(PnuMouseEnter);
            this.vpForceControlAttentionTime.MouseEnter += new EventHandler(PnuMouseEnter);
            this.vpForceControlTimeOut.MouseEnter += new EventHandler(PnuMouseEnter);
            this.vpForceControlStrokeLimit.MouseEnter += new EventHandler(PnuMouseEnter);
            this.valuePanelMaxPermittedVelocity.MouseEnter += new EventHandler(PnuMouseEnter);

        }

        protected override void CleanupSP()
        {
            // Each removal matches one subscription in InitSP. A new delegate instance still
            // removes the old one, because delegates compare equal by target and method.
            this.vpForceControlGainFactor.MouseEnter -= new EventHandler(PnuMouseEnter);
            this.vpForceControlDampingFactor.MouseEnter -= new EventHandler(PnuMouseEnter);
            this.vpForceControlFilterFactor.MouseEnter -= new EventHandler(PnuMouseEnter);
            this.vpForceControlAttentionTime.MouseEnter -= new EventHandler(PnuMouseEnter);
            this.vpForceControlTimeOut.MouseEnter -= new EventHandler(PnuMouseEnter);
            this.vpForceControlStrokeLimit.MouseEnter -= new EventHandler(PnuMouseEnter);
            this.valuePanelMaxPermittedVelocity.MouseEnter -= new EventHandler(PnuMouseEnter);
            // Base cleanup runs last, mirroring InitSP, where base setup runs first.
            base.CleanupSP();
        }

        private void UpdateControls()
        {
            // The flag is read from the axis parameters each time rather than kept in a field, so
            // the controls follow whatever is stored for this axis.
            bool expertMode = Params.CMAX.Axis[this.AxisIndex].ControllerData.ForceControl.ExpertMode.Value;
            this.vpForceControlGainFactor.Editable = expertMode;
            this.vpForceControlDampingFactor.Editable = expertMode;
            this.vpForceControlFilterFactor.Editable = expertMode;
            this.vpForceControlAttentionTime.Editable = expertMode;
            this.vpForceControlTimeOut.Editable = expertMode;

            this.vpForceControlStrokeLimit.Editable = expertMode;
            this.valuePanelMaxPermittedVelocity.Editable = expertMode;

            // With ExpertMode false, the default button and warning are hidden and all seven
            // panels are read-only. With true, all become available and reset is enabled.
            this.buttonDefault.Visible = expertMode;
            this.warningControl.Visible = expertMode;

            // The caption names the action the button will perform next: disable while editing is
            // on, enable while it is off.
            if (expertMode)
            {
                this.buttonEdit.TranslationKey = Translations.ControllerDataDisableEditing.ID;
                this.ResetEnabled = true;
            }
            else
            {
                this.buttonEdit.TranslationKey = Translations.ControllerDataEnableEditing.ID;
                this.ResetEnabled = false;
            }
        }

        private void buttonEdit_Click(object sender, System.EventArgs e)
        {
            // The inverted flag is written back into the parameters, and UpdateControls then
            // re-reads it, so the controls reflect the stored value.
            bool expertMode = Params.CMAX.Axis[this.AxisIndex].ControllerData.ForceControl.ExpertMode.Value;
            Params.CMAX.Axis[this.AxisIndex].ControllerData.ForceControl.ExpertMode.Value = !expertMode;
            UpdateControls();
        }
        #endregion

        #region PNUExport
        public string PageTranslationKey
        {
            get
            {
                // Returns the same literal as the page's help bookmark, not a Translations ID.
                return "ControllerDataForcePage";
            }
        }

        public int ExportNodeIndex
        {
            get
            {
                // The export node index is always 0 for this page.
                return 0;
            }
        }

        public override PNUItemCollection PNUItems
        {
            get
            {
                // The list is built lazily on the first read and cached in the inherited pnuItems
                // field, so later reads return the same collection.
                if (this.pnuItems == null)
                {
                    this.pnuItems = new PNUItemCollection();
                    
                    // All seven entries share sub-index 1. They are added in a fixed order: five
                    // consecutive numbers, then two separate ones.
                    int subIndex = 1;

                    this.pnuItems.Add(new PNUItem(1160, subIndex));
                    this.pnuItems.Add(new PNUItem(1161, subIndex));
                    this.pnuItems.Add(new PNUItem(1162, subIndex));
                    this.pnuItems.Add(new PNUItem(1163, subIndex));
                    this.pnuItems.Add(new PNUItem(1164, subIndex));
                    this.pnuItems.Add(new PNUItem(510, subIndex));
                    this.pnuItems.Add(new PNUItem(514, subIndex));
                }
                return this.pnuItems;
            }
        }
        #endregion

        #region Vom Komponenten-Designer generierter Code
        /// <summary>
        /// Bereinigen der verwendeten Ressourcen.
        /// </summary>
        protected override void Dispose( bool disposing )
		{
			// Designer components are released only when disposing is true; base.Dispose runs in
			// both cases.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Vom Komponenten-Designer generierter Code
		/// <summary>
        /// Erforderliche Methode f黵 die Designerunterst黷zung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor ge舖dert werden.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.gbxForceControl = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.vpForceControlTimeOut = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.vpForceControlAttentionTime = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.vpForceControlFilterFactor = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.vpForceControlDampingFactor = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.vpForceControlGainFactor = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.valuePanelMaxPermittedVelocity = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.vpForceControlStrokeLimit = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.buttonDefault = new Zallevia.EditorSDK.Forms.Button();
            this.buttonEdit = new Zallevia.EditorSDK.Forms.Button();
            this.warningControl = new Zallevia.TORNETOR.PlugInBase.Drives.Forms.WarningControl();
            this.groupBoxMonitoring = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.gbxForceControl.SuspendLayout();
            this.groupBoxMonitoring.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbxForceControl
            // 
            this.gbxForceControl.ComponentsEnabled = true;
            this.gbxForceControl.Controls.Add(this.vpForceControlTimeOut);
            this.gbxForceControl.Controls.Add(this.vpForceControlAttentionTime);
            this.gbxForceControl.Controls.Add(this.vpForceControlFilterFactor);
            this.gbxForceControl.Controls.Add(this.vpForceControlDampingFactor);
            this.gbxForceControl.Controls.Add(this.vpForceControlGainFactor);
            this.gbxForceControl.Location = new System.Drawing.Point(8, 8);
            this.gbxForceControl.Name = "gbxForceControl";
            this.gbxForceControl.Size = new System.Drawing.Size(496, 144);
            this.gbxForceControl.TabIndex = 0;
            this.gbxForceControl.TabStop = false;
            this.gbxForceControl.Text = "Controller settings";
            this.gbxForceControl.TranslationKey = null;
            // 
            // vpForceControlTimeOut
            // 
            this.vpForceControlTimeOut.Command = null;
            this.vpForceControlTimeOut.DisplayFormat.FormatString = "CD2";
            this.vpForceControlTimeOut.EditFormat.FormatString = "CD2";
            this.vpForceControlTimeOut.LabelText = "Time-Out:";
            this.vpForceControlTimeOut.LabelWidth = 174;
            this.vpForceControlTimeOut.LinkedVar = null;
            this.vpForceControlTimeOut.Location = new System.Drawing.Point(8, 116);
            this.vpForceControlTimeOut.MaxValue = 0;
            this.vpForceControlTimeOut.MinValue = 0;
            this.vpForceControlTimeOut.Name = "vpForceControlTimeOut";
            this.vpForceControlTimeOut.Size = new System.Drawing.Size(304, 24);
            this.vpForceControlTimeOut.TabIndex = 4;
            this.vpForceControlTimeOut.Tag = "";
            this.vpForceControlTimeOut.UnitWidth = 60;
            this.vpForceControlTimeOut.ValueText = "";
            // 
            // vpForceControlAttentionTime
            // 
            this.vpForceControlAttentionTime.Command = null;
            this.vpForceControlAttentionTime.DisplayFormat.FormatString = "CD2";
            this.vpForceControlAttentionTime.EditFormat.FormatString = "CD2";
            this.vpForceControlAttentionTime.LabelText = "Attention time:";
            this.vpForceControlAttentionTime.LabelWidth = 174;
            this.vpForceControlAttentionTime.LinkedVar = null;
            this.vpForceControlAttentionTime.Location = new System.Drawing.Point(8, 91);
            this.vpForceControlAttentionTime.MaxValue = 0;
            this.vpForceControlAttentionTime.MinValue = 0;
            this.vpForceControlAttentionTime.Name = "vpForceControlAttentionTime";
            this.vpForceControlAttentionTime.Size = new System.Drawing.Size(304, 24);
            this.vpForceControlAttentionTime.TabIndex = 3;
            this.vpForceControlAttentionTime.Tag = "";
            this.vpForceControlAttentionTime.UnitWidth = 60;
            this.vpForceControlAttentionTime.ValueText = "";
            // 
            // vpForceControlFilterFactor
            // 
            this.vpForceControlFilterFactor.Command = null;
            this.vpForceControlFilterFactor.DisplayFormat.FormatString = "CD2";
            this.vpForceControlFilterFactor.EditFormat.FormatString = "CD2";
            this.vpForceControlFilterFactor.LabelText = "Filter factor:";
            this.vpForceControlFilterFactor.LabelWidth = 174;
            this.vpForceControlFilterFactor.LinkedVar = null;
            this.vpForceControlFilterFactor.Location = new System.Drawing.Point(8, 66);
            this.vpForceControlFilterFactor.MaxValue = 0;
            this.vpForceControlFilterFactor.MinValue = 0;
            this.vpForceControlFilterFactor.Name = "vpForceControlFilterFactor";
            this.vpForceControlFilterFactor.Size = new System.Drawing.Size(304, 24);
            this.vpForceControlFilterFactor.TabIndex = 2;
            this.vpForceControlFilterFactor.Tag = "";
            this.vpForceControlFilterFactor.UnitWidth = 60;
            this.vpForceControlFilterFactor.ValueText = "";
            // 
            // vpForceControlDampingFactor
            // 
            this.vpForceControlDampingFactor.Command = null;
            this.vpForceControlDampingFactor.DisplayFormat.FormatString = "CD2";
            this.vpForceControlDampingFactor.EditFormat.FormatString = "CD2";
            this.vpForceControlDampingFactor.LabelText = "Damping factor:";
            this.vpForceControlDampingFactor.LabelWidth = 174;
            this.vpForceControlDampingFactor.LinkedVar = null;
            this.vpForceControlDampingFactor.Location = new System.Drawing.Point(8, 41);
            this.vpForceControlDampingFactor.MaxValue = 0;
            this.vpForceControlDampingFactor.MinValue = 0;
            this.vpForceControlDampingFactor.Name = "vpForceControlDampingFactor";
            this.vpForceControlDampingFactor.Size = new System.Drawing.Size(304, 24);
            this.vpForceControlDampingFactor.TabIndex = 1;
            this.vpForceControlDampingFactor.Tag = "";
            this.vpForceControlDampingFactor.UnitWidth = 60;
            this.vpForceControlDampingFactor.ValueText = "";
            // 
            // vpForceControlGainFactor
            // 
            this.vpForceControlGainFactor.Command = null;
            this.vpForceControlGainFactor.DisplayFormat.FormatString = "CD2";
            this.vpForceControlGainFactor.EditFormat.FormatString = "CD2";
            this.vpForceControlGainFactor.LabelText = "Gain factor:";
            this.vpForceControlGainFactor.LabelWidth = 174;
            this.vpForceControlGainFactor.LinkedVar = null;
            this.vpForceControlGainFactor.Location = new System.Drawing.Point(8, 16);
            this.vpForceControlGainFactor.MaxValue = 0;
            this.vpForceControlGainFactor.MinValue = 0;
            this.vpForceControlGainFactor.Name = "vpForceControlGainFactor";
            this.vpForceControlGainFactor.Size = new System.Drawing.Size(304, 24);
            this.vpForceControlGainFactor.TabIndex = 0;
            this.vpForceControlGainFactor.Tag = "";
            this.vpForceControlGainFactor.UnitWidth = 60;
            this.vpForceControlGainFactor.ValueText = "";
            // 
            // valuePanelMaxPermittedVelocity
            // 
            this.valuePanelMaxPermittedVelocity.Command = null;
            this.valuePanelMaxPermittedVelocity.DisplayFormat.FormatString = "CF1";
            this.valuePanelMaxPermittedVelocity.EditFormat.FormatString = "CF1";
            this.valuePanelMaxPermittedVelocity.LabelText = "Max. permitted velocity:";
            this.valuePanelMaxPermittedVelocity.LabelWidth = 174;
            this.valuePanelMaxPermittedVelocity.LinkedVar = null;
            this.valuePanelMaxPermittedVelocity.Location = new System.Drawing.Point(8, 40);
            this.valuePanelMaxPermittedVelocity.MaxValue = 0;
            this.valuePanelMaxPermittedVelocity.MinValue = 0;
            this.valuePanelMaxPermittedVelocity.Name = "valuePanelMaxPermittedVelocity";
            this.valuePanelMaxPermittedVelocity.Size = new System.Drawing.Size(304, 24);
            this.valuePanelMaxPermittedVelocity.TabIndex = 1;
            this.valuePanelMaxPermittedVelocity.UnitWidth = 60;
            this.valuePanelMaxPermittedVelocity.ValueText = "";
            // 
            // vpForceControlStrokeLimit
            // 
            this.vpForceControlStrokeLimit.Command = null;
            this.vpForceControlStrokeLimit.DisplayFormat.FormatString = "CF1";
            this.vpForceControlStrokeLimit.EditFormat.FormatString = "CF1";
            this.vpForceControlStrokeLimit.LabelText = "Stroke limit:";
            this.vpForceControlStrokeLimit.LabelWidth = 174;
            this.vpForceControlStrokeLimit.LinkedVar = null;
            this.vpForceControlStrokeLimit.Location = new System.Drawing.Point(8, 16);
            this.vpForceControlStrokeLimit.MaxValue = 0;
            this.vpForceControlStrokeLimit.MinValue = 0;
            this.vpForceControlStrokeLimit.Name = "vpForceControlStrokeLimit";
            this.vpForceControlStrokeLimit.Size = new System.Drawing.Size(304, 24);
            this.vpForceControlStrokeLimit.TabIndex = 0;
            this.vpForceControlStrokeLimit.UnitWidth = 60;
            this.vpForceControlStrokeLimit.ValueText = "";
            // 
            // buttonDefault
            // 
            this.buttonDefault.Command = null;
            this.buttonDefault.Location = new System.Drawing.Point(8, 272);
            this.buttonDefault.MouseDownCommand = null;
            this.buttonDefault.MouseUpCommand = null;
            this.buttonDefault.Name = "buttonDefault";
            this.buttonDefault.Size = new System.Drawing.Size(152, 23);
            this.buttonDefault.TabIndex = 36;
            this.buttonDefault.Text = "Default";
            // 
            // buttonEdit
            // 
            this.buttonEdit.Command = null;
            this.buttonEdit.Location = new System.Drawing.Point(8, 240);
            this.buttonEdit.MouseDownCommand = null;
            this.buttonEdit.MouseUpCommand = null;
            this.buttonEdit.Name = "buttonEdit";
            this.buttonEdit.Size = new System.Drawing.Size(152, 23);
            this.buttonEdit.TabIndex = 35;
            this.buttonEdit.Text = "Edit";
            this.buttonEdit.Click += new System.EventHandler(this.buttonEdit_Click);
            // 
            // warningControl
            // 
            this.warningControl.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.warningControl.DangerousNameTranslationKey = null;
            this.warningControl.Location = new System.Drawing.Point(168, 240);
            this.warningControl.Name = "warningControl";
            this.warningControl.Size = new System.Drawing.Size(336, 72);
            this.warningControl.TabIndex = 37;
            this.warningControl.WarningMode = Zallevia.TORNETOR.PlugInBase.Drives.Forms.WarningControl.WarningModeType.Notification;
            // 
            // groupBoxMonitoring
            // 
            this.groupBoxMonitoring.ComponentsEnabled = true;
            this.groupBoxMonitoring.Controls.Add(this.valuePanelMaxPermittedVelocity);
            this.groupBoxMonitoring.Controls.Add(this.vpForceControlStrokeLimit);
            this.groupBoxMonitoring.Location = new System.Drawing.Point(8, 160);
            this.groupBoxMonitoring.Name = "groupBoxMonitoring";
            this.groupBoxMonitoring.Size = new System.Drawing.Size(496, 72);
            this.groupBoxMonitoring.TabIndex = 38;
            this.groupBoxMonitoring.TabStop = false;
            this.groupBoxMonitoring.Text = "Monitoring";
            this.groupBoxMonitoring.TranslationKey = null;
            // 
            // ControllerDataForcePage
            // 
            this.Controls.Add(this.groupBoxMonitoring);
            this.Controls.Add(this.buttonDefault);
            this.Controls.Add(this.buttonEdit);
            this.Controls.Add(this.warningControl);
            this.Controls.Add(this.gbxForceControl);
            this.HelpInfo.Bookmark = "";
            this.HelpInfo.Events.GotFocusEvent = false;
            this.HelpInfo.Events.MouseDownEvent = true;
            this.HelpInfo.HelpFile = null;
            this.InfoLabelVisible = false;
            this.Name = "ControllerDataForcePage";
            this.Size = new System.Drawing.Size(998, 779);
            this.Controls.SetChildIndex(this.gbxForceControl, 0);
            this.Controls.SetChildIndex(this.warningControl, 0);
            this.Controls.SetChildIndex(this.buttonEdit, 0);
            this.Controls.SetChildIndex(this.buttonDefault, 0);
            this.Controls.SetChildIndex(this.groupBoxMonitoring, 0);
            this.gbxForceControl.ResumeLayout(false);
            this.groupBoxMonitoring.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion

        #endregion
    }
}
