using Zallevia.TORNETOR.PlugInBase.Drives.UI.Classes;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Controls
{
    /// <summary>
    /// Implements the view of dynamic data within CMAX TORNETOR plug-in.
    /// </summary>
    public class DynamicDataControl : CMAXBaseUserControl
    {
        #region Private Constants
        /// <summary>
        /// The width of the value panel's caption.
        /// </summary>
        private const int LabelWidth = 116;

        /// <summary>
        /// The width of the value panel's unit string.
        /// </summary>
        private const int UnitWidth = 40;
        #endregion

        #region Construction
        /// <summary>
        /// Initializes a new instance of the <see cref="DynamicDataControl"/> class.
        /// </summary>
        public DynamicDataControl()
        {
            InitializeComponent();
            stateListUserControl.Customizable = false;
            stateListUserControl.HelpFile = "DynamicDataUserControl";
        }

        /// <summary>
        /// Initializes SP specific resources.
        /// </summary>
        protected override void InitSP()
        {
            base.InitSP();
            groupBox.TranslationKey = Translations.DynamicDataGroupBox.ID;
            UpdateAddDataEntries();
            Params.CMAX.Axis[0].DisableForce.ValueChanged += DisableForce_ValueChanged;
        }

        /// <summary>
        /// Cleans up SP specific resources.
        /// </summary>
        protected override void CleanupSP()
        {
            Params.CMAX.Axis[0].DisableForce.ValueChanged -= DisableForce_ValueChanged;
            base.CleanupSP();
        }

        private void DisableForce_ValueChanged(object sender, EventArgs e)
        {
            UpdateAddDataEntries();
        }

        /// <summary>
        /// Updates the state list items.
        /// </summary>
        private void UpdateAddDataEntries()
        {
            stateListUserControl.ClearStateItems();

            stateListUserControl.AddStateItem(CreateItem(Translations.DynamicDataRecordnumber.ID, Params.Runtime.DynamicData.RecordNumber));
            stateListUserControl.AddStateItem(CreateItem(Translations.DynamicDataActualPositionValuePanel.ID, Params.Runtime.DynamicData.ActualPosition, "PositionOnline"));
            stateListUserControl.AddStateItem(CreateItem(Translations.DynamicDataTargetPositionValuePanel.ID, Params.Runtime.DynamicData.TargetPosition, "PositionOnline"));
            stateListUserControl.AddStateItem(CreateItem(Translations.DynamicDataActualVelocityValuePanel.ID, Params.Runtime.DynamicData.ActualSpeed, "VelocityOnline"));
            if (!Params.CMAX.Axis[0].DisableForce.Value)
            {
                stateListUserControl.AddStateItem(CreateItem(Translations.DynamicDataActualForceValuePanel.ID, Params.Runtime.DynamicData.ActualForce, "ForceOnline"));
                stateListUserControl.AddStateItem(CreateItem(Translations.DynamicDataTargetForceValuePanel.ID, Params.Runtime.DynamicData.NominalForce, "ForceOnline"));
            }
        }

        /// <summary>
        /// Creates a simple state list item.
        /// </summary>
        /// <param name="translationKey">The translation key.</param>
        /// <param name="valueVarLink">The value variable link.</param>
        /// <returns>A value panel state list item.</returns>
        private static ValuePanelStateListItem CreateItem(string translationKey, Zallevia.EditorSDK.Data.SimpleVar valueVarLink)
        {
            ValuePanelStateListItem item = new ValuePanelStateListItem();
            item.LabelTranslationKey = translationKey;
            item.ValueVarLink = valueVarLink;
            item.LabelWidth = LabelWidth;
            item.UnitWidth = UnitWidth;
            item.HelpInfo.Bookmark = translationKey;
            return item;
        }

        /// <summary>
        /// Creates a state list item with a given unit type.
        /// </summary>
        /// <param name="translationKey">The translation key.</param>
        /// <param name="valueVarLink">The value variable link.</param>
        /// <param name="unitType">The unit type.</param>
        /// <returns>A value panel state list item.</returns>
        private static ValuePanelStateListItem CreateItem(string translationKey, Zallevia.EditorSDK.Data.SimpleVar valueVarLink, string unitType)
        {
            ValuePanelStateListItem item = CreateItem(translationKey, valueVarLink);
            item.UnitType = unitType;
            return item;
        }
        #endregion

        #region Component Designer generated code
        private Zallevia.EditorSDK.Forms.GroupBox groupBox;
        private Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.StateListUserControl stateListUserControl;

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBox = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.stateListUserControl = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.StateListUserControl();
            this.groupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox
            // 
            this.groupBox.ComponentsEnabled = true;
            this.groupBox.Controls.Add(this.stateListUserControl);
            this.groupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox.Location = new System.Drawing.Point(0, 0);
            this.groupBox.Name = "groupBox";
            this.groupBox.Size = new System.Drawing.Size(240, 216);
            this.groupBox.TabIndex = 0;
            this.groupBox.TabStop = false;
            this.groupBox.Text = "groupBox";
            this.groupBox.TranslationKey = null;
            // 
            // stateListUserControl
            // 
            this.stateListUserControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
            this.stateListUserControl.Command = null;
            this.stateListUserControl.HelpInfo.HelpFile = "StateListUserControl";
            this.stateListUserControl.LinkedVar = null;
            this.stateListUserControl.Location = new System.Drawing.Point(6, 19);
            this.stateListUserControl.Name = "stateListUserControl";
            this.stateListUserControl.Size = new System.Drawing.Size(228, 191);
            this.stateListUserControl.TabIndex = 0;
            // 
            // DynamicDataControl
            // 
            this.AutoScaleMode = ((System.Windows.Forms.AutoScaleMode)(System.Windows.Forms.AutoScaleMode.Inherit));
            this.Controls.Add(this.groupBox);
            this.Name = "DynamicDataControl";
            this.Size = new System.Drawing.Size(240, 216);
            this.groupBox.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
