/*
 * Shows and edits, for one axis, the cylinder diameter, cylinder length, piston rod diameter and
 * sensor length held in the axis's DeviceHardwareConfiguration parameters. Each time the page
 * becomes active it sends a command to read the auto-identified hardware, and a -1 result closes
 * the wizard with Cancel. Otherwise it arranges the controls for the cylinder type, fills default
 * values once, overwrites them with detected values and locks the fields that were detected.
 * ValueChanged handlers subscribed in InitSP keep each value and its fixed-list enum in step in
 * both directions. The configured flag limits defaults to one application until Back is pressed.
 */
using System;
using System.ComponentModel;
using Zallevia.Common;
using Zallevia.Common.Translation;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Forms;
using Zallevia.TORNETOR.PlugInBase.Drives.Dialog.Wizard;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Manager;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.Filters;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Filters;
namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Dialogs.Wizard.Configuration
{
	/// <summary>
	/// Summary description for LengthAndDiameterPage.
	/// </summary>
    public class LengthAndDiameterPage : AxisInternalWizardPage
	{
		/// <summary>
		/// Plain diameter entry panel. It sits at the same location as cpCylinderDiameter, and
		/// UpdateCustomCylinderDiameter shows one or the other depending on cylinder type.
		/// </summary>
		private Zallevia.EditorSDK.Forms.ValuePanel vpCylinderDiameter;
		private Zallevia.EditorSDK.Forms.Label lblDescription;
		/// <summary>
		/// Plain sensor length panel. UpdateCustomSensorLength swaps it with cpSensorLength, which
		/// occupies the same location.
		/// </summary>
		private Zallevia.EditorSDK.Forms.ValuePanel vpSensorLength;
		/// <summary>
		/// Plain cylinder length panel. It shares its location with cpCylinderLength, and
		/// UpdateCustomCylinderLength chooses which of the two is visible.
		/// </summary>
		private Zallevia.EditorSDK.Forms.ValuePanel vpCylinderLength;
		/// <summary>
		/// The four Imperial labels sit to the right of their value panels; UpdateImperialValues
		/// shows or hides them.
		/// </summary>
		private Zallevia.EditorSDK.Forms.Label lblSensorLengthImperial;
		private Zallevia.EditorSDK.Forms.Label lblCylinderDiameterImperial;
		private Zallevia.EditorSDK.Forms.ValuePanel vpPistonRodDiameter;
		private Zallevia.EditorSDK.Forms.Label lblCylinderLengthImperial;
		private Zallevia.EditorSDK.Forms.Label lblPistonRodDiameterImperial;
       
		/// <summary>
		/// Each combo/custom pair works the same way: the combo is bound to a fixed-list enum
		/// parameter, and the narrower custom panel beside it is bound to the numeric value only
		/// while that enum is Custom.
		/// </summary>
		private Zallevia.EditorSDK.Forms.ComboPanel cpCylinderDiameter;
		private Zallevia.EditorSDK.Forms.ValuePanel vpCylinderDiameterCustom;
		private Zallevia.EditorSDK.Forms.ComboPanel cpSensorLength;
        private Zallevia.EditorSDK.Forms.ValuePanel vpSensorLengthCustom;
        /// <summary>
        /// Container created by InitializeComponent and released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private ComboPanel cpCylinderLength;
        private ValuePanel vpCylinderLengthCustom;

	    /// <summary>
	    /// Set by SetDefaultComponents after it has written defaults, so later activations do not
	    /// overwrite the user's entries. LengthAndDiameterPage_WizardBack clears it, so defaults
	    /// are applied again on the next activation.
	    /// </summary>
	    private bool configured = false;

		/// <summary>
		/// Builds the controls and assigns a help bookmark to the page, to its banner and to every
		/// entry control. Both the plain panel and the combo/custom pair get bookmarks because
		/// either may be the one shown.
		/// </summary>
		public LengthAndDiameterPage()
		{

			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			
			// Add any constructor code after InitializeComponent call
            //
			HelpInfo.HelpFile  = "ConfigurationWizard";
			HelpInfo.Bookmark  = "LengthAndDiameterPage";
            Banner.HelpInfo.Bookmark = "LengthAndDiameterPageBanner";
            vpCylinderLength.HelpInfo.Bookmark = "LengthAndDiameterPageCylinderLength";
            cpCylinderLength.HelpInfo.Bookmark = "LengthAndDiameterPageCylinderLengthComboBox";
            vpCylinderLengthCustom.HelpInfo.Bookmark = "LengthAndDiameterPageCylinderLengthCustom";
			vpCylinderDiameter.HelpInfo.Bookmark = "LengthAndDiameterPageCylinderDiameter";
            vpCylinderDiameterCustom.HelpInfo.Bookmark = "LengthAndDiameterPageCylinderDiameterCustom";
            cpCylinderDiameter.HelpInfo.Bookmark = "LengthAndDiameterPageCylinderDiameterCombo";
            vpPistonRodDiameter.HelpInfo.Bookmark = "LengthAndDiameterPagePistonRodDiameter";
			vpSensorLength.HelpInfo.Bookmark = "LengthAndDiameterPageSensorLength";
            cpSensorLength.HelpInfo.Bookmark = "LengthAndDiameterPageSensorLengthCombo";
            vpSensorLengthCustom.HelpInfo.Bookmark = "LengthAndDiameterPageSensorLengthCustom";
		}

		/// <summary>
		/// Disposes the designer container only on an explicit dispose (disposing true), then
		/// always lets the base class release its own resources.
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

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.vpCylinderDiameter = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.vpPistonRodDiameter = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.vpSensorLength = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.lblSensorLengthImperial = new Zallevia.EditorSDK.Forms.Label();
            this.lblPistonRodDiameterImperial = new Zallevia.EditorSDK.Forms.Label();
            this.lblCylinderDiameterImperial = new Zallevia.EditorSDK.Forms.Label();
            this.lblDescription = new Zallevia.EditorSDK.Forms.Label();
            this.vpCylinderLength = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.lblCylinderLengthImperial = new Zallevia.EditorSDK.Forms.Label();
            this.cpCylinderDiameter = new Zallevia.EditorSDK.Forms.ComboPanel();
            this.vpCylinderDiameterCustom = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.vpSensorLengthCustom = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.cpSensorLength = new Zallevia.EditorSDK.Forms.ComboPanel();
            this.cpCylinderLength = new Zallevia.EditorSDK.Forms.ComboPanel();
            this.vpCylinderLengthCustom = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.SuspendLayout();
            // 
            // vpCylinderDiameter
            // 
            this.vpCylinderDiameter.Command = null;
            this.vpCylinderDiameter.DisplayFormat.ReadOnly = false;
            this.vpCylinderDiameter.EditFormat.ReadOnly = false;
            this.vpCylinderDiameter.LabelText = "Cylinder Diameter:";
            this.vpCylinderDiameter.LabelWidth = 174;
            this.vpCylinderDiameter.LinkedVar = null;
            this.vpCylinderDiameter.Location = new System.Drawing.Point(8, 72);
            this.vpCylinderDiameter.MaxValue = 0;
            this.vpCylinderDiameter.MinValue = 0;
            this.vpCylinderDiameter.Name = "vpCylinderDiameter";
            this.vpCylinderDiameter.Size = new System.Drawing.Size(304, 24);
            this.vpCylinderDiameter.TabIndex = 1;
            this.vpCylinderDiameter.UnitText = "mm";
            this.vpCylinderDiameter.UnitWidth = 60;
            this.vpCylinderDiameter.ValueText = "";
            this.vpCylinderDiameter.ValueTranslate = false;
            // 
            // vpPistonRodDiameter
            // 
            this.vpPistonRodDiameter.Command = null;
            this.vpPistonRodDiameter.DisplayFormat.ReadOnly = false;
            this.vpPistonRodDiameter.EditFormat.ReadOnly = false;
            this.vpPistonRodDiameter.LabelText = "Piston Rod Diameter:";
            this.vpPistonRodDiameter.LabelWidth = 174;
            this.vpPistonRodDiameter.LinkedVar = null;
            this.vpPistonRodDiameter.Location = new System.Drawing.Point(8, 136);
            this.vpPistonRodDiameter.MaxValue = 0;
            this.vpPistonRodDiameter.MinValue = 0;
            this.vpPistonRodDiameter.Name = "vpPistonRodDiameter";
            this.vpPistonRodDiameter.Size = new System.Drawing.Size(304, 24);
            this.vpPistonRodDiameter.TabIndex = 6;
            this.vpPistonRodDiameter.UnitText = "mm";
            this.vpPistonRodDiameter.UnitWidth = 60;
            this.vpPistonRodDiameter.ValueText = "";
            this.vpPistonRodDiameter.ValueTranslate = false;
            // 
            // vpSensorLength
            // 
            this.vpSensorLength.Command = null;
            this.vpSensorLength.DisplayFormat.ReadOnly = false;
            this.vpSensorLength.EditFormat.ReadOnly = false;
            this.vpSensorLength.LabelText = "Sensor Length:";
            this.vpSensorLength.LabelWidth = 174;
            this.vpSensorLength.LinkedVar = null;
            this.vpSensorLength.Location = new System.Drawing.Point(8, 168);
            this.vpSensorLength.MaxValue = 0;
            this.vpSensorLength.MinValue = 0;
            this.vpSensorLength.Name = "vpSensorLength";
            this.vpSensorLength.Size = new System.Drawing.Size(304, 24);
            this.vpSensorLength.TabIndex = 8;
            this.vpSensorLength.UnitText = "mm";
            this.vpSensorLength.UnitWidth = 60;
            this.vpSensorLength.ValueText = "";
            this.vpSensorLength.ValueTranslate = false;
            // 
            // lblSensorLengthImperial
            // 
            this.lblSensorLengthImperial.DisplayFormat.ReadOnly = false;
            this.lblSensorLengthImperial.Location = new System.Drawing.Point(328, 171);
            this.lblSensorLengthImperial.Name = "lblSensorLengthImperial";
            this.lblSensorLengthImperial.Size = new System.Drawing.Size(64, 23);
            this.lblSensorLengthImperial.TabIndex = 9;
            this.lblSensorLengthImperial.Text = "(1.00 in)";
            this.lblSensorLengthImperial.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.lblSensorLengthImperial.TextVarLink = null;
            // 
            // lblPistonRodDiameterImperial
            // 
            this.lblPistonRodDiameterImperial.DisplayFormat.ReadOnly = false;
            this.lblPistonRodDiameterImperial.Location = new System.Drawing.Point(328, 139);
            this.lblPistonRodDiameterImperial.Name = "lblPistonRodDiameterImperial";
            this.lblPistonRodDiameterImperial.Size = new System.Drawing.Size(64, 23);
            this.lblPistonRodDiameterImperial.TabIndex = 7;
            this.lblPistonRodDiameterImperial.Text = "(1.00 in)";
            this.lblPistonRodDiameterImperial.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.lblPistonRodDiameterImperial.TextVarLink = null;
            // 
            // lblCylinderDiameterImperial
            // 
            this.lblCylinderDiameterImperial.DisplayFormat.ReadOnly = false;
            this.lblCylinderDiameterImperial.Location = new System.Drawing.Point(328, 75);
            this.lblCylinderDiameterImperial.Name = "lblCylinderDiameterImperial";
            this.lblCylinderDiameterImperial.Size = new System.Drawing.Size(64, 23);
            this.lblCylinderDiameterImperial.TabIndex = 3;
            this.lblCylinderDiameterImperial.Text = "(1.00 in)";
            this.lblCylinderDiameterImperial.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.lblCylinderDiameterImperial.TextVarLink = null;
            // 
            // lblDescription
            // 
            this.lblDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDescription.DisplayFormat.ReadOnly = false;
            this.lblDescription.Location = new System.Drawing.Point(8, 200);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(416, 72);
            this.lblDescription.TabIndex = 10;
            this.lblDescription.Text = "Description";
            this.lblDescription.TextVarLink = null;
            this.lblDescription.TextWrap = true;
            // 
            // vpCylinderLength
            // 
            this.vpCylinderLength.Command = null;
            this.vpCylinderLength.DisplayFormat.ReadOnly = false;
            this.vpCylinderLength.EditFormat.ReadOnly = false;
            this.vpCylinderLength.LabelText = "Cylinder Length:";
            this.vpCylinderLength.LabelWidth = 174;
            this.vpCylinderLength.LinkedVar = null;
            this.vpCylinderLength.Location = new System.Drawing.Point(8, 104);
            this.vpCylinderLength.MaxValue = 0;
            this.vpCylinderLength.MinValue = 0;
            this.vpCylinderLength.Name = "vpCylinderLength";
            this.vpCylinderLength.Size = new System.Drawing.Size(304, 24);
            this.vpCylinderLength.TabIndex = 4;
            this.vpCylinderLength.UnitText = "mm";
            this.vpCylinderLength.UnitWidth = 60;
            this.vpCylinderLength.ValueText = "";
            this.vpCylinderLength.ValueTranslate = false;
            // 
            // lblCylinderLengthImperial
            // 
            this.lblCylinderLengthImperial.DisplayFormat.ReadOnly = false;
            this.lblCylinderLengthImperial.Location = new System.Drawing.Point(328, 107);
            this.lblCylinderLengthImperial.Name = "lblCylinderLengthImperial";
            this.lblCylinderLengthImperial.Size = new System.Drawing.Size(64, 23);
            this.lblCylinderLengthImperial.TabIndex = 5;
            this.lblCylinderLengthImperial.Text = "(1.00 in)";
            this.lblCylinderLengthImperial.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.lblCylinderLengthImperial.TextVarLink = null;
            // 
            // cpCylinderDiameter
            // 
            this.cpCylinderDiameter.ComboBoxFilter = null;
            this.cpCylinderDiameter.Command = null;
            this.cpCylinderDiameter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cpCylinderDiameter.LabelText = "Cylinder Diameter:";
            this.cpCylinderDiameter.LabelWidth = 174;
            this.cpCylinderDiameter.LinkedVar = null;
            this.cpCylinderDiameter.Location = new System.Drawing.Point(8, 72);
            this.cpCylinderDiameter.Name = "cpCylinderDiameter";
            this.cpCylinderDiameter.SelectedIndex = -1;
            this.cpCylinderDiameter.SelectedItem = null;
            this.cpCylinderDiameter.SelectedValue = null;
            this.cpCylinderDiameter.Size = new System.Drawing.Size(272, 24);
            this.cpCylinderDiameter.TabIndex = 1;
            // 
            // vpCylinderDiameterCustom
            // 
            this.vpCylinderDiameterCustom.Command = null;
            this.vpCylinderDiameterCustom.DisplayFormat.ReadOnly = false;
            this.vpCylinderDiameterCustom.EditFormat.ReadOnly = false;
            this.vpCylinderDiameterCustom.LabelText = "";
            this.vpCylinderDiameterCustom.LabelWidth = 0;
            this.vpCylinderDiameterCustom.LinkedVar = null;
            this.vpCylinderDiameterCustom.Location = new System.Drawing.Point(272, 72);
            this.vpCylinderDiameterCustom.MaxValue = 0;
            this.vpCylinderDiameterCustom.MinValue = 0;
            this.vpCylinderDiameterCustom.Name = "vpCylinderDiameterCustom";
            this.vpCylinderDiameterCustom.Size = new System.Drawing.Size(120, 24);
            this.vpCylinderDiameterCustom.TabIndex = 2;
            this.vpCylinderDiameterCustom.UnitText = "mm";
            this.vpCylinderDiameterCustom.UnitWidth = 40;
            this.vpCylinderDiameterCustom.ValueText = "";
            // 
            // vpSensorLengthCustom
            // 
            this.vpSensorLengthCustom.Command = null;
            this.vpSensorLengthCustom.DisplayFormat.ReadOnly = false;
            this.vpSensorLengthCustom.EditFormat.ReadOnly = false;
            this.vpSensorLengthCustom.LabelText = "";
            this.vpSensorLengthCustom.LabelWidth = 0;
            this.vpSensorLengthCustom.LinkedVar = null;
            this.vpSensorLengthCustom.Location = new System.Drawing.Point(272, 168);
            this.vpSensorLengthCustom.MaxValue = 0;
            this.vpSensorLengthCustom.MinValue = 0;
            this.vpSensorLengthCustom.Name = "vpSensorLengthCustom";
            this.vpSensorLengthCustom.Size = new System.Drawing.Size(120, 24);
            this.vpSensorLengthCustom.TabIndex = 12;
            this.vpSensorLengthCustom.UnitText = "mm";
            this.vpSensorLengthCustom.UnitWidth = 40;
            this.vpSensorLengthCustom.ValueText = "";
            // 
            // cpSensorLength
            // 
            this.cpSensorLength.ComboBoxFilter = null;
            this.cpSensorLength.Command = null;
            this.cpSensorLength.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cpSensorLength.LabelText = "Sensor Length:";
            this.cpSensorLength.LabelWidth = 174;
            this.cpSensorLength.LinkedVar = null;
            this.cpSensorLength.Location = new System.Drawing.Point(8, 168);
            this.cpSensorLength.Name = "cpSensorLength";
            this.cpSensorLength.SelectedIndex = -1;
            this.cpSensorLength.SelectedItem = null;
            this.cpSensorLength.SelectedValue = null;
            this.cpSensorLength.Size = new System.Drawing.Size(272, 24);
            this.cpSensorLength.TabIndex = 11;
            // 
            // cpCylinderLength
            // 
            this.cpCylinderLength.ComboBoxFilter = null;
            this.cpCylinderLength.Command = null;
            this.cpCylinderLength.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cpCylinderLength.LabelText = "Cylinder Length:";
            this.cpCylinderLength.LabelWidth = 174;
            this.cpCylinderLength.LinkedVar = null;
            this.cpCylinderLength.Location = new System.Drawing.Point(8, 104);
            this.cpCylinderLength.Name = "cpCylinderLength";
            this.cpCylinderLength.SelectedIndex = -1;
            this.cpCylinderLength.SelectedItem = null;
            this.cpCylinderLength.SelectedValue = null;
            this.cpCylinderLength.Size = new System.Drawing.Size(272, 24);
            this.cpCylinderLength.TabIndex = 74;
            // 
            // vpCylinderLengthCustom
            // 
            this.vpCylinderLengthCustom.Command = null;
            this.vpCylinderLengthCustom.DisplayFormat.FormatString = "CD0";
            this.vpCylinderLengthCustom.DisplayFormat.ReadOnly = false;
            this.vpCylinderLengthCustom.EditFormat.FormatString = "CD0";
            this.vpCylinderLengthCustom.EditFormat.ReadOnly = false;
            this.vpCylinderLengthCustom.LabelText = "Cylinder Diameter:";
            this.vpCylinderLengthCustom.LabelWidth = 0;
            this.vpCylinderLengthCustom.LinkedVar = null;
            this.vpCylinderLengthCustom.Location = new System.Drawing.Point(272, 104);
            this.vpCylinderLengthCustom.MaxValue = 0;
            this.vpCylinderLengthCustom.MinValue = 0;
            this.vpCylinderLengthCustom.Name = "vpCylinderLengthCustom";
            this.vpCylinderLengthCustom.Size = new System.Drawing.Size(120, 24);
            this.vpCylinderLengthCustom.TabIndex = 73;
            this.vpCylinderLengthCustom.UnitText = "mm";
            this.vpCylinderLengthCustom.UnitWidth = 40;
            this.vpCylinderLengthCustom.ValueText = "";
            this.vpCylinderLengthCustom.ValueTranslate = false;
            // 
            // LengthAndDiameterPage
            // 
            this.Controls.Add(this.vpCylinderLengthCustom);
            this.Controls.Add(this.cpCylinderLength);
            this.Controls.Add(this.vpSensorLengthCustom);
            this.Controls.Add(this.cpSensorLength);
            this.Controls.Add(this.vpCylinderDiameterCustom);
            this.Controls.Add(this.cpCylinderDiameter);
            this.Controls.Add(this.lblCylinderLengthImperial);
            this.Controls.Add(this.vpCylinderLength);
            this.Controls.Add(this.lblDescription);
            this.Controls.Add(this.lblSensorLengthImperial);
            this.Controls.Add(this.lblPistonRodDiameterImperial);
            this.Controls.Add(this.lblCylinderDiameterImperial);
            this.Controls.Add(this.vpSensorLength);
            this.Controls.Add(this.vpPistonRodDiameter);
            this.Controls.Add(this.vpCylinderDiameter);
            this.Name = "LengthAndDiameterPage";
            this.Size = new System.Drawing.Size(432, 280);
            this.SetActive += new CancelEventHandler(LengthAndDiameterPage_SetActive);
            this.WizardNext += new WizardPageEventHandler(LengthAndDiameterPage_WizardNext);
            this.WizardBack += new WizardPageEventHandler(LengthAndDiameterPage_WizardBack);
            this.Controls.SetChildIndex(this.vpCylinderDiameter, 0);
            this.Controls.SetChildIndex(this.Banner, 0);
            this.Controls.SetChildIndex(this.vpPistonRodDiameter, 0);
            this.Controls.SetChildIndex(this.vpSensorLength, 0);
            this.Controls.SetChildIndex(this.lblCylinderDiameterImperial, 0);
            this.Controls.SetChildIndex(this.lblPistonRodDiameterImperial, 0);
            this.Controls.SetChildIndex(this.lblSensorLengthImperial, 0);
            this.Controls.SetChildIndex(this.lblDescription, 0);
            this.Controls.SetChildIndex(this.vpCylinderLength, 0);
            this.Controls.SetChildIndex(this.lblCylinderLengthImperial, 0);
            this.Controls.SetChildIndex(this.cpCylinderDiameter, 0);
            this.Controls.SetChildIndex(this.vpCylinderDiameterCustom, 0);
            this.Controls.SetChildIndex(this.cpSensorLength, 0);
            this.Controls.SetChildIndex(this.vpSensorLengthCustom, 0);
            this.Controls.SetChildIndex(this.cpCylinderLength, 0);
            this.Controls.SetChildIndex(this.vpCylinderLengthCustom, 0);
            this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// initialize strings to show
		/// </summary>
        protected override void InitSP()
		{
			// let the base do its job first
            base.InitSP();

            // Texts are given as translation keys rather than literal strings, so they replace the
            // designer placeholder texts such as "Description" and "(1.00 in)".
            Banner.TitleTranslationKey = Translations.WizardConfigurationLengthAndDiameterTitle.ID;
            Banner.SubtitleTranslationKey = Translations.WizardConfigurationLengthAndDiameterSubtitle.ID;
            lblDescription.TranslationKey = Translations.WizardConfigurationLengthAndDiameterDescription.ID;

            // The combo and the plain panel for the same quantity share one label key, because
            // only one of them is visible at a time.
            cpCylinderDiameter.LabelTranslationKey = Translations.ConfigurationCylinderDiameterValuePanel.ID;
            vpCylinderDiameter.LabelTranslationKey = Translations.ConfigurationCylinderDiameterValuePanel.ID;
            lblCylinderDiameterImperial.TranslationKey = Translations.WizardConfigurationLengthAndDiameterCylinderDiameterImperial.ID;
            vpCylinderLength.LabelTranslationKey = Translations.ConfigurationCylinderLengthValuePanel.ID;
            cpCylinderLength.LabelTranslationKey = Translations.ConfigurationCylinderLengthValuePanel.ID;
            lblCylinderLengthImperial.TranslationKey = Translations.WizardConfigurationLengthAndDiameterCylinderLengthImperial.ID;
            vpPistonRodDiameter.LabelTranslationKey = Translations.ConfigurationPistonRodDiameterValuePanel.ID;
            lblPistonRodDiameterImperial.TranslationKey = Translations.WizardConfigurationLengthAndDiameterPistonRodDiameterImperial.ID;
            vpSensorLength.LabelTranslationKey = Translations.ConfigurationSensorLengthValuePanel.ID;
            cpSensorLength.LabelTranslationKey = Translations.ConfigurationSensorLengthValuePanel.ID;
            lblSensorLengthImperial.TranslationKey = Translations.WizardConfigurationLengthAndDiameterSensorLengthImperial.ID;
            
            // Diameter panels and length panels get different unit type names. The custom panels
            // must match their plain counterparts, since both edit the same parameter.
            vpCylinderDiameter.UnitType = "Diameter";
            vpCylinderDiameterCustom.UnitType = "Diameter";
            vpCylinderLength.UnitType = "LengthDeviceX";
            vpCylinderLengthCustom.UnitType = "LengthDeviceX";
            vpPistonRodDiameter.UnitType = "Diameter";
            vpSensorLength.UnitType = "LengthDeviceX";
            vpSensorLengthCustom.UnitType = "LengthDeviceX";

            // These six subscriptions drive the value/enum synchronisation for the whole page.
            // CleanupSP removes exactly the same six, and both lists have to be changed together.
            // Writes made by this page's own methods also reach these handlers, so a single
            // assignment can set off a chain: for example, a fixed length entry writes Length,
            // which then updates Sensor.Length, which in turn checks Sensor.LengthFixed.
            Params.CMAX.Axis[AxisIndex].Device.DeviceHardwareConfiguration.Cylinder.Diameter.ValueChanged += CylinderDiameterChanged;
            Params.CMAX.Axis[AxisIndex].Device.DeviceHardwareConfiguration.Cylinder.DiameterFixed.ValueChanged += CylinderDiameterFixedChanged;
            Params.CMAX.Axis[AxisIndex].Device.DeviceHardwareConfiguration.Cylinder.Length.ValueChanged += CylinderLengthChanged;
            Params.CMAX.Axis[AxisIndex].Device.DeviceHardwareConfiguration.Cylinder.LengthFixed.ValueChanged += CylinderLengthFixedChanged;
            Params.CMAX.Axis[AxisIndex].Device.DeviceHardwareConfiguration.Sensor.Length.ValueChanged += SensorLengthChanged;
            Params.CMAX.Axis[AxisIndex].Device.DeviceHardwareConfiguration.Sensor.LengthFixed.ValueChanged += SensorLengthFixedChanged;
		}

	    /// <summary>
	    /// Unsubscribes in the same order InitSP subscribed, before the base cleanup runs, so no
	    /// handler touches the parameters after the page is torn down.
	    /// </summary>
	    protected override void CleanupSP()
	    {
            Params.CMAX.Axis[AxisIndex].Device.DeviceHardwareConfiguration.Cylinder.Diameter.ValueChanged -= CylinderDiameterChanged;
            Params.CMAX.Axis[AxisIndex].Device.DeviceHardwareConfiguration.Cylinder.DiameterFixed.ValueChanged -= CylinderDiameterFixedChanged;
            Params.CMAX.Axis[AxisIndex].Device.DeviceHardwareConfiguration.Cylinder.Length.ValueChanged -= CylinderLengthChanged;
            Params.CMAX.Axis[AxisIndex].Device.DeviceHardwareConfiguration.Cylinder.LengthFixed.ValueChanged -= CylinderLengthFixedChanged;
            Params.CMAX.Axis[AxisIndex].Device.DeviceHardwareConfiguration.Sensor.Length.ValueChanged -= SensorLengthChanged;
            Params.CMAX.Axis[AxisIndex].Device.DeviceHardwareConfiguration.Sensor.LengthFixed.ValueChanged -=SensorLengthFixedChanged;

            base.CleanupSP();
	    }
        
        /// <summary>
        /// Arranges the controls for the current cylinder type: which entry form is shown for each
        /// quantity, which labels are used, and which Imperial labels and piston rod state apply.
        /// Types not listed in the switch leave visibility and bindings as they were.
        /// </summary>
        private void UpdateControls()
        {
            // The default labels are restored on every call because the DSMI branch replaces both
            // of them.
            vpCylinderLength.LabelTranslationKey = Translations.ConfigurationCylinderLengthValuePanel.ID;
            vpSensorLength.LabelTranslationKey = Translations.ConfigurationSensorLengthValuePanel.ID;
            // The flags mean different things for each helper. For the diameter and length
            // helpers, true selects the plain panel. For the sensor helper, true selects the
            // combo. So KS and KSL get plain diameter and length panels with a sensor length
            // combo.
            switch (Params.CMAX.Axis[AxisIndex].Device.DeviceHardwareConfiguration.Cylinder.Type.Value)
            {
                case CMAXVarsT.CylinderTypeEnum.KSL:
                    UpdateCustomCylinderDiameter(true);
                    UpdateCustomCylinderLength(true);
                    UpdateCustomSensorLength(true);
                    vpSensorLength.Editable = true;               
                    break;
                case CMAXVarsT.CylinderTypeEnum.KS:
                    UpdateCustomCylinderDiameter(true);
                    UpdateCustomCylinderLength(true);
                    UpdateCustomSensorLength(true);
                    vpSensorLength.Editable = true;
                    break;
                // DGCI and DDLI use combos for diameter and length and a read-only plain sensor
                // length. UpdateSensorLength keeps that sensor length equal to the cylinder
                // length.
                case CMAXVarsT.CylinderTypeEnum.DGCI:
                case CMAXVarsT.CylinderTypeEnum.DDLI:
                    UpdateCustomCylinderDiameter(false);
                    UpdateCustomSensorLength(false);
                    UpdateCustomCylinderLength(false);
                    vpSensorLength.Editable = false;
                    break;
                // DNCI and DDPC take the diameter from a combo, but length is typed into the plain
                // panel. Sensor length is read-only and mirrors the cylinder length.
                case CMAXVarsT.CylinderTypeEnum.DNCI:
                case CMAXVarsT.CylinderTypeEnum.DDPC:
                    UpdateCustomCylinderDiameter(false);
                    UpdateCustomCylinderLength(true);
                    UpdateCustomSensorLength(false);
                    vpSensorLength.Editable = false;
                    break;
                case CMAXVarsT.CylinderTypeEnum.DSMI:
                    // For DSMI, the length fields are relabelled as swivel angle and sensor
                    // radius. The default labels are restored before the switch for other types.
                    vpCylinderLength.LabelTranslationKey = Translations.ConfigurationSwivelAngleValuePanel.ID;
                    vpSensorLength.LabelTranslationKey = Translations.ConfigurationSensorRadiusValuePanel.ID;
                    UpdateCustomCylinderDiameter(false);
                    UpdateCustomCylinderLength(true);
                    UpdateCustomSensorLength(false);
                    vpSensorLength.Editable = false;
                    break;
            }

            // These run after the switch so that they see the visibility the switch has just set.
            UpdateImperialValues();
            EnablePistonRodValues();
        } 

        /// <summary>
        /// With useOriginal true, shows the plain panel bound to Diameter and unbinds both the
        /// combo and the custom panel. Otherwise it binds the combo to DiameterFixed, and shows and
        /// binds the custom panel only in the Custom case. Example: a DNCI cylinder with
        /// DiameterFixed Entry32 gives isCustom false, so the custom panel is hidden and unbound
        /// and the piston rod panel is read-only.
        /// </summary>
        private void UpdateCustomCylinderDiameter(bool useOriginal)
        {
            if (useOriginal)
            {
                vpCylinderDiameter.Visible = true;
                vpCylinderDiameterCustom.Visible = false;
                cpCylinderDiameter.Visible = false;
                vpCylinderDiameter.ValueVarLink = Params.CMAX.Axis[AxisIndex].Device.DeviceHardwareConfiguration.Cylinder.Diameter;
                vpCylinderDiameterCustom.ValueVar = null;
                cpCylinderDiameter.ValueVar = null;
            }
            else
            {
                var type = Params.CMAX.Axis[AxisIndex].Device.DeviceHardwareConfiguration.Cylinder.Type.Value;
                var value = Params.CMAX.Axis[AxisIndex].Device.DeviceHardwareConfiguration.Cylinder.DiameterFixed.Value;
                // Custom counts only if CMAXLogic also accepts it as a valid choice for this
                // cylinder type; otherwise the custom panel stays hidden.
                var isCustom = value == CMAXVarsT.CylinderDiameterFixedEnum.Custom && 
                               CMAXLogic.IsValidCylinderDiameterFixed(type, value);
                
                vpCylinderDiameter.Visible = false;
                cpCylinderDiameter.Visible = true;
                vpCylinderDiameterCustom.Visible = isCustom;
                // For DNCI and DDPC the piston rod diameter can be typed in only with a custom
                // cylinder diameter. EnablePistonRodValues applies the same rule.
                if (type == CMAXVarsT.CylinderTypeEnum.DNCI || type == CMAXVarsT.CylinderTypeEnum.DDPC)
                {
                    vpPistonRodDiameter.Editable = isCustom;
                   
                }
                // The combo is rebound on every call, including calls from the DiameterFixed
                // handler, so it always reflects the current parameter.
                cpCylinderDiameter.ValueVarLink = Params.CMAX.Axis[AxisIndex].Device.DeviceHardwareConfiguration.Cylinder.DiameterFixed;
                if (isCustom)
                {
                    vpCylinderDiameterCustom.ValueVarLink = Params.CMAX.Axis[AxisIndex].Device.DeviceHardwareConfiguration.Cylinder.Diameter;
                }
                else
                {
                    vpCylinderDiameterCustom.ValueVar = null;
                }
            }
        }

        /// <summary>
        /// Follows the same scheme as UpdateCustomCylinderDiameter, using Length and LengthFixed
        /// instead. There is no piston rod side effect.
        /// </summary>
        private void UpdateCustomCylinderLength(bool useOriginal)
        {
            if (useOriginal)
            {
                vpCylinderLength.Visible = true;
                vpCylinderLengthCustom.Visible = false;
                cpCylinderLength.Visible = false;
                vpCylinderLength.ValueVarLink = Params.CMAX.Axis[AxisIndex].Device.DeviceHardwareConfiguration.Cylinder.Length;
                vpCylinderLengthCustom.ValueVar = null;
                cpCylinderLength.ValueVar = null;
            }
            else
            {
                var type = Params.CMAX.Axis[AxisIndex].Device.DeviceHardwareConfiguration.Cylinder.Type.Value;
                var value = Params.CMAX.Axis[AxisIndex].Device.DeviceHardwareConfiguration.Cylinder.LengthFixed.Value;
                // The custom panel needs both conditions: LengthFixed must be Custom, and
                // CMAXLogic must accept Custom for this cylinder type.
                var isCustom = value == CMAXVarsT.CylinderLengthFixedEnum.Custom && 
                               CMAXLogic.IsValidCylinderLengthFixed(type, value);
                
                vpCylinderLength.Visible = false;
                cpCylinderLength.Visible = true;
                vpCylinderLengthCustom.Visible = isCustom;
                cpCylinderLength.ValueVarLink = Params.CMAX.Axis[AxisIndex].Device.DeviceHardwareConfiguration.Cylinder.LengthFixed;
                if (isCustom)
                {
                    vpCylinderLengthCustom.ValueVarLink = Params.CMAX.Axis[AxisIndex].Device.DeviceHardwareConfiguration.Cylinder.Length;
                }
                else
                {
                    vpCylinderLengthCustom.ValueVar = null;
                }
            }
        }

        /// <summary>
        /// With editable true, shows the combo bound to Sensor.LengthFixed, plus the custom panel
        /// when that enum is Custom. Unlike the cylinder helpers, there is no validity check here.
        /// With false, only the plain panel is shown, and the combo and custom bindings are left in
        /// place.
        /// </summary>
        private void UpdateCustomSensorLength(bool editable)
        {
           if (editable)
           {
                var value = Params.CMAX.Axis[AxisIndex].Device.DeviceHardwareConfiguration.Sensor.LengthFixed.Value;
                var isCustom = value == CMAXVarsT.SensorLengthFixedEnum.Custom;
                
                vpSensorLength.Visible = false;
                cpSensorLength.Visible = true;            
                vpSensorLengthCustom.Visible = isCustom;
                cpSensorLength.ValueVarLink = Params.CMAX.Axis[AxisIndex].Device.DeviceHardwareConfiguration.Sensor.LengthFixed;
                if (isCustom)
                {
                    vpSensorLengthCustom.ValueVarLink = Params.CMAX.Axis[AxisIndex].Device.DeviceHardwareConfiguration.Sensor.Length;
                }
                else
                {
                    vpSensorLengthCustom.ValueVarLink = null;
                }
           }
            else
           {
                vpSensorLength.Visible = true;
                cpSensorLength.Visible = false;
                vpSensorLengthCustom.Visible = false;
            }

        }
        
        /// <summary>
        /// The diameter labels depend only on the unit system. The two length labels also need the
        /// cylinder's IsLinear flag. In metric, all four are hidden.
        /// </summary>
        private void UpdateImperialValues()
        {
            if (Params.CMAX.Axis[AxisIndex].SystemOfMeasurement.SystemOfUnits.Value == CMAXVarsT.SystemOfUnitsEnum.Imperial)
            {
                lblCylinderDiameterImperial.Visible = true;
                lblPistonRodDiameterImperial.Visible = true;
                if (Params.CMAX.Axis[AxisIndex].Device.DeviceHardwareConfiguration.Cylinder.IsLinear.Value)
                {
                    lblCylinderLengthImperial.Visible = true;
                    lblSensorLengthImperial.Visible = true;
                }
                else
                {
                    lblCylinderLengthImperial.Visible = false;
                    lblSensorLengthImperial.Visible = false;
                }
            }
            else
            {
                lblCylinderDiameterImperial.Visible = false;
                lblPistonRodDiameterImperial.Visible = false;
                lblCylinderLengthImperial.Visible = false;
                lblSensorLengthImperial.Visible = false;                
            }
        }

        /// <summary>
        /// Recomputes the piston rod diameter through CMAXLogic from the fixed diameter entry, the
        /// cylinder type and the current rod value, then writes the result back. The DiameterFixed
        /// handler calls this after every diameter selection.
        /// </summary>
        private void UpdatePistonRodDiameter()
        {
            var type = Params.CMAX.Axis[AxisIndex].Device.DeviceHardwareConfiguration.Cylinder.Type.Value;
            var cylinderFixed = Params.CMAX.Axis[AxisIndex].Device.DeviceHardwareConfiguration.Cylinder.DiameterFixed.Value;
            var pistonRodDiameter = Params.CMAX.Axis[AxisIndex].Device.DeviceHardwareConfiguration.Cylinder.PistonRodDiameter.Value;
            Params.CMAX.Axis[AxisIndex].Device.DeviceHardwareConfiguration.Cylinder.PistonRodDiameter.Value =
                CMAXLogic.CalculatePistonRodDiameter(cylinderFixed, type, pistonRodDiameter);
        }

        /// <summary>
        /// For DGCI, DNCI, DDPC and DDLI the sensor length is forced to equal the cylinder length;
        /// for example, Length 100 sets Sensor.Length to 100. KS, KSL and DSMI keep an independent
        /// sensor length.
        /// </summary>
        private void UpdateSensorLength()
        {
            switch (Params.CMAX.Axis[AxisIndex].Device.DeviceHardwareConfiguration.Cylinder.Type.Value)
            {
                case CMAXVarsT.CylinderTypeEnum.DGCI:
                case CMAXVarsT.CylinderTypeEnum.DNCI:
                case CMAXVarsT.CylinderTypeEnum.DDPC:
                case CMAXVarsT.CylinderTypeEnum.DDLI:
                    Params.CMAX.Axis[AxisIndex].Device.DeviceHardwareConfiguration.Sensor.Length.Value = 
                        Params.CMAX.Axis[AxisIndex].Device.DeviceHardwareConfiguration.Cylinder.Length.Value;
                    break;
            }
        }

        /// <summary>
        /// Switches DiameterFixed to Custom when the typed diameter no longer matches the selected
        /// entry. Only types for which CMAXLogic reports a fixed diameter list are affected.
        /// </summary>
        private void UpdateFixedCylinderDiameter()
        {
            var type = Params.CMAX.Axis[AxisIndex].Device.DeviceHardwareConfiguration.Cylinder.Type.Value;

            if (CMAXLogic.HasFixedCylinderDiameter(type))
            {
                // The cast truncates: a diameter of 32.7 compares as 32. The enum's integer value
                // is treated as the size, just as CylinderDiameterFixedChanged does when it writes
                // that integer into Diameter.
                var value = (int)Params.CMAX.Axis[AxisIndex].Device.DeviceHardwareConfiguration.Cylinder.Diameter.Value;
            
                var cylinderDiameterFixed = Params.CMAX.Axis[AxisIndex].Device.DeviceHardwareConfiguration.Cylinder.DiameterFixed.Value;
                if (cylinderDiameterFixed == CMAXVarsT.CylinderDiameterFixedEnum.Custom)
                {
                    return;
                }

                // If the value still equals the selected entry, nothing changes. This also stops
                // the loop when the fixed handler has just written that entry's value into
                // Diameter.
                if (value == (int)cylinderDiameterFixed)
                {
                    return;
                }

                // This write reaches CylinderDiameterFixedChanged, which leaves Diameter unchanged
                // (the enum is now Custom), shows the custom panel and recalculates the piston rod
                // diameter.
                Params.CMAX.Axis[AxisIndex].Device.DeviceHardwareConfiguration.Cylinder.DiameterFixed.Value = CMAXVarsT.CylinderDiameterFixedEnum.Custom;
            }
        }

        /// <summary>
        /// Works the same way as UpdateFixedCylinderDiameter, but for Length and LengthFixed. The
        /// length handler does not call it; LengthAndDiameterPage_SetActive calls it after
        /// detection.
        /// </summary>
        private void UpdateFixedCylinderLength()
        {
            var type = Params.CMAX.Axis[AxisIndex].Device.DeviceHardwareConfiguration.Cylinder.Type.Value;

            if (CMAXLogic.HasFixedCylinderLength(type))
            {
                var value = (int)Params.CMAX.Axis[AxisIndex].Device.DeviceHardwareConfiguration.Cylinder.Length.Value;

                var cylinderLengthFixed = Params.CMAX.Axis[AxisIndex].Device.DeviceHardwareConfiguration.Cylinder.LengthFixed.Value;

                if (cylinderLengthFixed == CMAXVarsT.CylinderLengthFixedEnum.Custom)
                {
                    return;
                }

                if (value == (int)cylinderLengthFixed)
                {
                    return;
                }
                
                Params.CMAX.Axis[AxisIndex].Device.DeviceHardwareConfiguration.Cylinder.LengthFixed.Value = CMAXVarsT.CylinderLengthFixedEnum.Custom;
            }
        }

        /// <summary>
        /// Does the same check for Sensor.Length against Sensor.LengthFixed. Whether it applies is
        /// decided from the cylinder type, because the sensor has no type of its own here.
        /// SensorLengthChanged and LengthAndDiameterPage_SetActive call it.
        /// </summary>
        private void UpdateFixedSensorLength()
        {
            var type = Params.CMAX.Axis[AxisIndex].Device.DeviceHardwareConfiguration.Cylinder.Type.Value;

            if (CMAXLogic.HasFixedSensorLength(type))
            {
                var value = (int)Params.CMAX.Axis[AxisIndex].Device.DeviceHardwareConfiguration.Sensor.Length.Value;

                var sensorLengthFixed = Params.CMAX.Axis[AxisIndex].Device.DeviceHardwareConfiguration.Sensor.LengthFixed.Value;

                if (sensorLengthFixed == CMAXVarsT.SensorLengthFixedEnum.Custom)
                {
                    return;
                }

                if (value == (int)sensorLengthFixed)
                {
                    return;
                }

                Params.CMAX.Axis[AxisIndex].Device.DeviceHardwareConfiguration.Sensor.LengthFixed.Value = CMAXVarsT.SensorLengthFixedEnum.Custom;
            }
        }

        /// <summary>
        /// The piston rod panel and its Imperial label are enabled only for KS, DNCI and DDPC.
        /// Editing is allowed always for KS, but for DNCI and DDPC only with a valid Custom
        /// diameter. For example, a KSL cylinder gets a disabled, read-only panel.
        /// </summary>
        private void EnablePistonRodValues()
        {
            var type = Params.CMAX.Axis[AxisIndex].Device.DeviceHardwareConfiguration.Cylinder.Type.Value;

            var visible = false;

            switch (type)
            {
                case CMAXVarsT.CylinderTypeEnum.KS:
                case CMAXVarsT.CylinderTypeEnum.DNCI:
                case CMAXVarsT.CylinderTypeEnum.DDPC:
                    visible = true;
                    break;
            }
          
            var diameterFixed = Params.CMAX.Axis[AxisIndex].Device.DeviceHardwareConfiguration.Cylinder.DiameterFixed.Value;
            vpPistonRodDiameter.Editable = type == CMAXVarsT.CylinderTypeEnum.KS ||
                ((type == CMAXVarsT.CylinderTypeEnum.DNCI || type == CMAXVarsT.CylinderTypeEnum.DDPC) &&
                 diameterFixed == CMAXVarsT.CylinderDiameterFixedEnum.Custom &&
                 CMAXLogic.IsValidCylinderDiameterFixed(type, diameterFixed));
            // Enabled and Editable are separate settings: a DNCI cylinder with a fixed diameter
            // shows an enabled panel whose computed value cannot be edited.
            vpPistonRodDiameter.Enabled = visible;
            lblPistonRodDiameterImperial.Enabled = visible;
        }

        /// <summary>
        /// Runs once until configured is cleared. If the device cylinder type matches the stored
        /// configuration's type, the seven stored values are copied over. Otherwise, per-type
        /// starting values are written. A type with no case writes nothing but still sets
        /// configured.
        /// </summary>
        private void SetDefaultComponents()
        {
            if (!configured)
            {
              var type = Params.CMAX.Axis[AxisIndex].Device.DeviceHardwareConfiguration.Cylinder.Type.Value;

              // In each block the value is written before its fixed enum. When the enum's handler
              // runs, it writes the enum's integer into the value and so has the last word.
              // Likewise, the piston rod value is written after DiameterFixed, so it replaces the
              // result of UpdatePistonRodDiameter.
              if (type == Params.CMAX.Axis[AxisIndex].Configuration.Cylinder.Type.Value)
              {
                  Params.CMAX.Axis[AxisIndex].Device.DeviceHardwareConfiguration.Cylinder.Length.Value = 
                      Params.CMAX.Axis[AxisIndex].Configuration.Cylinder.Length.Value;
                  Params.CMAX.Axis[AxisIndex].Device.DeviceHardwareConfiguration.Cylinder.LengthFixed.Value = 
                      Params.CMAX.Axis[AxisIndex].Configuration.Cylinder.LengthFixed.Value;
                  Params.CMAX.Axis[AxisIndex].Device.DeviceHardwareConfiguration.Cylinder.Diameter.Value = 
                      Params.CMAX.Axis[AxisIndex].Configuration.Cylinder.Diameter.Value;
                  Params.CMAX.Axis[AxisIndex].Device.DeviceHardwareConfiguration.Cylinder.DiameterFixed.Value = 
                      Params.CMAX.Axis[AxisIndex].Configuration.Cylinder.DiameterFixed.Value;
                  Params.CMAX.Axis[AxisIndex].Device.DeviceHardwareConfiguration.Cylinder.PistonRodDiameter.Value = 
                      Params.CMAX.Axis[AxisIndex].Configuration.Cylinder.PistonRodDiameter.Value;
                  Params.CMAX.Axis[AxisIndex].Device.DeviceHardwareConfiguration.Sensor.Length.Value = 
                      Params.CMAX.Axis[AxisIndex].Configuration.Sensor.Length.Value;
                  Params.CMAX.Axis[AxisIndex].Device.DeviceHardwareConfiguration.Sensor.LengthFixed.Value = 
                      Params.CMAX.Axis[AxisIndex].Configuration.Sensor.LengthFixed.Value;
              }
              else
              {
                  // set the default components to the first items of combo boxes
                  switch (type)
                  {
                      case CMAXVarsT.CylinderTypeEnum.KS:
                          Params.CMAX.Axis[AxisIndex].Device.DeviceHardwareConfiguration.Cylinder.Length.Value =
                              225;
                          Params.CMAX.Axis[AxisIndex].Device.DeviceHardwareConfiguration.Cylinder.Diameter.Value =
                              32;
                          Params.CMAX.Axis[AxisIndex].Device.DeviceHardwareConfiguration.Cylinder.PistonRodDiameter.Value =
                              12;
                          Params.CMAX.Axis[AxisIndex].Device.DeviceHardwareConfiguration.Sensor.Length.Value =
                              225;
                          Params.CMAX.Axis[AxisIndex].Device.DeviceHardwareConfiguration.Sensor.LengthFixed.Value =
                              CMAXVarsT.SensorLengthFixedEnum.Entry225;
                          break;
                      case CMAXVarsT.CylinderTypeEnum.KSL:
                          Params.CMAX.Axis[AxisIndex].Device.DeviceHardwareConfiguration.Cylinder.Length.Value =
                              225;
                          Params.CMAX.Axis[AxisIndex].Device.DeviceHardwareConfiguration.Cylinder.Diameter.Value =
                              25;
                          Params.CMAX.Axis[AxisIndex].Device.DeviceHardwareConfiguration.Cylinder.PistonRodDiameter.Value =
                              0;
                          Params.CMAX.Axis[AxisIndex].Device.DeviceHardwareConfiguration.Sensor.Length.Value =
                              225;
                          Params.CMAX.Axis[AxisIndex].Device.DeviceHardwareConfiguration.Sensor.LengthFixed.Value =
                              CMAXVarsT.SensorLengthFixedEnum.Entry225;
                          break;
                      // DGCI sets both fixed enums. The later Sensor.Length write then overrides
                      // whatever the length handler copied into the sensor length through
                      // UpdateSensorLength.
                      case CMAXVarsT.CylinderTypeEnum.DGCI:
                          Params.CMAX.Axis[AxisIndex].Device.DeviceHardwareConfiguration.Cylinder.Length.Value =
                              100;
                          Params.CMAX.Axis[AxisIndex].Device.DeviceHardwareConfiguration.Cylinder.LengthFixed.Value =
                              CMAXVarsT.CylinderLengthFixedEnum.Entry100;
                          Params.CMAX.Axis[AxisIndex].Device.DeviceHardwareConfiguration.Cylinder.Diameter.Value =
                              25;
                          Params.CMAX.Axis[AxisIndex].Device.DeviceHardwareConfiguration.Cylinder.DiameterFixed.Value =
                              CMAXVarsT.CylinderDiameterFixedEnum.Entry25;
                          Params.CMAX.Axis[AxisIndex].Device.DeviceHardwareConfiguration.Cylinder.PistonRodDiameter.Value =
                              0;
                          Params.CMAX.Axis[AxisIndex].Device.DeviceHardwareConfiguration.Sensor.Length.Value =
                              100;
                          break;
                      case CMAXVarsT.CylinderTypeEnum.DDLI:
                          Params.CMAX.Axis[AxisIndex].Device.DeviceHardwareConfiguration.Cylinder.Length.Value =
                              225;
                          Params.CMAX.Axis[AxisIndex].Device.DeviceHardwareConfiguration.Cylinder.LengthFixed.Value =
                              CMAXVarsT.CylinderLengthFixedEnum.Entry225;
                          Params.CMAX.Axis[AxisIndex].Device.DeviceHardwareConfiguration.Cylinder.Diameter.Value =
                              25;
                          Params.CMAX.Axis[AxisIndex].Device.DeviceHardwareConfiguration.Cylinder.DiameterFixed.Value =
                              CMAXVarsT.CylinderDiameterFixedEnum.Entry25;
                          Params.CMAX.Axis[AxisIndex].Device.DeviceHardwareConfiguration.Cylinder.PistonRodDiameter.Value =
                              0;
                          Params.CMAX.Axis[AxisIndex].Device.DeviceHardwareConfiguration.Sensor.Length.Value =
                              225;
                          break;
                      case CMAXVarsT.CylinderTypeEnum.DNCI:
                          Params.CMAX.Axis[AxisIndex].Device.DeviceHardwareConfiguration.Cylinder.Length.Value =
                              100;
                          Params.CMAX.Axis[AxisIndex].Device.DeviceHardwareConfiguration.Cylinder.Diameter.Value =
                              32;
                          Params.CMAX.Axis[AxisIndex].Device.DeviceHardwareConfiguration.Cylinder.DiameterFixed.Value =
                              CMAXVarsT.CylinderDiameterFixedEnum.Entry32;
                          Params.CMAX.Axis[AxisIndex].Device.DeviceHardwareConfiguration.Cylinder.PistonRodDiameter.Value =
                              12;
                          Params.CMAX.Axis[AxisIndex].Device.DeviceHardwareConfiguration.Sensor.Length.Value =
                              100;
                          break;
                      case CMAXVarsT.CylinderTypeEnum.DSMI:
                          Params.CMAX.Axis[AxisIndex].Device.DeviceHardwareConfiguration.Cylinder.Length.Value =
                              270;
                          Params.CMAX.Axis[AxisIndex].Device.DeviceHardwareConfiguration.Cylinder.Diameter.Value =
                              25;
                          Params.CMAX.Axis[AxisIndex].Device.DeviceHardwareConfiguration.Cylinder.DiameterFixed.Value =
                              CMAXVarsT.CylinderDiameterFixedEnum.Entry25;
                          Params.CMAX.Axis[AxisIndex].Device.DeviceHardwareConfiguration.Cylinder.PistonRodDiameter.Value =
                              0;
                          Params.CMAX.Axis[AxisIndex].Device.DeviceHardwareConfiguration.Sensor.Length.Value =
                              290;
                          break;
                      // DDPC is the only case with a non-integer piston rod default. It is written
                      // after DiameterFixed, so it survives the recalculation that the diameter
                      // handler performs.
                      case CMAXVarsT.CylinderTypeEnum.DDPC:
                          Params.CMAX.Axis[AxisIndex].Device.DeviceHardwareConfiguration.Cylinder.Length.Value =
                              100;
                          Params.CMAX.Axis[AxisIndex].Device.DeviceHardwareConfiguration.Cylinder.Diameter.Value =
                              80;
                          Params.CMAX.Axis[AxisIndex].Device.DeviceHardwareConfiguration.Cylinder.DiameterFixed.Value =
                              CMAXVarsT.CylinderDiameterFixedEnum.Entry80;
                          Params.CMAX.Axis[AxisIndex].Device.DeviceHardwareConfiguration.Cylinder.PistonRodDiameter.Value =
                              22.6;
                          Params.CMAX.Axis[AxisIndex].Device.DeviceHardwareConfiguration.Sensor.Length.Value =
                              100;
                          break;
                  }

              }
              // Set even when the switch matched no case, so an unknown type is not retried until
              // Back is pressed.
              configured = true;
            }
        }

        /// <summary>
        /// Copies auto-identified values over the configured ones. Each quantity is taken only when
        /// its detected value is positive, so undetected quantities keep the defaults from
        /// SetDefaultComponents. The serial numbers are always copied.
        /// </summary>
        private void SetDetectedComponents()
        {
            var cylinderType = Params.CMAX.Axis[AxisIndex].Device.DeviceHardwareConfiguration.Cylinder.Type.Value;

            #region Diameter

            // A detected diameter is written as is. The fixed enum is updated only if CMAXLogic
            // maps it to a known entry; on Unknown, the previous selection stays.
            if (Params.CMAX.Axis[AxisIndex].Device.AutoHardwareIdentification.Cylinder.Diameter.Value > 0)
            {
                var cylinderFixed = (double) Params.CMAX.Axis[AxisIndex].Device.AutoHardwareIdentification.Cylinder.Diameter.Value;
                Params.CMAX.Axis[AxisIndex].Device.DeviceHardwareConfiguration.Cylinder.Diameter.Value = cylinderFixed;
                var diameterFixedEnum = CMAXLogic.GetCylinderDiameterFixedEnum(cylinderType, cylinderFixed);
                if (diameterFixedEnum != CMAXVarsT.CylinderDiameterFixedEnum.Unknown)
                {
                    Params.CMAX.Axis[AxisIndex].Device.DeviceHardwareConfiguration.Cylinder.DiameterFixed.Value = diameterFixedEnum;
                }
            }

            #endregion

            #region Nominal Length

            // NominalLengthFixed starts as Custom, so it stays Custom when no length was detected
            // or the mapping below returns Unknown.
            var nominalLengthFixedEnum = CMAXVarsT.CylinderLengthFixedEnum.Custom;
            Params.CMAX.Axis[AxisIndex].Device.DeviceHardwareConfiguration.Cylinder.NominalLengthFixed.Value = nominalLengthFixedEnum;

            var nominalLength = Params.CMAX.Axis[AxisIndex].Device.AutoHardwareIdentification.Cylinder.NominalLength.Value;
            var usableLength = Params.CMAX.Axis[AxisIndex].Device.AutoHardwareIdentification.Cylinder.UsableLength.Value;

                // The detected nominal length falls back to the usable length when it is zero or
                // less.
                nominalLength = nominalLength > 0 ? nominalLength : usableLength;
            // Without DGCIOptions support, a usable length more than 5 away from the nominal one
            // replaces it. For example, nominal 100 and usable 107 gives 107, while usable 103
            // keeps 100.
            if (!Params.Runtime.DeviceSupports.DGCIOptions.Value)
            {
                
                nominalLength = (usableLength > 0 && Math.Abs(nominalLength - usableLength) > 5) 
                    ? usableLength 
                    : nominalLength;
            }
            if (nominalLength > 0)
            {
              
                // If the mapping yields a regular entry, the length is rounded to that entry's
                // integer value. Cylinder length and sensor length then both receive the same
                // result.
                var tempLengthEnum = CMAXLogic.GetCylinderLengthFixedEnum(cylinderType, nominalLength, true);

                if (tempLengthEnum != CMAXVarsT.CylinderLengthFixedEnum.Unknown)
                {
                    Params.CMAX.Axis[AxisIndex].Device.DeviceHardwareConfiguration.Cylinder.LengthFixed.Value = tempLengthEnum;
                    Params.CMAX.Axis[AxisIndex].Device.DeviceHardwareConfiguration.Cylinder.NominalLengthFixed.Value = tempLengthEnum;
                    if (tempLengthEnum != CMAXVarsT.CylinderLengthFixedEnum.Custom)
                    {
                        nominalLength = (int) tempLengthEnum;
                    }
                }
                Params.CMAX.Axis[AxisIndex].Device.DeviceHardwareConfiguration.Cylinder.Length.Value = nominalLength;
                Params.CMAX.Axis[AxisIndex].Device.DeviceHardwareConfiguration.Sensor.Length.Value = nominalLength;
            }
   
            #endregion

            #region Piston Rod Diameter

            // The piston rod diameter is written after diameter and length, so it replaces any
            // value that the diameter handler computed from the detected diameter.
            if (Params.CMAX.Axis[AxisIndex].Device.AutoHardwareIdentification.Cylinder.PistonRodDiameter.Value > 0)
            {
                Params.CMAX.Axis[AxisIndex].Device.DeviceHardwareConfiguration.Cylinder.PistonRodDiameter.Value = 
                    Params.CMAX.Axis[AxisIndex].Device.AutoHardwareIdentification.Cylinder.PistonRodDiameter.Value;
            } 

            #endregion

            #region Serial Number

            // Serial numbers are copied without a positive check, so an empty detection result
            // replaces the configured value.
            Params.CMAX.Axis[AxisIndex].Device.DeviceHardwareConfiguration.Sensor.SerialNumber.Value =
                Params.CMAX.Axis[AxisIndex].Device.AutoHardwareIdentification.Sensor.SerialNumber.Value;

            Params.CMAX.Axis[AxisIndex].Device.DeviceHardwareConfiguration.Valve.SerialNumber.Value =
                Params.CMAX.Axis[AxisIndex].Device.AutoHardwareIdentification.Valve.SerialNumber.Value;

            #endregion
        }

        /// <summary>
        /// Makes fields read-only for quantities the hardware reported. It must run after
        /// SetDetectedComponents, whose values it locks in place.
        /// </summary>
        private void DeactivateFieldsOfDetectedComponents()
        {
            // Linearity here means a positive detected usable length. This is a different test
            // from the IsLinear parameter used by UpdateImperialValues.
            var isLinear = Params.CMAX.Axis[AxisIndex].Device.AutoHardwareIdentification.Cylinder.UsableLength.Value > 0;

            // Both combos are re-enabled first because Enabled persists from an earlier
            // activation. The checks below then disable only what is detected this time.
            cpCylinderLength.Enabled = true;
            cpSensorLength.Enabled = true;

            // A detected diameter replaces any combo with the plain panel bound to Diameter, and
            // makes that panel read-only.
            if (Params.CMAX.Axis[AxisIndex].Device.AutoHardwareIdentification.Cylinder.Diameter.Value > 0)
            {
                UpdateCustomCylinderDiameter(true);
                vpCylinderDiameter.Editable = false;
            }

            // A linear detection locks both length entries, whichever form is shown. Otherwise,
            // each length is locked only if its own detected value is positive.
            if (isLinear)
            {
                vpCylinderLength.Editable = false;
                vpSensorLength.Editable = false;
                cpCylinderLength.Enabled = false;
                cpSensorLength.Enabled = false;
            }
            else
            {

                if (Params.CMAX.Axis[AxisIndex].Device.AutoHardwareIdentification.Cylinder.NominalLength.Value > 0)
                {
                    vpCylinderLength.Editable = false;
                    cpCylinderLength.Enabled = false;

                }
                if (Params.CMAX.Axis[AxisIndex].Device.AutoHardwareIdentification.Sensor.Length.Value > 0)
                {
                    vpSensorLength.Editable = false;
                    cpSensorLength.Enabled = false;
                }
            }

            // Editable is set here after EnablePistonRodValues has already run within
            // UpdateControls, so detection overrides the type-based rule.
            if (Params.CMAX.Axis[AxisIndex].Device.AutoHardwareIdentification.Cylinder.PistonRodDiameter.Value > 0)
            {
                vpPistonRodDiameter.Editable = false;
            }
        }

		#region Event Handling

        /// <summary>
        /// Rebinds the plain panels and installs fresh combo filters for this axis. It then
        /// requests the hardware read and runs the update steps in a fixed order: visibility,
        /// defaults, detected values, consistency of the length enums, and locking.
        /// </summary>
        private void LengthAndDiameterPage_SetActive(object sender, CancelEventArgs e)
		{
            vpCylinderLength.ValueVarLink = Params.CMAX.Axis[AxisIndex].Device.DeviceHardwareConfiguration.Cylinder.Length;
            vpPistonRodDiameter.ValueVarLink = Params.CMAX.Axis[AxisIndex].Device.DeviceHardwareConfiguration.Cylinder.PistonRodDiameter;
            vpSensorLength.ValueVarLink = Params.CMAX.Axis[AxisIndex].Device.DeviceHardwareConfiguration.Sensor.Length;

            cpCylinderDiameter.ComboBoxFilter = new ConfigurationWizardCylinderDiameterFilter(AxisIndex);
            cpCylinderLength.ComboBoxFilter = new ConfigurationWizardCylinderLengthFilter(AxisIndex);

            // Resets the units table to Unkown (named that way in the enum) before the hardware
            // read command is sent.
            Params.CMAX.Axis[AxisIndex].Device.SystemOfMeasurement.SystemOfUnitsTable.Value = CMAXVarsT.SystemOfUnitsTableEnum.Unkown;
            var args = new CommandEventArgs(null);
            // The command result comes back in args.ReturnValue and is read as an int. A value of
            // -1 cancels the whole wizard; any other value continues.
            ServiceProvider.SendCommand("ReadCompleteAutoHardwareConfigurationCommand", args);
            
            if((int)args.ReturnValue == -1)
            {
                GetWizard().DialogResult = System.Windows.Forms.DialogResult.Cancel;
                GetWizard().Close();
            }
            else
            {
                // UpdateControls runs before values are filled. Later visibility changes come from
                // the value handlers, which call the UpdateCustom helpers. Diameter consistency is
                // handled by CylinderDiameterChanged, so UpdateFixedCylinderDiameter is not called
                // here.
                UpdateControls();            
                SetDefaultComponents();  
                SetDetectedComponents();
                UpdateFixedCylinderLength();
                UpdateFixedSensorLength();
                DeactivateFieldsOfDetectedComponents();
                SetWizardButtons(WizardButtons.Back | WizardButtons.Next);
            }
		}

        /// <summary>
        /// Blocks moving forward while the DeviceHardwareConfiguration parameter group reports
        /// itself invalid. An error message box is shown through the service provider and e.Cancel
        /// is set.
        /// </summary>
        private void LengthAndDiameterPage_WizardNext(object sender, WizardPageEventArgs e)
		{
            if (!Params.CMAX.Axis[AxisIndex].Device.DeviceHardwareConfiguration.GetVar().Valid)
            {
                var args = new MessageBoxCommandEventArgs(
                    Translations.WizardConfigurationInvalidConfigurationMessage.ID,
                    Translations.WizardConfigurationInvalidConfigurationCaption.ID,
                    System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Error);
                ServiceProvider.SendCommand("ShowMessageBoxCommand", args);
                e.Cancel = true;
            }
		}

        /// <summary>
        /// Clearing configured makes the next activation apply SetDefaultComponents again.
        /// </summary>
        private void LengthAndDiameterPage_WizardBack(object sender, WizardPageEventArgs e)
        {
            configured = false;
        }

        /// <summary>
        /// Cylinder length edits only propagate to the sensor length. They do not switch
        /// LengthFixed to Custom; LengthAndDiameterPage_SetActive does that through
        /// UpdateFixedCylinderLength.
        /// </summary>
        private void CylinderLengthChanged(object sender, System.EventArgs e)
        {
            UpdateSensorLength();
        }

	    /// <summary>
	    /// For types with a fixed length list, a regular entry writes its integer into Length,
	    /// which fires CylinderLengthChanged. The combo and custom panel are then refreshed. The
	    /// sensor length is updated for every type.
	    /// </summary>
	    private void CylinderLengthFixedChanged(object sender, System.EventArgs e)
	    {
	        var type = Params.CMAX.Axis[AxisIndex].Device.DeviceHardwareConfiguration.Cylinder.Type.Value;

            if (CMAXLogic.HasFixedCylinderLength(type))
	        {
	            var cylinderLengthFixed = Params.CMAX.Axis[AxisIndex].Device.DeviceHardwareConfiguration.Cylinder.LengthFixed.Value;

	            if (cylinderLengthFixed != CMAXVarsT.CylinderLengthFixedEnum.Custom)
	            {
	                Params.CMAX.Axis[AxisIndex].Device.DeviceHardwareConfiguration.Cylinder.Length.Value =
	                    (int) Params.CMAX.Axis[AxisIndex].Device.DeviceHardwareConfiguration.Cylinder.LengthFixed.Value;
	            }

	            // The refresh also runs for Custom, so the custom panel appears when the user
	            // selects that entry.
	            UpdateCustomCylinderLength(false);
	        }

	        UpdateSensorLength();
	    }

		/// <summary>
		/// For types with a fixed diameter list, a regular entry writes its integer into Diameter.
		/// CylinderDiameterChanged then finds that the value matches and leaves the enum alone. The
		/// piston rod diameter is recalculated for every type.
		/// </summary>
		private void CylinderDiameterFixedChanged(object sender, System.EventArgs e)
		{
		    var type = Params.CMAX.Axis[AxisIndex].Device.DeviceHardwareConfiguration.Cylinder.Type.Value;

		    if (CMAXLogic.HasFixedCylinderDiameter(type))
            {
		     
                var cylinderDiameterFixed = Params.CMAX.Axis[AxisIndex].Device.DeviceHardwareConfiguration.Cylinder.DiameterFixed.Value;

                if (cylinderDiameterFixed != CMAXVarsT.CylinderDiameterFixedEnum.Custom)
                {
                    Params.CMAX.Axis[AxisIndex].Device.DeviceHardwareConfiguration.Cylinder.Diameter.Value =
                        (int)Params.CMAX.Axis[AxisIndex].Device.DeviceHardwareConfiguration.Cylinder.DiameterFixed.Value;
                }

                UpdateCustomCylinderDiameter(false);
            }

            UpdatePistonRodDiameter();
		}

		/// <summary>
		/// Typing a diameter that no longer matches the selected entry switches DiameterFixed to
		/// Custom.
		/// </summary>
		private void CylinderDiameterChanged(object sender, System.EventArgs e)
		{
			UpdateFixedCylinderDiameter();
		}

        /// <summary>
        /// For types with a fixed sensor length list, a regular entry writes its integer into
        /// Sensor.Length, and the combo form is then shown again. Types without a fixed list are
        /// ignored.
        /// </summary>
        private void SensorLengthFixedChanged(object sender, System.EventArgs e)
		{
            var type = Params.CMAX.Axis[AxisIndex].Device.DeviceHardwareConfiguration.Cylinder.Type.Value;

            if (CMAXLogic.HasFixedSensorLength(type))
            {
                var sensorLengthFixed = Params.CMAX.Axis[AxisIndex].Device.DeviceHardwareConfiguration.Sensor.LengthFixed.Value;

                if (sensorLengthFixed != CMAXVarsT.SensorLengthFixedEnum.Custom)
                {
                    Params.CMAX.Axis[AxisIndex].Device.DeviceHardwareConfiguration.Sensor.Length.Value =
                        (int)Params.CMAX.Axis[AxisIndex].Device.DeviceHardwareConfiguration.Sensor.LengthFixed.Value;
                }

                UpdateCustomSensorLength(true);
            }

		}

        /// <summary>
        /// Typing a sensor length that differs from the selected entry switches Sensor.LengthFixed
        /// to Custom.
        /// </summary>
        private void SensorLengthChanged(object sender, System.EventArgs e)
		{
			UpdateFixedSensorLength();
		}
        #endregion
	}
}
