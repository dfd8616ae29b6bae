/*
 * Lists the device's live dynamic values (record number, positions, velocities, accelerations,
 * motor currents, contouring errors, km counters and voltages) as rows of a customisable state
 * list inside a group box. SetupDataBinding builds the rows through AddStateItem, which hands each
 * row to the state list and also keeps it in a local list. Each row's visibility is tied to its
 * own enable flag, and every row is marked deactivated while the device is not online. InitSP
 * applies that state once and re-applies it on every Online change until CleanupSP removes the
 * handler.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Forms;

using Zallevia.TORNETOR.PlugInBase.Drives.UI.Classes;
using Zallevia.TORNETOR.PlugInBase.Drives.UI.Interfaces;
using Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls
{
    /// <summary>
    /// User control to display the dynamic data of the device
    /// </summary>
    public class DynamicDataUserControl : UndockableUserControl
    {
        #region Fields

        /// <summary>
        /// Keeps every row added by AddStateItem so that UpdateDynamicDataVisibility can reach all
        /// rows. The state list control is only fed rows here and is never queried for them.
        /// </summary>
        private List<LabelStateListItem> stateListItems;
        /// <summary>
        /// Widths given to the label and unit parts of every row. Changing them here resizes all 25
        /// rows alike.
        /// </summary>
        private const int LabelWidth = 150;
        private const int UnitWidth = 40;

        #endregion
        #region Properties

        /// <summary>
        /// Provides access to the help file for this user control, if any
        /// </summary>
        public string HelpFile
        {
            // Passes straight through to HelpInfo. Setting it later does not change the help file
            // of the state list, which was copied once in the constructor.
            get { return HelpInfo.HelpFile; }
            set { HelpInfo.HelpFile = value; }
        }

        #endregion
        #region Construction

        /// <summary>
        /// stateListItems must exist before SetupDataBinding or InitSP runs, because both end up
        /// using it.
        /// </summary>
        public DynamicDataUserControl()
        {
            InitializeComponent();
            // Row height and customisation are set on the state list before any row is added to
            // it.
            stateListUserControl.StateItemHeight = 26;
            stateListUserControl.Customizable = true;
            stateListItems = new List<LabelStateListItem>();
            HelpInfo.HelpFile = "DynamicData";
            // Copies the value just set, so both controls use "DynamicData" as their help file.
            stateListUserControl.HelpInfo.HelpFile = HelpInfo.HelpFile;
        }
        #endregion

        #region SP handling

        /// <summary>
        /// Do actual datbinding by setting up the state items.
        /// </summary>
        protected override void SetupDataBinding()
        {
            // Each call appends a full set of rows to both lists, since nothing is cleared first.
            SetupStateItems();
        }

        /// <summary>
        /// Do actual translation.
        /// </summary>
        protected override void SetupTranslations()
        {
            groupBoxDynamicData.TranslationKey = Translations.OnlinePageOperateDynamicData.ID;
        }

        /// <summary>
        /// Initializes SP handling.
        /// </summary>
        protected override void InitSP()
        {
            base.InitSP();
            
            // This subscription is removed again in CleanupSP. The call below covers the state
            // before the first change arrives.
            Params.Drives.Device.Status.Online.ValueChanged += Online_ValueChanged;

            UpdateDynamicDataVisibility();
        }

        /// <summary>
        /// Cleans up SP handling.
        /// </summary>
        protected override void CleanupSP()
        {
            Params.Drives.Device.Status.Online.ValueChanged -= Online_ValueChanged;
            base.CleanupSP();
        }
        #endregion

        #region Variable and state list item actions

        private void Online_ValueChanged(object sender, EventArgs e)
        {
            UpdateDynamicDataVisibility();
        }

        /// <summary>
        /// Adds 25 rows, and the call order is the display order. The third argument is the unit
        /// type shown with the value, and RecordNumber passes null for it. The fourth argument is
        /// the help bookmark, which matches the variable name. The last argument is the flag that
        /// controls whether that row is visible.
        /// </summary>
        private void SetupStateItems()
        {
            AddStateItem(Params.CmmoBase.Device.Data.RecordNumber, Translations.OnlinePageOperateDynamicDataRecordNumber.ID,
                null, "RecordNumber", Params.CmmoBase.Plugin.DynamicData.EnableRecordNumber);

            AddStateItem(Params.CmmoBase.Device.Data.TargetPositionX, Translations.OnlinePageOperateDynamicDataTargetPositionX.ID,
                "Position", "TargetPositionX", Params.CmmoBase.Plugin.DynamicData.EnableTargetPositionX);

            AddStateItem(Params.CmmoBase.Device.Data.TargetPositionY, Translations.OnlinePageOperateDynamicDataTargetPositionY.ID,
                "Position", "TargetPositionY", Params.CmmoBase.Plugin.DynamicData.EnableTargetPositionY);

            AddStateItem(Params.CmmoBase.Device.Data.TargetPositionM1, Translations.OnlinePageOperateDynamicDataTargetPositionM1.ID,
                "Position", "TargetPositionM1", Params.CmmoBase.Plugin.DynamicData.EnableTargetPositionM1);

            AddStateItem(Params.CmmoBase.Device.Data.TargetPositionM2, Translations.OnlinePageOperateDynamicDataTargetPositionM2.ID,
                "Position", "TargetPositionM2", Params.CmmoBase.Plugin.DynamicData.EnableTargetPositionM2);

            AddStateItem(Params.CmmoBase.Device.Data.ActualPositionX, Translations.OnlinePageOperateDynamicDataActualPositionX.ID,
                "Position", "ActualPositionX", Params.CmmoBase.Plugin.DynamicData.EnableActualPositionX);

            AddStateItem(Params.CmmoBase.Device.Data.ActualPositionY, Translations.OnlinePageOperateDynamicDataActualPositionY.ID,
                "Position", "ActualPositionY", Params.CmmoBase.Plugin.DynamicData.EnableActualPositionY);

            AddStateItem(Params.CmmoBase.Device.Data.ActualPositionM1, Translations.OnlinePageOperateDynamicDataActualPositionM1.ID,
                "Position", "ActualPositionM1", Params.CmmoBase.Plugin.DynamicData.EnableActualPositionM1);

            AddStateItem(Params.CmmoBase.Device.Data.ActualPositionM2, Translations.OnlinePageOperateDynamicDataActualPositionM2.ID,
                "Position", "ActualPositionM2", Params.CmmoBase.Plugin.DynamicData.EnableActualPositionM2);

            AddStateItem(Params.CmmoBase.Device.Data.ActualVelocityM1, Translations.OnlinePageOperateDynamicDataActualVelocityM1.ID,
                "Velocity", "ActualVelocityM1", Params.CmmoBase.Plugin.DynamicData.EnableActualVelocityM1);

            AddStateItem(Params.CmmoBase.Device.Data.ActualVelocityM2, Translations.OnlinePageOperateDynamicDataActualVelocityM2.ID,
                "Velocity", "ActualVelocityM2", Params.CmmoBase.Plugin.DynamicData.EnableActualVelocityM2);

            AddStateItem(Params.CmmoBase.Device.Data.TargetVelocityM1, Translations.OnlinePageOperateDynamicDataTargetVelocityM1.ID,
                "Velocity", "TargetVelocityM1", Params.CmmoBase.Plugin.DynamicData.EnableTargetVelocityM1);

            AddStateItem(Params.CmmoBase.Device.Data.TargetVelocityM2, Translations.OnlinePageOperateDynamicDataTargetVelocityM2.ID,
                "Velocity", "TargetVelocityM2", Params.CmmoBase.Plugin.DynamicData.EnableTargetVelocityM2);

            AddStateItem(Params.CmmoBase.Device.Data.ActualAccelerationM1, Translations.OnlinePageOperateDynamicDataActualAccelerationM1.ID,
                "Acceleration", "ActualAccelerationM1", Params.CmmoBase.Plugin.DynamicData.EnableActualAccelerationM1);

            AddStateItem(Params.CmmoBase.Device.Data.ActualAccelerationM2, Translations.OnlinePageOperateDynamicDataActualAccelerationM2.ID,
                "Acceleration", "ActualAccelerationM2", Params.CmmoBase.Plugin.DynamicData.EnableActualAccelerationM2);

            AddStateItem(Params.CmmoBase.Device.Data.TargetAccelerationM1, Translations.OnlinePageOperateDynamicDataTargetAccelerationM1.ID,
                "Acceleration", "TargetAccelerationM1", Params.CmmoBase.Plugin.DynamicData.EnableTargetAccelerationM1);

            AddStateItem(Params.CmmoBase.Device.Data.TargetAccelerationM2, Translations.OnlinePageOperateDynamicDataTargetAccelerationM2.ID,
                "Acceleration", "TargetAccelerationM2", Params.CmmoBase.Plugin.DynamicData.EnableTargetAccelerationM2);

            AddStateItem(Params.CmmoBase.Device.Data.MotorCurrentM1, Translations.OnlinePageOperateDynamicDataMotorCurrentM1.ID,
                "Current", "MotorCurrentM1", Params.CmmoBase.Plugin.DynamicData.EnableMotorCurrentM1);

            AddStateItem(Params.CmmoBase.Device.Data.MotorCurrentM2, Translations.OnlinePageOperateDynamicDataMotorCurrentM2.ID,
                "Current", "MotorCurrentM2", Params.CmmoBase.Plugin.DynamicData.EnableMotorCurrentM2);

            // Contouring errors reuse the Position unit type, while the km counters below use
            // PositionMeter and the voltages use Voltage.
            AddStateItem(Params.CmmoBase.Device.Data.ContouringErrorM1, Translations.OnlinePageOperateDynamicDataContouringErrorM1.ID,
                "Position", "ContouringErrorM1", Params.CmmoBase.Plugin.DynamicData.EnableContouringErrorM1);

            AddStateItem(Params.CmmoBase.Device.Data.ContouringErrorM2, Translations.OnlinePageOperateDynamicDataContouringErrorM2.ID,
                "Position", "ContouringErrorM2", Params.CmmoBase.Plugin.DynamicData.EnableContouringErrorM2);

            AddStateItem(Params.CmmoBase.Device.Data.KmCounterX, Translations.OnlinePageOperateDynamicDataKmCounterX.ID,
                "PositionMeter", "KmCounterX", Params.CmmoBase.Plugin.DynamicData.EnableKmCounterX);

            AddStateItem(Params.CmmoBase.Device.Data.KmCounterY, Translations.OnlinePageOperateDynamicDataKmCounterY.ID,
                "PositionMeter", "KmCounterY", Params.CmmoBase.Plugin.DynamicData.EnableKmCounterY);

            AddStateItem(Params.CmmoBase.Device.Data.IntermediateCircuitVoltage, Translations.OnlinePageOperateDynamicDataIntermediateCircuitVoltage.ID,
                "Voltage", "IntermediateCircuitVoltage", Params.CmmoBase.Plugin.DynamicData.EnableIntermediateCircuitVoltage);

            AddStateItem(Params.CmmoBase.Device.Data.LogicVoltage, Translations.OnlinePageOperateDynamicDataLogicVoltage.ID,
                "Voltage", "LogicVoltage", Params.CmmoBase.Plugin.DynamicData.EnableLogicVoltage);
        }

        /// <summary>
        /// Builds one right-aligned row linked to the variable, with the fixed label and unit
        /// widths, and gives the row its visibility flag through VisibleVar. The row is then
        /// registered in both lists.
        /// </summary>
        private void AddStateItem(Variable variable, string translationKey, string unitType, string helpBookmark, BoolVar visible)
        {
            LabelStateListItem stateItem = new LabelStateListItem();
            stateItem.LabelWidth = LabelWidth;
            stateItem.UnitWidth = UnitWidth;
            stateItem.ValueTextAlign = HorizontalAlignment.Right;
            stateItem.ValueVarLink = variable;
            stateItem.UnitType = unitType;
            stateItem.LabelTranslationKey = translationKey;
            stateItem.HelpInfo.Bookmark = helpBookmark;
            stateItem.VisibleVar = visible;

            // Keeping the row in the local list is what lets UpdateDynamicDataVisibility reach it
            // later. A row only passed to the state list would never be deactivated.
            stateListItems.Add(stateItem);
            stateListUserControl.AddStateItem(stateItem);
        }

        /// <summary>
        /// The local named visible is true when the device is offline. For example, Online = false
        /// gives Deactivated = true on all rows, and Online = true clears it on all of them. Rows
        /// hidden by their own flag are still included.
        /// </summary>
        private void UpdateDynamicDataVisibility()
        {
            bool visible = !Params.Drives.Device.Status.Online.Value;
            foreach(LabelStateListItem stateItem in stateListItems)
            {
                stateItem.Deactivated = visible;
            }
        }
        #endregion

        #region Component Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is created in InitializeComponent, and the group box is built with this
            // container.
            if (disposing && components != null) 
                components.Dispose();
            base.Dispose(disposing);
        }

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.groupBoxDynamicData = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
			this.stateListUserControl = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.StateListUserControl();
			this.groupBoxDynamicData.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBoxDynamicData
			// 
			this.groupBoxDynamicData.ComponentsEnabled = true;
			this.groupBoxDynamicData.Controls.Add(this.stateListUserControl);
			this.groupBoxDynamicData.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBoxDynamicData.Location = new System.Drawing.Point(0, 0);
			this.groupBoxDynamicData.Name = "groupBoxDynamicData";
			this.groupBoxDynamicData.Size = new System.Drawing.Size(347, 216);
			this.groupBoxDynamicData.TabIndex = 3;
			this.groupBoxDynamicData.TabStop = false;
			this.groupBoxDynamicData.Text = "Dynamic Data";
			this.groupBoxDynamicData.TranslationKey = null;
			// 
			// stateListUserControl
			// 
			this.stateListUserControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
			this.stateListUserControl.Command = null;
			this.stateListUserControl.HelpInfo.HelpFile = "StateListUserControl";
			this.stateListUserControl.LinkedVar = null;
			this.stateListUserControl.Location = new System.Drawing.Point(6, 19);
			this.stateListUserControl.Name = "stateListUserControl";
			this.stateListUserControl.Size = new System.Drawing.Size(335, 191);
			this.stateListUserControl.TabIndex = 1;
			// 
			// DynamicDataUserControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.groupBoxDynamicData);
			this.Name = "DynamicDataUserControl";
			this.Size = new System.Drawing.Size(347, 216);
			this.Controls.SetChildIndex(this.groupBoxDynamicData, 0);
			this.groupBoxDynamicData.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		/// <summary>
		/// Designer-created fields: the group box fills the control and holds the state list that
		/// receives every row from AddStateItem.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private Zallevia.EditorSDK.Forms.GroupBox groupBoxDynamicData;
        private Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.StateListUserControl stateListUserControl;
        #endregion
    }
}
