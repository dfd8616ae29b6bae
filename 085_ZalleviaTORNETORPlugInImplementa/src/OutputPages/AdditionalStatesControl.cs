/*
 * Shows four fixed LED rows for one axis: homing valid and power stage active in green, and the
 * lower and upper limit switches in red. The rows are built in the link hook and removed in the
 * unlink hook, so each link starts from an empty list. InitSP only sets the group box caption
 * through a translation key. The designer code places the state list inside the group box.
 */
using Zallevia.EditorSDK.Forms;
using Zallevia.TORNETOR.PlugInBase.Drives.UI.Classes;
using Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.OutputPages
{
    public class AdditionalStatesControl : OnlineAxisUserControl
    {
        private System.ComponentModel.IContainer components;
        private StateListUserControl stateListUserControl;
        private Zallevia.EditorSDK.Forms.GroupBox groupBox;

        public AdditionalStatesControl()
        {
            InitializeComponent();
            // This runs after InitializeComponent because the list control exists only once the
            // designer code has created it.
            stateListUserControl.Customizable = false;
        }

        protected override void InitSP()
        {
            base.InitSP();
            // This replaces the null TranslationKey set by the designer, so the caption comes from
            // the translation table instead of the literal "groupBox" text.
            groupBox.TranslationKey = Translations.OutputPageOperateAdditionalStates.ID;
        }

        protected override void LinkOnlineAxisIndex()
        {
            // Each item binds its LED to a device variable by that variable's FullName string. A
            // matching ClearStateItems call in UnlinkOnlineAxisIndex removes these items before
            // any relink.
            stateListUserControl.AddStateItem(new LedStateListItem
                                              {
                                                  LEDColor = LedColorType.Green,
                                                  LabelTranslationKey = Translations.OutputPageOperateAdditionalStatesHomingValid.ID,
                                                  LEDOnOffVarName = Params.Cmmx.Axis.Device.State.HomingValid.FullName,
                                              });
            stateListUserControl.AddStateItem(new LedStateListItem
                                              {
                                                  LEDColor = LedColorType.Green,
                                                  LabelTranslationKey = Translations.OutputPageOperateAdditionalStatesPowerStageActive.ID,
                                                  LEDOnOffVarName = Params.Cmmx.Axis.Device.State.PowerStageActive.FullName,
                                              });
            // The two limit-switch rows use red and the two status rows above use green.
            stateListUserControl.AddStateItem(new LedStateListItem
                                              {
                                                  LEDColor = LedColorType.Red,
                                                  LabelTranslationKey = Translations.OutputPageOperateAdditionalStatesLimitSwitchLow.ID,
                                                  LEDOnOffVarName = Params.Cmmx.Axis.Device.State.SwitchLow.FullName,
                                              });
            stateListUserControl.AddStateItem(new LedStateListItem
                                              {
                                                  LEDColor = LedColorType.Red,
                                                  LabelTranslationKey = Translations.OutputPageOperateAdditionalStatesLimitSwitchHigh.ID,
                                                  LEDOnOffVarName = Params.Cmmx.Axis.Device.State.SwitchHigh.FullName,
                                              });
        }

        protected override void UnlinkOnlineAxisIndex()
        {
            // This empties the list built in LinkOnlineAxisIndex.
            stateListUserControl.ClearStateItems();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// The list and the group box are both anchored top, left and right, so they stretch
        /// sideways with the control but keep a fixed height.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.stateListUserControl = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.StateListUserControl();
            this.groupBox = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.groupBox.SuspendLayout();
            this.SuspendLayout();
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
            // groupBox
            // 
            this.groupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox.ComponentsEnabled = true;
            this.groupBox.Controls.Add(this.stateListUserControl);
            this.groupBox.Location = new System.Drawing.Point(0, 0);
            this.groupBox.Name = "groupBox";
            this.groupBox.Size = new System.Drawing.Size(160, 216);
            this.groupBox.TabIndex = 1;
            this.groupBox.TabStop = false;
            this.groupBox.Text = "groupBox";
            this.groupBox.TranslationKey = null;
            // 
            // AdditionalStatesControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.groupBox);
            this.Name = "AdditionalStatesControl";
            this.Size = new System.Drawing.Size(160, 216);
            this.groupBox.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
