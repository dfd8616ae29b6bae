/*
 * Shows the eight digital outputs of an option card for one axis and ties each row control to that
 * axis's OutputOptionCard0..7 variables. The constructor builds the controls and then sets their
 * label, group-box and check-box translation keys and help bookmarks. InitSP later hides the
 * other-axis check boxes on single-axis devices and binds each row's Function and OtherAxis
 * variables. Each read of CommunicationAdapter builds one synchronisation unit per output, keyed
 * by that row's label key, together with this axis's upload and download method names. The label
 * keys therefore have to be in place before InitSP runs and before the adapter is read.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using Zallevia.TORNETOR.PlugInBase.Drives.Communication;
using Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Managers;
using Zallevia.TORNETOR.PlugInImplementation.CmmxBase.SyncUnits;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Panels.Controller.Interface
{
	/// <summary>
	/// Every per-output member works on the same axis, the one given by AxisIndex, and indexes
	/// Params.Cmmx.Axis with it.
	/// </summary>
	public class DigitalOptionCardPanel : AxisPage
	{
		#region Constructors

		/// <summary>
		/// Constructor only used by Designer!
		/// </summary>
		public DigitalOptionCardPanel()
		{
			// This path skips SetTranslationKeys and SetBookmarks, so all keys keep the null
			// values that InitializeComponent assigns.
			InitializeComponent();
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="configuration">AxisPageConfiguration, used to identify the axis which the page belongs to</param>
		public DigitalOptionCardPanel(AxisPageConfiguration configuration)
			: base(configuration)
		{
			// This has to run first, because the two calls below write to the row controls and
			// group box, and those fields are still null until InitializeComponent creates them.
			InitializeComponent();

			// Initialize strings and help bookmarks
			this.SetTranslationKeys();
			// This must follow SetTranslationKeys, because each bookmark copies the row's
			// LabelTranslationKey. In the opposite order every bookmark would get the null key
			// from the designer.
			this.SetBookmarks();
		}

		#endregion Constructors

		#region Overrides
		/// <summary>
		/// The getter keeps no cache. Each read builds a fresh list of eight units and a new
		/// adapter from the current PageConfiguration and AxisIndex.
		/// </summary>
		public override CommunicationAdapter CommunicationAdapter
		{
			get
			{
				// Units are added in output order 0 to 7, and each one is named by the label key
				// of the matching row control.
				List<SynchronisationUnit> synUnits = new List<SynchronisationUnit>();

				// On double-axis devices each unit gets the whole OutputOptionCardN object
				// together with the service provider and axis index. On single-axis devices it
				// gets only the full name of that output's Function variable.
				if (this.PageConfiguration.DoubleAxis)
				{
					synUnits.Add(new SyncUnitDigitalOutputOptionCard(this.ServiceProvider, this.AxisIndex, this.digitalOptionCardOutputControl0.LabelTranslationKey, Params.Cmmx.Axis[this.AxisIndex].Controller.Interface.Digital.OutputOptionCard0));
					synUnits.Add(new SyncUnitDigitalOutputOptionCard(this.ServiceProvider, this.AxisIndex, this.digitalOptionCardOutputControl1.LabelTranslationKey, Params.Cmmx.Axis[this.AxisIndex].Controller.Interface.Digital.OutputOptionCard1));
					synUnits.Add(new SyncUnitDigitalOutputOptionCard(this.ServiceProvider, this.AxisIndex, this.digitalOptionCardOutputControl2.LabelTranslationKey, Params.Cmmx.Axis[this.AxisIndex].Controller.Interface.Digital.OutputOptionCard2));
					synUnits.Add(new SyncUnitDigitalOutputOptionCard(this.ServiceProvider, this.AxisIndex, this.digitalOptionCardOutputControl3.LabelTranslationKey, Params.Cmmx.Axis[this.AxisIndex].Controller.Interface.Digital.OutputOptionCard3));
					synUnits.Add(new SyncUnitDigitalOutputOptionCard(this.ServiceProvider, this.AxisIndex, this.digitalOptionCardOutputControl4.LabelTranslationKey, Params.Cmmx.Axis[this.AxisIndex].Controller.Interface.Digital.OutputOptionCard4));
					synUnits.Add(new SyncUnitDigitalOutputOptionCard(this.ServiceProvider, this.AxisIndex, this.digitalOptionCardOutputControl5.LabelTranslationKey, Params.Cmmx.Axis[this.AxisIndex].Controller.Interface.Digital.OutputOptionCard5));
					synUnits.Add(new SyncUnitDigitalOutputOptionCard(this.ServiceProvider, this.AxisIndex, this.digitalOptionCardOutputControl6.LabelTranslationKey, Params.Cmmx.Axis[this.AxisIndex].Controller.Interface.Digital.OutputOptionCard6));
					synUnits.Add(new SyncUnitDigitalOutputOptionCard(this.ServiceProvider, this.AxisIndex, this.digitalOptionCardOutputControl7.LabelTranslationKey, Params.Cmmx.Axis[this.AxisIndex].Controller.Interface.Digital.OutputOptionCard7));
				}
				else
				{
					// The OtherAxis variable has no part in this branch, which fits InitSP hiding
					// the other-axis check box when the device has only one axis.
					synUnits.Add(new SynchronisationUnit(this.digitalOptionCardOutputControl0.LabelTranslationKey, Params.Cmmx.Axis[this.AxisIndex].Controller.Interface.Digital.OutputOptionCard0.Function.FullName, null));
					synUnits.Add(new SynchronisationUnit(this.digitalOptionCardOutputControl1.LabelTranslationKey, Params.Cmmx.Axis[this.AxisIndex].Controller.Interface.Digital.OutputOptionCard1.Function.FullName, null));
					synUnits.Add(new SynchronisationUnit(this.digitalOptionCardOutputControl2.LabelTranslationKey, Params.Cmmx.Axis[this.AxisIndex].Controller.Interface.Digital.OutputOptionCard2.Function.FullName, null));
					synUnits.Add(new SynchronisationUnit(this.digitalOptionCardOutputControl3.LabelTranslationKey, Params.Cmmx.Axis[this.AxisIndex].Controller.Interface.Digital.OutputOptionCard3.Function.FullName, null));
					synUnits.Add(new SynchronisationUnit(this.digitalOptionCardOutputControl4.LabelTranslationKey, Params.Cmmx.Axis[this.AxisIndex].Controller.Interface.Digital.OutputOptionCard4.Function.FullName, null));
					synUnits.Add(new SynchronisationUnit(this.digitalOptionCardOutputControl5.LabelTranslationKey, Params.Cmmx.Axis[this.AxisIndex].Controller.Interface.Digital.OutputOptionCard5.Function.FullName, null));
					synUnits.Add(new SynchronisationUnit(this.digitalOptionCardOutputControl6.LabelTranslationKey, Params.Cmmx.Axis[this.AxisIndex].Controller.Interface.Digital.OutputOptionCard6.Function.FullName, null));
					synUnits.Add(new SynchronisationUnit(this.digitalOptionCardOutputControl7.LabelTranslationKey, Params.Cmmx.Axis[this.AxisIndex].Controller.Interface.Digital.OutputOptionCard7.Function.FullName, null));
				}

				// The arguments are the axis index, the interface tree-view translation ID,
				// exactly one upload and one download method name for this axis's option card
				// page, and the eight units.
				return new AxisCommunicationAdapter(this.AxisIndex,
					Translations.TreeViewInterface.ID,
					new string[] { CommunicationMethodsManager.GetMethodUploadPageInterfaceDigitalOptionCard(this.AxisIndex) },
					new string[] { CommunicationMethodsManager.GetMethodDownloadPageInterfaceDigitalOptionCard(this.AxisIndex) },
					synUnits.ToArray());
			}
		}

		/// <summary>
		/// Is called on Init
		/// </summary>
		protected override void InitSP()
		{
			// The base initialisation runs before any control is hidden or bound to variables.
			base.InitSP();

			// Hide the other-axis check boxes if only one axis is available
			if (this.PageConfiguration.DoubleAxis == false)
			{
				// Check boxes are hidden only in single-axis mode. With two axes they keep
				// whatever visibility the control has by default.
				this.digitalOptionCardOutputControl0.CheckBoxVisible = false;
				this.digitalOptionCardOutputControl1.CheckBoxVisible = false;
				this.digitalOptionCardOutputControl2.CheckBoxVisible = false;
				this.digitalOptionCardOutputControl3.CheckBoxVisible = false;

				this.digitalOptionCardOutputControl4.CheckBoxVisible = false;
				this.digitalOptionCardOutputControl5.CheckBoxVisible = false;
				this.digitalOptionCardOutputControl6.CheckBoxVisible = false;
				this.digitalOptionCardOutputControl7.CheckBoxVisible = false;
			}

			// Link controls with variables
			this.digitalOptionCardOutputControl0.ValueVarLink = Params.Cmmx.Axis[this.AxisIndex].Controller.Interface.Digital.OutputOptionCard0.Function;
			this.digitalOptionCardOutputControl1.ValueVarLink = Params.Cmmx.Axis[this.AxisIndex].Controller.Interface.Digital.OutputOptionCard1.Function;
			this.digitalOptionCardOutputControl2.ValueVarLink = Params.Cmmx.Axis[this.AxisIndex].Controller.Interface.Digital.OutputOptionCard2.Function;
			this.digitalOptionCardOutputControl3.ValueVarLink = Params.Cmmx.Axis[this.AxisIndex].Controller.Interface.Digital.OutputOptionCard3.Function;
			this.digitalOptionCardOutputControl4.ValueVarLink = Params.Cmmx.Axis[this.AxisIndex].Controller.Interface.Digital.OutputOptionCard4.Function;
			this.digitalOptionCardOutputControl5.ValueVarLink = Params.Cmmx.Axis[this.AxisIndex].Controller.Interface.Digital.OutputOptionCard5.Function;
			this.digitalOptionCardOutputControl6.ValueVarLink = Params.Cmmx.Axis[this.AxisIndex].Controller.Interface.Digital.OutputOptionCard6.Function;
			this.digitalOptionCardOutputControl7.ValueVarLink = Params.Cmmx.Axis[this.AxisIndex].Controller.Interface.Digital.OutputOptionCard7.Function;

			// Each check box is bound to the matching OtherAxis variable even when it is hidden,
			// so that variable stays linked in single-axis mode too.
			this.digitalOptionCardOutputControl0.CheckedVarLink = Params.Cmmx.Axis[this.AxisIndex].Controller.Interface.Digital.OutputOptionCard0.OtherAxis;
			this.digitalOptionCardOutputControl1.CheckedVarLink = Params.Cmmx.Axis[this.AxisIndex].Controller.Interface.Digital.OutputOptionCard1.OtherAxis;
			this.digitalOptionCardOutputControl2.CheckedVarLink = Params.Cmmx.Axis[this.AxisIndex].Controller.Interface.Digital.OutputOptionCard2.OtherAxis;
			this.digitalOptionCardOutputControl3.CheckedVarLink = Params.Cmmx.Axis[this.AxisIndex].Controller.Interface.Digital.OutputOptionCard3.OtherAxis;
			this.digitalOptionCardOutputControl4.CheckedVarLink = Params.Cmmx.Axis[this.AxisIndex].Controller.Interface.Digital.OutputOptionCard4.OtherAxis;
			this.digitalOptionCardOutputControl5.CheckedVarLink = Params.Cmmx.Axis[this.AxisIndex].Controller.Interface.Digital.OutputOptionCard5.OtherAxis;
			this.digitalOptionCardOutputControl6.CheckedVarLink = Params.Cmmx.Axis[this.AxisIndex].Controller.Interface.Digital.OutputOptionCard6.OtherAxis;
			this.digitalOptionCardOutputControl7.CheckedVarLink = Params.Cmmx.Axis[this.AxisIndex].Controller.Interface.Digital.OutputOptionCard7.OtherAxis;
		}

		/// <summary>
		/// Method is called on Plug-In loading and changes of axis selection
		/// </summary>
		/// <returns>Returns true if the relevant page contains valid data; otherwise false</returns>
		public override bool IsValid()
		{
			// Validity comes only from the Valid flag of this axis's Digital interface variable
			// group. The option-slot configuration plays no part here.
			return Params.Cmmx.Axis[this.AxisIndex].Controller.Interface.Digital.GetVar().Valid;
		}
		#endregion Overrides

		#region Private

		/// <summary>
		/// Methode setzt die benötigten TranslationsKeys
		/// </summary>
		protected void SetTranslationKeys()
		{
			// Only for double axes 
			if (this.PageConfiguration.DoubleAxis == true)
			{
				// Axis 0 gets the OptionCard0 caption and any other index gets the OptionCard1
				// caption, so AxisIndex 1 leads to InterfaceDigitalOptionCard1.
				this.groupBoxOptionCard.TranslationKey = (this.AxisIndex == 0) ? Translations.InterfaceDigitalOptionCard0.ID : Translations.InterfaceDigitalOptionCard1.ID;
			}
			else // Single axis
			{
				// A single-axis device uses one caption with no axis number, whatever AxisIndex
				// is.
				this.groupBoxOptionCard.TranslationKey = Translations.InterfaceDigitalOptionCard.ID;
			}

			// These label keys are also reused as the names of the synchronisation units in
			// CommunicationAdapter and as help bookmarks in SetBookmarks.
			this.digitalOptionCardOutputControl0.LabelTranslationKey = Translations.InterfaceDigitalOut0.ID;
			this.digitalOptionCardOutputControl1.LabelTranslationKey = Translations.InterfaceDigitalOut1.ID;
			this.digitalOptionCardOutputControl2.LabelTranslationKey = Translations.InterfaceDigitalOut2.ID;
			this.digitalOptionCardOutputControl3.LabelTranslationKey = Translations.InterfaceDigitalOut3.ID;

			this.digitalOptionCardOutputControl4.LabelTranslationKey = Translations.InterfaceDigitalOut4.ID;
			this.digitalOptionCardOutputControl5.LabelTranslationKey = Translations.InterfaceDigitalOut5.ID;
			this.digitalOptionCardOutputControl6.LabelTranslationKey = Translations.InterfaceDigitalOut6.ID;
			this.digitalOptionCardOutputControl7.LabelTranslationKey = Translations.InterfaceDigitalOut7.ID;

			// All eight check boxes share one key chosen by axis: axis 0 gets DriveUnit0 and any
			// other index gets DriveUnit1. It is set on single-axis devices too, where the boxes
			// are hidden.
			string checkboxTranslationKey = (this.AxisIndex == 0) ? Translations.DigitalOutOtherDriveUnit0.ID : Translations.DigitalOutOtherDriveUnit1.ID;

			// Rows 0 to 3 get the shared key, the same as rows 4 to 7 below.
			this.digitalOptionCardOutputControl0.CheckBoxTranslationKey = checkboxTranslationKey;
			this.digitalOptionCardOutputControl1.CheckBoxTranslationKey = checkboxTranslationKey;
			this.digitalOptionCardOutputControl2.CheckBoxTranslationKey = checkboxTranslationKey;
			this.digitalOptionCardOutputControl3.CheckBoxTranslationKey = checkboxTranslationKey;

			this.digitalOptionCardOutputControl4.CheckBoxTranslationKey = checkboxTranslationKey;
			this.digitalOptionCardOutputControl5.CheckBoxTranslationKey = checkboxTranslationKey;
			this.digitalOptionCardOutputControl6.CheckBoxTranslationKey = checkboxTranslationKey;
			this.digitalOptionCardOutputControl7.CheckBoxTranslationKey = checkboxTranslationKey;
		}

		/// <summary>
		/// Methode setzt die benötigten HelpFile Bookmarks
		/// </summary>
		protected void SetBookmarks()
		{
			// The help file name is the runtime type name, so a subclass would get its own name
			// here rather than DigitalOptionCardPanel.
			this.HelpInfo.HelpFile = this.GetType().Name;
			// Each row's bookmark equals its label key, which links help entries to output
			// numbers.
			this.digitalOptionCardOutputControl0.HelpInfo.Bookmark = this.digitalOptionCardOutputControl0.LabelTranslationKey;
			this.digitalOptionCardOutputControl1.HelpInfo.Bookmark = this.digitalOptionCardOutputControl1.LabelTranslationKey;
			this.digitalOptionCardOutputControl2.HelpInfo.Bookmark = this.digitalOptionCardOutputControl2.LabelTranslationKey;
			this.digitalOptionCardOutputControl3.HelpInfo.Bookmark = this.digitalOptionCardOutputControl3.LabelTranslationKey;

			this.digitalOptionCardOutputControl4.HelpInfo.Bookmark = this.digitalOptionCardOutputControl4.LabelTranslationKey;
			this.digitalOptionCardOutputControl5.HelpInfo.Bookmark = this.digitalOptionCardOutputControl5.LabelTranslationKey;
			this.digitalOptionCardOutputControl6.HelpInfo.Bookmark = this.digitalOptionCardOutputControl6.LabelTranslationKey;
			this.digitalOptionCardOutputControl7.HelpInfo.Bookmark = this.digitalOptionCardOutputControl7.LabelTranslationKey;
		}
		#endregion Private

		#region Component Designer generated code

		/// <summary>
		/// The group box receives the components container in InitializeComponent, so it is
		/// disposed along with that container.
		/// </summary>
		private Zallevia.EditorSDK.Forms.GroupBox groupBoxOptionCard;
		/// <summary>
		/// The fields are declared out of numeric order, but the layout follows the Location values
		/// in InitializeComponent: row N sits at y = 24 + 24 * N inside the group box, so row 7 is
		/// at 24 + 168 = 192.
		/// </summary>
		private DigitalOptionCardOutputControl digitalOptionCardOutputControl4;
		private DigitalOptionCardOutputControl digitalOptionCardOutputControl3;
		private DigitalOptionCardOutputControl digitalOptionCardOutputControl2;
		private DigitalOptionCardOutputControl digitalOptionCardOutputControl1;
		private DigitalOptionCardOutputControl digitalOptionCardOutputControl0;
		private DigitalOptionCardOutputControl digitalOptionCardOutputControl7;
		private DigitalOptionCardOutputControl digitalOptionCardOutputControl6;
		private DigitalOptionCardOutputControl digitalOptionCardOutputControl5;
		/// <summary>
		/// InitializeComponent assigns this container, so the Dispose override below finds it set
		/// when the page is disposed.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// The container is released only on an explicit dispose, not when the method is called
			// from a finalizer.
			if (disposing && (components != null))
				components.Dispose();

			// The base disposal runs in both cases, after the container has been released.
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.groupBoxOptionCard = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
			this.digitalOptionCardOutputControl7 = new Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Panels.Controller.Interface.DigitalOptionCardOutputControl();
			this.digitalOptionCardOutputControl6 = new Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Panels.Controller.Interface.DigitalOptionCardOutputControl();
			this.digitalOptionCardOutputControl5 = new Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Panels.Controller.Interface.DigitalOptionCardOutputControl();
			this.digitalOptionCardOutputControl4 = new Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Panels.Controller.Interface.DigitalOptionCardOutputControl();
			this.digitalOptionCardOutputControl3 = new Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Panels.Controller.Interface.DigitalOptionCardOutputControl();
			this.digitalOptionCardOutputControl2 = new Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Panels.Controller.Interface.DigitalOptionCardOutputControl();
			this.digitalOptionCardOutputControl1 = new Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Panels.Controller.Interface.DigitalOptionCardOutputControl();
			this.digitalOptionCardOutputControl0 = new Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Panels.Controller.Interface.DigitalOptionCardOutputControl();
			this.groupBoxOptionCard.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBoxOptionCard
			// 
			this.groupBoxOptionCard.ComponentsEnabled = true;
			this.groupBoxOptionCard.Controls.Add(this.digitalOptionCardOutputControl7);
			this.groupBoxOptionCard.Controls.Add(this.digitalOptionCardOutputControl6);
			this.groupBoxOptionCard.Controls.Add(this.digitalOptionCardOutputControl5);
			this.groupBoxOptionCard.Controls.Add(this.digitalOptionCardOutputControl4);
			this.groupBoxOptionCard.Controls.Add(this.digitalOptionCardOutputControl3);
			this.groupBoxOptionCard.Controls.Add(this.digitalOptionCardOutputControl2);
			this.groupBoxOptionCard.Controls.Add(this.digitalOptionCardOutputControl1);
			this.groupBoxOptionCard.Controls.Add(this.digitalOptionCardOutputControl0);
			this.groupBoxOptionCard.Location = new System.Drawing.Point(8, 8);
			this.groupBoxOptionCard.Name = "groupBoxOptionCard";
			this.groupBoxOptionCard.Size = new System.Drawing.Size(388, 224);
			this.groupBoxOptionCard.TabIndex = 2;
			this.groupBoxOptionCard.TabStop = false;
			this.groupBoxOptionCard.Text = "groupBoxOptionCard";
			this.groupBoxOptionCard.TranslationKey = null;
			// 
			// digitalOptionCardOutputControl7
			// 
			this.digitalOptionCardOutputControl7.CheckBoxTranslationKey = null;
			this.digitalOptionCardOutputControl7.CheckedVarLink = null;
			this.digitalOptionCardOutputControl7.Command = null;
			this.digitalOptionCardOutputControl7.LabelTranslationKey = null;
			this.digitalOptionCardOutputControl7.LinkedVar = null;
			this.digitalOptionCardOutputControl7.Location = new System.Drawing.Point(8, 192);
			this.digitalOptionCardOutputControl7.Name = "digitalOptionCardOutputControl7";
			this.digitalOptionCardOutputControl7.Size = new System.Drawing.Size(377, 24);
			this.digitalOptionCardOutputControl7.TabIndex = 23;
			this.digitalOptionCardOutputControl7.ValueVarLink = null;
			// 
			// digitalOptionCardOutputControl6
			// 
			this.digitalOptionCardOutputControl6.CheckBoxTranslationKey = null;
			this.digitalOptionCardOutputControl6.CheckedVarLink = null;
			this.digitalOptionCardOutputControl6.Command = null;
			this.digitalOptionCardOutputControl6.LabelTranslationKey = null;
			this.digitalOptionCardOutputControl6.LinkedVar = null;
			this.digitalOptionCardOutputControl6.Location = new System.Drawing.Point(8, 168);
			this.digitalOptionCardOutputControl6.Name = "digitalOptionCardOutputControl6";
			this.digitalOptionCardOutputControl6.Size = new System.Drawing.Size(377, 24);
			this.digitalOptionCardOutputControl6.TabIndex = 22;
			this.digitalOptionCardOutputControl6.ValueVarLink = null;
			// 
			// digitalOptionCardOutputControl5
			// 
			this.digitalOptionCardOutputControl5.CheckBoxTranslationKey = null;
			this.digitalOptionCardOutputControl5.CheckedVarLink = null;
			this.digitalOptionCardOutputControl5.Command = null;
			this.digitalOptionCardOutputControl5.LabelTranslationKey = null;
			this.digitalOptionCardOutputControl5.LinkedVar = null;
			this.digitalOptionCardOutputControl5.Location = new System.Drawing.Point(8, 144);
			this.digitalOptionCardOutputControl5.Name = "digitalOptionCardOutputControl5";
			this.digitalOptionCardOutputControl5.Size = new System.Drawing.Size(377, 24);
			this.digitalOptionCardOutputControl5.TabIndex = 21;
			this.digitalOptionCardOutputControl5.ValueVarLink = null;
			// 
			// digitalOptionCardOutputControl4
			// 
			this.digitalOptionCardOutputControl4.CheckBoxTranslationKey = null;
			this.digitalOptionCardOutputControl4.CheckedVarLink = null;
			this.digitalOptionCardOutputControl4.Command = null;
			this.digitalOptionCardOutputControl4.LabelTranslationKey = null;
			this.digitalOptionCardOutputControl4.LinkedVar = null;
			this.digitalOptionCardOutputControl4.Location = new System.Drawing.Point(8, 120);
			this.digitalOptionCardOutputControl4.Name = "digitalOptionCardOutputControl4";
			this.digitalOptionCardOutputControl4.Size = new System.Drawing.Size(377, 24);
			this.digitalOptionCardOutputControl4.TabIndex = 20;
			this.digitalOptionCardOutputControl4.ValueVarLink = null;
			// 
			// digitalOptionCardOutputControl3
			// 
			this.digitalOptionCardOutputControl3.CheckBoxTranslationKey = null;
			this.digitalOptionCardOutputControl3.CheckedVarLink = null;
			this.digitalOptionCardOutputControl3.Command = null;
			this.digitalOptionCardOutputControl3.LabelTranslationKey = null;
			this.digitalOptionCardOutputControl3.LinkedVar = null;
			this.digitalOptionCardOutputControl3.Location = new System.Drawing.Point(8, 96);
			this.digitalOptionCardOutputControl3.Name = "digitalOptionCardOutputControl3";
			this.digitalOptionCardOutputControl3.Size = new System.Drawing.Size(377, 24);
			this.digitalOptionCardOutputControl3.TabIndex = 19;
			this.digitalOptionCardOutputControl3.ValueVarLink = null;
			// 
			// digitalOptionCardOutputControl2
			// 
			this.digitalOptionCardOutputControl2.CheckBoxTranslationKey = null;
			this.digitalOptionCardOutputControl2.CheckedVarLink = null;
			this.digitalOptionCardOutputControl2.Command = null;
			this.digitalOptionCardOutputControl2.LabelTranslationKey = null;
			this.digitalOptionCardOutputControl2.LinkedVar = null;
			this.digitalOptionCardOutputControl2.Location = new System.Drawing.Point(8, 72);
			this.digitalOptionCardOutputControl2.Name = "digitalOptionCardOutputControl2";
			this.digitalOptionCardOutputControl2.Size = new System.Drawing.Size(377, 24);
			this.digitalOptionCardOutputControl2.TabIndex = 18;
			this.digitalOptionCardOutputControl2.ValueVarLink = null;
			// 
			// digitalOptionCardOutputControl1
			// 
			this.digitalOptionCardOutputControl1.CheckBoxTranslationKey = null;
			this.digitalOptionCardOutputControl1.CheckedVarLink = null;
			this.digitalOptionCardOutputControl1.Command = null;
			this.digitalOptionCardOutputControl1.LabelTranslationKey = null;
			this.digitalOptionCardOutputControl1.LinkedVar = null;
			this.digitalOptionCardOutputControl1.Location = new System.Drawing.Point(8, 48);
			this.digitalOptionCardOutputControl1.Name = "digitalOptionCardOutputControl1";
			this.digitalOptionCardOutputControl1.Size = new System.Drawing.Size(377, 24);
			this.digitalOptionCardOutputControl1.TabIndex = 17;
			this.digitalOptionCardOutputControl1.ValueVarLink = null;
			// 
			// digitalOptionCardOutputControl0
			// 
			this.digitalOptionCardOutputControl0.CheckBoxTranslationKey = null;
			this.digitalOptionCardOutputControl0.CheckedVarLink = null;
			this.digitalOptionCardOutputControl0.Command = null;
			this.digitalOptionCardOutputControl0.LabelTranslationKey = null;
			this.digitalOptionCardOutputControl0.LinkedVar = null;
			this.digitalOptionCardOutputControl0.Location = new System.Drawing.Point(8, 24);
			this.digitalOptionCardOutputControl0.Name = "digitalOptionCardOutputControl0";
			this.digitalOptionCardOutputControl0.Size = new System.Drawing.Size(377, 24);
			this.digitalOptionCardOutputControl0.TabIndex = 3;
			this.digitalOptionCardOutputControl0.ValueVarLink = null;
			// 
			// DigitalOptionCardPanel
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.Controls.Add(this.groupBoxOptionCard);
			this.HelpInfo.Bookmark = "";
			this.HelpInfo.HelpFile = null;
			this.Name = "DigitalOptionCardPanel";
			this.Size = new System.Drawing.Size(919, 792);
			this.groupBoxOptionCard.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion Component Designer generated code

	};
}
