/*
 * Binds the homing parameters of one axis to the panel's checkboxes and value panels, keeps their
 * active state in step with parameter changes, and shows a picture for the selected homing method.
 * InitSP attaches handlers to five parameter ValueChanged events and refreshes the controls once;
 * CleanupSP detaches the same five, so the two lists must stay paired. Every handler ends in
 * UpdateControls, which derives each control's state from the enable flags, the block-method test
 * and the control interface. CommunicationAdapter lists the controls that take part in upload and
 * download, and IsValid checks only those values whose enabling condition currently holds.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using Zallevia.Common.Translation;
using Zallevia.EditorSDK.AppGlobalization;
using Zallevia.EditorSDK.Communication.Fpos.Advanced;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Forms;
using Zallevia.EditorSDK.Images;
using Zallevia.EditorSDK.Parameters.Master;
using Zallevia.EditorSDK.Plugs;
using Zallevia.EditorSDK.Util;
using Zallevia.TORNETOR.PlugInBase.Drives.Communication;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.SynchronisationUnits;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Managers;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Panels.Layouts;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Panels.Axis
{
	/// <summary>
	/// Homing
	/// </summary>
	internal partial class HomingSettingsPanel : CmmpAsMainPage
	{
		/// <summary>
		/// Only the designer layout is built here; bindings, units, translations, help and event
		/// handlers are set in the overridden Setup methods and InitSP.
		/// </summary>
		public HomingSettingsPanel()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		#region CmmpAsMainPage ueberschriebene Methoden
        /// <summary>
        /// The base runs first, then the handlers are attached, then the controls are refreshed
        /// once so they match the current parameter values before any change event arrives.
        /// </summary>
        protected override void InitSP()
		{
            base.InitSP();

            //--Attach Event-Handler-----------------------
            Params.CmmpAs.Axis.Homing.Settings.TimeoutWatchEnabled.ValueChanged += TimeoutWatch_ValueChanged;
            Params.CmmpAs.Axis.Homing.Settings.SearchDistancelimitationEnabled.ValueChanged += SearchLimit_ValueChanged;
            Params.CmmpAs.Axis.Homing.Method.SelectedMethod.ValueChanged += HomingMethod_Changed;
            // A change of the axis id reuses the method handler, so both the picture and the
            // control states are rebuilt for the new axis.
            Params.CmmpAs.Configuration.Axis.Id.ValueChanged += HomingMethod_Changed;
            Params.CmmpAs.ApplicationData.Operation.ControlInterface.ValueChanged += ControlInterface_Changed;
            
            UpdateControls();

            // The picture depends on the linear flag and the selected method, which is why a
            // method change and an axis change both lead back here.
            UpdateHomingMethodPicture();
		}

        /// <summary>
        /// Removes exactly the handlers added in InitSP; a handler left attached would keep the
        /// parameter event holding a reference to this panel.
        /// </summary>
        protected override void CleanupSP()
        {
            //Eventhandler abmelden
            Params.CmmpAs.Axis.Homing.Settings.TimeoutWatchEnabled.ValueChanged -= TimeoutWatch_ValueChanged;
            Params.CmmpAs.Axis.Homing.Settings.SearchDistancelimitationEnabled.ValueChanged -= SearchLimit_ValueChanged;
            Params.CmmpAs.Axis.Homing.Method.SelectedMethod.ValueChanged -= HomingMethod_Changed;
            Params.CmmpAs.Configuration.Axis.Id.ValueChanged -= HomingMethod_Changed;
            Params.CmmpAs.ApplicationData.Operation.ControlInterface.ValueChanged -= ControlInterface_Changed;

            // The base cleanup runs last, mirroring InitSP, where the base setup runs first.
            base.CleanupSP();
        }

        /// <summary>
        /// Each control is linked by the parameter's FullName string, not by the parameter object
        /// itself.
        /// </summary>
        protected override void SetupDataBinding()
		{
            checkBoxGotoZero.CheckedVar = Params.CmmpAs.Axis.Homing.Settings.EnableGotoZeroPoint.FullName;
            valuePanelAxisType.ValueVar = Params.CmmpAs.Configuration.Axis.Description.FullName;
            checkBoxTimeoutWatchCheck.CheckedVar = Params.CmmpAs.Axis.Homing.Settings.TimeoutWatchEnabled.FullName;
            valuePanelTimeoutValue.ValueVar = Params.CmmpAs.Axis.Homing.Settings.Timeout.FullName;
            valuePanelSearchLimitValue.ValueVar = Params.CmmpAs.Axis.Homing.Settings.SearchDistanceLimit.FullName;
            checkBoxSearchLimitCheck.CheckedVar = Params.CmmpAs.Axis.Homing.Settings.SearchDistancelimitationEnabled.FullName;
            checkBoxIndexPulseCheck.CheckedVar = Params.CmmpAs.Axis.Homing.Settings.HomingSwitchAtIndexPulse.FullName;
            // These two checkboxes and the commutation one are bound directly to the parameters
            // named "No...", so the stored value is the checkbox state without any inversion.
            checkBoxSyncCheck.CheckedVar = Params.CmmpAs.Axis.Homing.Settings.NoSynchronizationDuringHoming.FullName;
            checkBoxEncoderEmulation.CheckedVar = Params.CmmpAs.Axis.Homing.Settings.NoEncoderEmulationDuringHoming.FullName;
            checkBoxCommutationCheck.CheckedVar = Params.CmmpAs.Axis.Homing.Settings.NoHomingAfterCommutation.FullName;
            valuePanelTorqueThreshold.ValueVar = Params.CmmpAs.Axis.Homing.Settings.Torque.Threshold.FullName;
            valuePanelTorqueTime.ValueVar = Params.CmmpAs.Axis.Homing.Settings.Torque.Time.FullName;
            checkBoxHomingAtEnable.CheckedVar = Params.CmmpAs.Axis.Homing.Settings.EnableAutoHoming.FullName;
        }

        /// <summary>
        /// The two time values share the "Time" unit type, the search limit uses "Position" and the
        /// torque threshold "Percent".
        /// </summary>
        protected override void SetupUnitTypes()
        {
            valuePanelTimeoutValue.UnitType = "Time";
            valuePanelSearchLimitValue.UnitType = "Position";
            valuePanelTorqueThreshold.UnitType = "Percent";
            valuePanelTorqueTime.UnitType = "Time";
        }
        protected override void SetupTranslations()
        {
        	//# checkboxes
            checkBoxGotoZero.TranslationKey = Translations.HomingGotoZero.ID;
            // The axis type panel is a read-only display of the axis description; the designer set
            // Editable to false.
            valuePanelAxisType.LabelTranslationKey = Translations.ApplicationDataAxisType.ID;
            //# groupbox control group
            groupBoxControlGroup.TranslationKey = Translations.HomingControlGroup.ID;
            checkBoxTimeoutWatchCheck.TranslationKey = Translations.HomingTimeoutWatchEnabled.ID;
            valuePanelTimeoutValue.LabelTranslationKey = Translations.HomingTimeoutValue.ID;
            //# groupbox limits group
            groupBoxLimitsGroup.TranslationKey = Translations.HomingLimitsGroup.ID;
            valuePanelSearchLimitValue.LabelTranslationKey = Translations.HomingSearchLimitValue.ID;
            checkBoxSearchLimitCheck.TranslationKey = Translations.HomingSearchLimitEnabled.ID;
            //# checkboxes
            checkBoxIndexPulseCheck.TranslationKey = Translations.HomingHomingSwitchAtIndexPulse.ID;
            checkBoxSyncCheck.TranslationKey = Translations.HomingNoSynchronizationDuringHoming.ID;
            checkBoxEncoderEmulation.TranslationKey = Translations.HomingNoEncoderEmulationDuringHoming.ID;
            checkBoxCommutationCheck.TranslationKey = Translations.HomingNoHomingAfterCommutation.ID;
            //# groupbox torque
            groupBoxTorque.TranslationKey = Translations.HomingTorque.ID;
            valuePanelTorqueThreshold.LabelTranslationKey = Translations.HomingTorqueThreshold.ID;
            valuePanelTorqueTime.LabelTranslationKey = Translations.HomingTorqueTime.ID;
            checkBoxHomingAtEnable.TranslationKey = Translations.HomingHomingAtEnable.ID;
        }
        /// <summary>
        /// Bookmarks reuse the translation keys, so SetupTranslations must already have run;
        /// otherwise each bookmark takes whatever key the control held before.
        /// </summary>
        protected override void SetupHelp()
        {
        	// The help file is named after the runtime type, which is "HomingSettingsPanel" for
        	// this class.
        	HelpInfo.HelpFile = this.GetType().Name;
            //Checkboxes
            checkBoxGotoZero.HelpInfo.Bookmark = checkBoxGotoZero.TranslationKey;
            //ValuePanels
            valuePanelAxisType.HelpInfo.Bookmark = valuePanelAxisType.LabelTranslationKey;
            checkBoxTimeoutWatchCheck.HelpInfo.Bookmark = checkBoxTimeoutWatchCheck.TranslationKey;
            valuePanelTimeoutValue.HelpInfo.Bookmark = valuePanelTimeoutValue.LabelTranslationKey;
            valuePanelSearchLimitValue.HelpInfo.Bookmark = valuePanelSearchLimitValue.LabelTranslationKey;
            checkBoxSearchLimitCheck.HelpInfo.Bookmark = checkBoxSearchLimitCheck.TranslationKey;
            checkBoxIndexPulseCheck.HelpInfo.Bookmark = checkBoxIndexPulseCheck.TranslationKey;
            checkBoxSyncCheck.HelpInfo.Bookmark = checkBoxSyncCheck.TranslationKey;
            checkBoxEncoderEmulation.HelpInfo.Bookmark = checkBoxEncoderEmulation.TranslationKey;
            checkBoxCommutationCheck.HelpInfo.Bookmark = checkBoxCommutationCheck.TranslationKey;
            // The picture has no translation key, so it gets a fixed bookmark instead.
            methodPicture.HelpInfo.Bookmark = "Picture";
            valuePanelTorqueThreshold.HelpInfo.Bookmark = valuePanelTorqueThreshold.LabelTranslationKey;
            valuePanelTorqueTime.HelpInfo.Bookmark = valuePanelTorqueTime.LabelTranslationKey;
            checkBoxHomingAtEnable.HelpInfo.Bookmark = checkBoxHomingAtEnable.TranslationKey;
        }

        /// <summary>
        /// A new adapter and a new list of units are built on every read of this property.
        /// </summary>
        public override CommunicationAdapter CommunicationAdapter
        {
            get
            {
                // Every item added must be a SynchronisationUnit or a derived type, since
                // ToArray(typeof(SynchronisationUnit)) throws InvalidCastException for anything
                // else.
                ArrayList items = new ArrayList();

                items.Add(new SynchronisationUnit(checkBoxGotoZero));
                items.Add(new SynchronisationUnit(checkBoxHomingAtEnable));
                items.Add(new SynchronisationUnit(checkBoxCommutationCheck));
                items.Add(new SynchronisationUnit(checkBoxSyncCheck));
                items.Add(new SynchronisationUnit(checkBoxEncoderEmulation));
                items.Add(new SynchronisationUnit(checkBoxIndexPulseCheck));
                // Each optional unit pairs an enable checkbox with the value panel it governs, the
                // same pairs UpdateControls deactivates together.
                items.Add(new SynchronisationUnitOptional(checkBoxTimeoutWatchCheck, valuePanelTimeoutValue));
                items.Add(new SynchronisationUnitOptional(checkBoxSearchLimitCheck, valuePanelSearchLimitValue));
                // The torque threshold joins the transfer only for block methods. The choice is
                // made when the adapter is built, so it follows the
                // method selected at that moment.
                if (IsHomingDestinationBlock(ServiceProvider.GlobalVariables))
                    items.Add(new SynchronisationUnitOptional(IsHomingDestinationBlock, valuePanelTorqueThreshold));
                // The torque time passes the check itself rather than its
                // result, so it can be judged again at transfer time.
                items.Add(new SynchronisationUnitOptional(IsHomingDestinationBlock, valuePanelTorqueTime));


                // The page is identified by its tree view translation id, with one upload and one
                // download command name.
                return new CommunicationAdapter(Translations.TreeViewHoming.ID, new[] { "UploadPageHomingSettings" }, new[] { "DownloadPageHomingSettings" }, (SynchronisationUnit[])items.ToArray(typeof(SynchronisationUnit)));
            }
        }

        /// <summary>
        /// Stops at the first enabled value that is invalid. Disabled values are skipped: with the
        /// timeout watch off, an invalid timeout still lets the page pass, and with a non-block
        /// method the torque values are not checked at all.
        /// </summary>
        public override bool IsValid()
        {
            // IsValid wird ausgefuehrt, wenn man die Seite verlaesst
            // man kann also den einzelnen Variablen sagen, sie sollen neu validiert werden
            // ueblicherweise setzt jede eingegebene config variable in einer seite valid
            // bei change auf false

            //wenn man von der Seite weggeht, und es war vorher noch alles ok
            //(man ist also vorher nie weiter gekommen, sondern wurde immer auf derselben seite festgehalten)
            //dann ist valid noch true, und man muss es jetzt aktualisieren

            //valid updaten
            //falls das feld unsichtbar ist, dann gehe nicht in die validation
            if (Params.CmmpAs.Axis.Homing.Settings.SearchDistancelimitationEnabled.Value)
            {
                if (!Params.CmmpAs.Axis.Homing.Settings.SearchDistanceLimit.Valid)
                    return false;
            }
            if (Params.CmmpAs.Axis.Homing.Settings.TimeoutWatchEnabled.Value)
            {
                if (!Params.CmmpAs.Axis.Homing.Settings.Timeout.Valid)
                    return false;
            }
            if (IsHomingDestinationBlock(ServiceProvider.GlobalVariables))
            {
                // The torque settings are checked as one variable through GetVar, covering
                // threshold and time together.
                if (!Params.CmmpAs.Axis.Homing.Settings.Torque.GetVar().Valid)
                    return false;
            }

            return true;
        }
		#endregion CmmpAsMainPage

		#region Event-Behandlung
        /// <summary>
        /// A new method changes both the picture and whether the torque values are active.
        /// </summary>
        void HomingMethod_Changed(object sender, EventArgs e)
        {
            UpdateHomingMethodPicture();
            UpdateControls();
        }

        void ControlInterface_Changed(object sender, EventArgs e)
        {
            UpdateControls();
        }

        /// <summary>
        /// After refreshing the controls, the limit is reset to the working stroke on every toggle,
        /// whether the flag is switched on or off.
        /// </summary>
        private void SearchLimit_ValueChanged(object sender, EventArgs e)
        {
            UpdateControls();

            // While uploading or syncing, the flag change comes from transferred data, so the
            // transferred search limit is kept rather than overwritten.
            if (!(Params.Runtime.Device.State.Mode.Uploading.Value || Params.Runtime.Device.State.Mode.Syncing.Value))
            {
                UpdateSearchDistanceLimit();
            }
        }

		private void TimeoutWatch_ValueChanged(object sender, EventArgs e)
		{
            UpdateControls();
        }
        #endregion

        #region Controls aktualisieren
        /// <summary>
        /// Deactivation follows three sources: each enable flag for its own value, the block-method
        /// test for both torque values, and the control interface for the auto-homing checkbox.
        /// </summary>
        private void UpdateControls()
        {
            bool isChecked;

            isChecked = Params.CmmpAs.Axis.Homing.Settings.SearchDistancelimitationEnabled.Value;
            valuePanelSearchLimitValue.Deactivated = !isChecked;

            isChecked = Params.CmmpAs.Axis.Homing.Settings.TimeoutWatchEnabled.Value;
            valuePanelTimeoutValue.Deactivated = !isChecked;

            bool isEnabled = IsHomingDestinationBlock(ServiceProvider.GlobalVariables);
            valuePanelTorqueThreshold.Deactivated = !isEnabled;
            valuePanelTorqueTime.Deactivated = !isEnabled;

            CMMPASVarsT.ApplicationDataControlInterfaceEnum controlInterface = Params.CmmpAs.ApplicationData.Operation.ControlInterface.Value;
            // With a fieldbus interface only Enabled is cleared; the bound checked value stays as
            // it was.
            if (CmmpAsLogic.IsFieldbus(controlInterface))
            {
                checkBoxHomingAtEnable.Enabled = false;
            }
            else
            {
                checkBoxHomingAtEnable.Enabled = true;
            }
        }
        /// <summary>
        /// Example: a limited axis with a working stroke of 300 gets a limit of 300; an unlimited
        /// axis with a technical position maximum of 1000 gets 999.
        /// </summary>
        void UpdateSearchDistanceLimit()
        {
            double workingStroke = Params.CmmpAs.Configuration.Axis.WorkingStroke.Value;
            if (Params.CmmpAs.Configuration.Axis.IsUnlimited.Value)
            {
                // Subtracting one keeps the written limit strictly below the technical position
                // maximum.
                workingStroke = Params.Limits.Technical.Position.Maximum.Value - 1;
            }

            //Setze den SearchDistanceLimit im SecoP-Bereich auf den gueltigen Nutzwert.
            Params.CmmpAs.Axis.Homing.Settings.SearchDistanceLimit.Value = workingStroke;
        }
        void UpdateHomingMethodPicture()
        {
            bool isLinear = Params.CmmpAs.Configuration.Axis.IsLinear.Value;
            CMMPASVarsT.AxisHomingMethodEnum hommingMethod = Params.CmmpAs.Axis.Homing.Method.SelectedMethod.Value;
            // The image is chosen from both the linear flag and the method, so the same method can
            // show different pictures for linear and rotary axes.
            CmmpAsImageManager.ReplaceImage(methodPicture, CmmpAsImageManager.GetHomingMethodImage(isLinear, hommingMethod));
        }

        /// <summary>
        /// Returns true for the four block variants, negative and positive, with and without zero
        /// pulse. UpdateControls, IsValid and CommunicationAdapter all call it, the adapter both
        /// directly and as a delegate, so this list defines a block method for the whole page.
        /// </summary>
        private bool IsHomingDestinationBlock(EditorSDK.Data.VariableCollection variableCollection)
        {
            CMMPASVarsT.AxisHomingMethodEnum homingMethod = Params.CmmpAs.Axis.Homing.Method.SelectedMethod.Value;
            return homingMethod == CMMPASVarsT.AxisHomingMethodEnum.BlockNegative ||
                homingMethod == CMMPASVarsT.AxisHomingMethodEnum.BlockPositive ||
                homingMethod == CMMPASVarsT.AxisHomingMethodEnum.BlockWithZeroPulseNegative ||
                homingMethod == CMMPASVarsT.AxisHomingMethodEnum.BlockWithZeroPulsePositive;
        }
        #endregion
    }
}
