/*
 * Shows a read-only summary of a controller and its axis motor unit, as type codes and translated
 * texts. The caller sets the public properties and then calls LoadValues, which writes six
 * StringVar fields. SetupDataBinding links each field to a ReadOnlyValuePanel, so the panels show
 * whatever LoadValues last stored. LoadValues also copies the controller type code into the
 * runtime configuration parameters and swaps the axis picture. The handler subscribed in InitSP
 * reruns LoadValues on every language change, and CleanupSP removes it.
 */
using System;
using System.Windows.Forms;
using Zallevia.EditorSDK.Forms;
using Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls;
using Zallevia.TORNETOR.PlugInBase.Drives.UI.Controls.FeatureSelection;
using static Zallevia.TORNETOR.PlugInImplementation.CmmoBase.CMMOBaseVarsT;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.DocumentManagement.Enums;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Util;
using Zallevia.TORNETOR.PlugInImplementation.Cmxh.Util;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.DocumentManagement.Parameters;
using Zallevia.TORNETOR.PlugInImplementation.Cmxh.DocumentManagement.Parameters;
  
namespace Zallevia.TORNETOR.PlugInImplementation.Cmxh.UI.Controls
{
    public class CmxhConfigurationUserControl : CmmoBaseUserControl
    {
        /// <summary>
        /// These are readonly and created once in the constructor, so the panels bound in
        /// SetupDataBinding keep the same objects, and LoadValues only changes their Value.
        /// </summary>
        private readonly StringVar
            _controllerTypeStringVar,
            _loadVoltageStringVar,
            _controlInterfaceStringVar,
            _axisTypeStringVar,
            _motorBrakeStringVar,
            _motorPositionStringVar;

        private ReadOnlyValuePanel readOnlyValueControlInterface;
        private ReadOnlyValuePanel readOnlyValueLoadVoltage;
        private ReadOnlyValuePanel readOnlyValuePanelControllerType;
        private GroupLine groupLineController;
        private PictureBox pictureBoxController;
        private ReadOnlyValuePanel readOnlyValuePanelBrakePresent;
        private ReadOnlyValuePanel readOnlyValuePanelMotorPosition;
        private ReadOnlyValuePanel readOnlyValuePanelAxisType;
        private PictureBox pictureBoxAxisMotorUnit;
        private GroupLine groupLineAxisMotorUnit;
        /// <summary>
        /// These inputs drive LoadValues only; setting them does not refresh the display until
        /// LoadValues is called again.
        /// </summary>
        public ControllerLoadVoltagesEnum LoadVoltage { get; set; }
        public ControlInterfacesEnum ControlInterface { get; set; }
        public MotorPositionsEnum MotorPosition { get; set; }
        public ExcmSizesEnum SizeAxisMotorUnit { get; set; }
        public int WorkspaceX { get; set; }
        public int WorkspaceY { get; set; }
        public bool IsBrakeInstalled { get; set; }

        public CmxhConfigurationUserControl()
        {
            InitializeComponent();

            // The StringVar fields are readonly, so the constructor is the only place they can be
            // assigned.
            _controllerTypeStringVar = new StringVar("Controller Type");
            _loadVoltageStringVar = new StringVar("Load Voltage");
            _controlInterfaceStringVar = new StringVar("Controller Interface");
            _axisTypeStringVar = new StringVar("Axis Type");
            _motorBrakeStringVar = new StringVar("Brake exist");
            _motorPositionStringVar = new StringVar("Motor Position");
        }

        protected override void SetupTranslations()
        {
            base.SetupTranslations();

            groupLineController.TranslationKey = Translations.CommonController.ID;
            readOnlyValuePanelControllerType.LabelTranslationKey =
                Translations.ControllerTypeLabel.ID;
            readOnlyValueLoadVoltage.LabelTranslationKey =
                Translations.ParameterPageConfigurationIntermediateCircuitVoltage.ID;
            readOnlyValueControlInterface.LabelTranslationKey =
                Translations.ParameterPageConfigurationControlInterface.ID;

            groupLineAxisMotorUnit.TranslationKey =
                Translations.GrouplineAxisMotorUnitPlanarSurfaceGantry.ID;
            readOnlyValuePanelAxisType.LabelTranslationKey =
                Translations.ParameterPageConfigurationLabelAxisType.ID;
            readOnlyValuePanelMotorPosition.LabelTranslationKey =
                Translations.ParameterPageConfigurationLabelMotorPosition.ID;
            readOnlyValuePanelBrakePresent.LabelTranslationKey =
                Translations.ParameterPageConfigurationLabelBrakePresent.ID;
        }

