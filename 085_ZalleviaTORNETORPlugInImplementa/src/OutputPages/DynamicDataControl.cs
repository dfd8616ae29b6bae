/*
 * Lists live drive values in a state list inside a docked group box: set index, target and actual
 * position, velocity, motor current, power stage temperature, bus voltage, flying measure position
 * and the two I2t loads. LinkOnlineAxisIndex builds one list item per value through CreateItem.
 * Each item pairs a translated label with the axis variable, a visibility variable and, for most
 * items, a unit type. UnlinkOnlineAxisIndex clears the list again. The Customizable flag is passed
 * on to the state list, and at item creation it also decides whether each item gets its visibility
 * variable.
 */
using Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Panels;
using System.ComponentModel;
using System.Drawing;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Forms;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase.Drives.UI.Classes;
using Zallevia.TORNETOR.PlugInBase.Drives.UI;
using Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Managers;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.OutputPages
{
	public class DynamicDataControl : UndockableControl
	{
		#region Fields
		/// <summary>
		/// Label and unit column widths, handed to every item that CreateItem builds.
		/// </summary>
		private const int LabelWidth = 116;
		private const int UnitWidth = 40;
		private System.ComponentModel.IContainer components;
		private Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.StateListUserControl stateListUserControl;
		private Zallevia.EditorSDK.Forms.GroupBox groupBox;
		#endregion

		#region Constructors
		public DynamicDataControl()
		{
			InitializeComponent();
		}
		#endregion

		#region User defined properties
		/// <summary>
		/// This property is used to enable or disable customization.
		/// </summary>
		public bool Customizable
		{
			get
			{
				return stateListUserControl.Customizable;
			}
			set
			{
				// Items already created keep the visibility setting they got from CreateItem; a
				// change here affects only items built after it.
				stateListUserControl.Customizable = value;
			}
		}
		#endregion
		protected override void InitSP()
		{
			base.InitSP();
			groupBox.TranslationKey = Translations.DynamicDataGroupBox.ID;
		}

		protected override void LinkOnlineAxisIndex()
		{
			// Ten items are added, one per call. Position values take unit type index 0 from
			// UnitTypeManager, velocity takes its unit type from the same manager, and current,
			// temperature, voltage and I2t values name their unit type directly.
			stateListUserControl.AddStateItem(CreateItem(Translations.SetLabel.ID, Params.Cmmx.Axis.Device.PositionIndex, Params.Cmmx.Axis.Device.PositionIndexVisible));
			
			stateListUserControl.AddStateItem(CreateItem(Translations.TargetPosValueLabel.ID, Params.Cmmx.Axis.Device.TargetPosition, Params.Cmmx.Axis.Device.TargetPositionVisible,
				UnitTypeManager.GetPositionUnitType(0)));

			stateListUserControl.AddStateItem(CreateItem(Translations.ActPosValueLabel.ID, Params.Cmmx.Axis.Device.ActualPosition, Params.Cmmx.Axis.Device.ActualPositionVisible,
				UnitTypeManager.GetPositionUnitType(0)));

			stateListUserControl.AddStateItem(CreateItem(Translations.VelocityValueLabel.ID, Params.Cmmx.Axis.Device.ActualVelocity, Params.Cmmx.Axis.Device.ActualVelocityVisible,
				UnitTypeManager.GetVelocityUnitType(0)));

			stateListUserControl.AddStateItem(CreateItem(Translations.OutputPageOperateDynamicDataMotorCurrent.ID, Params.Cmmx.Axis.Device.ActualMotorCurrent,
				Params.Cmmx.Axis.Device.ActualMotorCurrentVisible, "Current"));

			stateListUserControl.AddStateItem(CreateItem(Translations.OutputPageOperateDynamicDataTemperaturePowerStage.ID, 
				Params.Cmmx.Axis.Device.ActualTemperature, Params.Cmmx.Axis.Device.ActualTemperatureVisible, "TemperatureCoarse"));

			stateListUserControl.AddStateItem(CreateItem(Translations.OutputPageOperateDynamicDataDcBusVoltage.ID, Params.Cmmx.Axis.Device.ActualBusVoltage,
				Params.Cmmx.Axis.Device.ActualBusVoltageVisible, "Voltage"));

			stateListUserControl.AddStateItem(CreateItem(Translations.OnlinePagesFlyingMeasure.ID, Params.Cmmx.Axis.Device.ActualMeasuredPosition, 
				Params.Cmmx.Axis.Device.ActualMeasuredPositionVisible, UnitTypeManager.GetPositionUnitType(0)));

			stateListUserControl.AddStateItem(CreateItem(Translations.OutputPageOperateDynamicDataI2tMotor.ID, Params.Cmmx.Axis.Device.ActualI2tMotor, 
				Params.Cmmx.Axis.Device.ActualI2tMotorVisible, "PercentFine"));

			stateListUserControl.AddStateItem(CreateItem(Translations.OutputPageOperateDynamicDataI2tPowerStage.ID, Params.Cmmx.Axis.Device.ActualI2tPowerStage, 
				Params.Cmmx.Axis.Device.ActualI2tPowerStageVisible, "PercentFine"));
		}

		protected override void UnlinkOnlineAxisIndex()
		{
			// Removes every item added by LinkOnlineAxisIndex, so the next link starts from an
			// empty list.
			stateListUserControl.ClearStateItems();
		}

		/// <summary>
		/// Builds an item with no unit type. The visibility variable is attached only when
		/// Customizable is true; with Customizable false, for example, the position index item
		/// leaves VisibleVar unset.
		/// </summary>
		private ValuePanelStateListItem CreateItem(string translationKey, SimpleVar valueVarLink, BoolVar visibleVar)
		{
			ValuePanelStateListItem item = new ValuePanelStateListItem
			{
				LabelTranslationKey = translationKey,
				ValueVarLink = valueVarLink,
				LabelWidth = LabelWidth,
				UnitWidth = UnitWidth
			};

			// Only add the VisibleVar if customizable
			if (Customizable) item.VisibleVar = visibleVar;

			return item;
		}

		/// <summary>
		/// Same as the three-argument overload, then sets the unit type; every item except the
		/// position index is built this way.
		/// </summary>
		private ValuePanelStateListItem CreateItem(string translationKey, SimpleVar valueVarLink, BoolVar visibleVar, string unitType)
		{
			ValuePanelStateListItem item = CreateItem(translationKey, valueVarLink, visibleVar);
			item.UnitType = unitType;
			return item;
		}

		#region Component Designer generated code
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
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
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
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
			this.stateListUserControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
			this.stateListUserControl.Command = null;
			this.stateListUserControl.HelpInfo.Bookmark = "";
			this.stateListUserControl.HelpInfo.HelpFile = "StateListUserControl";
			this.stateListUserControl.LinkedVar = null;
			this.stateListUserControl.Location = new System.Drawing.Point(6, 19);
			this.stateListUserControl.Name = "stateListUserControl";
			this.stateListUserControl.Size = new System.Drawing.Size(228, 192);
			this.stateListUserControl.TabIndex = 0;
			// 
			// groupBox
			// 
			this.groupBox.ComponentsEnabled = true;
			this.groupBox.Controls.Add(this.stateListUserControl);
			this.groupBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBox.Location = new System.Drawing.Point(0, 0);
			this.groupBox.Name = "groupBox";
			this.groupBox.Size = new System.Drawing.Size(240, 216);
			this.groupBox.TabIndex = 1;
			this.groupBox.TabStop = false;
			this.groupBox.Text = "groupBox";
			this.groupBox.TranslationKey = null;
			// 
			// DynamicDataControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.Controls.Add(this.groupBox);
			this.HelpInfo.Bookmark = "";
			this.HelpInfo.HelpFile = "DynamicDataUserControl";
			this.Name = "DynamicDataControl";
			this.Size = new System.Drawing.Size(240, 216);
			this.Controls.SetChildIndex(this.groupBox, 0);
			this.groupBox.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
