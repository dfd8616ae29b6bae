using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Zallevia.EditorSDK.Forms;
using Zallevia.EditorSDK.Forms.Trace;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Panels.Controller
{
	public partial class DirectModePanel : AxisPage
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private IndexedPictureBox indexedPictureBox;
		private ValuePanel valuePanelAcceleration;
		private ValuePanel valuePanelBaseValue;
		private ValuePanel valuePanelDeceleration;
		private ValuePanel valuePanelJerk;
		private Zallevia.EditorSDK.Forms.GroupBox gbProfilePositionMode;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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

		#region Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			this.valuePanelBaseValue = new Zallevia.EditorSDK.Forms.ValuePanel();
			this.valuePanelJerk = new Zallevia.EditorSDK.Forms.ValuePanel();
			this.valuePanelDeceleration = new Zallevia.EditorSDK.Forms.ValuePanel();
			this.valuePanelAcceleration = new Zallevia.EditorSDK.Forms.ValuePanel();
			this.indexedPictureBox = new Zallevia.EditorSDK.Forms.IndexedPictureBox(this.components);
			this.gbProfilePositionMode = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
			((System.ComponentModel.ISupportInitialize)(this.indexedPictureBox)).BeginInit();
			this.gbProfilePositionMode.SuspendLayout();
			this.SuspendLayout();
			// 
			// valuePanelBaseValue
			// 
			this.valuePanelBaseValue.AutoHeight = true;
			this.valuePanelBaseValue.Command = null;
			this.valuePanelBaseValue.DisplayFormat.ReadOnly = false;
			this.valuePanelBaseValue.EditFormat.ReadOnly = false;
			this.valuePanelBaseValue.LabelText = "valuePanelBaseValue";
			this.valuePanelBaseValue.LabelWidth = 144;
			this.valuePanelBaseValue.LinkedVar = null;
			this.valuePanelBaseValue.Location = new System.Drawing.Point(8, 24);
			this.valuePanelBaseValue.MaxValue = 0;
			this.valuePanelBaseValue.MinValue = 0;
			this.valuePanelBaseValue.Name = "valuePanelBaseValue";
			this.valuePanelBaseValue.Size = new System.Drawing.Size(264, 20);
			this.valuePanelBaseValue.TabIndex = 0;
			this.valuePanelBaseValue.UnitWidth = 56;
			this.valuePanelBaseValue.ValueText = "";
			// 
			// valuePanelJerk
			// 
			this.valuePanelJerk.Command = null;
			this.valuePanelJerk.DisplayFormat.ReadOnly = false;
			this.valuePanelJerk.EditFormat.ReadOnly = false;
			this.valuePanelJerk.LabelText = "valuePanelJerk";
			this.valuePanelJerk.LabelWidth = 144;
			this.valuePanelJerk.LinkedVar = null;
			this.valuePanelJerk.Location = new System.Drawing.Point(8, 96);
			this.valuePanelJerk.MaxValue = 0;
			this.valuePanelJerk.MinValue = 0;
			this.valuePanelJerk.Name = "valuePanelJerk";
			this.valuePanelJerk.Size = new System.Drawing.Size(264, 20);
			this.valuePanelJerk.TabIndex = 3;
			this.valuePanelJerk.UnitWidth = 56;
			this.valuePanelJerk.ValueText = "";
			// 
			// valuePanelDeceleration
			// 
			this.valuePanelDeceleration.AutoHeight = true;
			this.valuePanelDeceleration.Command = null;
			this.valuePanelDeceleration.DisplayFormat.ReadOnly = false;
			this.valuePanelDeceleration.EditFormat.ReadOnly = false;
			this.valuePanelDeceleration.LabelText = "valuePanelDeceleration";
			this.valuePanelDeceleration.LabelWidth = 144;
			this.valuePanelDeceleration.LinkedVar = null;
			this.valuePanelDeceleration.Location = new System.Drawing.Point(8, 72);
			this.valuePanelDeceleration.MaxValue = 0;
			this.valuePanelDeceleration.MinValue = 0;
			this.valuePanelDeceleration.Name = "valuePanelDeceleration";
			this.valuePanelDeceleration.Size = new System.Drawing.Size(264, 20);
			this.valuePanelDeceleration.TabIndex = 2;
			this.valuePanelDeceleration.UnitWidth = 56;
			this.valuePanelDeceleration.ValueText = "";
			// 
			// valuePanelAcceleration
			// 
			this.valuePanelAcceleration.AutoHeight = true;
			this.valuePanelAcceleration.Command = null;
			this.valuePanelAcceleration.DisplayFormat.ReadOnly = false;
			this.valuePanelAcceleration.EditFormat.ReadOnly = false;
			this.valuePanelAcceleration.LabelText = "valuePanelAcceleration";
			this.valuePanelAcceleration.LabelWidth = 144;
			this.valuePanelAcceleration.LinkedVar = null;
			this.valuePanelAcceleration.Location = new System.Drawing.Point(8, 48);
			this.valuePanelAcceleration.MaxValue = 0;
			this.valuePanelAcceleration.MinValue = 0;
			this.valuePanelAcceleration.Name = "valuePanelAcceleration";
			this.valuePanelAcceleration.Size = new System.Drawing.Size(264, 20);
			this.valuePanelAcceleration.TabIndex = 1;
			this.valuePanelAcceleration.UnitWidth = 56;
			this.valuePanelAcceleration.ValueText = "";
			// 
			// indexedPictureBox
			// 
			this.indexedPictureBox.BackColor = System.Drawing.Color.White;
			this.indexedPictureBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.indexedPictureBox.HelpInfo.Events.MouseDownEvent = true;
			this.indexedPictureBox.Location = new System.Drawing.Point(296, 13);
			this.indexedPictureBox.Name = "indexedPictureBox";
			this.indexedPictureBox.Size = new System.Drawing.Size(280, 149);
			this.indexedPictureBox.TabIndex = 4;
			this.indexedPictureBox.TabStop = false;
			// 
			// gbProfilePositionMode
			// 
			this.gbProfilePositionMode.ComponentsEnabled = true;
			this.gbProfilePositionMode.Controls.Add(this.valuePanelBaseValue);
			this.gbProfilePositionMode.Controls.Add(this.valuePanelJerk);
			this.gbProfilePositionMode.Controls.Add(this.valuePanelAcceleration);
			this.gbProfilePositionMode.Controls.Add(this.valuePanelDeceleration);
			this.gbProfilePositionMode.Location = new System.Drawing.Point(8, 8);
			this.gbProfilePositionMode.Name = "gbProfilePositionMode";
			this.gbProfilePositionMode.Size = new System.Drawing.Size(280, 128);
			this.gbProfilePositionMode.TabIndex = 5;
			this.gbProfilePositionMode.TabStop = false;
			this.gbProfilePositionMode.Text = "gbProfilePositionMode";
			this.gbProfilePositionMode.TranslationKey = null;
			// 
			// DirectModePanel
			// 
			this.BackColor = System.Drawing.SystemColors.Control;
			this.Controls.Add(this.gbProfilePositionMode);
			this.Controls.Add(this.indexedPictureBox);
			this.HelpInfo.Bookmark = "";
			this.HelpInfo.HelpFile = null;
			this.Name = "DirectModePanel";
			this.Size = new System.Drawing.Size(1435, 713);
			((System.ComponentModel.ISupportInitialize)(this.indexedPictureBox)).EndInit();
			this.gbProfilePositionMode.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion Designer generated code
	}
}
