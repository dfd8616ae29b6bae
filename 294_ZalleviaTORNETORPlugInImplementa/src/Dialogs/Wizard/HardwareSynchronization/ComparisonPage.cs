/*
 * Shows, for the axis chosen by AxisIndex, a grid that compares three sets of hardware parameters
 * side by side: the values from automatic hardware identification, the device's hardware
 * configuration and the project configuration. Each time the page becomes active,
 * ComparisonPageSetActive refills the grid from Params. It then asks a new ConfigurationComparer
 * which case applies, and uses the answer to pick a guidance message and to decide whether the
 * upload button is enabled. Clicking that button writes the load action and the upload flags into
 * the axis's HardwareSynchronization parameters and closes the wizard with OK. Pressing Next
 * redirects to "ActionChoicePage" unless the comparer reports replaced components. The handlers
 * share only the controls, Params and AxisIndex; each one builds its own comparer.
 */
using System;
using System.Collections;
using System.ComponentModel;

using Zallevia.Common;
using Zallevia.Common.Registry;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Forms;
using Zallevia.EditorSDK.Forms.Grid;
using Zallevia.TORNETOR.PlugInBase.Communication;
using Zallevia.TORNETOR.PlugInBase.Drives.Dialog.Wizard;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Devices;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Dialogs.Base;

using SourceGrid2;

