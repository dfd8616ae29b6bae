/*
 * Shows and edits the actuator configuration of one axis, chosen by AxisIndex: cylinder type,
 * diameter, length, piston rod, sensor, valve and options, each bound to a variable under
 * Params.CMAX.Axis[AxisIndex].Configuration. InitSP binds the controls, installs combo filters and
 * images, and subscribes to value changes, and CleanupSP removes those same subscriptions, so the
 * two lists must stay paired. Most of the logic is in OnCylinderTypeChanged. For each cylinder
 * type it decides which of the plain, fixed-value combo and custom controls are visible and bound,
 * what is editable, and which product image the cylinder picture opens. The device online flag
 * overrides this through UpdateControls: online, every input is disabled; offline, the inputs are
 * enabled and the cylinder type rules are applied again. The page also builds the adapter that
 * syncs its values with the device and lists the PNUItem entries used by the compatibility test.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.MainPages {
    using System;
    using System.Drawing;
    using Zallevia.EditorSDK.Forms;
    using Zallevia.TORNETOR.PlugInBase.Drives;
    using Zallevia.TORNETOR.PlugInBase.Drives.CopyPaste;
    using Zallevia.TORNETOR.PlugInBase.Drives.Communication;
    using Zallevia.TORNETOR.PlugInImplementation.CMAX.Dialogs;
    using Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes;
    using Zallevia.TORNETOR.PlugInImplementation.CMAX.Manager;
    using Zallevia.TORNETOR.PlugInImplementation.CMAX.Filters;
    using Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.Filters;
    using Zallevia.TORNETOR.PlugInImplementation.CMAX.Controls;
    using Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.PNU;
    using Label = Zallevia.EditorSDK.Forms.Label;

    /// <summary>
    /// Configuration page.
    /// </summary>
    public class ConfigurationPage : AxisMainPage, IPNUExportable {
        private ComboPanel cpValveType;
        private ComboPanel cpCylinderType;
        /// <summary>
        /// Diameter, length and sensor length each have three controls: a plain value panel, a
        /// combo of fixed values and a custom value panel beside that combo. The UpdateCustom
        /// methods choose which of them are visible and bound.
        /// </summary>
        private ValuePanel vpCylinderDiameter;
        private ValuePanel vpCylinderLength;
        /// <summary>
        /// Tag holds the product image index that a double-click passes to ProductImageDialog; -1
        /// turns off both the double-click dialog and the hand cursor.
        /// </summary>
        private IndexedPictureBoxEx ipbCylinderType;
        private IndexedPictureBoxEx ipbValveType;
        private GroupBox gbxActuator;
        private Label lblCylinderDiameterImperial;
        private Label lblCylinderLengthImperial;
        private CheckBox cbxInstalledClampingUnit;
        private ValuePanel vpPistonRodDiameter;
        private CheckBox cbxThroughPistonRod;
        private Label lblPistonRodDiameterImperial;
        private ComboPanel cpSensorType;
        private ValuePanel vpSensorLength;
        private Label lblSensorLengthImperial;
        /// <summary>
        /// Shows the picture selected by ConstructionPictureIndex, which UpdateConstructionPicture
        /// computes; no click or mouse handlers are attached to it.
        /// </summary>
        private IndexedPictureBoxEx ipbConstructionType;
        private GroupBox gbxOptions;
        private Button buttonDetails;
        private CheckBox cbxDoubleAxis;
        private ValuePanel vpCylinderDiameterCustom;
        private ComboPanel cpCylinderDiameter;
        private ValuePanel vpSensorLengthCustom;
        private ComboPanel cpSensorLength;
        private System.Windows.Forms.PictureBox pbSensorInfo;
        /// <summary>
        /// Created on the first click of pbSensorInfo and reused afterwards, so repeated clicks
        /// move and reactivate one dialog instead of opening new ones.
        /// </summary>
        private SensorLengthInfoDialog sensorInfoDialog = null;
        private ComboPanel cpCylinderLength;
        private ValuePanel vpCylinderLengthCustom;
        private GroupBox gbxDgciOptions;
        /// <summary>
        /// The five info icons sit next to the DGCI option checkboxes; UpdateDgciOptions shows them
        /// when the firmware check reports that the device lacks DGCI option support.
        /// </summary>
        private InfoControl infoControl0;
        private InfoControl infoControl4;
        private CheckBox cbxProtectedRecirculatingBallBearingGuide;
        private InfoControl infoControl3;
        private CheckBox cbxLubricationAdapter;
        private InfoControl infoControl2;
        private InfoControl infoControl1;
        private CheckBox cbxAdditionalSlideOnRight;
        private CheckBox cbxAdditionalSlideOnLeft;
        private CheckBox cbxIntegratedClampingUnit;
        /// <summary>
        /// Designer container for the group boxes and picture boxes created with it; Dispose
        /// releases it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Constructor.
        /// </summary>
        public ConfigurationPage() {
            // InitializeComponent must run first, because every control field used below stays
            // null until it creates them.
            InitializeComponent();
            this.ContextMenu = MainContextMenu;
            ResetVisible = false;
            // Each control gets its own bookmark in the page's help file, so help opens on the
            // topic of the control in focus.
            this.HelpInfo.HelpFile = "ConfigurationPage";
            this.cpCylinderType.HelpInfo.Bookmark = "ConfigurationPageCylinderType";
            this.vpCylinderDiameter.HelpInfo.Bookmark = "ConfigurationPageCylinderDiameter";
            this.cpCylinderDiameter.HelpInfo.Bookmark = "ConfigurationPageCylinderDiameterComboBox";
            this.vpCylinderDiameterCustom.HelpInfo.Bookmark = "ConfigurationPageCylinderDiameterCustom";
            this.vpCylinderLength.HelpInfo.Bookmark = "ConfigurationPageCylinderLength";
            this.cpCylinderLength.HelpInfo.Bookmark = "ConfigurationPageCylinderLengthComboBox";
            this.vpCylinderLengthCustom.HelpInfo.Bookmark = "ConfigurationPageCylinderLengthCustom";
            this.vpPistonRodDiameter.HelpInfo.Bookmark = "ConfigurationPageCylinderPistonRodDiameter";
            this.cpSensorType.HelpInfo.Bookmark = "ConfigurationPageSensorType";
            this.vpSensorLength.HelpInfo.Bookmark = "ConfigurationPageSensorLength";
            this.cpSensorLength.HelpInfo.Bookmark = "ConfigurationPageSensorLengthComboBox";
            this.vpSensorLengthCustom.HelpInfo.Bookmark = "ConfigurationPageSensorLengthCustom";
            this.cpValveType.HelpInfo.Bookmark = "ConfigurationPageValveType";
            this.cbxDoubleAxis.HelpInfo.Bookmark = "ConfigurationPageDoubleAxis";
            this.cbxInstalledClampingUnit.HelpInfo.Bookmark = "ConfigurationPageInstalledClampingUnit";
            this.cbxThroughPistonRod.HelpInfo.Bookmark = "ConfigurationPageThroughPistonRod";
            this.cbxIntegratedClampingUnit.HelpInfo.Bookmark = "ConfigurationPageIntegratedClampingUnit";
            this.cbxAdditionalSlideOnLeft.HelpInfo.Bookmark = "ConfigurationPageAdditionalSlideOnLeft";
            this.cbxAdditionalSlideOnRight.HelpInfo.Bookmark = "ConfigurationPageAdditionalSlideOnRight";
            this.cbxLubricationAdapter.HelpInfo.Bookmark = "ConfigurationPageLubricationAdapter";
            this.cbxProtectedRecirculatingBallBearingGuide.HelpInfo.Bookmark = "ConfigurationPageProtectedRecirculatingBallBearingGuide";
            this.buttonDetails.HelpInfo.Bookmark = "ConfigurationPageDetails";
        }

        #region Base class inheritance

        /// <summary>
        /// Do communication adapter custom create.
        /// </summary>
        public override CommunicationAdapter CommunicationAdapter {
            get {
                // A new adapter is built on every get, so the DGCI option check below uses the
                // device support flag as it is at the time of the call.
                var synchronisationUnits = new System.Collections.ArrayList();
                synchronisationUnits.Add(new SynchronisationUnit(cpCylinderType));
                // Diameter and length are registered by translation ID, variable FullName and unit
                // type instead of by a control, because the page switches each of them between a
                // plain, a combo and a custom control. The unit types match those set on the
                // panels in InitSP.
                synchronisationUnits.Add(new SynchronisationUnit(Translations.ConfigurationCylinderDiameterValuePanel.ID, Params.CMAX.Axis[AxisIndex].Configuration.Cylinder.Diameter.FullName, "Diameter"));
                synchronisationUnits.Add(new SynchronisationUnit(Translations.ConfigurationCylinderLengthValuePanel.ID, Params.CMAX.Axis[AxisIndex].Configuration.Cylinder.Length.FullName, UnitTypeManager.GetLengthUnitType(AxisIndex)));
                synchronisationUnits.Add(new SynchronisationUnit(cpSensorType));
                synchronisationUnits.Add(new SynchronisationUnit(vpSensorLength));
                synchronisationUnits.Add(new SynchronisationUnit(cpValveType));
                synchronisationUnits.Add(new SynchronisationUnit(cbxDoubleAxis));
                synchronisationUnits.Add(new SynchronisationUnit(cbxInstalledClampingUnit));
                // The five DGCI option checkboxes are synced only when the device reports DGCI
                // option support; UpdateDgciOptions shows the "not supported" icons for the
                // opposite case.
                if (Params.Runtime.DeviceSupports.DGCIOptions.Value) {
                    synchronisationUnits.Add(new SynchronisationUnit(cbxIntegratedClampingUnit));
                    synchronisationUnits.Add(new SynchronisationUnit(cbxAdditionalSlideOnLeft));
                    synchronisationUnits.Add(new SynchronisationUnit(cbxAdditionalSlideOnRight));
                    synchronisationUnits.Add(new SynchronisationUnit(cbxLubricationAdapter));
                    synchronisationUnits.Add(new SynchronisationUnit(cbxProtectedRecirculatingBallBearingGuide));
                }
                // ArrayList.ToArray with a type argument returns an Array, which must be cast to
                // the typed SynchronisationUnit array the adapter constructor takes.
                return new CMAXCommunicationAdapter(Translations.ConfigurationName.ID, new string[] { UploadMethod }, new string[] { DownloadMethod }, (SynchronisationUnit[])synchronisationUnits.ToArray(typeof(SynchronisationUnit)), true, false);
            }
        }

        /// <summary>
        /// Do custom validation.
        /// </summary>
        public override bool IsValid() {
            // The configuration variable's own Valid flag is checked first; when it is false the
            // base checks are skipped and the page counts as invalid.
            if (Params.CMAX.Axis[AxisIndex].Configuration.GetVar().Valid) {
                return base.IsValid();
            }
            else {
                return false;
            }
        }

        /// <summary>
        /// Do custom Initialize.
        /// </summary>
        protected override void InitSP() {
            base.InitSP();
            InfoLabelTranslationKey = Translations.ConfigurationInfoTitle.ID;
            this.gbxActuator.TranslationKey = Translations.ConfigurationActuatorGroupBox.ID;
            this.cpCylinderType.LabelTranslationKey = Translations.ConfigurationCylinderTypeComboPanel.ID;
            this.vpCylinderDiameter.LabelTranslationKey = Translations.ConfigurationCylinderDiameterValuePanel.ID;
            this.cpCylinderDiameter.LabelTranslationKey = Translations.ConfigurationCylinderDiameterValuePanel.ID;
            this.lblCylinderDiameterImperial.TranslationKey = Translations.ConfigurationCylinderDiameterImperial.ID;
            this.vpCylinderLength.LabelTranslationKey = Translations.ConfigurationCylinderLengthValuePanel.ID;
            this.cpCylinderLength.LabelTranslationKey = Translations.ConfigurationCylinderLengthValuePanel.ID;
            this.lblCylinderLengthImperial.TranslationKey = Translations.ConfigurationCylinderLengthImperial.ID;
            this.cpSensorType.LabelTranslationKey = Translations.ConfigurationSensorTypeComboPanel.ID;
            this.vpSensorLength.LabelTranslationKey = Translations.ConfigurationSensorLengthValuePanel.ID;
            this.cpSensorLength.LabelTranslationKey = Translations.ConfigurationSensorLengthValuePanel.ID;
            this.lblSensorLengthImperial.TranslationKey = Translations.ConfigurationSensorLengthImperial.ID;
            this.cpValveType.LabelTranslationKey = Translations.ConfigurationValveTypeComboPanel.ID;
            this.buttonDetails.TranslationKey = Translations.ConfigurationDetailsButton.ID;
            this.gbxOptions.TranslationKey = Translations.ConfigurationOptionsGroupBox.ID;
            this.vpPistonRodDiameter.LabelTranslationKey = Translations.ConfigurationPistonRodDiameterValuePanel.ID;
            this.cbxThroughPistonRod.TranslationKey = Translations.ConfigurationThroughPistonRodCheckBox.ID;
            this.lblPistonRodDiameterImperial.TranslationKey = Translations.ConfigurationPistonRodDiameterImperial.ID;
            this.cbxDoubleAxis.TranslationKey = Translations.ConfigurationDoubleAxisCheckBox.ID;
            this.cbxInstalledClampingUnit.TranslationKey = Translations.ConfigurationClampingUnitCheckBox.ID;
            this.gbxDgciOptions.TranslationKey = Translations.ConfigurationDGCIOptionsGroupBox.ID;
            this.cbxIntegratedClampingUnit.TranslationKey = Translations.ConfigurationDGCIClampingUnitCheckBox.ID;
            this.cbxAdditionalSlideOnLeft.TranslationKey = Translations.ConfigurationAdditionalSlideOnLeftCheckBox.ID;
            this.cbxAdditionalSlideOnRight.TranslationKey = Translations.ConfigurationAdditionalSlideOnRightCheckBox.ID;
            this.cbxLubricationAdapter.TranslationKey = Translations.ConfigurationLubricationAdapterCheckBox.ID;
            this.cbxProtectedRecirculatingBallBearingGuide.TranslationKey = Translations.ConfigurationProtectedRecirculatingBallBearingGuideCheckBox.ID;
            // All five info icons share the same "not supported by firmware version" text.
            this.infoControl0.TranslationKey = Translations.NotSupportedByFirmwareVersion.ID;
            this.infoControl1.TranslationKey = Translations.NotSupportedByFirmwareVersion.ID;
            this.infoControl2.TranslationKey = Translations.NotSupportedByFirmwareVersion.ID;
            this.infoControl3.TranslationKey = Translations.NotSupportedByFirmwareVersion.ID;
            this.infoControl4.TranslationKey = Translations.NotSupportedByFirmwareVersion.ID;
            // Diameter panels use the fixed unit type "Diameter". Length panels ask
            // UnitTypeManager for this axis, so the unit shown can differ from axis to axis.
            vpCylinderDiameter.UnitType = "Diameter";
            vpCylinderDiameterCustom.UnitType = "Diameter";
            vpCylinderLength.UnitType = UnitTypeManager.GetLengthUnitType(AxisIndex);
            vpCylinderLengthCustom.UnitType = UnitTypeManager.GetLengthUnitType(AxisIndex);
            vpSensorLength.UnitType = UnitTypeManager.GetLengthUnitType(AxisIndex);
            vpSensorLengthCustom.UnitType = UnitTypeManager.GetLengthUnitType(AxisIndex);
            vpPistonRodDiameter.UnitType = "Diameter";
            // These are the starting bindings. The diameter and length combos are linked again,
            // and the plain and custom panels are linked, by the UpdateCustom methods called from
            // OnCylinderTypeChanged.
            cpCylinderType.ValueVarLink = Params.CMAX.Axis[AxisIndex].Configuration.Cylinder.Type;
            cpCylinderLength.ValueVarLink = Params.CMAX.Axis[AxisIndex].Configuration.Cylinder.LengthFixed;
            cpCylinderDiameter.ValueVarLink = Params.CMAX.Axis[AxisIndex].Configuration.Cylinder.DiameterFixed;
            vpPistonRodDiameter.ValueVarLink = Params.CMAX.Axis[AxisIndex].Configuration.Cylinder.PistonRodDiameter;
            cbxThroughPistonRod.CheckedVarLink = Params.CMAX.Axis[AxisIndex].Configuration.Cylinder.ThroughPistonRod;
            cpSensorType.ValueVarLink = Params.CMAX.Axis[AxisIndex].Configuration.Sensor.Type;
            vpSensorLength.ValueVarLink = Params.CMAX.Axis[AxisIndex].Configuration.Sensor.Length;
            cpValveType.ValueVarLink = Params.CMAX.Axis[AxisIndex].Configuration.Valve.Type;
            // The cylinder picture follows its own PictureIndex variable, while the valve picture
            // uses the valve Type value itself as its picture index.
            ipbCylinderType.PictureIndexVar = Params.CMAX.Axis[AxisIndex].Configuration.Cylinder.PictureIndex.FullName;
            ipbValveType.PictureIndexVar = Params.CMAX.Axis[AxisIndex].Configuration.Valve.Type.FullName;
            // The valve picture always has product image index 3, so its double-click dialog and
            // hand cursor stay active. The cylinder picture's Tag, by contrast, changes with the
            // type.
            ipbValveType.Tag = 3;
            cbxDoubleAxis.CheckedVarLink = Params.CMAX.Axis[AxisIndex].Configuration.DoubleAxis;
            cbxInstalledClampingUnit.CheckedVarLink = Params.CMAX.Axis[AxisIndex].Configuration.InstalledClampingUnit;
            cbxIntegratedClampingUnit.CheckedVarLink = Params.CMAX.Axis[AxisIndex].Configuration.IntegratedClampingUnit;
            cbxAdditionalSlideOnLeft.CheckedVarLink = Params.CMAX.Axis[AxisIndex].Configuration.AdditionalSlideOnLeft;
            cbxAdditionalSlideOnRight.CheckedVarLink = Params.CMAX.Axis[AxisIndex].Configuration.AdditionalSlideOnRight;
            cbxLubricationAdapter.CheckedVarLink = Params.CMAX.Axis[AxisIndex].Configuration.LubricationAdapter;
            cbxProtectedRecirculatingBallBearingGuide.CheckedVarLink = Params.CMAX.Axis[AxisIndex].Configuration.ProtectedRecirculatingBallBearingGuide;
            this.ipbConstructionType.PictureIndexVar = Params.CMAX.Axis[AxisIndex].Configuration.ConstructionPictureIndex.FullName;
            // Filters
            cpCylinderType.ComboBoxFilter = new CylinderTypeFilter();
            // The filters narrow the combo entries. The sensor and cylinder size filters depend on
            // AxisIndex; the cylinder type and valve type filters do not.
            cpSensorType.ComboBoxFilter = new SensorTypeFilter(AxisIndex);
            cpSensorLength.ComboBoxFilter = new SensorLengthFilter(AxisIndex);
            cpCylinderDiameter.ComboBoxFilter = new CylinderDiameterFilter(AxisIndex);
            cpCylinderLength.ComboBoxFilter = new CylinderLengthFilter(AxisIndex);
            cpValveType.ComboBoxFilter = new ValveTypeFilter();
            // Image loading
            LoadImages(this.ipbCylinderType, Params.Images.CylinderTypes.FullName);
            LoadImages(this.ipbConstructionType, Params.Images.ConstructionTypes.FullName);
            LoadImages(this.ipbValveType, Params.Images.ValveTypes.FullName);
            // Value changed Event handling
            Params.CMAX.Axis[AxisIndex].Configuration.Cylinder.Type.ValueChanged += CylinderTypeChanged;
            Params.CMAX.Axis[AxisIndex].Configuration.Cylinder.DiameterFixed.ValueChanged += CylinderDiameterFixedChanged;
            Params.CMAX.Axis[AxisIndex].Configuration.Cylinder.Length.ValueChanged += CylinderLengthChanged;
            Params.CMAX.Axis[AxisIndex].Configuration.Cylinder.LengthFixed.ValueChanged += CylinderLengthFixedChanged;
            Params.CMAX.Axis[AxisIndex].Configuration.Sensor.LengthFixed.ValueChanged += SensorLengthFixedChanged;
            Params.CMAX.Axis[AxisIndex].Configuration.Sensor.Type.ValueChanged += SensorTypeChanged;
            // A change event on the whole configuration variable redraws the construction picture
            // and refreshes the tooltips through ConfigurationChanged.
            Params.CMAX.Axis[AxisIndex].Configuration.GetVar().ValueChanged += ConfigurationChanged;
            // System of units
            Params.CMAX.Axis[AxisIndex].SystemOfMeasurement.SystemOfUnits.ValueChanged += SystemOfUnitsValueChanged;
            // OnlineValueChanged
            Params.Drives.Device.Status.Online.ValueChanged += OnlineValueChanged;
            // UpdateControls either disables everything (online) or enables everything and applies
            // the cylinder type rules (offline). The later calls set the construction picture, the
            // sensor info icon, the DGCI options and the tooltips, which UpdateControls leaves
            // unset while online.
            UpdateControls();
            UpdateConstructionPicture();
            UpdateSensorInfoVisibilty();
            UpdateDgciOptions();
            SetPnuToolTips();
        }

        /// <summary>
        /// For diameter, length and sensor length, one tooltip text is computed per variable and
        /// given to both the combo and the plain panel, so whichever of them is visible shows the
        /// same text. The other controls receive the item collection directly.
        /// </summary>
        private void SetPnuToolTips() {
            var pnuItems = PNUItems;
            SetPnuToolTip(cpCylinderType, pnuItems);
            var pnuToolTip = ToolTipText(Params.CMAX.Axis[AxisIndex].Configuration.Cylinder.Length, pnuItems);
            SetPnuToolTip(cpCylinderLength, pnuToolTip);
            SetPnuToolTip(vpCylinderLength, pnuToolTip);
            pnuToolTip = ToolTipText(Params.CMAX.Axis[AxisIndex].Configuration.Cylinder.Diameter, pnuItems);
            SetPnuToolTip(cpCylinderDiameter, pnuToolTip);
            SetPnuToolTip(vpCylinderDiameter, pnuToolTip);
            pnuToolTip = ToolTipText(Params.CMAX.Axis[AxisIndex].Configuration.Sensor.Length, pnuItems);
            SetPnuToolTip(cpSensorLength, pnuToolTip);
            SetPnuToolTip(vpSensorLength, pnuToolTip);
            SetPnuToolTip(vpPistonRodDiameter, pnuItems);
            SetPnuToolTip(cpSensorType, pnuItems);
            SetPnuToolTip(cpValveType, pnuItems);
        }


        /// <summary>
        /// Do custom cleanup.
        /// </summary>
        protected override void CleanupSP() {
            // Removes the handlers added in InitSP before the base cleanup runs; the two lists
            // must match one for one.
            Params.CMAX.Axis[AxisIndex].Configuration.Cylinder.Type.ValueChanged -= CylinderTypeChanged;
            Params.CMAX.Axis[AxisIndex].Configuration.Cylinder.DiameterFixed.ValueChanged -= CylinderDiameterFixedChanged;
            Params.CMAX.Axis[AxisIndex].Configuration.Cylinder.Length.ValueChanged -= CylinderLengthChanged;
            Params.CMAX.Axis[AxisIndex].Configuration.Cylinder.LengthFixed.ValueChanged -= CylinderLengthFixedChanged;
            Params.CMAX.Axis[AxisIndex].Configuration.Sensor.LengthFixed.ValueChanged -= SensorLengthFixedChanged;
            Params.CMAX.Axis[AxisIndex].Configuration.Sensor.Type.ValueChanged -= SensorTypeChanged;
            Params.CMAX.Axis[AxisIndex].Configuration.GetVar().ValueChanged -= ConfigurationChanged;
            Params.CMAX.Axis[AxisIndex].SystemOfMeasurement.SystemOfUnits.ValueChanged -= SystemOfUnitsValueChanged;
            // OnlineValueChanged
            Params.Drives.Device.Status.Online.ValueChanged -= OnlineValueChanged;
            base.CleanupSP();
        }

        /// <summary>
        /// Update all of our controls
        /// </summary>
        public override void OnSelection() {
            // Runs the cylinder type rules again on every selection, including the
            // online-dependent double axis state and the piston rod state.
            base.OnSelection();
            OnCylinderTypeChanged();
        }

        /// <summary>
        /// Reset values to the defaults.
        /// </summary>
        protected override void ResetPage() {
            base.ResetPage();
        }

        /// <summary>
        /// This page provides no copy variables.
        /// </summary>
        public override CopyPasteVariable[] GetCopyVariables() {
            // Returns null rather than an empty array.
            return null;
        }
        #endregion

        #region Event handling

        /// <summary>
        /// UpdateDgciOptions runs after UpdateControls so the DGCI info icons are refreshed while
        /// online as well, when UpdateControls does not call OnCylinderTypeChanged.
        /// </summary>
        private void OnlineValueChanged(object sender, EventArgs e) {
            UpdateControls();
            UpdateDgciOptions();
        }

        private void SystemOfUnitsValueChanged(object sender, EventArgs e) {
            UpdateImperialValues();
        }

        private void SensorTypeChanged(object sender, EventArgs e) {
            // A new sensor type can make the selected fixed sensor length invalid;
            // UpdateCustomSensorLength(true) then switches it to Custom and shows the custom
            // panel.
            UpdateSensorInfoVisibilty();
            UpdateCustomSensorLength(true);
        }

        /// <summary>
        /// Wraps OnCylinderTypeChanged so the same logic can also run from OnSelection and
        /// UpdateControls, which have no event arguments.
        /// </summary>
        private void CylinderTypeChanged(object sender, EventArgs e) {
            OnCylinderTypeChanged();
        }

        /// <summary>
        /// Applies the per-type rules in a fixed order: visibility and bindings first, then the
        /// double axis state and labels, then DGCI options, imperial labels and piston rod state.
        /// EnablePistonRodValues must stay last, because it sets the final piston rod editability
        /// that UpdateCustomCylinderDiameter also changes.
        /// </summary>
        private void OnCylinderTypeChanged() {
            CMAXVarsT.CylinderTypeEnum cylinderType = Params.CMAX.Axis[AxisIndex].Configuration.Cylinder.Type.Value;
            // Starts at -1, so KSL, KS and any unlisted type leave the cylinder picture without a
            // double-click dialog or hand cursor.
            ipbCylinderType.Tag = -1;
            switch (cylinderType) {
                // KSL and KS take free input for diameter, length and sensor length. The other
                // listed types use the fixed-value combo for diameter, and also for length with
                // DGCI and DDLI, and show the sensor length as a read-only plain panel.
                case CMAXVarsT.CylinderTypeEnum.KSL:
                    UpdateCustomCylinderDiameter(true);
                    UpdateCustomCylinderLength(true);
                    // The sensor type combo and an editable sensor length are offered only for KSL
                    // and KS.
                    cpSensorType.ComponentsEnabled = true;
                    vpSensorLength.Editable = true;
                    UpdateCustomSensorLength(true);
                    break;
                case CMAXVarsT.CylinderTypeEnum.KS:
                    UpdateCustomCylinderDiameter(true);
                    UpdateCustomCylinderLength(true);
                    cpSensorType.ComponentsEnabled = true;
                    vpSensorLength.Editable = true;
                    UpdateCustomSensorLength(true);
                    break;
                case CMAXVarsT.CylinderTypeEnum.DGCI:
                    UpdateCustomCylinderDiameter(false);
                    UpdateCustomCylinderLength(false);
                    cpSensorType.ComponentsEnabled = false;
                    vpSensorLength.Editable = false;
                    UpdateCustomSensorLength(false);
                    // Example: with DGCI, Tag 0 makes a double-click on the cylinder picture open
                    // ProductImageDialog with index 0.
                    ipbCylinderType.Tag = 0;
                    break;
                case CMAXVarsT.CylinderTypeEnum.DNCI:
                    UpdateCustomCylinderDiameter(false);
                    UpdateCustomCylinderLength(true);
                    cpSensorType.ComponentsEnabled = false;
                    vpSensorLength.Editable = false;
                    UpdateCustomSensorLength(false);
                    ipbCylinderType.Tag = 1;
                    break;
                case CMAXVarsT.CylinderTypeEnum.DSMI:
                    UpdateCustomCylinderDiameter(false);
                    UpdateCustomCylinderLength(true);
                    cpSensorType.ComponentsEnabled = false;
                    vpSensorLength.Editable = false;
                    UpdateCustomSensorLength(false);
                    ipbCylinderType.Tag = 2;
                    break;
                case CMAXVarsT.CylinderTypeEnum.DDLI:
                    UpdateCustomCylinderDiameter(false);
                    UpdateCustomCylinderLength(false);
                    cpSensorType.ComponentsEnabled = false;
                    vpSensorLength.Editable = false;
                    UpdateCustomSensorLength(false);
                    ipbCylinderType.Tag = 7;
                    break;
                case CMAXVarsT.CylinderTypeEnum.DDPC:
                    UpdateCustomCylinderDiameter(false);
                    UpdateCustomCylinderLength(true);
                    cpSensorType.ComponentsEnabled = false;
                    vpSensorLength.Editable = false;
                    UpdateCustomSensorLength(false);
                    ipbCylinderType.Tag = 6;
                    break;
            }
            switch (cylinderType) {
                // DSMI relabels the length as a swivel angle and the sensor length as a sensor
                // radius, and never allows double axis.
                case CMAXVarsT.CylinderTypeEnum.DSMI:
                    cbxDoubleAxis.Enabled = false;
                    vpCylinderLength.LabelTranslationKey = Translations.ConfigurationSwivelAngleValuePanel.ID;
                    vpSensorLength.LabelTranslationKey = Translations.ConfigurationSensorRadiusValuePanel.ID;
                    break;
                default:
                    // The other types allow double axis only while offline; this overrides the
                    // unconditional enable in UpdateControls.
                    cbxDoubleAxis.Enabled = !Params.Drives.Device.Status.Online.Value;
                    vpCylinderLength.LabelTranslationKey = Translations.ConfigurationCylinderLengthValuePanel.ID;
                    vpSensorLength.LabelTranslationKey = Translations.ConfigurationSensorLengthValuePanel.ID;
                    break;
            }
            UpdateDgciOptions();
            UpdateImperialValues();
            EnablePistonRodValues();
        }

        private void CylinderDiameterFixedChanged(object sender, EventArgs e) {
            // Refreshes the combo layout only for types where CMAXLogic.HasFixedCylinderDiameter
            // holds, so the custom panel shows or hides after a combo change; types using the
            // plain panel are left alone.
            CMAXVarsT.CylinderTypeEnum cylinderType = Params.CMAX.Axis[AxisIndex].Configuration.Cylinder.Type.Value;
            if (CMAXLogic.HasFixedCylinderDiameter(cylinderType)) {
                UpdateCustomCylinderDiameter(false);
            }
        }

        private void CylinderLengthFixedChanged(object sender, EventArgs e) {
            // Same pattern as the diameter handler, using HasFixedCylinderLength and the length
            // controls.
            CMAXVarsT.CylinderTypeEnum cylinderType = Params.CMAX.Axis[AxisIndex].Configuration.Cylinder.Type.Value;
            if (CMAXLogic.HasFixedCylinderLength(cylinderType)) {
                UpdateCustomCylinderLength(false);
            }
        }

        private void CylinderLengthChanged(object sender, EventArgs e) {
            CMAXVarsT.CylinderTypeEnum cylinderType = Params.CMAX.Axis[AxisIndex].Configuration.Cylinder.Type.Value;
            CMAXVarsT.CylinderLengthFixedEnum cylinderLengthFixed = CMAXLogic.GetCylinderLengthFixedEnum(cylinderType, Params.CMAX.Axis[AxisIndex].Configuration.Cylinder.Length.Value, false);
            // NoEnumValue leaves LengthFixed untouched. Any other result is stored, and for a
            // non-Custom member its integer value is written back as the length. Example: a member
            // with integer value 100 sets LengthFixed to that member and Length to 100.
            if (cylinderLengthFixed != CMAXVarsT.CylinderLengthFixedEnum.NoEnumValue) {
                // If this changes LengthFixed, CylinderLengthFixedChanged refreshes the length
                // combo and the custom panel.
                Params.CMAX.Axis[AxisIndex].Configuration.Cylinder.LengthFixed.Value = cylinderLengthFixed;
                if (cylinderLengthFixed != CMAXVarsT.CylinderLengthFixedEnum.Custom) {
                    Params.CMAX.Axis[AxisIndex].Configuration.Cylinder.Length.Value = (int)cylinderLengthFixed;
                }
            }
            // For these types the sensor length is read-only and mirrors the cylinder length;
            // DSMI, KS and KSL keep a sensor length of their own.
            switch (cylinderType) {
                case CMAXVarsT.CylinderTypeEnum.DGCI:
                case CMAXVarsT.CylinderTypeEnum.DNCI:
                case CMAXVarsT.CylinderTypeEnum.DDPC:
                case CMAXVarsT.CylinderTypeEnum.DDLI:
                    Params.CMAX.Axis[AxisIndex].Configuration.Sensor.Length.Value = Params.CMAX.Axis[AxisIndex].Configuration.Cylinder.Length.Value;
                    break;
            }
        }

        private void SensorLengthFixedChanged(object sender, EventArgs e) {
            // Shows or hides the custom sensor length panel to match the new fixed choice.
            UpdateCustomSensorLength(true);
        }

        private void ConfigurationChanged(object sender, EventArgs e) {
            // Both the construction picture and the tooltips depend on several configuration
            // values, so both are refreshed on any configuration change.
            UpdateConstructionPicture();
            SetPnuToolTips();
        }

        private void buttonDetails_Click(object sender, EventArgs e) {
            // Opens the modal hardware details dialog for this axis.
            HardwareDetailsDialog.ShowDialog(this, ServiceProvider, AxisIndex);
        }

        private void ipb_DoubleClick(object sender, EventArgs e) {
            // Tag is an int set in InitSP for the valve picture or in OnCylinderTypeChanged for
            // the cylinder picture; -1 means there is no product image to show.
            int index = (int)(sender as IndexedPictureBoxEx).Tag;
            if (index != -1) {
                ProductImageDialog.ShowDialog(this, ServiceProvider, index);
            }
        }

        private void ipb_MouseEnter(object sender, EventArgs e) {
            IndexedPictureBoxEx ipb = sender as IndexedPictureBoxEx;
            // Shows the hand cursor only when a double-click would open a dialog.
            int index = (int)ipb.Tag;
            if (index != -1) {
                ipb.Cursor = System.Windows.Forms.Cursors.Hand;
            }
        }

        private void ipb_MouseLeave(object sender, EventArgs e) {
            IndexedPictureBoxEx ipb = sender as IndexedPictureBoxEx;
            // Always restores the default cursor, whatever the Tag.
            ipb.Cursor = System.Windows.Forms.Cursors.Default;
        }
        #endregion

        #region CMAX Specific helper methods
        /// <summary>
        /// The DGCI option checkboxes are enabled only for the DGCI type while offline; for any
        /// other type they stay disabled.
        /// </summary>
        private void UpdateDgciOptions() {
            CMAXVarsT.CylinderTypeEnum cylinderType = Params.CMAX.Axis[AxisIndex].Configuration.Cylinder.Type.Value;
            bool isDgci = cylinderType == CMAXVarsT.CylinderTypeEnum.DGCI;

            cbxIntegratedClampingUnit.Enabled = isDgci && !Params.Drives.Device.Status.Online.Value;
            cbxAdditionalSlideOnLeft.Enabled = isDgci && !Params.Drives.Device.Status.Online.Value;
            cbxAdditionalSlideOnRight.Enabled = isDgci && !Params.Drives.Device.Status.Online.Value;
            cbxLubricationAdapter.Enabled = isDgci && !Params.Drives.Device.Status.Online.Value;
            cbxProtectedRecirculatingBallBearingGuide.Enabled = isDgci && !Params.Drives.Device.Status.Online.Value;

            // The icons appear only for DGCI, and only when the firmware check is on and the
            // device lacks DGCI option support. In that same case CommunicationAdapter leaves
            // these checkboxes out of the sync.
            infoControl0.Visible = isDgci && Params.Runtime.CheckFirmwareCompatibility.Value && !Params.Runtime.DeviceSupports.DGCIOptions.Value;
            infoControl1.Visible = isDgci && Params.Runtime.CheckFirmwareCompatibility.Value && !Params.Runtime.DeviceSupports.DGCIOptions.Value;
            infoControl2.Visible = isDgci && Params.Runtime.CheckFirmwareCompatibility.Value && !Params.Runtime.DeviceSupports.DGCIOptions.Value;
            infoControl3.Visible = isDgci && Params.Runtime.CheckFirmwareCompatibility.Value && !Params.Runtime.DeviceSupports.DGCIOptions.Value;
            infoControl4.Visible = isDgci && Params.Runtime.CheckFirmwareCompatibility.Value && !Params.Runtime.DeviceSupports.DGCIOptions.Value;
        }

        private void UpdateSensorInfoVisibilty() {
            // The info icon appears only for the external digital sensor type; clicking it opens
            // the sensor length info dialog.
            pbSensorInfo.Visible = Params.CMAX.Axis[AxisIndex].Configuration.Sensor.Type.Value == CMAXVarsT.SensorTypeEnum.DigitalSensorExternal;
        }

        /// <summary>
        /// Update controls depending on online state
        /// </summary>
        private void UpdateControls() {
            // Online, every input is disabled, so nothing can be changed while connected.
            if (Params.Drives.Device.Status.Online.Value) {
                cpCylinderType.Enabled = false;
                vpCylinderDiameter.Enabled = false;
                cpCylinderDiameter.Enabled = false;
                vpCylinderDiameterCustom.Enabled = false;

                vpCylinderLength.Enabled = false;
                cpCylinderLength.Enabled = false;
                vpCylinderLengthCustom.Enabled = false;

                vpPistonRodDiameter.Enabled = false;

                cpSensorType.Enabled = false;
                vpSensorLength.Enabled = false;
                cpSensorLength.Enabled = false;
                vpSensorLengthCustom.Enabled = false;

                cpValveType.Enabled = false;

                cbxInstalledClampingUnit.Enabled = false;
                cbxDoubleAxis.Enabled = false;
                cbxThroughPistonRod.Enabled = false;
                cbxIntegratedClampingUnit.Enabled = false;
                cbxAdditionalSlideOnLeft.Enabled = false;
                cbxAdditionalSlideOnRight.Enabled = false;
                cbxLubricationAdapter.Enabled = false;
                cbxProtectedRecirculatingBallBearingGuide.Enabled = false;
            }
            else {
                // Offline, everything is enabled first and then narrowed by the cylinder type
                // rules below.
                cpCylinderType.Enabled = true;
                vpCylinderDiameter.Enabled = true;
                cpCylinderDiameter.Enabled = true;
                vpCylinderDiameterCustom.Enabled = true;

                vpCylinderLength.Enabled = true;
                cpCylinderLength.Enabled = true;
                vpCylinderLengthCustom.Enabled = true;

                vpPistonRodDiameter.Enabled = true;

                cpSensorType.Enabled = true;
                vpSensorLength.Enabled = true;
                cpSensorLength.Enabled = true;
                vpSensorLengthCustom.Enabled = true;

                cpValveType.Enabled = true;

                cbxInstalledClampingUnit.Enabled = true;
                cbxDoubleAxis.Enabled = true;
                cbxThroughPistonRod.Enabled = true;
                cbxIntegratedClampingUnit.Enabled = true;
                cbxAdditionalSlideOnLeft.Enabled = true;
                cbxAdditionalSlideOnRight.Enabled = true;
                cbxLubricationAdapter.Enabled = true;
                cbxProtectedRecirculatingBallBearingGuide.Enabled = true;

                // Without this call, enabling everything would leave, for example, double axis
                // enabled for DSMI, the DGCI options enabled for non-DGCI types, and the piston
                // rod controls enabled for types without them.
                OnCylinderTypeChanged();
            }
        }

        /// <summary>
        /// Update control visibility of cylinder diameter controls
        /// </summary>
        /// <param name="useOriginal">True = show the plain value panel</param>
        private void UpdateCustomCylinderDiameter(bool useOriginal) {
            // Example: KS passes true, so the plain panel shows and writes Diameter directly. DNCI
            // passes false, so the combo writes DiameterFixed, and the custom panel appears, bound
            // to Diameter, only when DiameterFixed is Custom.
            if (useOriginal) {
                vpCylinderDiameter.Visible = true;
                vpCylinderDiameterCustom.Visible = false;
                cpCylinderDiameter.Visible = false;
                vpCylinderDiameter.ValueVarLink = Params.CMAX.Axis[AxisIndex].Configuration.Cylinder.Diameter;
                // The hidden controls are detached by setting ValueVar to null, so only the
                // visible controls stay bound to the diameter variables.
                vpCylinderDiameterCustom.ValueVar = null;
                cpCylinderDiameter.ValueVar = null;
            }
            else {
                CMAXVarsT.CylinderTypeEnum cylinderType = Params.CMAX.Axis[AxisIndex].Configuration.Cylinder.Type.Value;
                CMAXVarsT.CylinderDiameterFixedEnum cylinderDiameterFixed = Params.CMAX.Axis[AxisIndex].Configuration.Cylinder.DiameterFixed.Value;
                bool custom = cylinderDiameterFixed == CMAXVarsT.CylinderDiameterFixedEnum.Custom;
                vpCylinderDiameter.Visible = false;
                cpCylinderDiameter.Visible = true;
                vpCylinderDiameterCustom.Visible = custom;
                // For DNCI and DDPC the piston rod is typed only with a Custom diameter;
                // EnablePistonRodValues sets the same rule again at the end of
                // OnCylinderTypeChanged.
                if ((cylinderType == CMAXVarsT.CylinderTypeEnum.DNCI) || (cylinderType == CMAXVarsT.CylinderTypeEnum.DDPC)) {
                    vpPistonRodDiameter.Editable = custom;
                }
                cpCylinderDiameter.ValueVarLink = Params.CMAX.Axis[AxisIndex].Configuration.Cylinder.DiameterFixed;
                if (custom) {
                    vpCylinderDiameterCustom.ValueVarLink = Params.CMAX.Axis[AxisIndex].Configuration.Cylinder.Diameter;
                }
                else {
                    vpCylinderDiameterCustom.ValueVar = null;
                }
            }
        }

        /// <summary>
        /// Update control visibility of cylinder length controls
        /// </summary>
        /// <param name="useOriginal">True = show the plain value panel</param>
        private void UpdateCustomCylinderLength(bool useOriginal) {
            // Same pattern as UpdateCustomCylinderDiameter for the length variables, without the
            // piston rod step.
            if (useOriginal) {
                vpCylinderLength.Visible = true;
                vpCylinderLengthCustom.Visible = false;
                cpCylinderLength.Visible = false;
                vpCylinderLength.ValueVarLink = Params.CMAX.Axis[AxisIndex].Configuration.Cylinder.Length;
                vpCylinderLengthCustom.ValueVar = null;
                cpCylinderLength.ValueVar = null;
            }
            else {
                CMAXVarsT.CylinderTypeEnum cylinderType = Params.CMAX.Axis[AxisIndex].Configuration.Cylinder.Type.Value;
                CMAXVarsT.CylinderLengthFixedEnum cylinderLengthFixed = Params.CMAX.Axis[AxisIndex].Configuration.Cylinder.LengthFixed.Value;
                bool custom = cylinderLengthFixed == CMAXVarsT.CylinderLengthFixedEnum.Custom;
                vpCylinderLength.Visible = false;
                cpCylinderLength.Visible = true;
                vpCylinderLengthCustom.Visible = custom;
                cpCylinderLength.ValueVarLink = Params.CMAX.Axis[AxisIndex].Configuration.Cylinder.LengthFixed;
                if (custom) {
                    vpCylinderLengthCustom.ValueVarLink= Params.CMAX.Axis[AxisIndex].Configuration.Cylinder.Length;
                }
                else {
                    vpCylinderLengthCustom.ValueVar = null;
                }
            }
        }

        /// <summary>
        /// Update sensor length combobox and value control visiblity
        /// </summary>
        /// <param name="editable">Editable, false = DGCI variable based</param>
        private void UpdateCustomSensorLength(bool editable) {
            // The editable case uses the fixed-length combo plus the custom panel; the other case
            // shows only the plain panel.
            if (editable) {
                CMAXVarsT.SensorLengthFixedEnum sensorLengthFixed = Params.CMAX.Axis[AxisIndex].Configuration.Sensor.LengthFixed.Value;
                bool custom = sensorLengthFixed == CMAXVarsT.SensorLengthFixedEnum.Custom;
                // If the fixed length is not valid for the current sensor type, it is forced to
                // Custom so the custom panel shows the current Sensor.Length. Example: after a
                // sensor type change that no longer offers the selected fixed length, the combo
                // shows Custom.
                if (!CMAXLogic.IsValidSensorLengthFixed(Params.CMAX.Axis[AxisIndex].Configuration.Sensor.Type.Value, sensorLengthFixed)) {
                    Params.CMAX.Axis[AxisIndex].Configuration.Sensor.LengthFixed.Value = CMAXVarsT.SensorLengthFixedEnum.Custom;
                    custom = true;
                }
                cpSensorLength.Visible = true;
                vpSensorLength.Visible = false;
                vpSensorLengthCustom.Visible = custom;
                cpSensorLength.ValueVarLink = Params.CMAX.Axis[AxisIndex].Configuration.Sensor.LengthFixed;
                if (custom) {
                    vpSensorLengthCustom.ValueVarLink = Params.CMAX.Axis[AxisIndex].Configuration.Sensor.Length;
                }
                else {
                    vpSensorLengthCustom.ValueVarLink = null;
                }
            }
            else {
                // Read-only case: only the plain panel shows. It keeps its InitSP binding to
                // Sensor.Length, which CylinderLengthChanged fills for the mirrored types.
                vpSensorLength.Visible = true;
                cpSensorLength.Visible = false;
                vpSensorLengthCustom.Visible = false;
            }
        }

        /// <summary>
        /// Set cylinder length to fixed value, if cylinder has one as needed by DSMI, DDPC, DNCI, DGCI
        /// </summary>
        private void UpdateFixedCylinderLength() {
            // For a fixed-length type, marks LengthFixed as Custom when the length no longer
            // equals the selected member's integer value. Example: a member value of 200 with
            // Length 150 gives Custom; Length 200 leaves it as is.
            CMAXVarsT.CylinderTypeEnum cylinderType = Params.CMAX.Axis[AxisIndex].Configuration.Cylinder.Type.Value;
            if (CMAXLogic.HasFixedCylinderLength(cylinderType)) {
                int length = (int)Params.CMAX.Axis[AxisIndex].Configuration.Cylinder.Length.Value;
                CMAXVarsT.CylinderLengthFixedEnum cylinderLengthFixed = Params.CMAX.Axis[AxisIndex].Configuration.Cylinder.LengthFixed.Value;
                if (cylinderLengthFixed != CMAXVarsT.CylinderLengthFixedEnum.Custom) {
                    if (length != (int)cylinderLengthFixed) {
                        Params.CMAX.Axis[AxisIndex].Configuration.Cylinder.LengthFixed.Value = CMAXVarsT.CylinderLengthFixedEnum.Custom;
                    }
                }
            }
        }

        /// <summary>
        /// Update imperial values
        /// </summary>
        private void UpdateImperialValues() {
            // The imperial labels show only in the Imperial system; in any other system all four
            // are hidden.
            if (Params.CMAX.Axis[AxisIndex].SystemOfMeasurement.SystemOfUnits.Value == CMAXVarsT.SystemOfUnitsEnum.Imperial) {
                this.lblCylinderDiameterImperial.Visible = true;
                this.lblPistonRodDiameterImperial.Visible = true;
                // The length labels also need a linear cylinder; for a non-linear one only the
                // diameter labels stay visible.
                if (Params.CMAX.Axis[AxisIndex].Configuration.Cylinder.IsLinear.Value) {
                    this.lblCylinderLengthImperial.Visible = true;
                    this.lblSensorLengthImperial.Visible = true;
                }
                else {
                    this.lblCylinderLengthImperial.Visible = false;
                    this.lblSensorLengthImperial.Visible = false;
                }
            }
            else {
                this.lblCylinderDiameterImperial.Visible = false;
                this.lblPistonRodDiameterImperial.Visible = false;
                this.lblCylinderLengthImperial.Visible = false;
                this.lblSensorLengthImperial.Visible = false;
            }
        }

        /// <summary>
        /// Enable piston rod value depending on cylinder type
        /// </summary>
        private void EnablePistonRodValues() {
            CMAXVarsT.CylinderTypeEnum cylinderType = Params.CMAX.Axis[AxisIndex].Configuration.Cylinder.Type.Value;
            CMAXVarsT.CylinderDiameterFixedEnum cylinderDiameterFixed = Params.CMAX.Axis[AxisIndex].Configuration.Cylinder.DiameterFixed.Value;
            bool custom = cylinderDiameterFixed == CMAXVarsT.CylinderDiameterFixedEnum.Custom;
            // The piston rod controls are enabled only for KS, DNCI and DDPC while offline; every
            // other type disables them.
            bool enable = false;
            switch (cylinderType) {
                case CMAXVarsT.CylinderTypeEnum.KS:
                case CMAXVarsT.CylinderTypeEnum.DNCI:
                case CMAXVarsT.CylinderTypeEnum.DDPC:
                    enable = true;
                    break;
            }
            bool online = Params.Drives.Device.Status.Online.Value;
            vpPistonRodDiameter.Enabled = enable && !online;
            // KS always allows typing the rod diameter. DNCI and DDPC allow it only for a Custom
            // diameter.
            vpPistonRodDiameter.Editable = (cylinderType == CMAXVarsT.CylinderTypeEnum.KS) || (((cylinderType == CMAXVarsT.CylinderTypeEnum.DNCI) || (cylinderType == CMAXVarsT.CylinderTypeEnum.DDPC)) && custom);
            cbxThroughPistonRod.Enabled = enable && !online;
            this.lblPistonRodDiameterImperial.Enabled = enable && !online;
        }

        /// <summary>
        /// Update Construction Picture
        /// </summary>
        private void UpdateConstructionPicture() {
            // Chooses the construction picture index from the type and options and writes it to
            // ConstructionPictureIndex, which ipbConstructionType displays.
            CMAXVarsT.CylinderTypeEnum cylinderType = Params.CMAX.Axis[AxisIndex].Configuration.Cylinder.Type.Value;
            bool doubleAxis = Params.CMAX.Axis[AxisIndex].Configuration.DoubleAxis.Value;
            bool throughPistonRod = Params.CMAX.Axis[AxisIndex].Configuration.Cylinder.ThroughPistonRod.Value;
            bool installedClampingUnit = Params.CMAX.Axis[AxisIndex].Configuration.InstalledClampingUnit.Value;

            switch (cylinderType) {
                case CMAXVarsT.CylinderTypeEnum.KS:
                case CMAXVarsT.CylinderTypeEnum.DNCI:
                case CMAXVarsT.CylinderTypeEnum.DDPC:
                    if (!doubleAxis) {
                        // Example: through piston rod and clamping unit both set give 1 + 2 = 3;
                        // only the clamping unit gives 2; neither gives 0.
                        int index = (throughPistonRod ? 1 : 0) + (installedClampingUnit ? 2 : 0);
                        Params.CMAX.Axis[AxisIndex].Configuration.ConstructionPictureIndex.Value = index;
                    }
                    else {
                        // Double axis overrides the rod and clamping options with index 4.
                        Params.CMAX.Axis[AxisIndex].Configuration.ConstructionPictureIndex.Value = 4;
                    }
                    break;
                case CMAXVarsT.CylinderTypeEnum.DSMI:
                    // DSMI ignores every option and always gets index 7.
                    Params.CMAX.Axis[AxisIndex].Configuration.ConstructionPictureIndex.Value = 7;
                    break;
                default:
                    // All remaining types pick 5 or 6 by double axis alone.
                    if (!doubleAxis) {
                        Params.CMAX.Axis[AxisIndex].Configuration.ConstructionPictureIndex.Value = 5;
                    }
                    else {
                        Params.CMAX.Axis[AxisIndex].Configuration.ConstructionPictureIndex.Value = 6;
                    }
                    break;
            }
        }
        #endregion

        #region IPNUExportable Interface implementation

        /// <summary>
        /// GetPageTranslation key
        /// </summary>
        public string PageTranslationKey {
            get {
                // The same translation key names the communication adapter in
                // CommunicationAdapter.
                return Translations.ConfigurationName.ID;
            }
        }

        /// <summary>
        /// Get export hierarchie sort index
        /// </summary>
        public int ExportNodeIndex {
            get {
                // Fixed sort position of this page in the export hierarchy.
                return 1;
            }
        }

        /// <summary>
        /// Items referenced by this property are used by the compatibility test
        /// </summary>
        public override PNUItemCollection PNUItems {
            get {
                // Built on first access and stored in the pnuItems field; later calls return the
                // same collection, which SetPnuToolTips reads on every configuration change.
                if (pnuItems == null) {
                    pnuItems = new PNUItemCollection();
                    // Fourteen entries, each a parameter number with a sub-index; 1104 and 1143
                    // appear with several sub-indices.
                    pnuItems.Add(new PNUItem(1100, 1));
                    pnuItems.Add(new PNUItem(1101, 1));
                    pnuItems.Add(new PNUItem(1102, 1));
                    pnuItems.Add(new PNUItem(1103, 1));
                    pnuItems.Add(new PNUItem(1104, 1));
                    pnuItems.Add(new PNUItem(1104, 2));
                    pnuItems.Add(new PNUItem(1104, 3));
                    pnuItems.Add(new PNUItem(1104, 4));
                    pnuItems.Add(new PNUItem(1110, 1));
                    pnuItems.Add(new PNUItem(1111, 1));
                    pnuItems.Add(new PNUItem(1120, 1));
                    pnuItems.Add(new PNUItem(1143, 2));
                    pnuItems.Add(new PNUItem(1143, 3));
                    pnuItems.Add(new PNUItem(1143, 4));
                }
                return pnuItems;
            }
        }

        #endregion

        private void PbSensorInfoClick(object sender, EventArgs e) {
            // The dialog is created once, and ServiceProvider is given to it only at creation.
            if (sensorInfoDialog == null) {
                sensorInfoDialog = new SensorLengthInfoDialog();
                sensorInfoDialog.ServiceProvider = ServiceProvider;
            }
            // MousePosition is in screen coordinates, so the dialog opens at the pointer each time
            // the icon is clicked.
            sensorInfoDialog.Location = MousePosition;
            // If the dialog is already open it is only brought to the front; otherwise it is shown
            // modeless with this page as owner.
            if (sensorInfoDialog.Visible) {
                sensorInfoDialog.Activate();
            }
            else {
                sensorInfoDialog.Show(this);
            }
        }

        #region Component Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            // components stays null only if InitializeComponent never ran; the managed components
            // are released only on an explicit dispose.
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and places the controls. The actuator box holds the type, size, sensor and valve
        /// controls, the options box holds the rod, double axis and clamping checkboxes, and the
        /// DGCI box holds its five checkboxes with info icons. The plain, combo and custom controls
        /// of one quantity share a row, for example diameter at y 40 and 41, so only those the
        /// UpdateCustom methods make visible appear there. Click and mouse handlers are wired here
        /// for the sensor info icon, the details button and the cylinder and valve pictures.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfigurationPage));
            this.gbxActuator = new GroupBox(this.components);
            this.pbSensorInfo = new System.Windows.Forms.PictureBox();
            this.cpCylinderDiameter = new ComboPanel();
            this.vpCylinderLengthCustom = new ValuePanel();
            this.vpSensorLengthCustom = new ValuePanel();
            this.cpSensorLength = new ComboPanel();
            this.vpCylinderDiameterCustom = new ValuePanel();
            this.lblSensorLengthImperial = new Label();
            this.vpSensorLength = new ValuePanel();
            this.cpSensorType = new ComboPanel();
            this.lblPistonRodDiameterImperial = new Label();
            this.vpPistonRodDiameter = new ValuePanel();
            this.lblCylinderLengthImperial = new Label();
            this.lblCylinderDiameterImperial = new Label();
            this.cpCylinderType = new ComboPanel();
            this.vpCylinderDiameter = new ValuePanel();
            this.cpValveType = new ComboPanel();
            this.buttonDetails = new Button();
            this.cpCylinderLength = new ComboPanel();
            this.vpCylinderLength = new ValuePanel();
            this.cbxInstalledClampingUnit = new CheckBox();
            this.cbxThroughPistonRod = new CheckBox();
            this.gbxOptions = new GroupBox(this.components);
            this.cbxDoubleAxis = new CheckBox();
            this.ipbConstructionType = new IndexedPictureBoxEx(this.components);
            this.ipbCylinderType = new IndexedPictureBoxEx(this.components);
            this.ipbValveType = new IndexedPictureBoxEx(this.components);
            this.gbxDgciOptions = new GroupBox(this.components);
            this.infoControl0 = new InfoControl();
            this.infoControl4 = new InfoControl();
            this.cbxProtectedRecirculatingBallBearingGuide = new CheckBox();
            this.infoControl3 = new InfoControl();
            this.cbxLubricationAdapter = new CheckBox();
            this.infoControl2 = new InfoControl();
            this.infoControl1 = new InfoControl();
            this.cbxAdditionalSlideOnRight = new CheckBox();
            this.cbxAdditionalSlideOnLeft = new CheckBox();
            this.cbxIntegratedClampingUnit = new CheckBox();
            this.gbxActuator.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbSensorInfo)).BeginInit();
            this.gbxOptions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ipbConstructionType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipbCylinderType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipbValveType)).BeginInit();
            this.gbxDgciOptions.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbxActuator
            // 
            this.gbxActuator.ComponentsEnabled = true;
            this.gbxActuator.Controls.Add(this.pbSensorInfo);
            this.gbxActuator.Controls.Add(this.cpCylinderDiameter);
            this.gbxActuator.Controls.Add(this.vpCylinderLengthCustom);
            this.gbxActuator.Controls.Add(this.vpSensorLengthCustom);
            this.gbxActuator.Controls.Add(this.cpSensorLength);
            this.gbxActuator.Controls.Add(this.vpCylinderDiameterCustom);
            this.gbxActuator.Controls.Add(this.lblSensorLengthImperial);
            this.gbxActuator.Controls.Add(this.vpSensorLength);
            this.gbxActuator.Controls.Add(this.cpSensorType);
            this.gbxActuator.Controls.Add(this.lblPistonRodDiameterImperial);
            this.gbxActuator.Controls.Add(this.vpPistonRodDiameter);
            this.gbxActuator.Controls.Add(this.lblCylinderLengthImperial);
            this.gbxActuator.Controls.Add(this.lblCylinderDiameterImperial);
            this.gbxActuator.Controls.Add(this.cpCylinderType);
            this.gbxActuator.Controls.Add(this.vpCylinderDiameter);
            this.gbxActuator.Controls.Add(this.cpValveType);
            this.gbxActuator.Controls.Add(this.buttonDetails);
            this.gbxActuator.Controls.Add(this.cpCylinderLength);
            this.gbxActuator.Controls.Add(this.vpCylinderLength);
            this.gbxActuator.Location = new Point(8, 28);
            this.gbxActuator.Name = "gbxActuator";
            this.gbxActuator.Size = new Size(502, 230);
            this.gbxActuator.TabIndex = 0;
            this.gbxActuator.TabStop = false;
            this.gbxActuator.Text = "Actuator";
            this.gbxActuator.TranslationKey = "Actuator";
            // 
            // pbSensorInfo
            // 
            this.pbSensorInfo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbSensorInfo.Image = Properties.Resources.Info_16x16;
            this.pbSensorInfo.Location = new Point(161, 138);
            this.pbSensorInfo.Name = "pbSensorInfo";
            this.pbSensorInfo.Size = new Size(16, 16);
            this.pbSensorInfo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbSensorInfo.TabIndex = 70;
            this.pbSensorInfo.TabStop = false;
            this.pbSensorInfo.Click += new EventHandler(this.PbSensorInfoClick);
            // 
            // cpCylinderDiameter
            // 
            this.cpCylinderDiameter.ComboBoxFilter = null;
            this.cpCylinderDiameter.Command = null;
            this.cpCylinderDiameter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cpCylinderDiameter.LabelText = "Cylinder Diameter:";
            this.cpCylinderDiameter.LabelWidth = 174;
            this.cpCylinderDiameter.LinkedVar = null;
            this.cpCylinderDiameter.Location = new Point(8, 40);
            this.cpCylinderDiameter.Name = "cpCylinderDiameter";
            this.cpCylinderDiameter.SelectedIndex = -1;
            this.cpCylinderDiameter.SelectedItem = null;
            this.cpCylinderDiameter.SelectedValue = null;
            this.cpCylinderDiameter.Size = new Size(308, 24);
            this.cpCylinderDiameter.TabIndex = 1;
            // 
            // vpCylinderLengthCustom
            // 
            this.vpCylinderLengthCustom.Command = null;
            this.vpCylinderLengthCustom.DisplayFormat.FormatString = "CD0";
            this.vpCylinderLengthCustom.DisplayFormat.ReadOnly = false;
            this.vpCylinderLengthCustom.EditFormat.FormatString = "CD0";
            this.vpCylinderLengthCustom.EditFormat.ReadOnly = false;
            this.vpCylinderLengthCustom.LabelText = "Cylinder Diameter:";
            this.vpCylinderLengthCustom.LabelWidth = 0;
            this.vpCylinderLengthCustom.LinkedVar = null;
            this.vpCylinderLengthCustom.Location = new Point(322, 64);
            this.vpCylinderLengthCustom.MaxValue = 0D;
            this.vpCylinderLengthCustom.MinValue = 0D;
            this.vpCylinderLengthCustom.Name = "vpCylinderLengthCustom";
            this.vpCylinderLengthCustom.Size = new Size(88, 24);
            this.vpCylinderLengthCustom.TabIndex = 71;
            this.vpCylinderLengthCustom.UnitText = "mm";
            this.vpCylinderLengthCustom.UnitWidth = 30;
            this.vpCylinderLengthCustom.ValueText = "";
            this.vpCylinderLengthCustom.ValueTranslate = false;
            // 
            // vpSensorLengthCustom
            // 
            this.vpSensorLengthCustom.Command = null;
            this.vpSensorLengthCustom.DisplayFormat.FormatString = "CD0";
            this.vpSensorLengthCustom.DisplayFormat.ReadOnly = false;
            this.vpSensorLengthCustom.EditFormat.FormatString = "CD0";
            this.vpSensorLengthCustom.EditFormat.ReadOnly = false;
            this.vpSensorLengthCustom.LabelText = "Cylinder Diameter:";
            this.vpSensorLengthCustom.LabelWidth = 0;
            this.vpSensorLengthCustom.LinkedVar = null;
            this.vpSensorLengthCustom.Location = new Point(322, 136);
            this.vpSensorLengthCustom.MaxValue = 0D;
            this.vpSensorLengthCustom.MinValue = 0D;
            this.vpSensorLengthCustom.Name = "vpSensorLengthCustom";
            this.vpSensorLengthCustom.Size = new Size(88, 24);
            this.vpSensorLengthCustom.TabIndex = 68;
            this.vpSensorLengthCustom.UnitText = "mm";
            this.vpSensorLengthCustom.UnitWidth = 30;
            this.vpSensorLengthCustom.ValueText = "";
            this.vpSensorLengthCustom.ValueTranslate = false;
            // 
            // cpSensorLength
            // 
            this.cpSensorLength.ComboBoxFilter = null;
            this.cpSensorLength.Command = null;
            this.cpSensorLength.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cpSensorLength.LabelText = "Sensor Length:";
            this.cpSensorLength.LabelWidth = 174;
            this.cpSensorLength.LinkedVar = null;
            this.cpSensorLength.Location = new Point(8, 136);
            this.cpSensorLength.Name = "cpSensorLength";
            this.cpSensorLength.SelectedIndex = -1;
            this.cpSensorLength.SelectedItem = null;
            this.cpSensorLength.SelectedValue = null;
            this.cpSensorLength.Size = new Size(308, 24);
            this.cpSensorLength.TabIndex = 67;
            // 
            // vpCylinderDiameterCustom
            // 
            this.vpCylinderDiameterCustom.Command = null;
            this.vpCylinderDiameterCustom.DisplayFormat.FormatString = "CD0";
            this.vpCylinderDiameterCustom.DisplayFormat.ReadOnly = false;
            this.vpCylinderDiameterCustom.EditFormat.FormatString = "CD0";
            this.vpCylinderDiameterCustom.EditFormat.ReadOnly = false;
            this.vpCylinderDiameterCustom.LabelText = "Cylinder Diameter:";
            this.vpCylinderDiameterCustom.LabelWidth = 0;
            this.vpCylinderDiameterCustom.LinkedVar = null;
            this.vpCylinderDiameterCustom.Location = new Point(322, 40);
            this.vpCylinderDiameterCustom.MaxValue = 0D;
            this.vpCylinderDiameterCustom.MinValue = 0D;
            this.vpCylinderDiameterCustom.Name = "vpCylinderDiameterCustom";
            this.vpCylinderDiameterCustom.Size = new Size(88, 24);
            this.vpCylinderDiameterCustom.TabIndex = 2;
            this.vpCylinderDiameterCustom.UnitText = "mm";
            this.vpCylinderDiameterCustom.UnitWidth = 30;
            this.vpCylinderDiameterCustom.ValueText = "";
            this.vpCylinderDiameterCustom.ValueTranslate = false;
            // 
            // lblSensorLengthImperial
            // 
            this.lblSensorLengthImperial.DisplayFormat.ReadOnly = false;
            this.lblSensorLengthImperial.Location = new Point(416, 136);
            this.lblSensorLengthImperial.Name = "lblSensorLengthImperial";
            this.lblSensorLengthImperial.Size = new Size(64, 23);
            this.lblSensorLengthImperial.TabIndex = 66;
            this.lblSensorLengthImperial.Text = "(1.00 in)";
            this.lblSensorLengthImperial.TextAlign = ContentAlignment.MiddleRight;
            this.lblSensorLengthImperial.TextVarLink = null;
            // 
            // vpSensorLength
            // 
            this.vpSensorLength.Command = null;
            this.vpSensorLength.DisplayFormat.FormatString = "CD0";
            this.vpSensorLength.DisplayFormat.ReadOnly = false;
            this.vpSensorLength.EditFormat.FormatString = "CD0";
            this.vpSensorLength.EditFormat.ReadOnly = false;
            this.vpSensorLength.LabelText = "Sensor Length:";
            this.vpSensorLength.LabelWidth = 174;
            this.vpSensorLength.LinkedVar = null;
            this.vpSensorLength.Location = new Point(8, 136);
            this.vpSensorLength.MaxValue = 0D;
            this.vpSensorLength.MinValue = 0D;
            this.vpSensorLength.Name = "vpSensorLength";
            this.vpSensorLength.Size = new Size(308, 24);
            this.vpSensorLength.TabIndex = 6;
            this.vpSensorLength.UnitText = "mm";
            this.vpSensorLength.UnitWidth = 60;
            this.vpSensorLength.ValueText = "";
            this.vpSensorLength.ValueTranslate = false;
            // 
            // cpSensorType
            // 
            this.cpSensorType.ComboBoxFilter = null;
            this.cpSensorType.Command = null;
            this.cpSensorType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cpSensorType.LabelText = "Sensor Type:";
            this.cpSensorType.LabelWidth = 174;
            this.cpSensorType.LinkedVar = null;
            this.cpSensorType.Location = new Point(8, 112);
            this.cpSensorType.Name = "cpSensorType";
            this.cpSensorType.SelectedIndex = -1;
            this.cpSensorType.SelectedItem = null;
            this.cpSensorType.SelectedValue = null;
            this.cpSensorType.Size = new Size(488, 24);
            this.cpSensorType.TabIndex = 5;
            // 
            // lblPistonRodDiameterImperial
            // 
            this.lblPistonRodDiameterImperial.DisplayFormat.ReadOnly = false;
            this.lblPistonRodDiameterImperial.Location = new Point(416, 88);
            this.lblPistonRodDiameterImperial.Name = "lblPistonRodDiameterImperial";
            this.lblPistonRodDiameterImperial.Size = new Size(64, 23);
            this.lblPistonRodDiameterImperial.TabIndex = 62;
            this.lblPistonRodDiameterImperial.Text = "(1.00 in)";
            this.lblPistonRodDiameterImperial.TextAlign = ContentAlignment.MiddleRight;
            this.lblPistonRodDiameterImperial.TextVarLink = null;
            // 
            // vpPistonRodDiameter
            // 
            this.vpPistonRodDiameter.Command = null;
            this.vpPistonRodDiameter.DisplayFormat.FormatString = "CD0";
            this.vpPistonRodDiameter.DisplayFormat.ReadOnly = false;
            this.vpPistonRodDiameter.EditFormat.FormatString = "CD0";
            this.vpPistonRodDiameter.EditFormat.ReadOnly = false;
            this.vpPistonRodDiameter.LabelText = "Piston Rod Diameter:";
            this.vpPistonRodDiameter.LabelWidth = 174;
            this.vpPistonRodDiameter.LinkedVar = null;
            this.vpPistonRodDiameter.Location = new Point(8, 88);
            this.vpPistonRodDiameter.MaxValue = 0D;
            this.vpPistonRodDiameter.MinValue = 0D;
            this.vpPistonRodDiameter.Name = "vpPistonRodDiameter";
            this.vpPistonRodDiameter.Size = new Size(308, 24);
            this.vpPistonRodDiameter.TabIndex = 4;
            this.vpPistonRodDiameter.UnitText = "mm";
            this.vpPistonRodDiameter.UnitWidth = 60;
            this.vpPistonRodDiameter.ValueText = "";
            this.vpPistonRodDiameter.ValueTranslate = false;
            // 
            // lblCylinderLengthImperial
            // 
            this.lblCylinderLengthImperial.DisplayFormat.ReadOnly = false;
            this.lblCylinderLengthImperial.Location = new Point(416, 64);
            this.lblCylinderLengthImperial.Name = "lblCylinderLengthImperial";
            this.lblCylinderLengthImperial.Size = new Size(64, 23);
            this.lblCylinderLengthImperial.TabIndex = 56;
            this.lblCylinderLengthImperial.Text = "(1.00 in)";
            this.lblCylinderLengthImperial.TextAlign = ContentAlignment.MiddleRight;
            this.lblCylinderLengthImperial.TextVarLink = null;
            // 
            // lblCylinderDiameterImperial
            // 
            this.lblCylinderDiameterImperial.DisplayFormat.ReadOnly = false;
            this.lblCylinderDiameterImperial.Location = new Point(416, 40);
            this.lblCylinderDiameterImperial.Name = "lblCylinderDiameterImperial";
            this.lblCylinderDiameterImperial.Size = new Size(64, 23);
            this.lblCylinderDiameterImperial.TabIndex = 55;
            this.lblCylinderDiameterImperial.Text = "(1.00 in)";
            this.lblCylinderDiameterImperial.TextAlign = ContentAlignment.MiddleRight;
            this.lblCylinderDiameterImperial.TextVarLink = null;
            // 
            // cpCylinderType
            // 
            this.cpCylinderType.ComboBoxFilter = null;
            this.cpCylinderType.Command = null;
            this.cpCylinderType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cpCylinderType.LabelText = "Cylinder Type:";
            this.cpCylinderType.LabelWidth = 174;
            this.cpCylinderType.LinkedVar = null;
            this.cpCylinderType.Location = new Point(8, 16);
            this.cpCylinderType.Name = "cpCylinderType";
            this.cpCylinderType.SelectedIndex = -1;
            this.cpCylinderType.SelectedItem = null;
            this.cpCylinderType.SelectedValue = null;
            this.cpCylinderType.Size = new Size(488, 24);
            this.cpCylinderType.TabIndex = 0;
            // 
            // vpCylinderDiameter
            // 
            this.vpCylinderDiameter.Command = null;
            this.vpCylinderDiameter.DisplayFormat.FormatString = "CD0";
            this.vpCylinderDiameter.DisplayFormat.ReadOnly = false;
            this.vpCylinderDiameter.EditFormat.FormatString = "CD0";
            this.vpCylinderDiameter.EditFormat.ReadOnly = false;
            this.vpCylinderDiameter.LabelText = "Cylinder Diameter:";
            this.vpCylinderDiameter.LabelWidth = 174;
            this.vpCylinderDiameter.LinkedVar = null;
            this.vpCylinderDiameter.Location = new Point(8, 41);
            this.vpCylinderDiameter.MaxValue = 0D;
            this.vpCylinderDiameter.MinValue = 0D;
            this.vpCylinderDiameter.Name = "vpCylinderDiameter";
            this.vpCylinderDiameter.Size = new Size(308, 24);
            this.vpCylinderDiameter.TabIndex = 2;
            this.vpCylinderDiameter.UnitText = "mm";
            this.vpCylinderDiameter.UnitWidth = 60;
            this.vpCylinderDiameter.ValueText = "";
            this.vpCylinderDiameter.ValueTranslate = false;
            // 
            // cpValveType
            // 
            this.cpValveType.ComboBoxFilter = null;
            this.cpValveType.Command = null;
            this.cpValveType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cpValveType.LabelText = "Valve Type:";
            this.cpValveType.LabelWidth = 174;
            this.cpValveType.LinkedVar = null;
            this.cpValveType.Location = new Point(8, 160);
            this.cpValveType.Name = "cpValveType";
            this.cpValveType.SelectedIndex = -1;
            this.cpValveType.SelectedItem = null;
            this.cpValveType.SelectedValue = null;
            this.cpValveType.Size = new Size(488, 24);
            this.cpValveType.TabIndex = 7;
            // 
            // buttonDetails
            // 
            this.buttonDetails.Command = null;
            this.buttonDetails.Location = new Point(376, 200);
            this.buttonDetails.MouseDownCommand = null;
            this.buttonDetails.MouseUpCommand = null;
            this.buttonDetails.Name = "buttonDetails";
            this.buttonDetails.Size = new Size(104, 23);
            this.buttonDetails.TabIndex = 8;
            this.buttonDetails.Text = "Details";
            this.buttonDetails.Click += new EventHandler(this.buttonDetails_Click);
            // 
            // cpCylinderLength
            // 
            this.cpCylinderLength.ComboBoxFilter = null;
            this.cpCylinderLength.Command = null;
            this.cpCylinderLength.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cpCylinderLength.LabelText = "Cylinder Length:";
            this.cpCylinderLength.LabelWidth = 174;
            this.cpCylinderLength.LinkedVar = null;
            this.cpCylinderLength.Location = new Point(8, 64);
            this.cpCylinderLength.Name = "cpCylinderLength";
            this.cpCylinderLength.SelectedIndex = -1;
            this.cpCylinderLength.SelectedItem = null;
            this.cpCylinderLength.SelectedValue = null;
            this.cpCylinderLength.Size = new Size(308, 24);
            this.cpCylinderLength.TabIndex = 72;
            // 
            // vpCylinderLength
            // 
            this.vpCylinderLength.Command = null;
            this.vpCylinderLength.DisplayFormat.FormatString = "CD0";
            this.vpCylinderLength.DisplayFormat.ReadOnly = false;
            this.vpCylinderLength.EditFormat.FormatString = "CD0";
            this.vpCylinderLength.EditFormat.ReadOnly = false;
            this.vpCylinderLength.LabelText = "Cylinder Length:";
            this.vpCylinderLength.LabelWidth = 174;
            this.vpCylinderLength.LinkedVar = null;
            this.vpCylinderLength.Location = new Point(8, 64);
            this.vpCylinderLength.MaxValue = 0D;
            this.vpCylinderLength.MinValue = 0D;
            this.vpCylinderLength.Name = "vpCylinderLength";
            this.vpCylinderLength.Size = new Size(308, 24);
            this.vpCylinderLength.TabIndex = 3;
            this.vpCylinderLength.UnitText = "mm";
            this.vpCylinderLength.UnitWidth = 60;
            this.vpCylinderLength.ValueText = "";
            this.vpCylinderLength.ValueTranslate = false;
            // 
            // cbxInstalledClampingUnit
            // 
            this.cbxInstalledClampingUnit.CheckAlign = ContentAlignment.MiddleRight;
            this.cbxInstalledClampingUnit.CheckedVarLink = null;
            this.cbxInstalledClampingUnit.Location = new Point(8, 64);
            this.cbxInstalledClampingUnit.Name = "cbxInstalledClampingUnit";
            this.cbxInstalledClampingUnit.Size = new Size(360, 24);
            this.cbxInstalledClampingUnit.TabIndex = 1;
            this.cbxInstalledClampingUnit.Text = "Clamping unit installed";
            // 
            // cbxThroughPistonRod
            // 
            this.cbxThroughPistonRod.CheckAlign = ContentAlignment.MiddleRight;
            this.cbxThroughPistonRod.CheckedVarLink = null;
            this.cbxThroughPistonRod.Location = new Point(8, 16);
            this.cbxThroughPistonRod.Name = "cbxThroughPistonRod";
            this.cbxThroughPistonRod.Size = new Size(360, 24);
            this.cbxThroughPistonRod.TabIndex = 0;
            this.cbxThroughPistonRod.Text = "Through piston rod";
            // 
            // gbxOptions
            // 
            this.gbxOptions.ComponentsEnabled = true;
            this.gbxOptions.Controls.Add(this.cbxDoubleAxis);
            this.gbxOptions.Controls.Add(this.cbxInstalledClampingUnit);
            this.gbxOptions.Controls.Add(this.cbxThroughPistonRod);
            this.gbxOptions.Location = new Point(8, 264);
            this.gbxOptions.Name = "gbxOptions";
            this.gbxOptions.Size = new Size(502, 94);
            this.gbxOptions.TabIndex = 1;
            this.gbxOptions.TabStop = false;
            this.gbxOptions.TranslationKey = "";
            // 
            // cbxDoubleAxis
            // 
            this.cbxDoubleAxis.CheckAlign = ContentAlignment.MiddleRight;
            this.cbxDoubleAxis.CheckedVarLink = null;
            this.cbxDoubleAxis.Location = new Point(8, 40);
            this.cbxDoubleAxis.Name = "cbxDoubleAxis";
            this.cbxDoubleAxis.Size = new Size(360, 24);
            this.cbxDoubleAxis.TabIndex = 3;
            this.cbxDoubleAxis.Text = "Double axis";
            // 
            // ipbConstructionType
            // 
            this.ipbConstructionType.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ipbConstructionType.HelpInfo.Events.GotFocusEvent = false;
            this.ipbConstructionType.HelpInfo.Events.MouseDownEvent = true;
            this.ipbConstructionType.Location = new Point(516, 270);
            this.ipbConstructionType.Name = "ipbConstructionType";
            this.ipbConstructionType.PictureIndex = "";
            this.ipbConstructionType.Pictures = new IndexedPictureEx[0];
            this.ipbConstructionType.Size = new Size(140, 110);
            this.ipbConstructionType.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.ipbConstructionType.TabIndex = 34;
            this.ipbConstructionType.TabStop = false;
            // 
            // ipbCylinderType
            // 
            this.ipbCylinderType.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ipbCylinderType.HelpInfo.Events.GotFocusEvent = false;
            this.ipbCylinderType.HelpInfo.Events.MouseDownEvent = true;
            this.ipbCylinderType.Location = new Point(516, 34);
            this.ipbCylinderType.Name = "ipbCylinderType";
            this.ipbCylinderType.PictureIndex = "";
            this.ipbCylinderType.Pictures = new IndexedPictureEx[0];
            this.ipbCylinderType.Size = new Size(140, 110);
            this.ipbCylinderType.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.ipbCylinderType.TabIndex = 30;
            this.ipbCylinderType.TabStop = false;
            this.ipbCylinderType.DoubleClick += new EventHandler(this.ipb_DoubleClick);
            this.ipbCylinderType.MouseEnter += new EventHandler(this.ipb_MouseEnter);
            this.ipbCylinderType.MouseLeave += new EventHandler(this.ipb_MouseLeave);
            // 
            // ipbValveType
            // 
            this.ipbValveType.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ipbValveType.HelpInfo.Events.GotFocusEvent = false;
            this.ipbValveType.HelpInfo.Events.MouseDownEvent = true;
            this.ipbValveType.Location = new Point(516, 148);
            this.ipbValveType.Name = "ipbValveType";
            this.ipbValveType.PictureIndex = "";
            this.ipbValveType.Pictures = new IndexedPictureEx[0];
            this.ipbValveType.Size = new Size(140, 110);
            this.ipbValveType.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.ipbValveType.TabIndex = 31;
            this.ipbValveType.TabStop = false;
            this.ipbValveType.DoubleClick += new EventHandler(this.ipb_DoubleClick);
            this.ipbValveType.MouseEnter += new EventHandler(this.ipb_MouseEnter);
            this.ipbValveType.MouseLeave += new EventHandler(this.ipb_MouseLeave);
            // 
            // gbxDgciOptions
            // 
            this.gbxDgciOptions.ComponentsEnabled = true;
            this.gbxDgciOptions.Controls.Add(this.infoControl0);
            this.gbxDgciOptions.Controls.Add(this.infoControl4);
            this.gbxDgciOptions.Controls.Add(this.cbxProtectedRecirculatingBallBearingGuide);
            this.gbxDgciOptions.Controls.Add(this.infoControl3);
            this.gbxDgciOptions.Controls.Add(this.cbxLubricationAdapter);
            this.gbxDgciOptions.Controls.Add(this.infoControl2);
            this.gbxDgciOptions.Controls.Add(this.infoControl1);
            this.gbxDgciOptions.Controls.Add(this.cbxAdditionalSlideOnRight);
            this.gbxDgciOptions.Controls.Add(this.cbxAdditionalSlideOnLeft);
            this.gbxDgciOptions.Controls.Add(this.cbxIntegratedClampingUnit);
            this.gbxDgciOptions.Location = new Point(8, 364);
            this.gbxDgciOptions.Name = "gbxDgciOptions";
            this.gbxDgciOptions.Size = new Size(502, 142);
            this.gbxDgciOptions.TabIndex = 35;
            this.gbxDgciOptions.TabStop = false;
            this.gbxDgciOptions.Text = "gbxDgciOptions";
            this.gbxDgciOptions.TranslationKey = null;
            // 
            // infoControl0
            // 
            this.infoControl0.AutoSize = true;
            this.infoControl0.BackgroundImage = ((Image)(resources.GetObject("infoControl0.BackgroundImage")));
            this.infoControl0.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.infoControl0.Command = null;
            this.infoControl0.Cursor = System.Windows.Forms.Cursors.Hand;
            this.infoControl0.LinkedVar = null;
            this.infoControl0.Location = new Point(374, 19);
            this.infoControl0.Name = "infoControl0";
            this.infoControl0.Size = new Size(16, 16);
            this.infoControl0.TabIndex = 5;
            this.infoControl0.TranslationKey = null;
            // 
            // infoControl4
            // 
            this.infoControl4.AutoSize = true;
            this.infoControl4.BackgroundImage = ((Image)(resources.GetObject("infoControl4.BackgroundImage")));
            this.infoControl4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.infoControl4.Command = null;
            this.infoControl4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.infoControl4.LinkedVar = null;
            this.infoControl4.Location = new Point(374, 115);
            this.infoControl4.Name = "infoControl4";
            this.infoControl4.Size = new Size(16, 16);
            this.infoControl4.TabIndex = 9;
            this.infoControl4.TranslationKey = null;
            // 
            // cbxProtectedRecirculatingBallBearingGuide
            // 
            this.cbxProtectedRecirculatingBallBearingGuide.CheckAlign = ContentAlignment.MiddleRight;
            this.cbxProtectedRecirculatingBallBearingGuide.CheckedVarLink = null;
            this.cbxProtectedRecirculatingBallBearingGuide.Location = new Point(8, 112);
            this.cbxProtectedRecirculatingBallBearingGuide.Name = "cbxProtectedRecirculatingBallBearingGuide";
            this.cbxProtectedRecirculatingBallBearingGuide.Size = new Size(360, 24);
            this.cbxProtectedRecirculatingBallBearingGuide.TabIndex = 4;
            this.cbxProtectedRecirculatingBallBearingGuide.Text = "Protected recirculating ball bearing guide (GP)";
            // 
            // infoControl3
            // 
            this.infoControl3.AutoSize = true;
            this.infoControl3.BackgroundImage = ((Image)(resources.GetObject("infoControl3.BackgroundImage")));
            this.infoControl3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.infoControl3.Command = null;
            this.infoControl3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.infoControl3.LinkedVar = null;
            this.infoControl3.Location = new Point(374, 91);
            this.infoControl3.Name = "infoControl3";
            this.infoControl3.Size = new Size(16, 16);
            this.infoControl3.TabIndex = 8;
            this.infoControl3.TranslationKey = null;
            // 
            // cbxLubricationAdapter
            // 
            this.cbxLubricationAdapter.CheckAlign = ContentAlignment.MiddleRight;
            this.cbxLubricationAdapter.CheckedVarLink = null;
            this.cbxLubricationAdapter.Location = new Point(8, 88);
            this.cbxLubricationAdapter.Name = "cbxLubricationAdapter";
            this.cbxLubricationAdapter.Size = new Size(360, 24);
            this.cbxLubricationAdapter.TabIndex = 3;
            this.cbxLubricationAdapter.Text = "Lubrication (C)";
            // 
            // infoControl2
            // 
            this.infoControl2.AutoSize = true;
            this.infoControl2.BackgroundImage = ((Image)(resources.GetObject("infoControl2.BackgroundImage")));
            this.infoControl2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.infoControl2.Command = null;
            this.infoControl2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.infoControl2.LinkedVar = null;
            this.infoControl2.Location = new Point(374, 67);
            this.infoControl2.Name = "infoControl2";
            this.infoControl2.Size = new Size(16, 16);
            this.infoControl2.TabIndex = 7;
            this.infoControl2.TranslationKey = null;
            // 
            // infoControl1
            // 
            this.infoControl1.AutoSize = true;
            this.infoControl1.BackgroundImage = ((Image)(resources.GetObject("infoControl1.BackgroundImage")));
            this.infoControl1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.infoControl1.Command = null;
            this.infoControl1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.infoControl1.LinkedVar = null;
            this.infoControl1.Location = new Point(374, 43);
            this.infoControl1.Name = "infoControl1";
            this.infoControl1.Size = new Size(16, 16);
            this.infoControl1.TabIndex = 6;
            this.infoControl1.TranslationKey = null;
            // 
            // cbxAdditionalSlideOnRight
            // 
            this.cbxAdditionalSlideOnRight.CheckAlign = ContentAlignment.MiddleRight;
            this.cbxAdditionalSlideOnRight.CheckedVarLink = null;
            this.cbxAdditionalSlideOnRight.Location = new Point(8, 64);
            this.cbxAdditionalSlideOnRight.Name = "cbxAdditionalSlideOnRight";
            this.cbxAdditionalSlideOnRight.Size = new Size(360, 24);
            this.cbxAdditionalSlideOnRight.TabIndex = 2;
            this.cbxAdditionalSlideOnRight.Text = "Additional slide on right (KR)";
            // 
            // cbxAdditionalSlideOnLeft
            // 
            this.cbxAdditionalSlideOnLeft.CheckAlign = ContentAlignment.MiddleRight;
            this.cbxAdditionalSlideOnLeft.CheckedVarLink = null;
            this.cbxAdditionalSlideOnLeft.Location = new Point(8, 40);
            this.cbxAdditionalSlideOnLeft.Name = "cbxAdditionalSlideOnLeft";
            this.cbxAdditionalSlideOnLeft.Size = new Size(360, 24);
            this.cbxAdditionalSlideOnLeft.TabIndex = 1;
            this.cbxAdditionalSlideOnLeft.Text = "Additional slide on left (KL)";
            // 
            // cbxIntegratedClampingUnit
            // 
            this.cbxIntegratedClampingUnit.CheckAlign = ContentAlignment.MiddleRight;
            this.cbxIntegratedClampingUnit.CheckedVarLink = null;
            this.cbxIntegratedClampingUnit.Location = new Point(8, 16);
            this.cbxIntegratedClampingUnit.Name = "cbxIntegratedClampingUnit";
            this.cbxIntegratedClampingUnit.Size = new Size(360, 24);
            this.cbxIntegratedClampingUnit.TabIndex = 0;
            this.cbxIntegratedClampingUnit.Text = "Clamping unit (1H-PN)";
            // 
            // ConfigurationPage
            // 
            this.Controls.Add(this.gbxDgciOptions);
            this.Controls.Add(this.ipbConstructionType);
            this.Controls.Add(this.gbxActuator);
            this.Controls.Add(this.ipbCylinderType);
            this.Controls.Add(this.gbxOptions);
            this.Controls.Add(this.ipbValveType);
            this.HelpInfo.Bookmark = "";
            this.HelpInfo.Events.GotFocusEvent = false;
            this.HelpInfo.Events.MouseDownEvent = true;
            this.HelpInfo.HelpFile = null;
            this.Name = "ConfigurationPage";
            this.Size = new Size(1052, 504);
            this.Controls.SetChildIndex(this.ipbValveType, 0);
            this.Controls.SetChildIndex(this.gbxOptions, 0);
            this.Controls.SetChildIndex(this.ipbCylinderType, 0);
            this.Controls.SetChildIndex(this.gbxActuator, 0);
            this.Controls.SetChildIndex(this.ipbConstructionType, 0);
            this.Controls.SetChildIndex(this.gbxDgciOptions, 0);
            this.gbxActuator.ResumeLayout(false);
            this.gbxActuator.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbSensorInfo)).EndInit();
            this.gbxOptions.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ipbConstructionType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipbCylinderType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipbValveType)).EndInit();
            this.gbxDgciOptions.ResumeLayout(false);
            this.gbxDgciOptions.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
