/*
 * Shows the device's eleven digital outputs as LEDs and changes their labels and bound variables
 * to match the active control profile. InitSP subscribes to the IO-bus Mode and ControlProfile
 * change events, and CleanupSP removes the same two handlers. Those events, translation setup,
 * data-binding setup and InitSP each call UpdateLedBinding, which applies either the BCD or the
 * valve set of label keys and variable names. In the BCD profile LEDs 6 and 7 show untranslated
 * text from runtime variables in italics; in the valve profile they use translated labels in the
 * normal font. With any other profile value the LEDs keep whatever labels and bindings they
 * already had.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Zallevia.Common.Translation;
using Zallevia.EditorSDK.Forms;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls;
using LedColorType = Zallevia.EditorSDK.Forms.LedColorType;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoSt.UI.Controls
{
    public class DigitalOutputs : UndockableUserControl
    {
        /// <summary>
        /// Font from ledDOUT1, which sets no font of its own in the designer; it is restored on
        /// LEDs 6 and 7 when the valve profile is applied.
        /// </summary>
        private readonly Font _normalFont;
        /// <summary>
        /// Italic font that the designer gives ledDOUT6; it is reused on LEDs 6 and 7 when the BCD
        /// profile is applied.
        /// </summary>
        private readonly Font _italicFont;

        #region Initalization

        public DigitalOutputs()
        {
            InitializeComponent();

            // Both fonts are read right after InitializeComponent, before any profile switch has
            // changed ledDOUT6.Font, so _italicFont really holds the designer italic.
            _normalFont = ledDOUT1.Font;
            _italicFont = ledDOUT6.Font;
        }

        protected override void InitSP()
        {
            base.InitSP();

            // Mode is subscribed as well as ControlProfile because the BCD label of LED 2 depends
            // on it.
            Params.CmmoBase.Device.Status.IOBus.Inputs.Mode.ValueChanged += Mode_ValueChanged;
            Params.CmmoBase.Data.ApplicationData.ControlProfile.ValueChanged += ControlProfile_ValueChanged;

            // Applies the current profile at once instead of waiting for the first change event.
            UpdateLedBinding();
        }

        protected override void CleanupSP()
        {
            // Removes exactly the two handlers added in InitSP, before the base cleanup, so the
            // shared parameter objects keep no reference to this control.
            Params.CmmoBase.Device.Status.IOBus.Inputs.Mode.ValueChanged -= Mode_ValueChanged;
            Params.CmmoBase.Data.ApplicationData.ControlProfile.ValueChanged -= ControlProfile_ValueChanged;

            base.CleanupSP();
        }

        #endregion

        #region Translation and data binding

        protected override void SetupTranslations()
        {
            base.SetupTranslations();

            groupBoxOutputs.TranslationKey = Translations.OnlinePageDigitalIOOutputs.ID;

            // Re-applies the profile-dependent label keys after the group box key is set, so a
            // translation pass shows the current profile's labels.
            UpdateLedBinding();
        }

        protected override void SetupDataBinding()
        {
            base.SetupDataBinding();

            // Re-applies the profile-dependent variable names whenever bindings are set up.
            UpdateLedBinding();
        }

        protected override void SetupHelp()
        {
            HelpInfo.HelpFile = "DigitalOutputs";
            
            // Each bookmark is the same string as the LED's control name.
            ledDOUT1.HelpInfo.Bookmark = "ledDOUT1";
            ledDOUT2.HelpInfo.Bookmark = "ledDOUT2";
            ledDOUT3.HelpInfo.Bookmark = "ledDOUT3";
            ledDOUT4.HelpInfo.Bookmark = "ledDOUT4";
            ledDOUT5.HelpInfo.Bookmark = "ledDOUT5";
            ledDOUT6.HelpInfo.Bookmark = "ledDOUT6";
            ledDOUT7.HelpInfo.Bookmark = "ledDOUT7";
            ledDOUT8.HelpInfo.Bookmark = "ledDOUT8";
            ledDOUT9.HelpInfo.Bookmark = "ledDOUT9";
            ledDOUT10.HelpInfo.Bookmark = "ledDOUT10";
            ledDOUT11.HelpInfo.Bookmark = "ledDOUT11";
        }

        #endregion

        #region Read / write data

        private void Mode_ValueChanged(object sender, EventArgs e)
        {
            // Any Mode change rebuilds all labels and bindings, although in the BCD profile only
            // LED 2's label depends on Mode.
            UpdateLedBinding();
        }

        private void ControlProfile_ValueChanged(object sender, EventArgs e)
        {
            UpdateLedBinding();
        }

        /// <summary>
        /// Label keys are always set before the variable bindings. Only BCD_34bytes and VAL_14bytes
        /// are handled; any other profile leaves every LED unchanged.
        /// </summary>
        private void UpdateLedBinding()
        {
            if (Params.CmmoBase.Data.ApplicationData.ControlProfile.Value == CMMOBaseVarsT.ControlProfilesEnum.BCD_34bytes)
            {
                SetBcdLedBinding_Translations();
                SetBcdLedBinding_DataBinding();
            }
            else if (Params.CmmoBase.Data.ApplicationData.ControlProfile.Value == CMMOBaseVarsT.ControlProfilesEnum.VAL_14bytes)
            {
                SetValveLedBinding_Translations();
                SetValveLedBinding_DataBinding();
            }
        }

        private void SetBcdLedBinding_Translations()
        {
            //
            // 6 and 7 change the text variable
            //

            ledDOUT6.TextVar = Params.CmmoBase.Runtime.DOUT6.FullName;
            // In the BCD profile LEDs 6 and 7 take their text from the runtime DOUT6 and DOUT7
            // variables, named by full name, and Translate is switched off so that text is not
            // replaced by the translated label.
            ledDOUT7.TextVar = Params.CmmoBase.Runtime.DOUT7.FullName;

            ledDOUT6.Font = _italicFont;
            ledDOUT7.Font = _italicFont;

            ledDOUT6.Translate = false;
            ledDOUT7.Translate = false;

            //
            // 2 takes a different translation depending on the mode register
            //

            ledDOUT1.LabelTranslationKey = Translations.OnlinePageDigitalIOOutputsMotionComplete.ID;

            // Mode false selects the start-acknowledge label and true selects the
            // teach-acknowledge label; the LED stays bound to AckStart in both cases.
            if (Params.CmmoBase.Device.Status.IOBus.Inputs.Mode.Value == false)
                ledDOUT2.LabelTranslationKey = Translations.OnlinePageDigitalIOOutputsStartAcknowledge.ID;
            else
                ledDOUT2.LabelTranslationKey = Translations.OnlinePageDigitalIOOutputsTeachAcknowledge.ID;

            // LEDs 3 to 11 get fixed keys; 8 to 11 use the same keys as in the valve profile.
            ledDOUT3.LabelTranslationKey = Translations.OnlinePageDigitalIOOutputsStopped.ID;
            ledDOUT4.LabelTranslationKey = Translations.OnlinePageDigitalIOOutputsOnMove.ID;
            ledDOUT5.LabelTranslationKey = Translations.OnlinePageDigitalIOOutputsAlarm.ID;
            ledDOUT6.LabelTranslationKey = Translations.OnlinePageDigitalIOOutputsConfigurable1.ID;
            ledDOUT7.LabelTranslationKey = Translations.OnlinePageDigitalIOOutputsConfigurable2.ID;
            ledDOUT8.LabelTranslationKey = Translations.OnlinePageDigitalIOOutputsInZone.ID;
            ledDOUT9.LabelTranslationKey = Translations.OnlinePageDigitalIOOutputsReferenced.ID;
            ledDOUT10.LabelTranslationKey = Translations.OnlinePageDigitalIOOutputsReady.ID;
            ledDOUT11.LabelTranslationKey = Translations.OnlinePageDigitalIOOutputsTorqueLimitReached.ID;
        }

        /// <summary>
        /// Each LED's on/off state is bound through the FullName of an IO-bus output variable, one
        /// variable per LED.
        /// </summary>
        private void SetBcdLedBinding_DataBinding()
        {
            ledDOUT1.LEDOnOffVarName = Params.CmmoBase.Device.Status.IOBus.Outputs.MotionComplete.FullName;
            ledDOUT2.LEDOnOffVarName = Params.CmmoBase.Device.Status.IOBus.Outputs.AckStart.FullName;
            ledDOUT3.LEDOnOffVarName = Params.CmmoBase.Device.Status.IOBus.Outputs.Stopped.FullName;
            ledDOUT4.LEDOnOffVarName = Params.CmmoBase.Device.Status.IOBus.Outputs.OnMove.FullName;
            ledDOUT5.LEDOnOffVarName = Params.CmmoBase.Device.Status.IOBus.Outputs.Alarm.FullName;
            ledDOUT6.LEDOnOffVarName = Params.CmmoBase.Device.Status.IOBus.Outputs.Configurable1.FullName;
            ledDOUT7.LEDOnOffVarName = Params.CmmoBase.Device.Status.IOBus.Outputs.Configurable2.FullName;
            ledDOUT8.LEDOnOffVarName = Params.CmmoBase.Device.Status.IOBus.Outputs.InZone.FullName;
            ledDOUT9.LEDOnOffVarName = Params.CmmoBase.Device.Status.IOBus.Outputs.Referenced.FullName;
            ledDOUT10.LEDOnOffVarName = Params.CmmoBase.Device.Status.IOBus.Outputs.Ready.FullName;
            ledDOUT11.LEDOnOffVarName = Params.CmmoBase.Device.Status.IOBus.Outputs.TorqueLimitReached.FullName;
        }

        private void SetValveLedBinding_Translations()
        {
            //
            // 6 and 7 change the text variable
            //

            ledDOUT6.TextVar = string.Empty;
            // Clears the runtime text variables set by the BCD profile and turns translation back
            // on, so LEDs 6 and 7 show their translated labels.
            ledDOUT7.TextVar = string.Empty;

            ledDOUT6.Font = _normalFont;
            ledDOUT7.Font = _normalFont;

            ledDOUT6.Translate = true;
            ledDOUT7.Translate = true;

            //
            // 1-7 change the translation to "On position..."
            //

            ledDOUT1.LabelTranslationKey = Translations.OnlinePageDigitalIOOutputsOnPosition1.ID;
            // LEDs 1 to 7 become position indicators 1 to 7, and only LEDs 8 to 11 keep their BCD
            // meanings.
            ledDOUT2.LabelTranslationKey = Translations.OnlinePageDigitalIOOutputsOnPosition2.ID;
            ledDOUT3.LabelTranslationKey = Translations.OnlinePageDigitalIOOutputsOnPosition3.ID;
            ledDOUT4.LabelTranslationKey = Translations.OnlinePageDigitalIOOutputsOnPosition4.ID;
            ledDOUT5.LabelTranslationKey = Translations.OnlinePageDigitalIOOutputsOnPosition5.ID;
            ledDOUT6.LabelTranslationKey = Translations.OnlinePageDigitalIOOutputsOnPosition6.ID;
            ledDOUT7.LabelTranslationKey = Translations.OnlinePageDigitalIOOutputsOnPosition7.ID;
            ledDOUT8.LabelTranslationKey = Translations.OnlinePageDigitalIOOutputsInZone.ID;
            ledDOUT9.LabelTranslationKey = Translations.OnlinePageDigitalIOOutputsReferenced.ID;
            ledDOUT10.LabelTranslationKey = Translations.OnlinePageDigitalIOOutputsReady.ID;
            ledDOUT11.LabelTranslationKey = Translations.OnlinePageDigitalIOOutputsTorqueLimitReached.ID;

            //
            // Enable all because the LEDs will not disable when the valve profile is selected
            // We have to do this because the LEDs take the place of LEDs that would be there
            // with other control modes, which mustn't be disabled.
            //

            ledDOUT6.Enabled = true;
            // The same three LEDs are enabled again in SetValveLedBinding_DataBinding, so they are
            // enabled whichever of the two valve methods runs.
            ledDOUT7.Enabled = true;
            ledDOUT8.Enabled = true;
        }

        /// <summary>
        /// LEDs 1 to 7 are bound to position outputs 1 to 7, and LEDs 8 to 11 are bound to the same
        /// variables as in the BCD profile.
        /// </summary>
        private void SetValveLedBinding_DataBinding()
        {
            ledDOUT1.LEDOnOffVarName = Params.CmmoBase.Device.Status.IOBus.Outputs.OnPositionNumber1.FullName;
            ledDOUT2.LEDOnOffVarName = Params.CmmoBase.Device.Status.IOBus.Outputs.OnPositionNumber2.FullName;
            ledDOUT3.LEDOnOffVarName = Params.CmmoBase.Device.Status.IOBus.Outputs.OnPositionNumber3.FullName;
            ledDOUT4.LEDOnOffVarName = Params.CmmoBase.Device.Status.IOBus.Outputs.OnPositionNumber4.FullName;
            ledDOUT5.LEDOnOffVarName = Params.CmmoBase.Device.Status.IOBus.Outputs.OnPositionNumber5.FullName;
            ledDOUT6.LEDOnOffVarName = Params.CmmoBase.Device.Status.IOBus.Outputs.OnPositionNumber6.FullName;
            ledDOUT7.LEDOnOffVarName = Params.CmmoBase.Device.Status.IOBus.Outputs.OnPositionNumber7.FullName;
            ledDOUT8.LEDOnOffVarName = Params.CmmoBase.Device.Status.IOBus.Outputs.InZone.FullName;
            ledDOUT9.LEDOnOffVarName = Params.CmmoBase.Device.Status.IOBus.Outputs.Referenced.FullName;
            ledDOUT10.LEDOnOffVarName = Params.CmmoBase.Device.Status.IOBus.Outputs.Ready.FullName;
            ledDOUT11.LEDOnOffVarName = Params.CmmoBase.Device.Status.IOBus.Outputs.TorqueLimitReached.FullName;

            //
            // Enable all because the LEDs will not disable when the valve profile is selected
            // We have to do this because the LEDs take the place of LEDs that would be there
            // with other control modes, which mustn't be disabled.
            //

            ledDOUT6.Enabled = true;
            // Mirrors the enabling done in SetValveLedBinding_Translations.
            ledDOUT7.Enabled = true;
            ledDOUT8.Enabled = true;
        }

        #endregion

        #region Windows Forms

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container, which is passed to the group box's constructor in
            // InitializeComponent.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.groupBoxOutputs = new Zallevia.EditorSDK.Forms.GroupBox(components);
            this.ledDOUT11 = new Zallevia.EditorSDK.Forms.LEDStateControl();
            this.ledDOUT10 = new Zallevia.EditorSDK.Forms.LEDStateControl();
            this.ledDOUT9 = new Zallevia.EditorSDK.Forms.LEDStateControl();
            this.ledDOUT8 = new Zallevia.EditorSDK.Forms.LEDStateControl();
            this.ledDOUT7 = new Zallevia.EditorSDK.Forms.LEDStateControl();
            this.ledDOUT6 = new Zallevia.EditorSDK.Forms.LEDStateControl();
            this.ledDOUT5 = new Zallevia.EditorSDK.Forms.LEDStateControl();
            this.ledDOUT4 = new Zallevia.EditorSDK.Forms.LEDStateControl();
            this.ledDOUT3 = new Zallevia.EditorSDK.Forms.LEDStateControl();
            this.ledDOUT2 = new Zallevia.EditorSDK.Forms.LEDStateControl();
            this.ledDOUT1 = new Zallevia.EditorSDK.Forms.LEDStateControl();
            this.groupBoxOutputs.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxOutputs
            // 
            this.groupBoxOutputs.ComponentsEnabled = true;
            this.groupBoxOutputs.Controls.Add(this.ledDOUT11);
            this.groupBoxOutputs.Controls.Add(this.ledDOUT10);
            this.groupBoxOutputs.Controls.Add(this.ledDOUT9);
            this.groupBoxOutputs.Controls.Add(this.ledDOUT8);
            this.groupBoxOutputs.Controls.Add(this.ledDOUT7);
            this.groupBoxOutputs.Controls.Add(this.ledDOUT6);
            this.groupBoxOutputs.Controls.Add(this.ledDOUT5);
            this.groupBoxOutputs.Controls.Add(this.ledDOUT4);
            this.groupBoxOutputs.Controls.Add(this.ledDOUT3);
            this.groupBoxOutputs.Controls.Add(this.ledDOUT2);
            this.groupBoxOutputs.Controls.Add(this.ledDOUT1);
            this.groupBoxOutputs.Location = new System.Drawing.Point(0, 0);
            this.groupBoxOutputs.Name = "groupBoxOutputs";
            this.groupBoxOutputs.Size = new System.Drawing.Size(415, 216);
            this.groupBoxOutputs.TabIndex = 2;
            this.groupBoxOutputs.TabStop = false;
            this.groupBoxOutputs.Text = "Digitale Ausgänge";
            this.groupBoxOutputs.TranslationKey = null;
            // 
            // ledDOUT11
            // 
            this.ledDOUT11.Command = null;
            this.ledDOUT11.LabelText = "Kraftlimit erreicht";
            this.ledDOUT11.LabelTranslationKey = null;
            this.ledDOUT11.LabelWidth = 200;
            this.ledDOUT11.LEDColor = Zallevia.EditorSDK.Forms.LedColorType.Yellow;
            this.ledDOUT11.LEDLeftSide = true;
            this.ledDOUT11.LEDOnOff = false;
            this.ledDOUT11.LinkedVar = null;
            this.ledDOUT11.Location = new System.Drawing.Point(211, 69);
            this.ledDOUT11.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.ledDOUT11.Name = "ledDOUT11";
            this.ledDOUT11.Size = new System.Drawing.Size(200, 20);
            this.ledDOUT11.TabIndex = 0;
            // 
            // ledDOUT10
            // 
            this.ledDOUT10.Command = null;
            this.ledDOUT10.LabelText = "Ready";
            this.ledDOUT10.LabelTranslationKey = null;
            this.ledDOUT10.LabelWidth = 200;
            this.ledDOUT10.LEDColor = Zallevia.EditorSDK.Forms.LedColorType.Yellow;
            this.ledDOUT10.LEDLeftSide = true;
            this.ledDOUT10.LEDOnOff = false;
            this.ledDOUT10.LinkedVar = null;
            this.ledDOUT10.Location = new System.Drawing.Point(211, 44);
            this.ledDOUT10.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.ledDOUT10.Name = "ledDOUT10";
            this.ledDOUT10.Size = new System.Drawing.Size(200, 20);
            this.ledDOUT10.TabIndex = 1;
            // 
            // ledDOUT9
            // 
            this.ledDOUT9.Command = null;
            this.ledDOUT9.LabelText = "Referenziert";
            this.ledDOUT9.LabelTranslationKey = null;
            this.ledDOUT9.LabelWidth = 200;
            this.ledDOUT9.LEDColor = Zallevia.EditorSDK.Forms.LedColorType.Yellow;
            this.ledDOUT9.LEDLeftSide = true;
            this.ledDOUT9.LEDOnOff = false;
            this.ledDOUT9.LinkedVar = null;
            this.ledDOUT9.Location = new System.Drawing.Point(211, 19);
            this.ledDOUT9.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.ledDOUT9.Name = "ledDOUT9";
            this.ledDOUT9.Size = new System.Drawing.Size(200, 20);
            this.ledDOUT9.TabIndex = 2;
            // 
            // ledDOUT8
            // 
            this.ledDOUT8.Command = null;
            this.ledDOUT8.LabelText = "In Zone";
            this.ledDOUT8.LabelTranslationKey = null;
            this.ledDOUT8.LabelWidth = 255;
            this.ledDOUT8.LEDColor = Zallevia.EditorSDK.Forms.LedColorType.Yellow;
            this.ledDOUT8.LEDLeftSide = true;
            this.ledDOUT8.LEDOnOff = false;
            this.ledDOUT8.LinkedVar = null;
            this.ledDOUT8.Location = new System.Drawing.Point(5, 194);
            this.ledDOUT8.Margin = new System.Windows.Forms.Padding(2, 3, 3, 2);
            this.ledDOUT8.Name = "ledDOUT8";
            this.ledDOUT8.Size = new System.Drawing.Size(293, 20);
            this.ledDOUT8.TabIndex = 7;
            // 
            // ledDOUT7
            // 
            this.ledDOUT7.Command = null;
            this.ledDOUT7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ledDOUT7.LabelText = "";
            this.ledDOUT7.LabelTranslationKey = null;
            this.ledDOUT7.LabelWidth = 255;
            this.ledDOUT7.LEDColor = Zallevia.EditorSDK.Forms.LedColorType.Yellow;
            this.ledDOUT7.LEDLeftSide = true;
            this.ledDOUT7.LEDOnOff = false;
            this.ledDOUT7.LinkedVar = null;
            this.ledDOUT7.Location = new System.Drawing.Point(5, 169);
            this.ledDOUT7.Margin = new System.Windows.Forms.Padding(2, 3, 3, 2);
            this.ledDOUT7.Name = "ledDOUT7";
            this.ledDOUT7.Size = new System.Drawing.Size(293, 20);
            this.ledDOUT7.TabIndex = 6;
            // 
            // ledDOUT6
            // 
            this.ledDOUT6.Command = null;
            this.ledDOUT6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ledDOUT6.LabelText = "";
            this.ledDOUT6.LabelTranslationKey = null;
            this.ledDOUT6.LabelWidth = 255;
            this.ledDOUT6.LEDColor = Zallevia.EditorSDK.Forms.LedColorType.Yellow;
            this.ledDOUT6.LEDLeftSide = true;
            this.ledDOUT6.LEDOnOff = false;
            this.ledDOUT6.LinkedVar = null;
            this.ledDOUT6.Location = new System.Drawing.Point(5, 144);
            this.ledDOUT6.Margin = new System.Windows.Forms.Padding(2, 3, 3, 2);
            this.ledDOUT6.Name = "ledDOUT6";
            this.ledDOUT6.Size = new System.Drawing.Size(293, 20);
            this.ledDOUT6.TabIndex = 5;
            // 
            // ledDOUT5
            // 
            this.ledDOUT5.Command = null;
            this.ledDOUT5.LabelText = "Alarm";
            this.ledDOUT5.LabelTranslationKey = null;
            this.ledDOUT5.LabelWidth = 255;
            this.ledDOUT5.LEDColor = Zallevia.EditorSDK.Forms.LedColorType.Yellow;
            this.ledDOUT5.LEDLeftSide = true;
            this.ledDOUT5.LEDOnOff = false;
            this.ledDOUT5.LinkedVar = null;
            this.ledDOUT5.Location = new System.Drawing.Point(5, 119);
            this.ledDOUT5.Margin = new System.Windows.Forms.Padding(2, 3, 3, 2);
            this.ledDOUT5.Name = "ledDOUT5";
            this.ledDOUT5.Size = new System.Drawing.Size(293, 20);
            this.ledDOUT5.TabIndex = 4;
            // 
            // ledDOUT4
            // 
            this.ledDOUT4.Command = null;
            this.ledDOUT4.LabelText = "In Bewegung";
            this.ledDOUT4.LabelTranslationKey = null;
            this.ledDOUT4.LabelWidth = 255;
            this.ledDOUT4.LEDColor = Zallevia.EditorSDK.Forms.LedColorType.Yellow;
            this.ledDOUT4.LEDLeftSide = true;
            this.ledDOUT4.LEDOnOff = false;
            this.ledDOUT4.LinkedVar = null;
            this.ledDOUT4.Location = new System.Drawing.Point(5, 94);
            this.ledDOUT4.Margin = new System.Windows.Forms.Padding(2, 3, 3, 2);
            this.ledDOUT4.Name = "ledDOUT4";
            this.ledDOUT4.Size = new System.Drawing.Size(293, 20);
            this.ledDOUT4.TabIndex = 3;
            // 
            // ledDOUT3
            // 
            this.ledDOUT3.Command = null;
            this.ledDOUT3.LabelText = "Gestoppt";
            this.ledDOUT3.LabelTranslationKey = null;
            this.ledDOUT3.LabelWidth = 200;
            this.ledDOUT3.LEDColor = Zallevia.EditorSDK.Forms.LedColorType.Yellow;
            this.ledDOUT3.LEDLeftSide = true;
            this.ledDOUT3.LEDOnOff = false;
            this.ledDOUT3.LinkedVar = null;
            this.ledDOUT3.Location = new System.Drawing.Point(5, 69);
            this.ledDOUT3.Margin = new System.Windows.Forms.Padding(2, 3, 3, 2);
            this.ledDOUT3.Name = "ledDOUT3";
            this.ledDOUT3.Size = new System.Drawing.Size(200, 20);
            this.ledDOUT3.TabIndex = 2;
            // 
            // ledDOUT2
            // 
            this.ledDOUT2.Command = null;
            this.ledDOUT2.LabelText = "Start Acknowledge";
            this.ledDOUT2.LabelTranslationKey = null;
            this.ledDOUT2.LabelWidth = 200;
            this.ledDOUT2.LEDColor = Zallevia.EditorSDK.Forms.LedColorType.Yellow;
            this.ledDOUT2.LEDLeftSide = true;
            this.ledDOUT2.LEDOnOff = false;
            this.ledDOUT2.LinkedVar = null;
            this.ledDOUT2.Location = new System.Drawing.Point(5, 44);
            this.ledDOUT2.Margin = new System.Windows.Forms.Padding(2, 3, 3, 2);
            this.ledDOUT2.Name = "ledDOUT2";
            this.ledDOUT2.Size = new System.Drawing.Size(200, 20);
            this.ledDOUT2.TabIndex = 1;
            // 
            // ledDOUT1
            // 
            this.ledDOUT1.Command = null;
            this.ledDOUT1.LabelText = "Motion Complete (MC)";
            this.ledDOUT1.LabelTranslationKey = null;
            this.ledDOUT1.LabelWidth = 200;
            this.ledDOUT1.LEDColor = Zallevia.EditorSDK.Forms.LedColorType.Yellow;
            this.ledDOUT1.LEDLeftSide = true;
            this.ledDOUT1.LEDOnOff = false;
            this.ledDOUT1.LinkedVar = null;
            this.ledDOUT1.Location = new System.Drawing.Point(5, 19);
            this.ledDOUT1.Margin = new System.Windows.Forms.Padding(2, 3, 3, 2);
            this.ledDOUT1.Name = "ledDOUT1";
            this.ledDOUT1.Size = new System.Drawing.Size(200, 20);
            this.ledDOUT1.TabIndex = 0;
            // 
            // DigitalOutputs
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.groupBoxOutputs);
            this.Name = "DigitalOutputs";
            this.Size = new System.Drawing.Size(415, 216);
            this.Controls.SetChildIndex(this.groupBoxOutputs, 0);
            this.groupBoxOutputs.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Container created in InitializeComponent, handed to groupBoxOutputs and disposed in
        /// Dispose.
        /// </summary>
        private IContainer components;

        /// <summary>
        /// Frame holding all eleven LEDs; its title key is set in SetupTranslations.
        /// </summary>
        private EditorSDK.Forms.GroupBox groupBoxOutputs;
        /// <summary>
        /// LEDs 9 to 11 form the right column at x 211, y 19, 44 and 69, beside LEDs 1 to 3.
        /// </summary>
        private EditorSDK.Forms.LEDStateControl ledDOUT11;
        private EditorSDK.Forms.LEDStateControl ledDOUT10;
        private EditorSDK.Forms.LEDStateControl ledDOUT9;
        /// <summary>
        /// LEDs 1 to 8 form the left column at x 5, 25 pixels apart from y 19 to y 194; from LED 4
        /// down they are 293 wide, because the right column ends above them.
        /// </summary>
        private EditorSDK.Forms.LEDStateControl ledDOUT8;
        private EditorSDK.Forms.LEDStateControl ledDOUT7;
        /// <summary>
        /// LEDs 6 and 7 are the only ones whose font, text variable and Translate flag change with
        /// the profile.
        /// </summary>
        private EditorSDK.Forms.LEDStateControl ledDOUT6;
        private EditorSDK.Forms.LEDStateControl ledDOUT5;
        private EditorSDK.Forms.LEDStateControl ledDOUT4;
        private EditorSDK.Forms.LEDStateControl ledDOUT3;
        private EditorSDK.Forms.LEDStateControl ledDOUT2;
        /// <summary>
        /// First output, at the top of the left column; its font is captured as _normalFont in the
        /// constructor.
        /// </summary>
        private EditorSDK.Forms.LEDStateControl ledDOUT1;
        #endregion
    }
}
