/*
 * Panel for editing the patch data variable as plain text in a multiline box that starts
 * read-only; the button toggles editing and swaps its own caption key. ResizeLabelAdvice wraps the
 * advice label to the panel width, then fits the text box between the label and the
 * bottom-anchored button. It runs on InitSP, on resize and when the label text changes, but only
 * once the control has been created. A Graphics object is created lazily for text measuring and
 * disposed with the panel.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Forms;
using Zallevia.EditorSDK.Forms.Toolbar;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Forms.Grid;

using Zallevia.TORNETOR.PlugInBase.Drives.Forms;

using Constants = Zallevia.TORNETOR.PlugInImplementation.CMXR.Constants;

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Panels
{
	/// <summary>
	/// Summary description for PatchPanel.
	/// </summary>
	public class PatchPanel : DrivesMainPage
	{
		#region Member variables

		private Zallevia.EditorSDK.Forms.Label		labelAdvice;
		private Zallevia.EditorSDK.Forms.Button	buttonEditEnable;
		private Zallevia.EditorSDK.Forms.TextBox	textBoxPatch;

		#endregion

		#region Fields

		/// <summary>
		/// Starts false to match the designer's ReadOnly = true on the text box.
		/// </summary>
		bool						isEditable = false;

		private System.ComponentModel.Container components = null;

		#endregion

		/// <summary>
		/// Initializes a new instance of the PatchPage class.
		/// </summary>
		public PatchPanel()
		{
			// Required designer variable.
			InitializeComponent();

			// Bind actions to various EditorObjects.
			textBoxPatch.ValueVar		= Constants.Params.Cmxr.PatchEditor.PatchData.Fullname;

			// Setup help for the controls and the panel
			labelAdvice.TranslationKey = "PatchEditor_Advice";
			// SetEditability swaps this key on each toggle.
			buttonEditEnable.TranslationKey = "EnableEditing";

            buttonEditEnable.HelpInfo.Bookmark = "EnableEditing";
            textBoxPatch.HelpInfo.Bookmark = textBoxPatch.Name;
		    HelpInfo.HelpFile = "PatchEditorName";
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}

				if (graphics != null)
				{
					graphics.Dispose();
					graphics = null;
				}
			}

			base.Dispose( disposing );
		}

		#region Event-handlers

		protected override void InitSP()
		{
			base.InitSP();

			ResizeLabelAdvice();
		}

		#endregion

		#region Event-handlers

		protected override void OnResize(EventArgs e)
		{
			base.OnResize (e);

			ResizeLabelAdvice();
		}

		private void ResizeLabelAdvice()
		{
			// Controls must be visible before they can be resized through calling the MeasureString

			if (!Created)
				return;

			// Cached across calls and released in Dispose.
			if (graphics == null) graphics = CreateGraphics();

			if (graphics != null)
			{
				// Set label size
				SizeF labelSize = graphics.MeasureString(labelAdvice.Text, labelAdvice.Font, Width - (labelAdvice.Location.X * 4));

				// Example at Width 1037 with the label at X = 16: the text is measured against 973
				// pixels, the label width becomes 1005, and its height is the measured height
				// rounded up.
				labelAdvice.Width	= Width - (labelAdvice.Location.X * 2);
				labelAdvice.Height	= (int) Math.Ceiling((double) labelSize.Height);

				// Reposition the parameter panel
				textBoxPatch.Location	= new Point(textBoxPatch.Location.X, labelAdvice.Location.Y + labelAdvice.Height + 8);

				// Fill out panel area
				textBoxPatch.Width		= Width - (textBoxPatch.Location.X * 2);
				// The button is anchored to the bottom, so its Y follows the panel height. For
				// example, a label at Y 16 with height 32 puts the box at Y 56, and with the
				// button at 595 the box height becomes 531.
				textBoxPatch.Height		= buttonEditEnable.Location.Y - textBoxPatch.Location.Y - 8;
			}
		}

		private void buttonEditEnable_Click(object sender, System.EventArgs e)
		{
			isEditable = !isEditable;
			SetEditability();
		}

		private void labelAdvice_TextChanged(object sender, EventArgs e)
		{
			// Label height depends on its text, so new text re-runs the layout.
			ResizeLabelAdvice();
		}

		#endregion

		/// <summary>
		/// Validity comes only from the patch data parameter's own check.
		/// </summary>
		public override bool IsValid()
		{
			// Check all neccessary parts of the plug-in
			return Constants.Params.Cmxr.PatchEditor.PatchData.IsValid(ServiceProvider);
		}

		private void SetEditability()
		{
			textBoxPatch.ReadOnly = !isEditable;

			if (isEditable) buttonEditEnable.TranslationKey = "DisableEditing";
			else buttonEditEnable.TranslationKey = "EnableEditing";
		}

		private System.Drawing.Graphics					graphics = null;

		#region designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.textBoxPatch = new Zallevia.EditorSDK.Forms.TextBox();
            this.labelAdvice = new Zallevia.EditorSDK.Forms.Label();
            this.buttonEditEnable = new Zallevia.EditorSDK.Forms.Button();
            this.SuspendLayout();
            // 
            // textBoxPatch
            // 
            this.textBoxPatch.AcceptsReturn = true;
            this.textBoxPatch.AcceptsTab = true;
            this.textBoxPatch.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxPatch.ImmediateVarUpdate = true;
            this.textBoxPatch.Location = new System.Drawing.Point(16, 36);
            this.textBoxPatch.Multiline = true;
            this.textBoxPatch.Name = "textBoxPatch";
            this.textBoxPatch.ReadOnly = true;
            this.textBoxPatch.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxPatch.Size = new System.Drawing.Size(999, 544);
            this.textBoxPatch.TabIndex = 0;
            this.textBoxPatch.TabOnReturn = false;
            this.textBoxPatch.TabStop = false;
            this.textBoxPatch.Text = "";
            this.textBoxPatch.ValueVarLink = null;
            // 
            // labelAdvice
            // 
            this.labelAdvice.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.labelAdvice.Location = new System.Drawing.Point(16, 16);
            this.labelAdvice.Name = "labelAdvice";
            this.labelAdvice.Size = new System.Drawing.Size(296, 16);
            this.labelAdvice.TabIndex = 6;
            this.labelAdvice.Text = "labelAdvice";
            this.labelAdvice.TextVarLink = null;
            this.labelAdvice.TextWrap = true;
            this.labelAdvice.TextChanged += new System.EventHandler(this.labelAdvice_TextChanged);
            // 
            // buttonEditEnable
            // 
            this.buttonEditEnable.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.buttonEditEnable.Command = null;
            this.buttonEditEnable.Location = new System.Drawing.Point(16, 595);
            this.buttonEditEnable.MouseDownCommand = null;
            this.buttonEditEnable.MouseUpCommand = null;
            this.buttonEditEnable.Name = "buttonEditEnable";
            this.buttonEditEnable.Size = new System.Drawing.Size(180, 24);
            this.buttonEditEnable.TabIndex = 7;
            this.buttonEditEnable.Text = "buttonEditEnable";
            this.buttonEditEnable.Click += new System.EventHandler(this.buttonEditEnable_Click);
            // 
            // PatchPanel
            // 
            this.Controls.Add(this.buttonEditEnable);
            this.Controls.Add(this.labelAdvice);
            this.Controls.Add(this.textBoxPatch);
            this.HelpInfo.Bookmark = "";
            this.HelpInfo.HelpFile = null;
            this.Name = "PatchPanel";
            this.Size = new System.Drawing.Size(1037, 630);
            this.ResumeLayout(false);

		}
		#endregion
	}
}