        protected override void SetupDataBinding()
        {
            base.SetupDataBinding();

            readOnlyValuePanelControllerType.ValueVarLink = _controllerTypeStringVar;
            readOnlyValueLoadVoltage.ValueVarLink = _loadVoltageStringVar;
            readOnlyValueControlInterface.ValueVarLink = _controlInterfaceStringVar;

            readOnlyValuePanelAxisType.ValueVarLink = _axisTypeStringVar;
            readOnlyValuePanelBrakePresent.ValueVarLink = _motorBrakeStringVar;
            readOnlyValuePanelMotorPosition.ValueVarLink = _motorPositionStringVar;
        }

        protected override void SetupHelp()
        {
            HelpInfo.HelpFile = @"ConfigurationWizardUserControl";
        }

        protected override void InitSP()
        {
            base.InitSP();

            // CleanupSP removes this handler again, so the translation table stops calling
            // LoadValues on this control after cleanup.
            ServiceProvider.TransTable.LanguageChanged +=
                TransTableLanguageChanged;
        }

        protected override void CleanupSP()
        {
            ServiceProvider.TransTable.LanguageChanged -=
                TransTableLanguageChanged;

            base.CleanupSP();
        }

        private void TransTableLanguageChanged(object sender, EventArgs e)
        {
            // The whole of LoadValues is rerun, not just the texts: it retranslates every value,
            // but it also recomputes the type codes and rewrites the runtime controller type
            // parameter.
            LoadValues();
        }

        public void LoadValues()
        {
            // The controller type code is always built from the fixed arguments DigitalIo and
            // Io.Two, whatever the ControlInterface property holds.
            _controllerTypeStringVar.Value =
                TypeCodes.GetCmxhTypeCode(Protocol.DigitalIo, Io.Two);

            // Loading the display writes to shared runtime parameters, so each call to LoadValues
            // has this side effect beyond the control.
            Params.CmmoBase.Runtime.Configuration.ControllerTypeCode.Value = _controllerTypeStringVar.Value;

            // Only Voltage24 gives the 24 V text; every other voltage value falls through to the
            // 48 V text.
            if (LoadVoltage == ControllerLoadVoltagesEnum.Voltage24)
            {
                _loadVoltageStringVar.Value =
                    ServiceProvider.TransTable.Translate(Translations.EnumLoadVoltage24V.ID);
            }
            else
            {
                _loadVoltageStringVar.Value =
                    ServiceProvider.TransTable.Translate(Translations.EnumLoadVoltage48V.ID);
            }

            // Just three interface values are handled. Any other value throws, after the
            // controller type, runtime parameter and voltage text have already been updated, and
            // before the axis, brake and motor position texts and the picture are refreshed.
            switch (ControlInterface)
            {
                case ControlInterfacesEnum.DigitalIo:
                    _controlInterfaceStringVar.Value =
                        ServiceProvider.TransTable.Translate(Translations.EnumControlInterfacesDigitalIo.ID);
                    break;
                case ControlInterfacesEnum.CanopenWith16KilobyteMemoryMapping:
                    _controlInterfaceStringVar.Value =
                        ServiceProvider.TransTable.Translate(Translations.EnumControlInterfacesCANopen.ID);
                    break;
                case ControlInterfacesEnum.Modbus:
                    _controlInterfaceStringVar.Value =
                        ServiceProvider.TransTable.Translate(Translations.EnumControlInterfacesModbus.ID);
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }

            // The top-mounted flag for the axis type code comes from the configuration wizard's
            // motor position parameter, not from the MotorPosition property used for the text and
            // picture below.
            _axisTypeStringVar.Value =
                TypeCodes.GetExcmTypeCode(SizeAxisMotorUnit, WorkspaceX, WorkspaceY, IsBrakeInstalled, Params.CmmoBase.Plugin.ConfigurationWizard.Motor.MotorPosition.Value == MotorPositionsEnum.Top);

            if (IsBrakeInstalled)
                _motorBrakeStringVar.Value =
                    ServiceProvider.TransTable.Translate(Translations.ParameterPageConfigurationValueBrakePresent.ID);
            else
                _motorBrakeStringVar.Value =
                    ServiceProvider.TransTable.Translate(Translations.ParameterPageConfigurationValueBrakeNotPresent.ID);

            // Only Bottom gives the bottom text; every other motor position shows the top text.
            if (MotorPosition == MotorPositionsEnum.Bottom)
                _motorPositionStringVar.Value =
                    ServiceProvider.TransTable.Translate(Translations.EnumMotorPositionsBottom.ID);
            else
                _motorPositionStringVar.Value =
                    ServiceProvider.TransTable.Translate(Translations.EnumMotorPositionsTop.ID);

            // The picture is refreshed last, so it changes only when every step above has finished
            // without throwing.
            UpdatePortalPicture();
        }

