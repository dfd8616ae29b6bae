/*
 * Shows a fixed set of runtime enhanced-status flags as LEDs in a list inside a group box. The
 * constructor builds the designer layout and turns off customization of the state list. Once the
 * service provider is available, InitSP sets the help file and the group caption key, then adds
 * eight LED items. Each item ties a translated label to the full name of one status variable.
 * AddStateItem is the single path that builds each item and hands it to the state list.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Zallevia.Common;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Forms;
using Zallevia.EditorSDK.Forms.Trace;
using Zallevia.TORNETOR.PlugInBase.Communication;
using Zallevia.TORNETOR.PlugInBase.Drives.UI.Classes;
using Zallevia.TORNETOR.PlugInBase.Drives.UI.Interfaces;
using Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Controls
{
    public class AdditionalStatesControl : CMAXBaseUserControl
    {
        #region --> Public & protected

        public AdditionalStatesControl()
        {
            InitializeComponent();

            // This is set right after InitializeComponent because stateListUserControl is only
            // created there and is null before that call.
            stateListUserControl.Customizable = false;
        }

        #endregion

        #region --> Overrides

        /// <summary>
        /// Initialize service provider dependent things and inherited stuff
        /// </summary>
        protected override void InitSP()
        {
            // The base call runs first. The lines after it read Params and Translations, which
            // return null while ServiceProvider is null, so this method needs the provider to be
            // set before it runs.
            base.InitSP();

            stateListUserControl.HelpFile = "DynamicDataUserControl";
            groupBox.TranslationKey = Translations.AdditionalStatesGroupBox.ID;

            // Seven flags use a green LED and only ClampingActive uses yellow. Each call passes
            // the variable's FullName, not the variable object, as the on/off binding.
            AddStateItem(LedColorType.GREEN, Translations.AdditionalStatesVoltage.ID, Params.Runtime.EnhancedStatus.LoadVoltage.FullName);
            AddStateItem(LedColorType.GREEN, Translations.AdditionalStatesMovementTest.ID, Params.Runtime.EnhancedStatus.MovementTestSuccessful.FullName);
            AddStateItem(LedColorType.GREEN, Translations.AdditionalStatesReference.ID, Params.Runtime.EnhancedStatus.Referenced.FullName);
            AddStateItem(LedColorType.GREEN, Translations.AdditionalStatesStaticIdentification.ID, Params.Runtime.EnhancedStatus.StaticIdentified.FullName);
            AddStateItem(LedColorType.GREEN, Translations.AdditionalStatesDynamicIdentification.ID, Params.Runtime.EnhancedStatus.DynamicIdentified.FullName);
            AddStateItem(LedColorType.GREEN, Translations.AdditionalStatesStandStillWarning.ID, Params.Runtime.EnhancedStatus.StandStillWarning.FullName);
            AddStateItem(LedColorType.GREEN, Translations.AdditionalStatesForceControl.ID, Params.Runtime.EnhancedStatus.ForceControl.FullName);
            AddStateItem(LedColorType.YELLOW, Translations.AdditionalStatesClampingActive.ID, Params.Runtime.EnhancedStatus.ClampingActive.FullName);
        }

        #endregion

        #region --> Privates

        /// <summary>
        /// Add a led item to list
        /// </summary>
        /// <param name="ledColorType">Color of the led</param>
        /// <param name="labelTranslationKey">Translation key in tt</param>
        /// <param name="ledOnOffVarName">Variable name</param>
        private void AddStateItem(LedColorType ledColorType, string labelTranslationKey, string ledOnOffVarName)
        {
            LedStateListItem item
                = new LedStateListItem()
                {
                    LEDColor = ledColorType,
                    LabelTranslationKey = labelTranslationKey,
                    LEDOnOffVarName = ledOnOffVarName
                };

            // The label's translation key also serves as the help bookmark, so each item's help
            // entry is keyed by its label.
            item.HelpInfo.Bookmark = labelTranslationKey;

            stateListUserControl.AddStateItem(item);
        }

        #endregion

        #region --> IDisposable Members

        protected override void Dispose(bool disposing)
        {
            // components holds the designer container created in InitializeComponent. It is
            // disposed only when disposing is true, that is, on explicit disposal.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region --> Component Designer generated code
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.groupBox = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.stateListUserControl = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.StateListUserControl();
            this.groupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox
            // 
            this.groupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox.ComponentsEnabled = true;
            this.groupBox.Controls.Add(this.stateListUserControl);
            this.groupBox.Location = new System.Drawing.Point(0, 0);
            this.groupBox.Name = "groupBox";
            this.groupBox.Size = new System.Drawing.Size(160, 216);
            this.groupBox.TabIndex = 0;
            this.groupBox.TabStop = false;
            this.groupBox.Text = "groupBox";
            this.groupBox.TranslationKey = null;
            // 
            // stateListUserControl
            // 
            this.stateListUserControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.stateListUserControl.Command = null;
            this.stateListUserControl.HelpInfo.HelpFile = "StateListUserControl";
            this.stateListUserControl.LinkedVar = null;
            this.stateListUserControl.Location = new System.Drawing.Point(6, 19);
            this.stateListUserControl.Name = "stateListUserControl";
            this.stateListUserControl.Size = new System.Drawing.Size(148, 191);
            this.stateListUserControl.TabIndex = 0;
            // 
            // AdditionalStatesControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.groupBox);
            this.Name = "AdditionalStatesControl";
            this.Size = new System.Drawing.Size(160, 216);
            this.groupBox.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        private Zallevia.EditorSDK.Forms.GroupBox groupBox;
        private StateListUserControl stateListUserControl;
    }
}
