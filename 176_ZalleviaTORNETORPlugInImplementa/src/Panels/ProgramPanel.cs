/*
 * Hosts the editor from an EditorFacade as a page that shows one program file of one project. The
 * constructor takes a ProgramPanelPageConfiguration carrying the project name, program name and
 * facade. OnSelection sets the axis counts, reinitialises the editor when needed, subscribes to
 * help requests, loads the program file and adds the editor control. OnDeselection closes the
 * files, removes the control and unsubscribes, so the two must stay paired. Copy and paste pass
 * the editor content as two strings.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.ComponentModel;

using Zallevia.EditorSDK;
using Zallevia.Common.Data.Schema;
using Zallevia.Common.Data.Access;
using Zallevia.TORNETOR.PlugInBase.Drives.Dialog;
using Zallevia.TORNETOR.PlugInBase.Drives.CopyPaste;
using Zallevia.TORNETOR.PlugInBase.Drives.Forms;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.Managers;

using Zallevia.Libraries.TeachLanguageEditor.Editor;

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Panels
{
	public class ProgramPanel : DrivesMainPage
    {
		/// <summary>
		/// Carries the values the page constructor needs.
		/// </summary>
		public class ProgramPanelPageConfiguration : DrivesMainPageConfiguration {
			private string programName;
			public string ProgramName { get {return this.programName;} }
			private string projectName;
			public string ProjectName { get {return this.projectName;} }
			private EditorFacade editorFacade;
			public EditorFacade EditorFacade { get {return this.editorFacade;} }

			public ProgramPanelPageConfiguration(string projectName, string programName, EditorFacade editorFacade) {
				this.projectName = projectName;
				this.programName = programName;
				this.editorFacade = editorFacade;
			}
		}

		private string projectName;
		protected string ProjectName {
			get { return this.projectName; }
		}

		private string programName;
		protected string ProgramName {
			get { return this.programName; }
		}

		private EditorFacade editorFacade;

		/// <summary>
		/// Queries the facade on every access rather than caching the editor.
		/// </summary>
		protected IEditor Editor {
			get { return this.editorFacade.GetEditor(); }
		}

		public ProgramPanel()
		{
			InitializeComponent();
		}

		public ProgramPanel(object pageConfiguration) : this() {
			// A null or wrongly typed argument yields null here and falls through to the
			// exception.
			ProgramPanelPageConfiguration configuration = pageConfiguration as ProgramPanelPageConfiguration;
			if(configuration != null) {
				this.programName = configuration.ProgramName;
				this.projectName = configuration.ProjectName;
				this.editorFacade = configuration.EditorFacade;
			} else
				throw new System.ArgumentException("Instance creation parameter has to be of type 'ProgramPanelPageConfiguration'!", "pageConfiguration");

            this.HelpInfo.Bookmark = "Editor";
            this.HelpInfo.HelpFile = "Editor";
		}

		public override void OnSelection()
		{
			base.OnSelection();

			// call interpreter function to update number of axes
			int kinematicCount = (int)Constants.Params.Cmxr.Handling.KinematicAxesCount.GetValue(this.ServiceProvider);
			int wristCount = (int)Constants.Params.Cmxr.Handling.WristAxesCount.GetValue(this.ServiceProvider);
			int auxiliaryCount = (int)Constants.Params.Cmxr.Handling.AuxiliaryAxesCount.GetValue(this.ServiceProvider);
			Editor.SetAxesCount(kinematicCount, wristCount, auxiliaryCount);

			CommandEventArgs args = new CommandEventArgs(null);
			this.ServiceProvider.SendCommand("CheckEndpointsFile", args);
			// Reinitialises when the CheckEndpointsFile command returns any value or the runtime
			// flag is set; the flag is cleared so the next selection skips it.
			if(args.ReturnValue != null || Constants.Params.Runtime.ReInitializeEditorNecessary.GetValue(this.ServiceProvider)) {
				Editor.ReInitializeSystem();
				Constants.Params.Runtime.ReInitializeEditorNecessary.SetValue(this.ServiceProvider, false);
			}

			// Added on each selection and removed in OnDeselection; removing a new delegate for
			// the same method and target detaches this one.
			Editor.OnDynamicHelpRequest += new Zallevia.Libraries.TeachLanguageEditor.Editor.Editor.DynamicHelpHandler(Editor_OnDynamicHelpRequest);

			// The file is loaded before the editor control is added to the page.
			LoadEditorData();

			base.Controls.Add(Editor.Control);

			// Dynamisches Help aktivieren wenn Editor fokussiert wird
			this.ServiceProvider.Help.ShowDynamicHelp(this);
		}

		public override void OnDeselection()
		{
			// do not ask for save as project will never be removed...
			Editor.CloseAllFiles(true);

			// Removes the editor control so the next OnSelection can add it again.
			base.Controls.Clear();

			Editor.OnDynamicHelpRequest -= new Zallevia.Libraries.TeachLanguageEditor.Editor.Editor.DynamicHelpHandler(Editor_OnDynamicHelpRequest);

			base.OnDeselection();
		}

		protected virtual void LoadEditorData() {
			// determine project folder
			string devicePath = Constants.Params.System.DevicePath.GetValue(this.ServiceProvider);
			// For project "demo" and program "main", the file is
			// <devicePath>\controller_data\application\control\teachcontrol\demo.tt\main.tip.
			string teachcontrolFolder = Path.Combine(devicePath, "controller_data\\application\\control\\teachcontrol");
			string projectFolder = Path.Combine(teachcontrolFolder, this.projectName + ".tt");

			// editor
			FileInfo programFile = new FileInfo(Path.Combine(projectFolder, this.programName + ".tip"));
			Editor.LoadProgramFile(programFile);
		}

		/// <summary>
		/// Returns two unnamed entries in fixed order, the teachSafe text first and the studio5000
		/// text second; returns null without an editor.
		/// </summary>
		public override CopyPasteVariable[] GetCopyVariables()
		{
			string teachSafe;
			string studio5000;
			if (Editor != null)
			{
				Editor.CopyEditorContent(out teachSafe, out studio5000);
				return new CopyPasteVariable[] { new CopyPasteVariable(string.Empty, teachSafe), new CopyPasteVariable(string.Empty, studio5000) };
			}
			else
				return null;
		}

		public override void PasteVariables(CopyPasteVariable[] pastedVariables)
		{
			// Anything other than exactly two entries in the order GetCopyVariables produces is
			// ignored.
			if (pastedVariables != null && pastedVariables.Length == 2 && Editor != null)
			{
				string teachSafe = pastedVariables[0].VariableValue;
				string studio5000 = pastedVariables[1].VariableValue;
				Editor.PasteEditorContent(teachSafe, studio5000);
			}
		}

		private void Editor_OnDynamicHelpRequest(object sender, Zallevia.Libraries.TeachLanguageEditor.Editor.HelpEventArgs e)
		{
			// The editor supplies the help topic, which replaces the page default set in the
			// constructor.
			this.HelpInfo.HelpFile = e.HelpFile;
			this.HelpInfo.Bookmark = e.HelpBookmark;

			// Dynamisches Help aktivieren
			if(this.ServiceProvider != null)
				this.ServiceProvider.Help.ShowDynamicHelp(this);
		}

		private void InitializeComponent()
		{
            this.HelpInfo.Bookmark = "";
            this.HelpInfo.HelpFile = null;
            this.Name = "ProgramPanel";
            this.Size = new System.Drawing.Size(910, 612);
		}
	}
}