        private void UpdatePortalPicture()
        {
            // Only the axis picture follows the properties, here SizeAxisMotorUnit and
            // MotorPosition. The controller picture keeps the image set in InitializeComponent.
            pictureBoxAxisMotorUnit.Image = ExcmPicture.GetExcmImage(SizeAxisMotorUnit, MotorPosition);
        }

        #region " Component Designer generated code "

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit dispose; the base class is
            // called in both cases.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out two groups: the controller group line at y 0 with value panels at y 30, 60 and
        /// 90 and its picture at x 402, and the axis motor unit group line at y 188 with panels at
        /// y 218, 248 and 278 and its picture at x 402. Each value panel starts with the ValueText
        /// given here. BeginInit, SuspendLayout and their closing calls bracket the setup.
        /// </summary>
        private void InitializeComponent()
        {
            Zallevia.EditorSDK.Data.VariantFormat variantFormat1 = new Zallevia.EditorSDK.Data.VariantFormat();
            Zallevia.EditorSDK.Data.VariantFormat variantFormat2 = new Zallevia.EditorSDK.Data.VariantFormat();
            Zallevia.EditorSDK.Data.VariantFormat variantFormat3 = new Zallevia.EditorSDK.Data.VariantFormat();
            Zallevia.EditorSDK.Data.VariantFormat variantFormat4 = new Zallevia.EditorSDK.Data.VariantFormat();
            Zallevia.EditorSDK.Data.VariantFormat variantFormat5 = new Zallevia.EditorSDK.Data.VariantFormat();
            Zallevia.EditorSDK.Data.VariantFormat variantFormat6 = new Zallevia.EditorSDK.Data.VariantFormat();
            this.readOnlyValueControlInterface = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.ReadOnlyValuePanel();
            this.readOnlyValueLoadVoltage = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.ReadOnlyValuePanel();
            this.readOnlyValuePanelControllerType = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.ReadOnlyValuePanel();
            this.groupLineController = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.GroupLine();
            this.pictureBoxController = new System.Windows.Forms.PictureBox();
            this.readOnlyValuePanelBrakePresent = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.ReadOnlyValuePanel();
            this.readOnlyValuePanelMotorPosition = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.ReadOnlyValuePanel();
            this.readOnlyValuePanelAxisType = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.ReadOnlyValuePanel();
            this.pictureBoxAxisMotorUnit = new System.Windows.Forms.PictureBox();
            this.groupLineAxisMotorUnit = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.GroupLine();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxController)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxAxisMotorUnit)).BeginInit();
            this.SuspendLayout();
            // 
            // readOnlyValueControlInterface
            // 
            this.readOnlyValueControlInterface.Command = null;
            this.readOnlyValueControlInterface.LabelText = "Control Interface";
            this.readOnlyValueControlInterface.LabelWidth = 160F;
            this.readOnlyValueControlInterface.LinkedVar = null;
            this.readOnlyValueControlInterface.Location = new System.Drawing.Point(0, 90);
            this.readOnlyValueControlInterface.Name = "readOnlyValueControlInterface";
            this.readOnlyValueControlInterface.Size = new System.Drawing.Size(360, 24);
            this.readOnlyValueControlInterface.TabIndex = 72;
            this.readOnlyValueControlInterface.UnitText = "";
            this.readOnlyValueControlInterface.UnitTranslate = false;
            this.readOnlyValueControlInterface.UnitWidth = 40F;
            variantFormat1.ReadOnly = false;
            this.readOnlyValueControlInterface.ValueDisplayFormat = variantFormat1;
            this.readOnlyValueControlInterface.ValueForeColor = System.Drawing.SystemColors.WindowText;
            this.readOnlyValueControlInterface.ValueText = "CANopen";
            this.readOnlyValueControlInterface.ValueTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // readOnlyValueLoadVoltage
            // 
            this.readOnlyValueLoadVoltage.Command = null;
            this.readOnlyValueLoadVoltage.LabelText = "Load Voltage";
            this.readOnlyValueLoadVoltage.LabelWidth = 160F;
            this.readOnlyValueLoadVoltage.LinkedVar = null;
            this.readOnlyValueLoadVoltage.Location = new System.Drawing.Point(0, 60);
            this.readOnlyValueLoadVoltage.Name = "readOnlyValueLoadVoltage";
            this.readOnlyValueLoadVoltage.Size = new System.Drawing.Size(360, 24);
            this.readOnlyValueLoadVoltage.TabIndex = 71;
            this.readOnlyValueLoadVoltage.UnitText = "";
            this.readOnlyValueLoadVoltage.UnitTranslate = false;
            this.readOnlyValueLoadVoltage.UnitWidth = 40F;
            variantFormat2.ReadOnly = false;
            this.readOnlyValueLoadVoltage.ValueDisplayFormat = variantFormat2;
            this.readOnlyValueLoadVoltage.ValueForeColor = System.Drawing.SystemColors.WindowText;
            this.readOnlyValueLoadVoltage.ValueText = "48 V";
            this.readOnlyValueLoadVoltage.ValueTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // readOnlyValuePanelControllerType
            // 
            this.readOnlyValuePanelControllerType.Command = null;
            this.readOnlyValuePanelControllerType.LabelText = "Controller Type";
            this.readOnlyValuePanelControllerType.LabelWidth = 160F;
            this.readOnlyValuePanelControllerType.LinkedVar = null;
            this.readOnlyValuePanelControllerType.Location = new System.Drawing.Point(0, 30);
            this.readOnlyValuePanelControllerType.Name = "readOnlyValuePanelControllerType";
            this.readOnlyValuePanelControllerType.Size = new System.Drawing.Size(360, 24);
            this.readOnlyValuePanelControllerType.TabIndex = 70;
            this.readOnlyValuePanelControllerType.UnitText = "";
            this.readOnlyValuePanelControllerType.UnitTranslate = false;
            this.readOnlyValuePanelControllerType.UnitWidth = 40F;
            variantFormat3.ReadOnly = false;
            this.readOnlyValuePanelControllerType.ValueDisplayFormat = variantFormat3;
            this.readOnlyValuePanelControllerType.ValueForeColor = System.Drawing.SystemColors.WindowText;
            this.readOnlyValuePanelControllerType.ValueText = "CMXH-ST2-7-DIOP";
            this.readOnlyValuePanelControllerType.ValueTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // groupLineController
            // 
            this.groupLineController.BackColor = System.Drawing.SystemColors.Control;
            this.groupLineController.Command = null;
            this.groupLineController.LinkedVar = null;
            this.groupLineController.Location = new System.Drawing.Point(0, 0);
            this.groupLineController.Name = "groupLineController";
            this.groupLineController.Size = new System.Drawing.Size(602, 23);
            this.groupLineController.TabIndex = 69;
            this.groupLineController.Title = "Controller";
            // 
            // pictureBoxController
            // 
            this.pictureBoxController.Image = global::Zallevia.TORNETOR.PlugInImplementation.Cmxh.Properties.Resources.CMXH;
            this.pictureBoxController.Location = new System.Drawing.Point(402, 30);
            this.pictureBoxController.Name = "pictureBoxController";
            this.pictureBoxController.Size = new System.Drawing.Size(200, 145);
            this.pictureBoxController.TabIndex = 68;
            this.pictureBoxController.TabStop = false;
            // 
            // readOnlyValuePanelBrakePresent
            // 
            this.readOnlyValuePanelBrakePresent.Command = null;
            this.readOnlyValuePanelBrakePresent.LabelText = "Brake";
            this.readOnlyValuePanelBrakePresent.LabelWidth = 160F;
            this.readOnlyValuePanelBrakePresent.LinkedVar = null;
            this.readOnlyValuePanelBrakePresent.Location = new System.Drawing.Point(0, 278);
            this.readOnlyValuePanelBrakePresent.Name = "readOnlyValuePanelBrakePresent";
            this.readOnlyValuePanelBrakePresent.Size = new System.Drawing.Size(360, 24);
            this.readOnlyValuePanelBrakePresent.TabIndex = 67;
            this.readOnlyValuePanelBrakePresent.UnitText = "";
            this.readOnlyValuePanelBrakePresent.UnitTranslate = false;
            this.readOnlyValuePanelBrakePresent.UnitWidth = 40F;
            variantFormat4.ReadOnly = false;
            this.readOnlyValuePanelBrakePresent.ValueDisplayFormat = variantFormat4;
            this.readOnlyValuePanelBrakePresent.ValueForeColor = System.Drawing.SystemColors.WindowText;
            this.readOnlyValuePanelBrakePresent.ValueText = "Present";
            this.readOnlyValuePanelBrakePresent.ValueTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // readOnlyValuePanelMotorPosition
            // 
            this.readOnlyValuePanelMotorPosition.Command = null;
            this.readOnlyValuePanelMotorPosition.LabelText = "Motor Position";
            this.readOnlyValuePanelMotorPosition.LabelWidth = 160F;
            this.readOnlyValuePanelMotorPosition.LinkedVar = null;
            this.readOnlyValuePanelMotorPosition.Location = new System.Drawing.Point(0, 248);
            this.readOnlyValuePanelMotorPosition.Name = "readOnlyValuePanelMotorPosition";
            this.readOnlyValuePanelMotorPosition.Size = new System.Drawing.Size(360, 24);
            this.readOnlyValuePanelMotorPosition.TabIndex = 66;
            this.readOnlyValuePanelMotorPosition.UnitText = "";
            this.readOnlyValuePanelMotorPosition.UnitTranslate = false;
            this.readOnlyValuePanelMotorPosition.UnitWidth = 40F;
            variantFormat5.ReadOnly = false;
            this.readOnlyValuePanelMotorPosition.ValueDisplayFormat = variantFormat5;
            this.readOnlyValuePanelMotorPosition.ValueForeColor = System.Drawing.SystemColors.WindowText;
            this.readOnlyValuePanelMotorPosition.ValueText = "Top";
            this.readOnlyValuePanelMotorPosition.ValueTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // readOnlyValuePanelAxisType
            // 
            this.readOnlyValuePanelAxisType.Command = null;
            this.readOnlyValuePanelAxisType.LabelText = "Type";
            this.readOnlyValuePanelAxisType.LabelWidth = 160F;
            this.readOnlyValuePanelAxisType.LinkedVar = null;
            this.readOnlyValuePanelAxisType.Location = new System.Drawing.Point(0, 218);
            this.readOnlyValuePanelAxisType.Name = "readOnlyValuePanelAxisType";
            this.readOnlyValuePanelAxisType.Size = new System.Drawing.Size(380, 24);
            this.readOnlyValuePanelAxisType.TabIndex = 65;
            this.readOnlyValuePanelAxisType.UnitText = "";
            this.readOnlyValuePanelAxisType.UnitTranslate = false;
            this.readOnlyValuePanelAxisType.UnitWidth = 0F;
            variantFormat6.ReadOnly = false;
            this.readOnlyValuePanelAxisType.ValueDisplayFormat = variantFormat6;
            this.readOnlyValuePanelAxisType.ValueForeColor = System.Drawing.SystemColors.WindowText;
            this.readOnlyValuePanelAxisType.ValueText = "EXCM-30-450-200-KF-ST-T";
            this.readOnlyValuePanelAxisType.ValueTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // pictureBoxAxisMotorUnit
            // 
            this.pictureBoxAxisMotorUnit.Image = global::Zallevia.TORNETOR.PlugInImplementation.Cmxh.Properties.Resources.EXCH_40_B;
            this.pictureBoxAxisMotorUnit.Location = new System.Drawing.Point(402, 218);
            this.pictureBoxAxisMotorUnit.Name = "pictureBoxAxisMotorUnit";
            this.pictureBoxAxisMotorUnit.Size = new System.Drawing.Size(200, 145);
            this.pictureBoxAxisMotorUnit.TabIndex = 64;
            this.pictureBoxAxisMotorUnit.TabStop = false;
            // 
            // groupLineAxisMotorUnit
            // 
            this.groupLineAxisMotorUnit.BackColor = System.Drawing.SystemColors.Control;
            this.groupLineAxisMotorUnit.Command = null;
            this.groupLineAxisMotorUnit.LinkedVar = null;
            this.groupLineAxisMotorUnit.Location = new System.Drawing.Point(0, 188);
            this.groupLineAxisMotorUnit.Name = "groupLineAxisMotorUnit";
            this.groupLineAxisMotorUnit.Size = new System.Drawing.Size(602, 23);
            this.groupLineAxisMotorUnit.TabIndex = 63;
            this.groupLineAxisMotorUnit.Title = "Axis Motor Unit";
            // 
            // CmxhConfigurationUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.readOnlyValueControlInterface);
            this.Controls.Add(this.readOnlyValueLoadVoltage);
            this.Controls.Add(this.readOnlyValuePanelControllerType);
            this.Controls.Add(this.groupLineController);
            this.Controls.Add(this.pictureBoxController);
            this.Controls.Add(this.readOnlyValuePanelBrakePresent);
            this.Controls.Add(this.readOnlyValuePanelMotorPosition);
            this.Controls.Add(this.readOnlyValuePanelAxisType);
            this.Controls.Add(this.pictureBoxAxisMotorUnit);
            this.Controls.Add(this.groupLineAxisMotorUnit);
            this.Name = "CmxhConfigurationUserControl";
            this.Size = new System.Drawing.Size(614, 371);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxController)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxAxisMotorUnit)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
