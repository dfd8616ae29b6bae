using Zallevia.EditorSDK.Forms;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.MainPages
{
	partial class DirectModeForcePage
	{
		/// <summary> 
		/// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		#region Vom Komponenten-Designer generierter Code

		/// <summary> 
		/// Erforderliche Methode für die Designerunterstützung.
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DirectModeForcePage));
			this.gbxForce = new GroupBox(this.components);
			this.infoControl0 = new Zallevia.TORNETOR.PlugInImplementation.CMAX.Controls.InfoControl();
			this.btnResetForceForceRamp = new Button();
			this.btnResetForceTolerance = new Button();
			this.btnResetForceWorkPieceMass = new Button();
			this.btnResetForceVelocity = new Button();
			this.vpForceForceRamp = new ValuePanel();
			this.vpForceTolerance = new ValuePanel();
			this.vpForceWorkPieceMass = new ValuePanel();
			this.vpForceVelocity = new ValuePanel();
			this.gbxForce.SuspendLayout();
			this.SuspendLayout();
			// 
			// gbxForce
			// 
			this.gbxForce.ComponentsEnabled = true;
			this.gbxForce.Controls.Add(this.infoControl0);
			this.gbxForce.Controls.Add(this.btnResetForceForceRamp);
			this.gbxForce.Controls.Add(this.btnResetForceTolerance);
			this.gbxForce.Controls.Add(this.btnResetForceWorkPieceMass);
			this.gbxForce.Controls.Add(this.btnResetForceVelocity);
			this.gbxForce.Controls.Add(this.vpForceForceRamp);
			this.gbxForce.Controls.Add(this.vpForceTolerance);
			this.gbxForce.Controls.Add(this.vpForceWorkPieceMass);
			this.gbxForce.Controls.Add(this.vpForceVelocity);
			this.gbxForce.Location = new System.Drawing.Point(8, 0);
			this.gbxForce.Name = "gbxForce";
			this.gbxForce.Size = new System.Drawing.Size(496, 168);
			this.gbxForce.TabIndex = 0;
			this.gbxForce.TabStop = false;
			this.gbxForce.Translate = false;
			this.gbxForce.TranslationKey = "";
			// 
			// infoControl0
			// 
			this.infoControl0.AutoSize = true;
			this.infoControl0.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("infoControl0.BackgroundImage")));
			this.infoControl0.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.infoControl0.Command = null;
			this.infoControl0.Cursor = System.Windows.Forms.Cursors.Hand;
			this.infoControl0.LinkedVar = null;
			this.infoControl0.Location = new System.Drawing.Point(296, 43);
			this.infoControl0.Name = "infoControl0";
			this.infoControl0.Size = new System.Drawing.Size(16, 16);
			this.infoControl0.TabIndex = 8;
			this.infoControl0.TranslationKey = null;
			// 
			// btnResetForceForceRamp
			// 
			this.btnResetForceForceRamp.Command = null;
			this.btnResetForceForceRamp.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnResetForceForceRamp.Location = new System.Drawing.Point(320, 91);
			this.btnResetForceForceRamp.MouseDownCommand = null;
			this.btnResetForceForceRamp.MouseUpCommand = null;
			this.btnResetForceForceRamp.Name = "btnResetForceForceRamp";
			this.btnResetForceForceRamp.Size = new System.Drawing.Size(75, 20);
			this.btnResetForceForceRamp.TabIndex = 7;
			this.btnResetForceForceRamp.Text = "ResetForceRamp";
			this.btnResetForceForceRamp.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnResetForceForceRamp.Click += new System.EventHandler(this.btnResetForceForceRamp_Click);
			// 
			// btnResetForceTolerance
			// 
			this.btnResetForceTolerance.Command = null;
			this.btnResetForceTolerance.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnResetForceTolerance.Location = new System.Drawing.Point(320, 66);
			this.btnResetForceTolerance.MouseDownCommand = null;
			this.btnResetForceTolerance.MouseUpCommand = null;
			this.btnResetForceTolerance.Name = "btnResetForceTolerance";
			this.btnResetForceTolerance.Size = new System.Drawing.Size(75, 20);
			this.btnResetForceTolerance.TabIndex = 5;
			this.btnResetForceTolerance.Text = "ResetTolerance";
			this.btnResetForceTolerance.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnResetForceTolerance.Click += new System.EventHandler(this.btnResetForceTolerance_Click);
			// 
			// btnResetForceWorkPieceMass
			// 
			this.btnResetForceWorkPieceMass.Command = null;
			this.btnResetForceWorkPieceMass.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnResetForceWorkPieceMass.Location = new System.Drawing.Point(320, 41);
			this.btnResetForceWorkPieceMass.MouseDownCommand = null;
			this.btnResetForceWorkPieceMass.MouseUpCommand = null;
			this.btnResetForceWorkPieceMass.Name = "btnResetForceWorkPieceMass";
			this.btnResetForceWorkPieceMass.Size = new System.Drawing.Size(75, 20);
			this.btnResetForceWorkPieceMass.TabIndex = 3;
			this.btnResetForceWorkPieceMass.Text = "ResetAuxiliaryMass";
			this.btnResetForceWorkPieceMass.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnResetForceWorkPieceMass.Click += new System.EventHandler(this.btnResetForceWorkPieceMass_Click);
			// 
			// btnResetForceVelocity
			// 
			this.btnResetForceVelocity.Command = null;
			this.btnResetForceVelocity.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnResetForceVelocity.Location = new System.Drawing.Point(320, 16);
			this.btnResetForceVelocity.MouseDownCommand = null;
			this.btnResetForceVelocity.MouseUpCommand = null;
			this.btnResetForceVelocity.Name = "btnResetForceVelocity";
			this.btnResetForceVelocity.Size = new System.Drawing.Size(75, 20);
			this.btnResetForceVelocity.TabIndex = 1;
			this.btnResetForceVelocity.Text = "ResetVelocity";
			this.btnResetForceVelocity.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnResetForceVelocity.Click += new System.EventHandler(this.btnResetForceVelocity_Click);
			// 
			// vpForceForceRamp
			// 
			this.vpForceForceRamp.Command = null;
			this.vpForceForceRamp.DisplayFormat.FormatString = "CD2";
			this.vpForceForceRamp.DisplayFormat.ReadOnly = false;
			this.vpForceForceRamp.EditFormat.FormatString = "CD2";
			this.vpForceForceRamp.EditFormat.ReadOnly = false;
			this.vpForceForceRamp.LabelText = "Force Ramp:";
			this.vpForceForceRamp.LabelWidth = 174;
			this.vpForceForceRamp.LinkedVar = null;
			this.vpForceForceRamp.Location = new System.Drawing.Point(8, 91);
			this.vpForceForceRamp.MaxValue = 0;
			this.vpForceForceRamp.MinValue = 0;
			this.vpForceForceRamp.Name = "vpForceForceRamp";
			this.vpForceForceRamp.Size = new System.Drawing.Size(304, 24);
			this.vpForceForceRamp.TabIndex = 6;
			this.vpForceForceRamp.Tag = "";
			this.vpForceForceRamp.UnitText = "N/s";
			this.vpForceForceRamp.UnitWidth = 60;
			this.vpForceForceRamp.ValueText = "";
			this.vpForceForceRamp.TextGotFocus += new System.EventHandler(this.vpForceForceRamp_TextGotFocus);
			this.vpForceForceRamp.TextLostFocus += new System.EventHandler(this.vpForceForceRamp_TextLostFocus);
			// 
			// vpForceTolerance
			// 
			this.vpForceTolerance.Command = null;
			this.vpForceTolerance.DisplayFormat.FormatString = "CD0";
			this.vpForceTolerance.DisplayFormat.ReadOnly = false;
			this.vpForceTolerance.EditFormat.FormatString = "CD0";
			this.vpForceTolerance.EditFormat.ReadOnly = false;
			this.vpForceTolerance.LabelText = "Tolerance window force:";
			this.vpForceTolerance.LabelWidth = 174;
			this.vpForceTolerance.LinkedVar = null;
			this.vpForceTolerance.Location = new System.Drawing.Point(8, 66);
			this.vpForceTolerance.MaxValue = 0;
			this.vpForceTolerance.MinValue = 0;
			this.vpForceTolerance.Name = "vpForceTolerance";
			this.vpForceTolerance.Size = new System.Drawing.Size(304, 24);
			this.vpForceTolerance.TabIndex = 4;
			this.vpForceTolerance.UnitText = "N";
			this.vpForceTolerance.UnitWidth = 60;
			this.vpForceTolerance.ValueText = "";
			this.vpForceTolerance.TextGotFocus += new System.EventHandler(this.vpForceTolerance_TextGotFocus);
			this.vpForceTolerance.TextLostFocus += new System.EventHandler(this.vpForceTolerance_TextLostFocus);
			// 
			// vpForceWorkPieceMass
			// 
			this.vpForceWorkPieceMass.Command = null;
			this.vpForceWorkPieceMass.DisplayFormat.FormatString = "CD2";
			this.vpForceWorkPieceMass.DisplayFormat.ReadOnly = false;
			this.vpForceWorkPieceMass.EditFormat.FormatString = "CD2";
			this.vpForceWorkPieceMass.EditFormat.ReadOnly = false;
			this.vpForceWorkPieceMass.LabelText = "Auxiliary Mass:";
			this.vpForceWorkPieceMass.LabelWidth = 174;
			this.vpForceWorkPieceMass.LinkedVar = null;
			this.vpForceWorkPieceMass.Location = new System.Drawing.Point(8, 41);
			this.vpForceWorkPieceMass.MaxValue = 0;
			this.vpForceWorkPieceMass.MinValue = 0;
			this.vpForceWorkPieceMass.Name = "vpForceWorkPieceMass";
			this.vpForceWorkPieceMass.Size = new System.Drawing.Size(304, 24);
			this.vpForceWorkPieceMass.TabIndex = 2;
			this.vpForceWorkPieceMass.Tag = "";
			this.vpForceWorkPieceMass.UnitText = "kg";
			this.vpForceWorkPieceMass.UnitWidth = 60;
			this.vpForceWorkPieceMass.ValueText = "";
			this.vpForceWorkPieceMass.TextGotFocus += new System.EventHandler(this.vpForceWorkPieceMass_TextGotFocus);
			this.vpForceWorkPieceMass.TextLostFocus += new System.EventHandler(this.vpForceWorkPieceMass_TextLostFocus);
			// 
			// vpForceVelocity
			// 
			this.vpForceVelocity.Command = null;
			this.vpForceVelocity.DisplayFormat.FormatString = "CD2";
			this.vpForceVelocity.DisplayFormat.ReadOnly = false;
			this.vpForceVelocity.EditFormat.FormatString = "CD2";
			this.vpForceVelocity.EditFormat.ReadOnly = false;
			this.vpForceVelocity.LabelText = "Velocity:";
			this.vpForceVelocity.LabelWidth = 174;
			this.vpForceVelocity.LinkedVar = null;
			this.vpForceVelocity.Location = new System.Drawing.Point(8, 16);
			this.vpForceVelocity.MaxValue = 0;
			this.vpForceVelocity.MinValue = 0;
			this.vpForceVelocity.Name = "vpForceVelocity";
			this.vpForceVelocity.Size = new System.Drawing.Size(304, 24);
			this.vpForceVelocity.TabIndex = 0;
			this.vpForceVelocity.Tag = "";
			this.vpForceVelocity.UnitText = "mm/s";
			this.vpForceVelocity.UnitWidth = 60;
			this.vpForceVelocity.ValueText = "";
			this.vpForceVelocity.TextGotFocus += new System.EventHandler(this.vpForceVelocity_TextGotFocus);
			this.vpForceVelocity.TextLostFocus += new System.EventHandler(this.vpForceVelocity_TextLostFocus);
			// 
			// DirectModeForcePage
			// 
			this.Controls.Add(this.gbxForce);
			this.HelpInfo.Bookmark = "";
			this.HelpInfo.Events.GotFocusEvent = false;
			this.HelpInfo.Events.MouseDownEvent = true;
			this.HelpInfo.HelpFile = null;
			this.InfoLabelVisible = false;
			this.Name = "DirectModeForcePage";
			this.Size = new System.Drawing.Size(1300, 578);
			this.Controls.SetChildIndex(this.gbxForce, 0);
			this.gbxForce.ResumeLayout(false);
			this.gbxForce.PerformLayout();
			this.ResumeLayout(false);
		}

		#endregion

		private Zallevia.EditorSDK.Forms.GroupBox gbxForce;
		private Button btnResetForceForceRamp;
		private Button btnResetForceTolerance;
		private Button btnResetForceWorkPieceMass;
		private Button btnResetForceVelocity;
		private ValuePanel vpForceForceRamp;
		private ValuePanel vpForceTolerance;
		private ValuePanel vpForceWorkPieceMass;
		private ValuePanel vpForceVelocity;
		private Controls.InfoControl infoControl0;
	}
}