using Variable = Zallevia.EditorSDK.Data.Variable;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Dialogs.Wizard.HardwareSynchronization
{
    /// <summary>
    /// Wizard page of the hardware synchronization wizard, working on the axis given by the
    /// inherited AxisIndex.
    /// </summary>
    public class ComparisonPage : AxisInternalWizardPage
    {
        #region designer accessors

        /// <summary>
        /// Text column styles of the comparison grid, added in the order detected, device, project.
        /// All three are non-editable, and InitSP replaces their literal captions with translation
        /// keys.
        /// </summary>
        private Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle csDetectedComponents;
        private Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle csDevice;
        private SDataGrid gridAxisDataComparison;
        private Label labelMessage;
        private Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle csTORNETOR;
        // required designer variable.
        private IContainer components = null;
        /// <summary>
        /// Re-enabled or disabled on every activation of the page, depending on what the comparer
        /// reports.
        /// </summary>
        private Button buttonUploadProject;
        #endregion

        public ComparisonPage()
        {
            InitializeComponent();

            // Help file and bookmark for the page as a whole; the child controls get their own
            // bookmarks below.
            this.HelpInfo.HelpFile = "HardwareSynchronizationWizard";
            this.HelpInfo.Bookmark = "ComparisonPage";       // give the bookmark of the item

            this.buttonUploadProject.HelpInfo.Bookmark = "ComparisonPageUploadProject";
            // InitializeComponent has already run at this point, so this bookmark replaces the
            // "AxisDataComparisonGrid" bookmark that the designer code set.
            this.gridAxisDataComparison.HelpInfo.Bookmark = "ComparisonPageAxisDataComparisonGrid";

        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if( components != null )
                    components.Dispose();
            }
            base.Dispose( disposing );
        }

        protected override void InitSP()
        {
            // The base runs first; the keys set afterwards then replace the literal captions
            // ("DetectedHeader", "DeviceHeader", "TORNETORHeader") written by InitializeComponent.
            base.InitSP();
            Banner.TitleTranslationKey = Translations.WizardHardwareSynchronizationComparisonTitle.ID;
            Banner.SubtitleTranslationKey = Translations.WizardHardwareSynchronizationComparisonSubTitle.ID;
            csDetectedComponents.Caption = Translations.DialogHardwareSynchronizationDetectedHeader.ID;
            csDevice.Caption = Translations.DialogHardwareSynchronizationDeviceHeader.ID;
            csTORNETOR.Caption = Translations.DialogHardwareSynchronizationTORNETORHeader.ID;


            this.buttonUploadProject.TranslationKey = Translations.WizardHardwareSynchronizationUploadProjectButton.ID;

        }

        /// <summary>
        /// Builds the layout. The grid is anchored to the top and selects whole columns, while the
        /// label and the button are anchored to the bottom and follow the page when it is resized.
        /// The SetActive and WizardNext handlers are also attached here, so they exist only after
        /// the constructor has called this method.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.gridAxisDataComparison = new SDataGrid();
            this.csDetectedComponents = new Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle();
            this.csDevice = new Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle();
            this.csTORNETOR = new Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle();
            this.labelMessage = new Label();
            this.buttonUploadProject = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.gridAxisDataComparison)).BeginInit();
            this.SuspendLayout();
            // 
            // Banner
            // 
            this.Banner.Size = new System.Drawing.Size(655, 64);
            // 
            // gridAxisDataComparison
            // 
            this.gridAxisDataComparison.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridAxisDataComparison.Autosort = false;
            this.gridAxisDataComparison.BackColor = System.Drawing.SystemColors.Window;
            this.gridAxisDataComparison.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.gridAxisDataComparison.ColumnScaleMode = Zallevia.EditorSDK.Forms.Grid.ColScaleModes.FillAll;
            this.gridAxisDataComparison.ColumnStyles.AddRange(new Zallevia.EditorSDK.Forms.Grid.ColumnStyle[] {
                this.csDetectedComponents,
                this.csDevice,
                this.csTORNETOR});
            this.gridAxisDataComparison.ContextMenuStyle = SourceGrid2.ContextMenuStyle.None;
            this.gridAxisDataComparison.GridToolTipActive = true;
            this.gridAxisDataComparison.HelpInfo.Bookmark = "AxisDataComparisonGrid";
            this.gridAxisDataComparison.Location = new System.Drawing.Point(5, 72);
            this.gridAxisDataComparison.Name = "gridAxisDataComparison";
            this.gridAxisDataComparison.RowHeaderColumn.Comparer = null;
            this.gridAxisDataComparison.RowHeaderColumn.DataStyle.TextAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleLeft;
            this.gridAxisDataComparison.RowHeaderColumn.DataStyle.ToolTipText = null;
            this.gridAxisDataComparison.RowHeaderColumn.Editable = false;
            this.gridAxisDataComparison.RowHeaderColumn.HeaderHeight = 40;
            this.gridAxisDataComparison.RowHeaderColumn.HeaderStyle.ToolTipText = null;
            this.gridAxisDataComparison.RowHeaderColumn.Width = 170;
            this.gridAxisDataComparison.SelectionMode = SourceGrid2.GridSelectionMode.Col;
            this.gridAxisDataComparison.Size = new System.Drawing.Size(645, 284);
            this.gridAxisDataComparison.SmallImageList = null;
            this.gridAxisDataComparison.SpecialKeys = SourceGrid2.GridSpecialKeys.None;
            this.gridAxisDataComparison.TabIndex = 11;
            // 
            // csDetectedComponents
            // 
            this.csDetectedComponents.Caption = "DetectedHeader";
            this.csDetectedComponents.Comparer = null;
            this.csDetectedComponents.DataStyle.DisplayFormat.ReadOnly = false;
            this.csDetectedComponents.DataStyle.EditFormat.ReadOnly = false;
            this.csDetectedComponents.DataStyle.ToolTipText = null;
            this.csDetectedComponents.Editable = false;
            this.csDetectedComponents.HeaderStyle.ToolTipText = null;
            this.csDetectedComponents.MappingName = "";
            this.csDetectedComponents.Translate = true;
            this.csDetectedComponents.Width = 150;
            // 
            // csDevice
            // 
            this.csDevice.Caption = "DeviceHeader";
            this.csDevice.Comparer = null;
            this.csDevice.DataStyle.DisplayFormat.ReadOnly = false;
            this.csDevice.DataStyle.EditFormat.ReadOnly = false;
            this.csDevice.DataStyle.ToolTipText = null;
            this.csDevice.Editable = false;
            this.csDevice.HeaderStyle.ToolTipText = null;
            this.csDevice.MappingName = "";
            this.csDevice.Translate = true;
            this.csDevice.Width = 150;
            // 
            // csTORNETOR
            // 
            this.csTORNETOR.Caption = "TORNETORHeader";
            this.csTORNETOR.Comparer = null;
            this.csTORNETOR.DataStyle.DisplayFormat.ReadOnly = false;
            this.csTORNETOR.DataStyle.EditFormat.ReadOnly = false;
            this.csTORNETOR.DataStyle.ToolTipText = null;
            this.csTORNETOR.Editable = false;
            this.csTORNETOR.HeaderStyle.ToolTipText = null;
            this.csTORNETOR.MappingName = "";
            this.csTORNETOR.Translate = true;
            this.csTORNETOR.Width = 150;
            // 
            // labelMessage
            // 
            this.labelMessage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                                                                              | System.Windows.Forms.AnchorStyles.Right)));
            this.labelMessage.DisplayFormat.ReadOnly = false;
            this.labelMessage.Location = new System.Drawing.Point(8, 368);
            this.labelMessage.Name = "labelMessage";
            this.labelMessage.Size = new System.Drawing.Size(465, 32);
            this.labelMessage.TabIndex = 14;
            this.labelMessage.Text = "Message";
            this.labelMessage.TextVarLink = null;
            this.labelMessage.TextWrap = true;

            // 
                        // buttonUploadProject
            // 
            this.buttonUploadProject.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonUploadProject.Command = null;
            this.buttonUploadProject.Location = new System.Drawing.Point(479, 377);
            this.buttonUploadProject.MouseDownCommand = null;
            this.buttonUploadProject.MouseUpCommand = null;
            this.buttonUploadProject.Name = "buttonUploadProject";
            this.buttonUploadProject.Size = new System.Drawing.Size(168, 23);
            this.buttonUploadProject.TabIndex = 15;
            this.buttonUploadProject.Text = "Upload Project";
            this.buttonUploadProject.Click += new EventHandler(this.ButtonUploadProjectClick);

            // 
            // ComparisonPage
            // 
            this.Controls.Add(this.buttonUploadProject);
            this.Controls.Add(this.gridAxisDataComparison);
            this.Controls.Add(this.labelMessage);
            this.Name = "ComparisonPage";
            this.Size = new System.Drawing.Size(655, 408);
            this.SetActive += new System.ComponentModel.CancelEventHandler(this.ComparisonPageSetActive);
            this.WizardNext += new WizardPageEventHandler(this.ComparisonPageWizardNext);
            this.Controls.SetChildIndex(this.labelMessage, 0);
            this.Controls.SetChildIndex(this.Banner, 0);
            this.Controls.SetChildIndex(this.gridAxisDataComparison, 0);
            this.Controls.SetChildIndex(this.buttonUploadProject, 0);
            ((System.ComponentModel.ISupportInitialize)(this.gridAxisDataComparison)).EndInit();
            this.ResumeLayout(false);

        }

        private void ComparisonPageSetActive(Object sender, CancelEventArgs e)
        {
            // The grid is filled before the message is chosen. It reads Params directly, so it
            // shows values even when the comparer finds nothing detected.
            FillGrid();

            // A fresh comparer is built on each activation so that it reflects the parameter
            // values as they are now.
            ConfigurationComparer comparer = new ConfigurationComparer(this.ServiceProvider, AxisIndex);
            // Both are reset on each activation; otherwise a label hidden or a button disabled on
            // an earlier visit would stay that way.
            labelMessage.Visible = true;
            this.buttonUploadProject.Enabled = true;

            // The first true condition wins, so the order matters. For example, if something is
            // detected, the detected and device configurations are equal and the serial numbers
            // are equal, this test fails and the fourth branch shows the load-device-configuration
            // message. If only the serial numbers differ, this branch applies instead.
            if (!comparer.IsNothingDetected() && comparer.AreDetectedAndDeviceConfigurationsEqual() && !comparer.AreSerialNumbersEqual())
            {
                this.labelMessage.TranslationKey = Translations.WizardHardwareSynchronizationMessageOnlySerialNumbersChanged.ID;
            }
                else if (comparer.IsNothingDetected())
            {
                // With nothing detected the message is hidden. The button stays enabled because
                // the disabling check below also requires something to be detected.
                labelMessage.Visible = false;
            }
            else if (comparer.AreDetectedAndDeviceActuatorsEqual() && !comparer.AreDetectedAndDeviceConfigurationsEqual())
            {
                // Reached only when something is detected and the first branch did not match; the
                // actuators are equal but the configurations differ.
                this.labelMessage.TranslationKey = Translations.WizardHardwareSynchronizationMessageAdoptDetectedHardware.ID;
            }
            else if (comparer.AreDetectedAndDeviceConfigurationsEqual() && comparer.AreSerialNumbersEqual())
            {
                // Equal configurations with differing serial numbers were already caught by the
                // first branch, so this case means everything detected matches the device.
                this.labelMessage.TranslationKey = Translations.WizardHardwareSynchronizationMessageLoadDeviceConfiguration.ID;
            }
            else if (comparer.AreDetectedAndProjectConfigurationsEqual())
            {
                this.labelMessage.TranslationKey = Translations.WizardHardwareSynchronizationMessageWriteTORNETORConfiguration.ID;
            }
            else
            {
                // Used when none of the checks above hold.
                this.labelMessage.TranslationKey = Translations.WizardHardwareSynchronizationMessageReconfigure.ID;
            }

            // Disables upload when something is detected and either the configurations or the
            // serial numbers differ. For example, equal configurations with equal serials keep the
            // button enabled, while differing serials disable it.
            if (!comparer.IsNothingDetected() && (!comparer.AreDetectedAndDeviceConfigurationsEqual() || !comparer.AreSerialNumbersEqual()))
            {
                this.buttonUploadProject.Enabled = false;
            }

            // Back and Next are offered whichever message is shown.
            SetWizardButtons(WizardButtons.Back | WizardButtons.Next);

        }

        private void ComparisonPageWizardNext(object sender, WizardPageEventArgs e)
        {

            // This comparer is built for the current axis, AxisIndex.
            ConfigurationComparer comparer = new ConfigurationComparer(this.ServiceProvider, AxisIndex);

            // When the comparer reports replaced components, e.NewPage is left unchanged and the
            // wizard's own next page is used.
            if (!comparer.AreComponentsReplaced())
            {
                e.NewPage = "ActionChoicePage";
            }
        }

        private void ButtonUploadProjectClick(Object sender, EventArgs e)
        {
            ConfigurationComparer comparer = new ConfigurationComparer(this.ServiceProvider, AxisIndex);

            // The comparer updates the device configuration before the flags below are written.
            comparer.UpdateNewDeviceConfiguration();

            // Both parameters are written to the current axis only, through AxisIndex.
            Params.CMAX.Axis[AxisIndex].HardwareSynchronization.Action.Value = CMAXVarsT.HardwareSynchronizationActionEnum.LoadDeviceConfiguration;
            Params.CMAX.Axis[AxisIndex].HardwareSynchronization.CompleteUpload.Value = true;

            // This is the same condition that disables the button in ComparisonPageSetActive,
            // evaluated again with a new comparer at click time.
            if (!comparer.IsNothingDetected() && (!comparer.AreDetectedAndDeviceConfigurationsEqual() || !comparer.AreSerialNumbersEqual()))
            {
                Params.CMAX.Axis[AxisIndex].HardwareSynchronization.GoOffline.Value = true;
            }

            // DialogResult is set before Close so that the wizard closes with OK as its result.
            this.GetWizard().DialogResult = System.Windows.Forms.DialogResult.OK;
            this.GetWizard().Close();
        }

        private void FillGrid()
        {
            // With DGCI options the grid has 18 rows, numbered 0 to 17, and fills rows 1 to 17.
            // Without them it has 13 rows, 0 to 12, and fills rows 1 to 12. Row 0 is not filled by
            // this method.
            int numOfRows = Params.Runtime.DeviceSupports.DGCIOptions.Value ? 18 : 13;
            // Four columns: the three column styles plus one more column, passed to the Fill*Row
            // helpers by row index.
            gridAxisDataComparison.Redim(numOfRows, 4);

            // Each row gets a translation key and the FullName of three variables, in detected,
            // device and project order, which matches the column styles. The helper picks the
            // formatting from its kind (enum, double, hex, bool).
            FillEnumRow(gridAxisDataComparison, 1, Translations.DialogHardwareSynchronizationCylinderType.ID, Params.CMAX.Axis[AxisIndex].Device.AutoHardwareIdentification.Cylinder.Type.FullName, Params.CMAX.Axis[AxisIndex].Device.DeviceHardwareConfiguration.Cylinder.Type.FullName, Params.CMAX.Axis[AxisIndex].Configuration.Cylinder.Type.FullName, true);
            FillDoubleRow(gridAxisDataComparison, 2, Translations.DialogHardwareSynchronizationCylinderDiameter.ID, Params.CMAX.Axis[AxisIndex].Device.AutoHardwareIdentification.Cylinder.Diameter.FullName, Params.CMAX.Axis[AxisIndex].Device.DeviceHardwareConfiguration.Cylinder.Diameter.FullName, Params.CMAX.Axis[AxisIndex].Configuration.Cylinder.Diameter.FullName, true);
            FillDoubleRow(gridAxisDataComparison, 3, Translations.DialogHardwareSynchronizationCylinderLength.ID, Params.CMAX.Axis[AxisIndex].Device.AutoHardwareIdentification.Cylinder.SmoothedLength.FullName, Params.CMAX.Axis[AxisIndex].Device.DeviceHardwareConfiguration.Cylinder.Length.FullName, Params.CMAX.Axis[AxisIndex].Configuration.Cylinder.Length.FullName, true);

            FillDoubleRow(gridAxisDataComparison, 4, Translations.DialogHardwareSynchronizationPistonRodDiameter.ID, Params.CMAX.Axis[AxisIndex].Device.AutoHardwareIdentification.Cylinder.PistonRodDiameter.FullName, Params.CMAX.Axis[AxisIndex].Device.DeviceHardwareConfiguration.Cylinder.PistonRodDiameter.FullName, Params.CMAX.Axis[AxisIndex].Configuration.Cylinder.PistonRodDiameter.FullName, true);

            FillEnumRow(gridAxisDataComparison, 5, Translations.DialogHardwareSynchronizationSensorType.ID, Params.CMAX.Axis[AxisIndex].Device.AutoHardwareIdentification.Sensor.Type.FullName, Params.CMAX.Axis[AxisIndex].Device.DeviceHardwareConfiguration.Sensor.Type.FullName, Params.CMAX.Axis[AxisIndex].Configuration.Sensor.Type.FullName, true);
            FillDoubleRow(gridAxisDataComparison, 6, Translations.DialogHardwareSynchronizationSensorLength.ID, Params.CMAX.Axis[AxisIndex].Device.AutoHardwareIdentification.Cylinder.SmoothedLength.FullName, Params.CMAX.Axis[AxisIndex].Device.DeviceHardwareConfiguration.Sensor.Length.FullName, Params.CMAX.Axis[AxisIndex].Configuration.Sensor.Length.FullName, true);
            FillHexRow(gridAxisDataComparison, 7, Translations.DialogHardwareSynchronizationSensorSerialNumber.ID, Params.CMAX.Axis[AxisIndex].Device.AutoHardwareIdentification.Sensor.SerialNumber.FullName, Params.CMAX.Axis[AxisIndex].Device.DeviceHardwareConfiguration.Sensor.SerialNumber.FullName, Params.CMAX.Axis[AxisIndex].Configuration.Sensor.SerialNumber.FullName, true);

            FillEnumRow(gridAxisDataComparison, 8, Translations.DialogHardwareSynchronizationValveType.ID, Params.CMAX.Axis[AxisIndex].Device.AutoHardwareIdentification.Valve.Type.FullName, Params.CMAX.Axis[AxisIndex].Device.DeviceHardwareConfiguration.Valve.Type.FullName, Params.CMAX.Axis[AxisIndex].Configuration.Valve.Type.FullName, true);
            FillHexRow(gridAxisDataComparison, 9, Translations.DialogHardwareSynchronizationValveSerialNumber.ID, Params.CMAX.Axis[AxisIndex].Device.AutoHardwareIdentification.Valve.SerialNumber.FullName, Params.CMAX.Axis[AxisIndex].Device.DeviceHardwareConfiguration.Valve.SerialNumber.FullName, Params.CMAX.Axis[AxisIndex].Configuration.Valve.SerialNumber.FullName, true);

            // Rows 10 to 12 pass null for the detected value because no identification variable is
            // supplied for these options.
            FillBoolRow(gridAxisDataComparison, 10, Translations.DialogHardwareSynchronizationOptionsThroughPistonRod.ID, null, Params.CMAX.Axis[AxisIndex].Device.DeviceHardwareConfiguration.Cylinder.ThroughPistonRod.FullName, Params.CMAX.Axis[AxisIndex].Configuration.Cylinder.ThroughPistonRod.FullName, true);

            FillBoolRow(gridAxisDataComparison, 11, Translations.DialogHardwareSynchronizationOptionsDoubleAxis.ID, null, Params.CMAX.Axis[AxisIndex].Device.DeviceHardwareConfiguration.DoubleAxis.FullName, Params.CMAX.Axis[AxisIndex].Configuration.DoubleAxis.FullName, true);
            FillBoolRow(gridAxisDataComparison, 12, Translations.DialogHardwareSynchronizationOptionsInstalledClampingUnit.ID, null, Params.CMAX.Axis[AxisIndex].Device.DeviceHardwareConfiguration.InstalledClampingUnit.FullName, Params.CMAX.Axis[AxisIndex].Configuration.InstalledClampingUnit.FullName, true);

            // Five slots, one for each optional component in rows 13 to 17. They stay null unless
            // AdditionalInfoIsProgrammed is set, in which case those rows show no detected value,
            // like rows 10 to 12.
            string[] detectedAdditionalInfo = new string[5];
            if (Params.CMAX.Axis[AxisIndex].Device.AutoHardwareIdentification.AdditionalInfoIsProgrammed.Value)
            {
                detectedAdditionalInfo[0] = Params.CMAX.Axis[AxisIndex].Device.AutoHardwareIdentification.IntegratedClampingUnit.FullName;
                detectedAdditionalInfo[1] = Params.CMAX.Axis[AxisIndex].Device.AutoHardwareIdentification.AdditionalSlideOnLeft.FullName;
                detectedAdditionalInfo[2] = Params.CMAX.Axis[AxisIndex].Device.AutoHardwareIdentification.AdditionalSlideOnRight.FullName;
                detectedAdditionalInfo[3] = Params.CMAX.Axis[AxisIndex].Device.AutoHardwareIdentification.LubricationAdapter.FullName;
                detectedAdditionalInfo[4] = Params.CMAX.Axis[AxisIndex].Device.AutoHardwareIdentification.ProtectedRecirculatingBallBearingGuide.FullName;
            }

            // Must agree with the row count chosen above, because rows 13 to 17 exist only when
            // the grid was sized to 18 rows.
            if (Params.Runtime.DeviceSupports.DGCIOptions.Value)
            {
                FillBoolRow(gridAxisDataComparison, 13, Translations.DialogHardwareSynchronizationOptionsIntegratedClampingUnit.ID, detectedAdditionalInfo[0], Params.CMAX.Axis[AxisIndex].Device.DeviceHardwareConfiguration.IntegratedClampingUnit.FullName, Params.CMAX.Axis[AxisIndex].Configuration.IntegratedClampingUnit.FullName, true);
                FillBoolRow(gridAxisDataComparison, 14, Translations.DialogHardwareSynchronizationOptionsAdditionalSlideOnLeft.ID, detectedAdditionalInfo[1], Params.CMAX.Axis[AxisIndex].Device.DeviceHardwareConfiguration.AdditionalSlideOnLeft.FullName, Params.CMAX.Axis[AxisIndex].Configuration.AdditionalSlideOnLeft.FullName, true);
                FillBoolRow(gridAxisDataComparison, 15, Translations.DialogHardwareSynchronizationOptionsAdditionalSlideOnRight.ID, detectedAdditionalInfo[2], Params.CMAX.Axis[AxisIndex].Device.DeviceHardwareConfiguration.AdditionalSlideOnRight.FullName, Params.CMAX.Axis[AxisIndex].Configuration.AdditionalSlideOnRight.FullName, true);
                FillBoolRow(gridAxisDataComparison, 16, Translations.DialogHardwareSynchronizationOptionsLubricationAdapter.ID, detectedAdditionalInfo[3], Params.CMAX.Axis[AxisIndex].Device.DeviceHardwareConfiguration.LubricationAdapter.FullName, Params.CMAX.Axis[AxisIndex].Configuration.LubricationAdapter.FullName, true);
                FillBoolRow(gridAxisDataComparison, 17, Translations.DialogHardwareSynchronizationOptionsProtectedRecirculatingBallBearingGuide.ID, detectedAdditionalInfo[4], Params.CMAX.Axis[AxisIndex].Device.DeviceHardwareConfiguration.ProtectedRecirculatingBallBearingGuide.FullName, Params.CMAX.Axis[AxisIndex].Configuration.ProtectedRecirculatingBallBearingGuide.FullName, true);
            }

        }
    }
}
