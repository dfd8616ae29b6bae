/*
 * Drives the optimize panel: while the runtime Optimizing flag is set, value panels on three tabs
 * (one drive record's position data, the position controller and the force controller) are bound
 * to runtime optimize variables, and each edit is passed to the host as a named command through
 * ServiceProvider.SendCommand. InitSP binds variables, limits and thirteen change handlers, and
 * CleanupSP removes the same handlers. OnSelection and OnDeselection must be called in pairs
 * around the AfterSynchronizeCommand registration. Turning Optimizing on attaches the panel edit
 * handlers and loads the selected record, and turning it off detaches them. UpdateControlElements
 * alone works out which panels and buttons are usable, and most events end by calling it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Forms;
using Zallevia.EditorSDK.Forms.Trace;
using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInBase.Forms;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Forms;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.MainPages;
using Crownwood.DotNetMagic.Common;
using Zallevia.TORNETOR.PlugInBase.Drives.Forms;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.Common.Translation;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Forms.Traces;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Manager;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes;
using System.Diagnostics;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Devices;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Controls
{
    public partial class OptimizeUserControl : CMAXBaseUserControl
    {
        #region Constants

        /// <summary>
        /// Signed step sizes given to the value panels by UpdateOptimizeModifiers: increases are
        /// positive and decreases negative. Rotative mass and acceleration steps are ten times the
        /// linear ones (10 and 1 against 1 and 0.1). The Amplification steps apply to all six
        /// controller panels whatever the cylinder type.
        /// </summary>
        private const double AmplificationBigIncrease = 1d;
        private const double AmplificationSmallIncrease = 0.1;
        private const double AmplificationSmallDecrease = -0.1;
        private const double AmplificationBigDecrease = -1d;
        private const double LinearMassBigIncrease = 1d;
        private const double LinearMassSmallIncrease = 0.1;
        private const double LinearMassSmallDecrease = -0.1;
        private const double LinearMassBigDecrease = -1d;
        private const double RotativeMassBigIncrease = 10d;
        private const double RotativeMassSmallIncrease = 1d;
        private const double RotativeMassSmallDecrease = -1d;
        private const double RotativeMassBigDecrease = -10d;
        private const double LinearAccelerationBigIncrease = 1d;
        private const double LinearAccelerationSmallIncrease = 0.1;
        private const double LinearAccelerationSmallDecrease = -0.1;
        private const double LinearAccelerationBigDecrease = -1d;
        private const double RotativeAccelerationBigIncrease = 10d;
        private const double RotativeAccelerationSmallIncrease = 1d;
        private const double RotativeAccelerationSmallDecrease = -1d;
        private const double RotativeAccelerationBigDecrease = -10d;

        #endregion Constants

        #region Constructors

        /// <summary>
        /// UpdateControlElements runs here before any service provider is attached. Its null check
        /// leaves every flag false, so all value panels start deactivated, the record combo starts
        /// disabled and the info icon is hidden, and Params is never read on that path.
        /// </summary>
        public OptimizeUserControl()
            : base()
        {
            // This call is required by the Windows.Forms Designer.
            this.InitializeComponent();
            // Init Control Elements
            this.UpdateControlElements();
        }

        #endregion Constructors

        #region Methods

        #region Override Base Implementation
        /// <summary>
        /// Binds the control once the service provider exists. The order is translation keys, unit
        /// types, value and limit variables, event subscriptions, then an initial refresh. The
        /// refresh calls at the end depend on the bindings above.
        /// </summary>
        protected override void InitSP()
        {
            base.InitSP();
            // Translations
            this.labelRecordNumber.TranslationKey = Translations.RecordNumber.ID;
            this.optimizeGroupBox.TranslationKey = Translations.OptimizeGroupBox.ID;
            this.buttonReset.TranslationKey = Translations.OptimizeButtonReset.ID;
            this.buttonAccept.TranslationKey = Translations.OptimizeButtonAccept.ID;
            this.checkBoxOptimizing.TranslationKey = Translations.Optimize.ID;
            // This auxiliary mass label key is overwritten by OnSystemOfUnitsTableChanged at the
            // end of this method, which picks a mass or moment label from the cylinder type.
            this.optimizeValuePanelAuxiliaryMass.LabelTranslationKey = Translations.OptimizeLabelAuxiliaryMass.ID;
            this.optimizeValuePanelAcceleration.LabelTranslationKey = Translations.OptimizeLabelAcceleration.ID;
            this.optimizeValuePanelDeceleration.LabelTranslationKey = Translations.OptimizeLabelDeceleration.ID;
            this.optimizeValuePanelPositionGainFactor.LabelTranslationKey = Translations.OptimizeGainFactorLabel.ID;
            this.optimizeValuePanelPositionDampingFactor.LabelTranslationKey = Translations.OptimizeDampingFactorLabel.ID;
            this.optimizeValuePanelPositionFilterFactor.LabelTranslationKey = Translations.OptimizeFilterFactorLabel.ID;
            this.optimizeValuePanelForceGainFactor.LabelTranslationKey = Translations.OptimizeGainFactorLabel.ID;
            this.optimizeValuePanelForceDynamicAmplification.LabelTranslationKey = Translations.OptimizeDynamicAmplificationLabel.ID;
            this.optimizeValuePanelForceFilterFactor.LabelTranslationKey = Translations.OptimizeFilterFactorLabel.ID;

            // Unit Types
            optimizeValuePanelAuxiliaryMass.UnitType = "MassOnline";
            optimizeValuePanelAcceleration.UnitType = "AccelerationOnline";
            optimizeValuePanelDeceleration.UnitType = "AccelerationOnline";
            optimizeValuePanelPositionGainFactor.UnitType = "Amplification";
            optimizeValuePanelPositionDampingFactor.UnitType = "Amplification";
            optimizeValuePanelPositionFilterFactor.UnitType = "Amplification";
            optimizeValuePanelForceGainFactor.UnitType = "Amplification";
            optimizeValuePanelForceDynamicAmplification.UnitType = "Amplification";
            optimizeValuePanelForceFilterFactor.UnitType = "Amplification";

            // The Optimize check box is enabled by the device's TORNETOR control status and writes
            // straight into the runtime Optimizing flag. The ValueChanging and ValueChanged
            // handlers subscribed below do the actual switching.
            this.checkBoxOptimizing.EnabledVarLink = ((IDrivesVarsT)Params).Drives.Device.Status.TORNETORControl;
            this.checkBoxOptimizing.CheckedVarLink = Params.Runtime.Mode.Optimizing;

            // Controller panels are bound by variable full name. Their limits are set only here
            // and stay fixed, while the position-data panels get their limits in
            // SetPositionTableItem.
            optimizeValuePanelPositionGainFactor.ValueVar = Params.Runtime.OptimizeData.PositionController.GainFactor.FullName;
            optimizeValuePanelPositionDampingFactor.ValueVar = Params.Runtime.OptimizeData.PositionController.DampingFactor.FullName;
            optimizeValuePanelPositionFilterFactor.ValueVar = Params.Runtime.OptimizeData.PositionController.FilterFactor.FullName;

            // All three position controller panels share the AmplificationPosition minimum and
            // maximum of axis 0.
            optimizeValuePanelPositionGainFactor.UpperLimitValueVar = Params.CMAX.Axis[0].Limits.Application.AmplificationPosition.Maximum.FullName;
            optimizeValuePanelPositionGainFactor.LowerLimitValueVar = Params.CMAX.Axis[0].Limits.Application.AmplificationPosition.Minimum.FullName;
            optimizeValuePanelPositionDampingFactor.UpperLimitValueVar = Params.CMAX.Axis[0].Limits.Application.AmplificationPosition.Maximum.FullName;
            optimizeValuePanelPositionDampingFactor.LowerLimitValueVar = Params.CMAX.Axis[0].Limits.Application.AmplificationPosition.Minimum.FullName;
            optimizeValuePanelPositionFilterFactor.UpperLimitValueVar = Params.CMAX.Axis[0].Limits.Application.AmplificationPosition.Maximum.FullName;
            optimizeValuePanelPositionFilterFactor.LowerLimitValueVar = Params.CMAX.Axis[0].Limits.Application.AmplificationPosition.Minimum.FullName;

            optimizeValuePanelForceGainFactor.ValueVar = Params.Runtime.OptimizeData.ForceController.GainFactor.FullName;
            optimizeValuePanelForceDynamicAmplification.ValueVar = Params.Runtime.OptimizeData.ForceController.DynamicAmplification.FullName;
            optimizeValuePanelForceFilterFactor.ValueVar = Params.Runtime.OptimizeData.ForceController.FilterFactor.FullName;
            // All three force controller panels share the AmplificationForce minimum and maximum
            // of axis 0.
            optimizeValuePanelForceGainFactor.UpperLimitValueVar = Params.CMAX.Axis[0].Limits.Application.AmplificationForce.Maximum.FullName;
            optimizeValuePanelForceGainFactor.LowerLimitValueVar = Params.CMAX.Axis[0].Limits.Application.AmplificationForce.Minimum.FullName;
            optimizeValuePanelForceDynamicAmplification.UpperLimitValueVar = Params.CMAX.Axis[0].Limits.Application.AmplificationForce.Maximum.FullName;
            optimizeValuePanelForceDynamicAmplification.LowerLimitValueVar = Params.CMAX.Axis[0].Limits.Application.AmplificationForce.Minimum.FullName;
            optimizeValuePanelForceFilterFactor.UpperLimitValueVar = Params.CMAX.Axis[0].Limits.Application.AmplificationForce.Maximum.FullName;
            optimizeValuePanelForceFilterFactor.LowerLimitValueVar = Params.CMAX.Axis[0].Limits.Application.AmplificationForce.Minimum.FullName;

            // Optimize data
            optimizeValuePanelAuxiliaryMass.ValueVar = Params.Runtime.OptimizeData.PositionData.PositionTableEntry.AuxiliaryMass.FullName;
            optimizeValuePanelAcceleration.ValueVar = Params.Runtime.OptimizeData.PositionData.PositionTableEntry.Acceleration.FullName;
            optimizeValuePanelDeceleration.ValueVar = Params.Runtime.OptimizeData.PositionData.PositionTableEntry.Deceleration.FullName;

            // Tool Tips
            toolTipProvider.SetToolTip(this.buttonReset, Translations.OptimizeButtonResetTooltip.ID);
            toolTipProvider.SetToolTip(this.buttonAccept, Translations.OptimizeButtonAcceptTooltip.ID);            

            // Callback handler
            ((IDrivesVarsT)Params).Drives.Device.Status.TORNETORControl.ValueChanged += new EventHandler(this.TornetorControlValueChanged);
            Params.Runtime.Mode.Optimizing.ValueChanging += new Variable.VariableChangingEventHandler(Optimizing_ValueChanging);
            Params.Runtime.Mode.Optimizing.ValueChanged += new EventHandler(this.Optimizing_ValueChanged);
            Params.CMAX.Axis[0].DisableForce.ValueChanged += new EventHandler(this.DisableForce_ValueChanged);
            Params.CMAX.Axis[0].Configuration.Cylinder.Type.ValueChanged += new EventHandler(this.CylinderType_ValueChanged);
            Params.CMAX.Axis[0].SystemOfMeasurement.SystemOfUnitsTable.ValueChanged += new EventHandler(SystemOfUnitsTableChanged);
            // Validity changes of the three optimize data groups only affect whether Accept is
            // enabled, so each handler just reruns UpdateControlElements.
            Params.Runtime.OptimizeData.PositionData.PositionTableEntry.GetVar().ValidChanged += new EventHandler(this.PositionTableEntry_ValidChanged);
            Params.Runtime.OptimizeData.PositionController.GetVar().ValidChanged += new EventHandler(this.PositionController_ValidChanged);
            Params.Runtime.OptimizeData.ForceController.GetVar().ValidChanged += new EventHandler(this.ForceController_ValidChanged);
            // The info icon depends on both the auxiliary mass validity and the mass info value,
            // so both events lead to OnMassInfoChanged.
            Params.Runtime.OptimizeData.PositionData.PositionTableEntry.AuxiliaryMass.ValidChanged += new EventHandler(MassInfoChanged);
            Params.Runtime.OptimizeData.PositionData.PositionTableEntry.MassInfo.ValueChanged += new EventHandler(MassInfoChanged);
            this.ServiceProvider.TransTable.LanguageChanged += new EventHandler(this.TransTable_LanguageChanged);
            ((IDrivesVarsT)Params).Drives.Device.Status.Online.ValueChanged += new EventHandler(this.Online_ValueChanged);

            // InitRecordNumbers fills the combo and selects record 1, and UpdateForceTabPage
            // applies DisableForce. The last two calls set the mass label and the info icon from
            // the current state.
            this.UpdateTabPageTitles();
            this.InitRecordNumbers();
            this.UpdateForceTabPage();
            this.OnSystemOfUnitsTableChanged();
            this.OnMassInfoChanged();
        }

        /// <summary>
        /// rebuilds the record number list whenever the online state changes
        /// </summary>
        void Online_ValueChanged(object sender, EventArgs e)
        {
            // The rebuild reads DriveRecordsExtension again for the record count and moves the
            // selection back to record 1.
            this.InitRecordNumbers();
        }
        /// <summary>
        /// Any change of the TORNETOR control status, whether control is gained or lost, switches
        /// optimizing off. The Params check covers events that arrive when no parameters are
        /// available.
        /// </summary>
        void TornetorControlValueChanged(object sender, EventArgs e)
        {
            if (Params != null)
            {
                Params.Runtime.Mode.Optimizing.Value = false;
            }
        }

        /// <summary>
        /// Removes the handlers InitSP added, then runs the base cleanup. Removing with a new
        /// delegate works because C# delegates compare equal when target and method match.
        /// </summary>
        protected override void CleanupSP()
        {
            // Callback handler
            ((IDrivesVarsT)Params).Drives.Device.Status.TORNETORControl.ValueChanged -= new EventHandler(this.TornetorControlValueChanged);
            Params.Runtime.Mode.Optimizing.ValueChanging -= new Variable.VariableChangingEventHandler(Optimizing_ValueChanging);
            Params.Runtime.Mode.Optimizing.ValueChanged -= new EventHandler(this.Optimizing_ValueChanged);
            Params.CMAX.Axis[0].DisableForce.ValueChanged -= new EventHandler(this.DisableForce_ValueChanged);
            Params.CMAX.Axis[0].Configuration.Cylinder.Type.ValueChanged -= new EventHandler(this.CylinderType_ValueChanged);
            Params.CMAX.Axis[0].SystemOfMeasurement.SystemOfUnitsTable.ValueChanged -= new EventHandler(SystemOfUnitsTableChanged);
            Params.Runtime.OptimizeData.PositionData.PositionTableEntry.GetVar().ValidChanged -= new EventHandler(this.PositionTableEntry_ValidChanged);
            Params.Runtime.OptimizeData.PositionController.GetVar().ValidChanged -= new EventHandler(this.PositionController_ValidChanged);
            Params.Runtime.OptimizeData.ForceController.GetVar().ValidChanged -= new EventHandler(this.ForceController_ValidChanged);
            Params.Runtime.OptimizeData.PositionData.PositionTableEntry.AuxiliaryMass.ValidChanged -= new EventHandler(MassInfoChanged);
            Params.Runtime.OptimizeData.PositionData.PositionTableEntry.MassInfo.ValueChanged -= new EventHandler(MassInfoChanged);
            this.ServiceProvider.TransTable.LanguageChanged -= new EventHandler(this.TransTable_LanguageChanged);
            ((IDrivesVarsT)Params).Drives.Device.Status.Online.ValueChanged -= new EventHandler(this.Online_ValueChanged);

            // base class
            base.CleanupSP();
        }

        /// <summary>
        /// Called when the page is shown. It registers the after-synchronize callback and sets the
        /// panel step sizes for the current cylinder type. Each call must be matched by
        /// OnDeselection, which unregisters the same handler.
        /// </summary>
        public void OnSelection()
        {
            // Callback Registration
            this.ServiceProvider.RegCommandHandler("AfterSynchronizeCommand", OnAfterSynchronize);
            // Update Signal Modifiers
            this.UpdateOptimizeModifiers();
        }

        /// <summary>
        /// Leaving the page always ends optimizing. If optimizing was on, the flag change runs
        /// Optimizing_ValueChanged, which detaches all panel edit handlers.
        /// </summary>
        public void OnDeselection()
        {
            // Callback Deregistration
            this.ServiceProvider.UnregCommandHandler("AfterSynchronizeCommand", OnAfterSynchronize);
            // Turn off Optimizer
            Params.Runtime.Mode.Optimizing.Value = false;
        }

        /// <summary>
        /// Sets step sizes for each panel. The mass, acceleration and deceleration panels take the
        /// linear or rotative set according to IsLinear; for example, a rotative cylinder gets big
        /// steps of plus or minus 10 and small steps of plus or minus 1. The six controller panels
        /// always get plus or minus 1 and 0.1. Runs again on page selection and when the cylinder
        /// type changes.
        /// </summary>
        private void UpdateOptimizeModifiers()
        {
            // Unit specific modifiers
            if (Params.CMAX.Axis[0].Configuration.Cylinder.IsLinear.Value)
            {
                optimizeValuePanelAuxiliaryMass.BigIncrease = LinearMassBigIncrease;
                optimizeValuePanelAcceleration.BigIncrease = LinearAccelerationBigIncrease;
                optimizeValuePanelDeceleration.BigIncrease = LinearAccelerationBigIncrease;
                optimizeValuePanelAuxiliaryMass.SmallIncrease = LinearMassSmallIncrease;
                optimizeValuePanelAcceleration.SmallIncrease = LinearAccelerationSmallIncrease;
                optimizeValuePanelDeceleration.SmallIncrease = LinearAccelerationSmallIncrease;
                optimizeValuePanelAuxiliaryMass.SmallDecrease = LinearMassSmallDecrease;
                optimizeValuePanelAcceleration.SmallDecrease = LinearAccelerationSmallDecrease;
                optimizeValuePanelDeceleration.SmallDecrease = LinearAccelerationSmallDecrease;
                optimizeValuePanelAuxiliaryMass.BigDecrease = LinearMassBigDecrease;
                optimizeValuePanelAcceleration.BigDecrease = LinearAccelerationBigDecrease;
                optimizeValuePanelDeceleration.BigDecrease = LinearAccelerationBigDecrease;
            }
            else
            {
                optimizeValuePanelAuxiliaryMass.BigIncrease = RotativeMassBigIncrease;
                optimizeValuePanelAcceleration.BigIncrease = RotativeAccelerationBigIncrease;
                optimizeValuePanelDeceleration.BigIncrease = RotativeAccelerationBigIncrease;
                optimizeValuePanelAuxiliaryMass.SmallIncrease = RotativeMassSmallIncrease;
                optimizeValuePanelAcceleration.SmallIncrease = RotativeAccelerationSmallIncrease;
                optimizeValuePanelDeceleration.SmallIncrease = RotativeAccelerationSmallIncrease;
                optimizeValuePanelAuxiliaryMass.SmallDecrease = RotativeMassSmallDecrease;
                optimizeValuePanelAcceleration.SmallDecrease = RotativeAccelerationSmallDecrease;
                optimizeValuePanelDeceleration.SmallDecrease = RotativeAccelerationSmallDecrease;
                optimizeValuePanelAuxiliaryMass.BigDecrease = RotativeMassBigDecrease;
                optimizeValuePanelAcceleration.BigDecrease = RotativeAccelerationBigDecrease;
                optimizeValuePanelDeceleration.BigDecrease = RotativeAccelerationBigDecrease;
            }

            // Unit non-sensitive modifiers
            optimizeValuePanelPositionGainFactor.BigIncrease = AmplificationBigIncrease;
            optimizeValuePanelPositionDampingFactor.BigIncrease = AmplificationBigIncrease;
            optimizeValuePanelPositionFilterFactor.BigIncrease = AmplificationBigIncrease;

            optimizeValuePanelForceGainFactor.BigIncrease = AmplificationBigIncrease;
            optimizeValuePanelForceDynamicAmplification.BigIncrease = AmplificationBigIncrease;
            optimizeValuePanelForceFilterFactor.BigIncrease = AmplificationBigIncrease;

            optimizeValuePanelPositionGainFactor.SmallIncrease = AmplificationSmallIncrease;
            optimizeValuePanelPositionDampingFactor.SmallIncrease = AmplificationSmallIncrease;
            optimizeValuePanelPositionFilterFactor.SmallIncrease = AmplificationSmallIncrease;

            optimizeValuePanelForceGainFactor.SmallIncrease = AmplificationSmallIncrease;
            optimizeValuePanelForceDynamicAmplification.SmallIncrease = AmplificationSmallIncrease;
            optimizeValuePanelForceFilterFactor.SmallIncrease = AmplificationSmallIncrease;

            optimizeValuePanelPositionGainFactor.SmallDecrease = AmplificationSmallDecrease;
            optimizeValuePanelPositionDampingFactor.SmallDecrease = AmplificationSmallDecrease;
            optimizeValuePanelPositionFilterFactor.SmallDecrease = AmplificationSmallDecrease;

            optimizeValuePanelForceGainFactor.SmallDecrease = AmplificationSmallDecrease;
            optimizeValuePanelForceDynamicAmplification.SmallDecrease = AmplificationSmallDecrease;
            optimizeValuePanelForceFilterFactor.SmallDecrease = AmplificationSmallDecrease;

            optimizeValuePanelPositionGainFactor.BigDecrease = AmplificationBigDecrease;
            optimizeValuePanelPositionDampingFactor.BigDecrease = AmplificationBigDecrease;
            optimizeValuePanelPositionFilterFactor.BigDecrease = AmplificationBigDecrease;

            optimizeValuePanelForceGainFactor.BigDecrease = AmplificationBigDecrease;
            optimizeValuePanelForceDynamicAmplification.BigDecrease = AmplificationBigDecrease;
            optimizeValuePanelForceFilterFactor.BigDecrease = AmplificationBigDecrease;
        }

   
        #endregion Override Base Implementation

        /// <summary>
        /// Loads the drive record at a zero-based index (the combo item minus one) into the runtime
        /// entry, but only while optimizing; otherwise nothing is read or changed. Example:
        /// selecting record 5 gives index 4, so PositionTableIndex becomes 4,
        /// ReadOptimizeRecordCommand is sent with 4 and the trace trigger value becomes 5.
        /// </summary>
        private void SetPositionTableItem(int index)
        {
            if (Params.Runtime.Mode.Optimizing.Value)
            {
                // The three position-data edit handlers are detached first and attached again at
                // the end. Repeated calls therefore leave exactly one subscription each, and the
                // limit assignments below run with no handler attached.
                optimizeValuePanelAuxiliaryMass.OptimizeValueChanged -= new EventHandler(this.optimizeValuePanelAuxiliaryMass_OptimizeValueChanged);
                optimizeValuePanelAcceleration.OptimizeValueChanged -= new EventHandler(this.optimizeValuePanelAcceleration_OptimizeValueChanged);
                optimizeValuePanelDeceleration.OptimizeValueChanged -= new EventHandler(this.optimizeValuePanelDeceleration_OptimizeValueChanged);
                

                Params.Runtime.OptimizeData.PositionData.PositionTableIndex.Value = index;
                this.ServiceProvider.SendCommand("ReadOptimizeRecordCommand", new CommandEventArgs(index));
                // The trigger condition of the third trace type is one-based again, matching the
                // record number shown in the combo.
                Params.CMAX.Axis[0].TraceConfiguration.TraceTypeList[2].TriggerConditionValue.Value = (uint)(index + 1);

                // Mass and acceleration limits are set here, not in InitSP. Deceleration uses the
                // same limits as acceleration.
                this.optimizeValuePanelAuxiliaryMass.UpperLimitValueVar = Params.CMAX.Axis[0].Limits.Application.Mass.Maximum.FullName;
                this.optimizeValuePanelAuxiliaryMass.LowerLimitValueVar = Params.CMAX.Axis[0].Limits.Application.Mass.Minimum.FullName;
                this.optimizeValuePanelAcceleration.UpperLimitValueVar = Params.CMAX.Axis[0].Limits.Application.Acceleration.Maximum.FullName;
                this.optimizeValuePanelAcceleration.LowerLimitValueVar = Params.CMAX.Axis[0].Limits.Application.Acceleration.Minimum.FullName;
                this.optimizeValuePanelDeceleration.UpperLimitValueVar = Params.CMAX.Axis[0].Limits.Application.Acceleration.Maximum.FullName;
                this.optimizeValuePanelDeceleration.LowerLimitValueVar = Params.CMAX.Axis[0].Limits.Application.Acceleration.Minimum.FullName;
                
                
                this.optimizeValuePanelAuxiliaryMass.OptimizeValueChanged += new EventHandler(this.optimizeValuePanelAuxiliaryMass_OptimizeValueChanged);
                this.optimizeValuePanelAcceleration.OptimizeValueChanged += new EventHandler(this.optimizeValuePanelAcceleration_OptimizeValueChanged);
                this.optimizeValuePanelDeceleration.OptimizeValueChanged += new EventHandler(this.optimizeValuePanelDeceleration_OptimizeValueChanged);
            }

        }

        /// <summary>
        /// Fills the combo with record numbers 1 through 128 when the device supports the drive
        /// records extension, otherwise 1 through 64, and selects the first.
        /// </summary>
        private void InitRecordNumbers()
        {
            int numRecords = Params.Runtime.DeviceSupports.DriveRecordsExtension.Value ? 128 : 64;
            this.comboBoxRecordNumber.Items.Clear();
            for (int i = 1; i <= numRecords; i++)
            {
                this.comboBoxRecordNumber.Items.Add(i);
            }
            // Setting SelectedIndex can raise SelectedIndexChanged. That runs
            // cbxRecordNumber_SelectedIndexChanged, which may offer to accept unsaved data and
            // then loads record 1 if optimizing.
            this.comboBoxRecordNumber.SelectedIndex = 0;
        }

        /// <summary>
        /// Works out every enabled state in one place. Mass editing needs optimizing and an active
        /// entry, and acceleration and deceleration also need position mode and a standard drive
        /// profile. Example: optimizing with an active entry that is not in position mode enables
        /// mass but deactivates both acceleration panels.
        /// </summary>
        private void UpdateControlElements()
        {
            bool optimizing = false;
            bool activeEntry = false;
            bool motionMode = false;
            bool standardDriveProfile = false;

            // Without a service provider, as in the constructor, all four flags stay false.
            if (this.ServiceProvider != null)
            {
                optimizing = Params.Runtime.Mode.Optimizing.Value;
                activeEntry = Params.Runtime.OptimizeData.PositionData.PositionTableEntry.IsActive.Value;
                motionMode = Params.Runtime.OptimizeData.PositionData.PositionTableEntry.IsPositionMode.Value;
                standardDriveProfile = Params.Runtime.OptimizeData.PositionData.PositionTableEntry.IsStandardDriveProfile.Value;
            }

            // Trace Triggeables
            optimizeValuePanelAuxiliaryMass.Deactivated = !((optimizing) && (activeEntry));
            optimizeValuePanelAcceleration.Deactivated = !((optimizing) && (activeEntry) && (motionMode) && (standardDriveProfile));
            optimizeValuePanelDeceleration.Deactivated = !((optimizing) && (activeEntry) && (motionMode) && (standardDriveProfile));
        
            optimizeValuePanelPositionGainFactor.Deactivated = !optimizing;
            optimizeValuePanelPositionDampingFactor.Deactivated = !optimizing;
            optimizeValuePanelPositionFilterFactor.Deactivated = !optimizing;
            
            optimizeValuePanelForceGainFactor.Deactivated = !optimizing;
            optimizeValuePanelForceDynamicAmplification.Deactivated = !optimizing;
            optimizeValuePanelForceFilterFactor.Deactivated = !optimizing;

            // Records can only be switched while optimizing.
            comboBoxRecordNumber.Enabled = optimizing;


            // Button states depend on the selected tab, and Accept also needs that tab's data
            // group to be valid. When none of the three tabs is selected, both buttons keep their
            // previous state.
            if (this.tabControl.SelectedTab == this.tabPagePositionData)
            {
                buttonAccept.Enabled = ((optimizing) && (activeEntry) && (Params.Runtime.OptimizeData.PositionData.PositionTableEntry.GetVar().Valid));
                buttonReset.Enabled = ((optimizing) && (activeEntry));
            }
            else if (this.tabControl.SelectedTab == this.tabPagePositionController)
            {
                buttonReset.Enabled = optimizing;
                buttonAccept.Enabled = optimizing && (Params.Runtime.OptimizeData.PositionController.GetVar().Valid);
            }
            else if (this.tabControl.SelectedTab == this.tabPageForceController)
            {
                buttonReset.Enabled = optimizing;
                buttonAccept.Enabled = optimizing && (Params.Runtime.OptimizeData.ForceController.GetVar().Valid);
            }
            // Runs last because the info icon follows the mass panel's Deactivated state set
            // above.
            this.OnMassInfoChanged();
        }

        /// <summary>
        /// Adds or removes the force controller tab to match DisableForce. The Contains checks make
        /// a repeated call change nothing.
        /// </summary>
        private void UpdateForceTabPage()
        {
            if (Params.CMAX.Axis[0].DisableForce.Value)
            {
                if (this.tabControl.TabPages.Contains(this.tabPageForceController))
                {
                    this.tabControl.TabPages.Remove(this.tabPageForceController);
                }
            }
            else
            {
                if (!this.tabControl.TabPages.Contains(this.tabPageForceController))
                {
                    this.tabControl.TabPages.Add(this.tabPageForceController);
                }
            }
        }

        /// <summary>
        /// Compares the four edited fields of the runtime entry with its Original snapshot, and the
        /// || stops checking once one differs. cbxRecordNumber_SelectedIndexChanged uses a true
        /// result to offer accepting before another record is loaded.
        /// </summary>
        private bool IsOptimizedPositionDataChanged()
        {
            bool result = false;
            result = result || Params.Runtime.OptimizeData.PositionData.PositionTableEntry.PNU403.Value != Params.Runtime.OptimizeData.PositionData.PositionTableEntry.Original.PNU403.Value;
            result = result || Params.Runtime.OptimizeData.PositionData.PositionTableEntry.AuxiliaryMass.Value != Params.Runtime.OptimizeData.PositionData.PositionTableEntry.Original.AuxiliaryMass.Value;
            result = result || Params.Runtime.OptimizeData.PositionData.PositionTableEntry.Acceleration.Value != Params.Runtime.OptimizeData.PositionData.PositionTableEntry.Original.Acceleration.Value;
            result = result || Params.Runtime.OptimizeData.PositionData.PositionTableEntry.Deceleration.Value != Params.Runtime.OptimizeData.PositionData.PositionTableEntry.Original.Deceleration.Value;            
            return result;
        }

        /// <summary>
        /// Tab titles and tooltips take already translated text rather than translation keys, so
        /// TransTable_LanguageChanged must run this again.
        /// </summary>
        private void UpdateTabPageTitles()
        {
            this.tabPagePositionData.Title = Translations.OptimizeSetData.TranslatedMsg;
            this.tabPagePositionData.ToolTip = Translations.OptimizeSetData.TranslatedMsg;
            this.tabPagePositionController.Title = Translations.OptimizePositionController.TranslatedMsg;
            this.tabPagePositionController.ToolTip = Translations.OptimizePositionController.TranslatedMsg;
            this.tabPageForceController.Title = Translations.OptimizeForceController.TranslatedMsg;
            this.tabPageForceController.ToolTip = Translations.OptimizeForceController.TranslatedMsg;
        }

        private void MassInfoChanged(object sender, EventArgs e)
        {
            OnMassInfoChanged();
        }

        /// <summary>
        /// The info icon is shown only while the mass panel is active, the auxiliary mass is valid
        /// and the mass info is anything other than Green. Its tooltip key comes from CMAXLogic,
        /// and a deactivated panel hides the icon and clears the key.
        /// </summary>
        private void OnMassInfoChanged()
        {
            if (this.optimizeValuePanelAuxiliaryMass.Deactivated)
            {
                this.infoControl0.Visible = false;
                this.infoControl0.TranslationKey = string.Empty;
            }
            else
            {
                CMAXVarsT.MassInfoEnum info = Params.Runtime.OptimizeData.PositionData.PositionTableEntry.MassInfo.Value;
                string tooltip = CMAXLogic.GetMassInfoToolTipTranslationKey(Params.Runtime.OptimizeData.PositionData.PositionTableEntry.MassInfo.Value, this.Translations);
                bool valid = Params.Runtime.OptimizeData.PositionData.PositionTableEntry.AuxiliaryMass.Valid;

                this.infoControl0.Visible = valid && info != CMAXVarsT.MassInfoEnum.Green;
                this.infoControl0.TranslationKey = tooltip;
            }
        }

        /// <summary>
        /// Refreshes the text that translation keys do not update on their own: the tab titles and
        /// the info icon tooltip key.
        /// </summary>
        private void TransTable_LanguageChanged(object sender, EventArgs e)
        {
            this.UpdateTabPageTitles();
            this.OnMassInfoChanged();
        }

        #endregion Methods

        #region Event Callbacks

        /// <summary>
        /// Before switching, unaccepted edits of the previous record can be accepted. The message
        /// box result is read right after SendCommand, so the command handler sets it before
        /// returning, and the accept is sent with empty arguments. The newly selected record is
        /// then loaded, but only while optimizing.
        /// </summary>
        private void cbxRecordNumber_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.IsOptimizedPositionDataChanged())
            {
                MessageBoxCommandEventArgs msgBoxArgs = new MessageBoxCommandEventArgs(Translations.OptimizeAcceptOptimizedDataMessage.ID, Translations.OptimizeAcceptOptimizedDataCaption.ID, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                this.ServiceProvider.SendCommand("ShowMessageBoxCommand", msgBoxArgs);
                if (msgBoxArgs.Result == DialogResult.Yes)
                {
                    this.ServiceProvider.SendCommand("AcceptPositionDataCommand", CommandEventArgs.Empty);
                }
            }            
            this.SetPositionTableItem(((int)this.comboBoxRecordNumber.SelectedItem) - 1);
            this.UpdateControlElements();
        }

        /// <summary>
        /// Position-data edits pass the zero-based index of the selected combo record. These
        /// handlers are attached only by SetPositionTableItem.
        /// </summary>
        private void optimizeValuePanelAuxiliaryMass_OptimizeValueChanged(object sender, EventArgs e)
        {
            this.ServiceProvider.SendCommand("OptimizeAuxiliaryMassCommand", new CommandEventArgs(((int)this.comboBoxRecordNumber.SelectedItem) - 1));            
        }

        private void optimizeValuePanelAcceleration_OptimizeValueChanged(object sender, EventArgs e)
        {
            this.ServiceProvider.SendCommand("OptimizeAccelerationCommand", new CommandEventArgs(((int)this.comboBoxRecordNumber.SelectedItem) - 1));            
        }

        private void optimizeValuePanelDeceleration_OptimizeValueChanged(object sender, EventArgs e)
        {
            this.ServiceProvider.SendCommand("OptimizeDecelerationCommand", new CommandEventArgs(((int)this.comboBoxRecordNumber.SelectedItem) - 1));
        }

        /// <summary>
        /// Controller edits carry no arguments. These six handlers are attached only while
        /// optimizing, by Optimizing_ValueChanged.
        /// </summary>
        private void optimizeValuePanelPositionGainFactor_OptimizeValueChanged(object sender, EventArgs e)
        {
            this.ServiceProvider.SendCommand("OptimizePositionGainFactorCommand", CommandEventArgs.Empty);
        }

        private void optimizeValuePanelPositionDampingFactor_OptimizeValueChanged(object sender, EventArgs e)
        {
            this.ServiceProvider.SendCommand("OptimizePositionDampingFactorCommand", CommandEventArgs.Empty);
        }

        private void optimizeValuePanelPositionFilterFactor_OptimizeValueChanged(object sender, EventArgs e)
        {
            this.ServiceProvider.SendCommand("OptimizePositionFilterFactorCommand", CommandEventArgs.Empty);
        }

        private void optimizeValuePanelForceGainFactor_OptimizeValueChanged(object sender, EventArgs e)
        {
            this.ServiceProvider.SendCommand("OptimizeForceGainFactorCommand", CommandEventArgs.Empty);
        }

        private void optimizeValuePanelForceDynamicAmplification_OptimizeValueChanged(object sender, EventArgs e)
        {
            this.ServiceProvider.SendCommand("OptimizeForceDynamicAmplificationCommand", CommandEventArgs.Empty);
        }

        private void optimizeValuePanelForceFilterFactor_OptimizeValueChanged(object sender, EventArgs e)
        {
            this.ServiceProvider.SendCommand("OptimizeForceFilterFactorCommand", CommandEventArgs.Empty);
        }

        /// <summary>
        /// Reacts to a synchronization only while optimizing. A page parameter reinitializes the
        /// optimize data belonging to that page, and a true BoolVar parameter reinitializes all
        /// three groups and reloads the record. The first matching branch wins, and IsSubclassOf
        /// matches only types derived from the named page class, not the class itself.
        /// </summary>
        private void OnAfterSynchronize(string command, CommandEventArgs e)
        {
            if (Params.Runtime.Mode.Optimizing.Value)
            {
                // Synchronize($PositionController) => update Position- and ForceData
                DrivesMainPage synchronizedPage = e.Parameter as DrivesMainPage;
                if (synchronizedPage != null)
                {
                    if (synchronizedPage.GetType().IsSubclassOf(typeof(ControllerDataPositionPage)))
                    {
                        this.ServiceProvider.SendCommand("InitializePositionControllerOptimizeDataCommand", CommandEventArgs.Empty);
                    }
                    else if (synchronizedPage.GetType().IsSubclassOf(typeof(ControllerDataForcePage)))
                    {
                        this.ServiceProvider.SendCommand("InitializeForceControllerOptimizeDataCommand", CommandEventArgs.Empty);
                    }
                    else if (synchronizedPage.GetType().IsSubclassOf(typeof(ApplicationDataPage)))
                    {
                        this.ServiceProvider.SendCommand("InitializeDefaultsOptimizeDataCommand", CommandEventArgs.Empty);
                    }
                    else if (synchronizedPage.GetType().IsSubclassOf(typeof(DriveRecordsPage)))
                    {
                        // The drive records were synchronized, so the current record is read again
                        // as well.
                        this.ServiceProvider.SendCommand("InitializeDefaultsOptimizeDataCommand", CommandEventArgs.Empty);
                        this.SetPositionTableItem(((int)this.comboBoxRecordNumber.SelectedItem) - 1);
                    }
                }
                else
                {
                    // Synchronize($Connected)
                    BoolVar synchronizedVar = e.Parameter as BoolVar;
                    // A false or non-BoolVar parameter leads only to the final refresh.
                    if ((synchronizedVar != null) && (synchronizedVar.Value))
                    {
                        this.ServiceProvider.SendCommand("InitializePositionControllerOptimizeDataCommand", CommandEventArgs.Empty);
                        this.ServiceProvider.SendCommand("InitializeForceControllerOptimizeDataCommand", CommandEventArgs.Empty);
                        this.ServiceProvider.SendCommand("InitializeDefaultsOptimizeDataCommand", CommandEventArgs.Empty);
                        this.SetPositionTableItem(((int)this.comboBoxRecordNumber.SelectedItem) - 1);
                    }
                }
                // Enabled states are refreshed in every optimizing case, including when no branch
                // matched.
                this.UpdateControlElements();
            }
        }

        /// <summary>
        /// Vetoes switching optimizing on without TORNETOR control. It first sends
        /// OptimizeSynchronizeCommand and then reads the status again, so control gained during
        /// that command lets the switch go ahead. Switching off is never cancelled.
        /// </summary>
        private void Optimizing_ValueChanging(object sender, VariableChangingEventArgs e)
        {
            if (e.NewValue.BoolValue)
            {                
                if (!((IDrivesVarsT)Params).Drives.Device.Status.TORNETORControl.Value)
                {
                    this.ServiceProvider.SendCommand("OptimizeSynchronizeCommand", CommandEventArgs.Empty);
                }
                e.Cancel = !((IDrivesVarsT)Params).Drives.Device.Status.TORNETORControl.Value;
            }
        }

        /// <summary>
        /// When switched on, it initializes the three optimize data groups and attaches the six
        /// controller edit handlers, then SetPositionTableItem loads the record and attaches the
        /// three position-data handlers. When switched off, it detaches all nine. Either way the
        /// enabled states are refreshed.
        /// </summary>
        private void Optimizing_ValueChanged(object sender, EventArgs e)
        {
            if (Params.Runtime.Mode.Optimizing.Value)
            {
                this.ServiceProvider.SendCommand("InitializePositionControllerOptimizeDataCommand", CommandEventArgs.Empty);
                this.ServiceProvider.SendCommand("InitializeForceControllerOptimizeDataCommand", CommandEventArgs.Empty);
                this.ServiceProvider.SendCommand("InitializeDefaultsOptimizeDataCommand", CommandEventArgs.Empty);
                
                this.optimizeValuePanelPositionFilterFactor.OptimizeValueChanged += new EventHandler(this.optimizeValuePanelPositionFilterFactor_OptimizeValueChanged);
                this.optimizeValuePanelPositionDampingFactor.OptimizeValueChanged += new EventHandler(this.optimizeValuePanelPositionDampingFactor_OptimizeValueChanged);
                this.optimizeValuePanelPositionGainFactor.OptimizeValueChanged += new EventHandler(this.optimizeValuePanelPositionGainFactor_OptimizeValueChanged);
                this.optimizeValuePanelForceFilterFactor.OptimizeValueChanged += new EventHandler(this.optimizeValuePanelForceFilterFactor_OptimizeValueChanged);
                this.optimizeValuePanelForceDynamicAmplification.OptimizeValueChanged += new EventHandler(this.optimizeValuePanelForceDynamicAmplification_OptimizeValueChanged);
                this.optimizeValuePanelForceGainFactor.OptimizeValueChanged += new EventHandler(this.optimizeValuePanelForceGainFactor_OptimizeValueChanged);
                this.SetPositionTableItem(((int)this.comboBoxRecordNumber.SelectedItem) - 1);
            }
            else
            {
                // The three position-data handlers are detached here as well, although
                // SetPositionTableItem is what attached them.
                this.optimizeValuePanelAuxiliaryMass.OptimizeValueChanged -= new EventHandler(this.optimizeValuePanelAuxiliaryMass_OptimizeValueChanged);
                this.optimizeValuePanelAcceleration.OptimizeValueChanged -= new EventHandler(this.optimizeValuePanelAcceleration_OptimizeValueChanged);
                this.optimizeValuePanelDeceleration.OptimizeValueChanged -= new EventHandler(this.optimizeValuePanelDeceleration_OptimizeValueChanged);
                this.optimizeValuePanelPositionFilterFactor.OptimizeValueChanged -= new EventHandler(this.optimizeValuePanelPositionFilterFactor_OptimizeValueChanged);
                this.optimizeValuePanelPositionDampingFactor.OptimizeValueChanged -= new EventHandler(this.optimizeValuePanelPositionDampingFactor_OptimizeValueChanged);
                this.optimizeValuePanelPositionGainFactor.OptimizeValueChanged -= new EventHandler(this.optimizeValuePanelPositionGainFactor_OptimizeValueChanged);
                this.optimizeValuePanelForceFilterFactor.OptimizeValueChanged -= new EventHandler(this.optimizeValuePanelForceFilterFactor_OptimizeValueChanged);
                this.optimizeValuePanelForceDynamicAmplification.OptimizeValueChanged -= new EventHandler(this.optimizeValuePanelForceDynamicAmplification_OptimizeValueChanged);
                this.optimizeValuePanelForceGainFactor.OptimizeValueChanged -= new EventHandler(this.optimizeValuePanelForceGainFactor_OptimizeValueChanged);
            }
            this.UpdateControlElements();
        }

        /// <summary>
        /// Acts only on the selected tab. Position data passes the zero-based record index, and the
        /// controller commands take no arguments.
        /// </summary>
        private void buttonAccept_Click(object sender, EventArgs e)
        {
            if (this.tabControl.SelectedTab == this.tabPagePositionData)
            {
                this.ServiceProvider.SendCommand("AcceptPositionDataCommand", new CommandEventArgs(((int)this.comboBoxRecordNumber.SelectedItem) - 1));
            }
            else if (this.tabControl.SelectedTab == this.tabPagePositionController)
            {
                this.ServiceProvider.SendCommand("AcceptPositionControllerCommand", CommandEventArgs.Empty);
            }
            else if (this.tabControl.SelectedTab == this.tabPageForceController)
            {
                this.ServiceProvider.SendCommand("AcceptForceControllerCommand", CommandEventArgs.Empty);
            }
        }

        /// <summary>
        /// Same tab dispatch as buttonAccept_Click, but it sends the reset commands.
        /// </summary>
        private void buttonReset_Click(object sender, EventArgs e)
        {
            if (this.tabControl.SelectedTab == this.tabPagePositionData)
            {
                this.ServiceProvider.SendCommand("ResetPositionDataCommand", new CommandEventArgs(((int)this.comboBoxRecordNumber.SelectedItem) - 1));
            }
            else if (this.tabControl.SelectedTab == this.tabPagePositionController)
            {
                this.ServiceProvider.SendCommand("ResetPositionControllerCommand", CommandEventArgs.Empty);
            }
            else if (this.tabControl.SelectedTab == this.tabPageForceController)
            {
                this.ServiceProvider.SendCommand("ResetForceControllerCommand", CommandEventArgs.Empty);
            }
        }

        private void DisableForce_ValueChanged(object sender, EventArgs e)
        {
            this.UpdateForceTabPage();
        }

        /// <summary>
        /// Step sizes depend on whether the cylinder is linear, so they are set again.
        /// </summary>
        private void CylinderType_ValueChanged(object sender, EventArgs e)
        {
            this.UpdateOptimizeModifiers();
        }

        /// <summary>
        /// Button enabling depends on the selected tab, so it is worked out again.
        /// </summary>
        private void tabControl_SelectionChanged(Crownwood.DotNetMagic.Controls.TabControl sender, Crownwood.DotNetMagic.Controls.TabPage oldPage, Crownwood.DotNetMagic.Controls.TabPage newPage)
        {
            this.UpdateControlElements();
        }

        private void SystemOfUnitsTableChanged(object sender, EventArgs e)
        {
            this.OnSystemOfUnitsTableChanged();
        }

        /// <summary>
        /// Picks the auxiliary panel label from IsLinear: a mass label for linear cylinders and a
        /// moment label otherwise.
        /// </summary>
        private void OnSystemOfUnitsTableChanged()
        {
                if (Params.CMAX.Axis[0].Configuration.Cylinder.IsLinear.Value)
                {
                    optimizeValuePanelAuxiliaryMass.LabelTranslationKey = Translations.DirectModeAuxiliaryMassValuePanel.ID;
                }
                else
                {
                    optimizeValuePanelAuxiliaryMass.LabelTranslationKey = Translations.DirectModeAuxiliaryMomentValuePanel.ID;
                }
        }

        /// <summary>
        /// Validity of the position entry only affects the Accept button on the position data tab.
        /// </summary>
        private void PositionTableEntry_ValidChanged(object sender, EventArgs e)
        {
            this.UpdateControlElements();
        }

        private void PositionController_ValidChanged(object sender, EventArgs e)
        {
            this.UpdateControlElements();
        }

        private void ForceController_ValidChanged(object sender, EventArgs e)
        {
            this.UpdateControlElements();
        }

        #endregion Event Callbacks
    }
}
