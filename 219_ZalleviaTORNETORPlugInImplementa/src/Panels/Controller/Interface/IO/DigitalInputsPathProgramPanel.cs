/*
 * Lays out a page of eight editors, six drop-down panels and two value panels split over two group
 * boxes, each tied to a parameter under the digital-input path-program group. InitializeComponent
 * creates and positions the controls. InitSP attaches a DigitalInputsFilter to each drop-down, and
 * SetupDataBinding links every editor to its parameter by full name. SetupTranslations supplies
 * label and title keys, and SetupHelp reuses those keys as help bookmarks. CommunicationAdapter
 * packs all eight editors as synchronisation units under fixed upload and download page names, and
 * IsValid reports the validity of the whole parameter group.
 */
using System.Collections;
using System.ComponentModel;
using Zallevia.EditorSDK.Forms;
using Zallevia.TORNETOR.PlugInBase.Drives.Communication;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Filters;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Panels;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Panels.Controller.Interface.IO
{
	public class DigitalInputsPathProgramPanel : CmmpAsMainPage
	{
		/// <summary>
		/// Each editor field is used in several places: SetupDataBinding, SetupTranslations,
		/// SetupHelp and CommunicationAdapter, and InitSP too for the drop-downs. A new editor must
		/// be added to each of them or it will not bind, translate or synchronise.
		/// </summary>
		private ComboPanel comboPanelCombinedStartStop;
		private GroupBox groupBoxSequenceStartStop;
		private GroupBox groupBoxSequenceControl;
		private ValuePanel valuePanelSTARTPosition;
		private ValuePanel valuePanelHomePosition;
		private ComboPanel comboPanelStop;
		private ComboPanel comboPanelGoToSTARTPosition;
		private ComboPanel comboPanelGoToHOMEPosition;
		private ComboPanel comboPanelGoToFollowingPosition2;
		private ComboPanel comboPanelGoToFollowingPosition1;
		/// <summary>
		/// Owns the two group boxes, which are constructed with it; Dispose releases it.
		/// </summary>
		private System.ComponentModel.IContainer components;

		public DigitalInputsPathProgramPanel()
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// Layout is suspended while controls are added and resumed with false at the end. The
		/// start/stop column sits at x=8 in rows 24 px apart: GoToHOME 24, HomePosition 48,
		/// GoToSTART 72, STARTPosition 96, Stop 120, CombinedStartStop 144. Each value panel
		/// therefore sits below its go-to drop-down. Tab order differs from that: indexes 0 to 3 go
		/// to the drop-downs and 4 to 5 to the value panels, so Tab visits all four drop-downs
		/// first. LabelText values here are only control names; translation keys are set
		/// separately.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.groupBoxSequenceStartStop = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
			this.valuePanelSTARTPosition = new Zallevia.EditorSDK.Forms.ValuePanel();
			this.valuePanelHomePosition = new Zallevia.EditorSDK.Forms.ValuePanel();
			this.comboPanelCombinedStartStop = new Zallevia.EditorSDK.Forms.ComboPanel();
			this.comboPanelStop = new Zallevia.EditorSDK.Forms.ComboPanel();
			this.comboPanelGoToSTARTPosition = new Zallevia.EditorSDK.Forms.ComboPanel();
			this.comboPanelGoToHOMEPosition = new Zallevia.EditorSDK.Forms.ComboPanel();
			this.groupBoxSequenceControl = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
			this.comboPanelGoToFollowingPosition2 = new Zallevia.EditorSDK.Forms.ComboPanel();
			this.comboPanelGoToFollowingPosition1 = new Zallevia.EditorSDK.Forms.ComboPanel();
			this.groupBoxSequenceStartStop.SuspendLayout();
			this.groupBoxSequenceControl.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBoxSequenceStartStop
			// 
			this.groupBoxSequenceStartStop.ComponentsEnabled = true;
			this.groupBoxSequenceStartStop.Controls.Add(this.valuePanelSTARTPosition);
			this.groupBoxSequenceStartStop.Controls.Add(this.valuePanelHomePosition);
			this.groupBoxSequenceStartStop.Controls.Add(this.comboPanelCombinedStartStop);
			this.groupBoxSequenceStartStop.Controls.Add(this.comboPanelStop);
			this.groupBoxSequenceStartStop.Controls.Add(this.comboPanelGoToSTARTPosition);
			this.groupBoxSequenceStartStop.Controls.Add(this.comboPanelGoToHOMEPosition);
			this.groupBoxSequenceStartStop.Location = new System.Drawing.Point(8, 8);
			this.groupBoxSequenceStartStop.Name = "groupBoxSequenceStartStop";
			this.groupBoxSequenceStartStop.Size = new System.Drawing.Size(360, 176);
			this.groupBoxSequenceStartStop.TabIndex = 0;
			this.groupBoxSequenceStartStop.TabStop = false;
			this.groupBoxSequenceStartStop.Text = "groupBoxSequenceStartStop";
			// 
			// valuePanelSTARTPosition
			// 
			this.valuePanelSTARTPosition.Command = null;
			this.valuePanelSTARTPosition.LabelText = "valuePanelSTARTPosition";
			this.valuePanelSTARTPosition.LabelWidth = 144;
			this.valuePanelSTARTPosition.LinkedVar = null;
			this.valuePanelSTARTPosition.Location = new System.Drawing.Point(8, 96);
			this.valuePanelSTARTPosition.MaxValue = ((double)(0));
			this.valuePanelSTARTPosition.MinValue = ((double)(0));
			this.valuePanelSTARTPosition.Name = "valuePanelSTARTPosition";
			this.valuePanelSTARTPosition.Size = new System.Drawing.Size(232, 24);
			this.valuePanelSTARTPosition.TabIndex = 5;
			this.valuePanelSTARTPosition.UnitWidth = 40;
			this.valuePanelSTARTPosition.ValueMaxLength = 30;
			this.valuePanelSTARTPosition.ValueText = "";
			// 
			// valuePanelHomePosition
			// 
			this.valuePanelHomePosition.Command = null;
			this.valuePanelHomePosition.LabelText = "valuePanelHomePosition";
			this.valuePanelHomePosition.LabelWidth = 144;
			this.valuePanelHomePosition.LinkedVar = null;
			this.valuePanelHomePosition.Location = new System.Drawing.Point(8, 48);
			this.valuePanelHomePosition.MaxValue = ((double)(0));
			this.valuePanelHomePosition.MinValue = ((double)(0));
			this.valuePanelHomePosition.Name = "valuePanelHomePosition";
			this.valuePanelHomePosition.Size = new System.Drawing.Size(232, 24);
			this.valuePanelHomePosition.TabIndex = 4;
			this.valuePanelHomePosition.UnitWidth = 40;
			this.valuePanelHomePosition.ValueMaxLength = 30;
			this.valuePanelHomePosition.ValueText = "";
			// 
			// comboPanelCombinedStartStop
			// 
			this.comboPanelCombinedStartStop.ComboBoxFilter = null;
			this.comboPanelCombinedStartStop.Command = null;
			this.comboPanelCombinedStartStop.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboPanelCombinedStartStop.LabelText = "comboPanelCombinedStartStop";
			this.comboPanelCombinedStartStop.LabelWidth = 144;
			this.comboPanelCombinedStartStop.LinkedVar = null;
			this.comboPanelCombinedStartStop.Location = new System.Drawing.Point(8, 144);
			this.comboPanelCombinedStartStop.Name = "comboPanelCombinedStartStop";
			this.comboPanelCombinedStartStop.SelectedIndex = -1;
			this.comboPanelCombinedStartStop.SelectedItem = null;
			this.comboPanelCombinedStartStop.SelectedValue = null;
			this.comboPanelCombinedStartStop.Size = new System.Drawing.Size(344, 24);
			this.comboPanelCombinedStartStop.TabIndex = 3;
			// 
			// comboPanelStop
			// 
			this.comboPanelStop.ComboBoxFilter = null;
			this.comboPanelStop.Command = null;
			this.comboPanelStop.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboPanelStop.LabelText = "comboPanelStop";
			this.comboPanelStop.LabelWidth = 144;
			this.comboPanelStop.LinkedVar = null;
			this.comboPanelStop.Location = new System.Drawing.Point(8, 120);
			this.comboPanelStop.Name = "comboPanelStop";
			this.comboPanelStop.SelectedIndex = -1;
			this.comboPanelStop.SelectedItem = null;
			this.comboPanelStop.SelectedValue = null;
			this.comboPanelStop.Size = new System.Drawing.Size(344, 24);
			this.comboPanelStop.TabIndex = 2;
			// 
			// comboPanelGoToSTARTPosition
			// 
			this.comboPanelGoToSTARTPosition.ComboBoxFilter = null;
			this.comboPanelGoToSTARTPosition.Command = null;
			this.comboPanelGoToSTARTPosition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboPanelGoToSTARTPosition.LabelText = "comboPanelGoToSTARTPosition";
			this.comboPanelGoToSTARTPosition.LabelWidth = 144;
			this.comboPanelGoToSTARTPosition.LinkedVar = null;
			this.comboPanelGoToSTARTPosition.Location = new System.Drawing.Point(8, 72);
			this.comboPanelGoToSTARTPosition.Name = "comboPanelGoToSTARTPosition";
			this.comboPanelGoToSTARTPosition.SelectedIndex = -1;
			this.comboPanelGoToSTARTPosition.SelectedItem = null;
			this.comboPanelGoToSTARTPosition.SelectedValue = null;
			this.comboPanelGoToSTARTPosition.Size = new System.Drawing.Size(344, 24);
			this.comboPanelGoToSTARTPosition.TabIndex = 1;
			// 
			// comboPanelGoToHOMEPosition
			// 
			this.comboPanelGoToHOMEPosition.ComboBoxFilter = null;
			this.comboPanelGoToHOMEPosition.Command = null;
			this.comboPanelGoToHOMEPosition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboPanelGoToHOMEPosition.LabelText = "comboPanelGoToHOMEPosition";
			this.comboPanelGoToHOMEPosition.LabelWidth = 144;
			this.comboPanelGoToHOMEPosition.LinkedVar = null;
			this.comboPanelGoToHOMEPosition.Location = new System.Drawing.Point(8, 24);
			this.comboPanelGoToHOMEPosition.Name = "comboPanelGoToHOMEPosition";
			this.comboPanelGoToHOMEPosition.SelectedIndex = -1;
			this.comboPanelGoToHOMEPosition.SelectedItem = null;
			this.comboPanelGoToHOMEPosition.SelectedValue = null;
			this.comboPanelGoToHOMEPosition.Size = new System.Drawing.Size(344, 24);
			this.comboPanelGoToHOMEPosition.TabIndex = 0;
			// 
			// groupBoxSequenceControl
			// 
			this.groupBoxSequenceControl.ComponentsEnabled = true;
			this.groupBoxSequenceControl.Controls.Add(this.comboPanelGoToFollowingPosition2);
			this.groupBoxSequenceControl.Controls.Add(this.comboPanelGoToFollowingPosition1);
			this.groupBoxSequenceControl.Location = new System.Drawing.Point(376, 8);
			this.groupBoxSequenceControl.Name = "groupBoxSequenceControl";
			this.groupBoxSequenceControl.Size = new System.Drawing.Size(360, 88);
			this.groupBoxSequenceControl.TabIndex = 1;
			this.groupBoxSequenceControl.TabStop = false;
			this.groupBoxSequenceControl.Text = "groupBoxSequenceControl";
			// 
			// comboPanelGoToFollowingPosition2
			// 
			this.comboPanelGoToFollowingPosition2.ComboBoxFilter = null;
			this.comboPanelGoToFollowingPosition2.Command = null;
			this.comboPanelGoToFollowingPosition2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboPanelGoToFollowingPosition2.LabelText = "comboPanelGoToFollowingPosition2";
			this.comboPanelGoToFollowingPosition2.LabelWidth = 144;
			this.comboPanelGoToFollowingPosition2.LinkedVar = null;
			this.comboPanelGoToFollowingPosition2.Location = new System.Drawing.Point(8, 48);
			this.comboPanelGoToFollowingPosition2.Name = "comboPanelGoToFollowingPosition2";
			this.comboPanelGoToFollowingPosition2.SelectedIndex = -1;
			this.comboPanelGoToFollowingPosition2.SelectedItem = null;
			this.comboPanelGoToFollowingPosition2.SelectedValue = null;
			this.comboPanelGoToFollowingPosition2.Size = new System.Drawing.Size(344, 24);
			this.comboPanelGoToFollowingPosition2.TabIndex = 1;
			// 
			// comboPanelGoToFollowingPosition1
			// 
			this.comboPanelGoToFollowingPosition1.ComboBoxFilter = null;
			this.comboPanelGoToFollowingPosition1.Command = null;
			this.comboPanelGoToFollowingPosition1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboPanelGoToFollowingPosition1.LabelText = "comboPanelGoToFollowingPosition1";
			this.comboPanelGoToFollowingPosition1.LabelWidth = 144;
			this.comboPanelGoToFollowingPosition1.LinkedVar = null;
			this.comboPanelGoToFollowingPosition1.Location = new System.Drawing.Point(8, 24);
			this.comboPanelGoToFollowingPosition1.Name = "comboPanelGoToFollowingPosition1";
			this.comboPanelGoToFollowingPosition1.SelectedIndex = -1;
			this.comboPanelGoToFollowingPosition1.SelectedItem = null;
			this.comboPanelGoToFollowingPosition1.SelectedValue = null;
			this.comboPanelGoToFollowingPosition1.Size = new System.Drawing.Size(344, 24);
			this.comboPanelGoToFollowingPosition1.TabIndex = 0;
			// 
			// DigitalInputsPathProgramPanel
			// 
			this.Controls.Add(this.groupBoxSequenceStartStop);
			this.Controls.Add(this.groupBoxSequenceControl);
			this.HelpInfo.Bookmark = "";
			this.HelpInfo.HelpFile = null;
			this.Name = "DigitalInputsPathProgramPanel";
			this.Size = new System.Drawing.Size(966, 603);
			this.groupBoxSequenceStartStop.ResumeLayout(false);
			this.groupBoxSequenceControl.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		/// <summary>
		/// Runs base.InitSP first, then gives each of the six drop-downs a filter built from the
		/// same parameter full name it is bound to in SetupDataBinding. A filter and its binding
		/// must name the same parameter. The two value panels get no filter.
		/// </summary>
		protected override void InitSP()
		{
			base.InitSP();

			this.comboPanelStop.ComboBoxFilter = new DigitalInputsFilter(Params.CmmpAs.Controller.IOConfiguration.DigitalInputs.PathProgram.Stop.FullName);
			this.comboPanelCombinedStartStop.ComboBoxFilter = new DigitalInputsFilter(Params.CmmpAs.Controller.IOConfiguration.DigitalInputs.PathProgram.CombinedStartStop.FullName);
			this.comboPanelGoToSTARTPosition.ComboBoxFilter = new DigitalInputsFilter(Params.CmmpAs.Controller.IOConfiguration.DigitalInputs.PathProgram.GoToSTARTPosition.FullName);
			this.comboPanelGoToHOMEPosition.ComboBoxFilter = new DigitalInputsFilter(Params.CmmpAs.Controller.IOConfiguration.DigitalInputs.PathProgram.GoToHOMEPosition.FullName);
			this.comboPanelGoToFollowingPosition1.ComboBoxFilter = new DigitalInputsFilter(Params.CmmpAs.Controller.IOConfiguration.DigitalInputs.PathProgram.GoToFollowingPosition1.FullName);
			this.comboPanelGoToFollowingPosition2.ComboBoxFilter = new DigitalInputsFilter(Params.CmmpAs.Controller.IOConfiguration.DigitalInputs.PathProgram.GoToFollowingPosition2.FullName);
		}

		/// <summary>
		/// Binds by assigning each editor's ValueVar a parameter full name, so one editor maps to
		/// exactly one parameter. The two value panels carry the HOME and START positions.
		/// </summary>
		protected override void SetupDataBinding()
		{
			this.comboPanelCombinedStartStop.ValueVar = Params.CmmpAs.Controller.IOConfiguration.DigitalInputs.PathProgram.CombinedStartStop.FullName;
			this.valuePanelSTARTPosition.ValueVar = Params.CmmpAs.Controller.IOConfiguration.DigitalInputs.PathProgram.STARTPosition.FullName;
			this.valuePanelHomePosition.ValueVar = Params.CmmpAs.Controller.IOConfiguration.DigitalInputs.PathProgram.HOMEPosition.FullName;
			this.comboPanelStop.ValueVar = Params.CmmpAs.Controller.IOConfiguration.DigitalInputs.PathProgram.Stop.FullName;
			this.comboPanelGoToSTARTPosition.ValueVar = Params.CmmpAs.Controller.IOConfiguration.DigitalInputs.PathProgram.GoToSTARTPosition.FullName;
			this.comboPanelGoToHOMEPosition.ValueVar = Params.CmmpAs.Controller.IOConfiguration.DigitalInputs.PathProgram.GoToHOMEPosition.FullName;
			this.comboPanelGoToFollowingPosition2.ValueVar = Params.CmmpAs.Controller.IOConfiguration.DigitalInputs.PathProgram.GoToFollowingPosition2.FullName;
			this.comboPanelGoToFollowingPosition1.ValueVar = Params.CmmpAs.Controller.IOConfiguration.DigitalInputs.PathProgram.GoToFollowingPosition1.FullName;
		}

		/// <summary>
		/// Gives all eight editors a label key and both group boxes a title key.
		/// </summary>
		protected override void SetupTranslations()
		{
			this.comboPanelCombinedStartStop.LabelTranslationKey = Translations.IOConfigurationDigitalInputsCombinedStartStop.ID;
			this.groupBoxSequenceStartStop.TranslationKey = Translations.IOConfigurationDigitalInputsSequenceStartStop.ID;
			this.groupBoxSequenceControl.TranslationKey = Translations.IOConfigurationDigitalInputsSequenceControl.ID;
			this.valuePanelSTARTPosition.LabelTranslationKey = Translations.IOConfigurationDigitalInputsSTARTPosition.ID;
			this.valuePanelHomePosition.LabelTranslationKey = Translations.IOConfigurationDigitalInputsHOMEPosition.ID;
			this.comboPanelStop.LabelTranslationKey = Translations.IOConfigurationDigitalInputsStop.ID;
			this.comboPanelGoToSTARTPosition.LabelTranslationKey = Translations.IOConfigurationDigitalInputsGoToSTARTPosition.ID;
			this.comboPanelGoToHOMEPosition.LabelTranslationKey = Translations.IOConfigurationDigitalInputsGoToHOMEPosition.ID;
			this.comboPanelGoToFollowingPosition2.LabelTranslationKey = Translations.IOConfigurationDigitalInputsGoToFollowingPosition2.ID;
			this.comboPanelGoToFollowingPosition1.LabelTranslationKey = Translations.IOConfigurationDigitalInputsGoToFollowingPosition1.ID;
		}

		/// <summary>
		/// The help file is the runtime type name, so a subclass would look up its own file. Each
		/// bookmark copies the panel's current LabelTranslationKey, so it only holds the intended
		/// key if SetupTranslations ran earlier.
		/// </summary>
		protected override void SetupHelp()
		{
			this.HelpInfo.HelpFile = this.GetType().Name;

			this.comboPanelCombinedStartStop.HelpInfo.Bookmark = this.comboPanelCombinedStartStop.LabelTranslationKey;
			this.valuePanelSTARTPosition.HelpInfo.Bookmark = this.valuePanelSTARTPosition.LabelTranslationKey;
			this.valuePanelHomePosition.HelpInfo.Bookmark = this.valuePanelHomePosition.LabelTranslationKey;
			this.comboPanelStop.HelpInfo.Bookmark = this.comboPanelStop.LabelTranslationKey;
			this.comboPanelGoToSTARTPosition.HelpInfo.Bookmark = this.comboPanelGoToSTARTPosition.LabelTranslationKey;
			this.comboPanelGoToHOMEPosition.HelpInfo.Bookmark = this.comboPanelGoToHOMEPosition.LabelTranslationKey;
			this.comboPanelGoToFollowingPosition2.HelpInfo.Bookmark = this.comboPanelGoToFollowingPosition2.LabelTranslationKey;
			this.comboPanelGoToFollowingPosition1.HelpInfo.Bookmark = this.comboPanelGoToFollowingPosition1.LabelTranslationKey;
		}

		/// <summary>
		/// Builds a new adapter on every get from eight units, listed start/stop drop-downs first,
		/// then each go-to drop-down with its value panel, then the two following-position
		/// drop-downs. ToArray with the element type turns the ArrayList into the typed array the
		/// constructor takes.
		/// </summary>
		public override CommunicationAdapter CommunicationAdapter
		{
			get
			{
				ArrayList synchronisationUnits = new ArrayList();
				synchronisationUnits.Add(new SynchronisationUnit(this.comboPanelStop));
				synchronisationUnits.Add(new SynchronisationUnit(this.comboPanelCombinedStartStop));
				synchronisationUnits.Add(new SynchronisationUnit(this.comboPanelGoToSTARTPosition));
				synchronisationUnits.Add(new SynchronisationUnit(this.valuePanelSTARTPosition));
				synchronisationUnits.Add(new SynchronisationUnit(this.comboPanelGoToHOMEPosition));
				synchronisationUnits.Add(new SynchronisationUnit(this.valuePanelHomePosition));
				synchronisationUnits.Add(new SynchronisationUnit(this.comboPanelGoToFollowingPosition1));
				synchronisationUnits.Add(new SynchronisationUnit(this.comboPanelGoToFollowingPosition2));

				string name = Translations.TreeViewDigitalInputs.ID;
				string[] uploadPages = new string[] { "UploadPageDigitalInputsPathProgram" };
				string[] downloadPages = new string[] { "DownloadPageDigitalInputsPathProgram" };
				return new CommunicationAdapter(name, uploadPages, downloadPages, (SynchronisationUnit[])synchronisationUnits.ToArray(typeof(SynchronisationUnit)));
			}
		}

		/// <summary>
		/// Validity comes from the PathProgram parameter group as a whole, not from the individual
		/// editors on the page.
		/// </summary>
		public override bool IsValid()
		{
			return Params.CmmpAs.Controller.IOConfiguration.DigitalInputs.PathProgram.GetVar().Valid;
		}

		/// <summary>
		/// Managed resources, the container and its group boxes, are disposed only when disposing
		/// is true. The base class is called in both cases.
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
	}
}
