/*
 * The partial Editor control builds its child controls and exposes help events, compiler hookup
 * and accessors. It also drives the open and close lifecycle of a program file together with its
 * variable files. Assigning a non-null Compiler checks the projects and library directories,
 * subscribes compilingFinished and runs initialize. LoadProgramFile first closes any open files
 * with saving, then reads the global, project, local-variable and program files. It fills the tab
 * elements, builds highlighting and proposals, processes the global and project compile requests,
 * restores cursor positions and finally starts compileTimer. CloseAllFiles stops that timer and
 * returns every element to the closed state, and ReInitializeSystem recompiles and re-queues
 * compile requests while files are open.
 */
using System;
using System.Drawing;
using System.IO;
using System.Text;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Crownwood.DotNetMagic.Docking;
using Crownwood.DotNetMagic.Controls;
using Crownwood.DotNetMagic.Common;
using Crownwood.DotNetMagic.Forms;
using Syncfusion.Windows.Forms.Tools;
using Syncfusion.Windows.Forms.Edit.Forms.Popup;
using Syncfusion.Windows.Forms.Edit.Enums;
using Zallevia.Libraries.TeachLanguageEditor.Editor.FTLEntities;

namespace Zallevia.Libraries.TeachLanguageEditor.Editor
{
	/// <summary>
	/// Editor implements the complete text editor control.
	/// 
	/// A program file is shown together with its local variable file in two tabs. The project
	/// and global variable files are loaded as well, but not shown.
	/// 
	/// A file object has an editor and a state variable. If a file is loaded, the sourceCode 
	/// is read into its editor and the file state is switched to OPENED.
	/// Finally, the state is reset to CLOSED, if all files are closed.
	/// </summary>
	public partial class Editor : UserControl, IEditor
	{
		#region Component Designer generated code
		/// <summary>
		/// Creates and lays out the child controls between BeginInit/EndInit and
		/// SuspendLayout/ResumeLayout so their properties are applied as one batch. The toolbar
		/// sits at the top (height 23), the editor tabs at (0,21) with size 450x360, the proposal
		/// tabs in the right 150 pixels from x=450, and the status bar at y=380. No tab pages are
		/// added here; LoadProgramFile adds them each time a file is opened.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			Syncfusion.Windows.Forms.Tools.TreeNodeAdvStyleInfo treeNodeAdvStyleInfo1 = new Syncfusion.Windows.Forms.Tools.TreeNodeAdvStyleInfo();
			Syncfusion.Windows.Forms.Tools.TreeNodeAdvStyleInfo treeNodeAdvStyleInfo2 = new Syncfusion.Windows.Forms.Tools.TreeNodeAdvStyleInfo();
			Syncfusion.Windows.Forms.Tools.TreeNodeAdvStyleInfo treeNodeAdvStyleInfo3 = new Syncfusion.Windows.Forms.Tools.TreeNodeAdvStyleInfo();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(Editor));
			this.editorTabControl = new Crownwood.DotNetMagic.Controls.TabControl();
			this.proposalControl = new Crownwood.DotNetMagic.Controls.TabControl();
			this.routineProposalTree = new Syncfusion.Windows.Forms.Tools.TreeViewAdv();
			this.typeProposalTree = new Syncfusion.Windows.Forms.Tools.TreeViewAdv();
			this.variableProposalTree = new Syncfusion.Windows.Forms.Tools.TreeViewAdv();
			this.buttonCommand1 = new Crownwood.DotNetMagic.Controls.Command.ButtonCommand();
			this.buttonCommand2 = new Crownwood.DotNetMagic.Controls.Command.ButtonCommand();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.editorToolbar = new EditorToolbar();
			this.editorStatusBar = new System.Windows.Forms.StatusBar();
			this.statusBarFileNamePanel = new System.Windows.Forms.StatusBarPanel();
			this.statusBarCursorPosPanel = new System.Windows.Forms.StatusBarPanel();
			this.statusBarInsertModePanel = new System.Windows.Forms.StatusBarPanel();
			((System.ComponentModel.ISupportInitialize)(this.routineProposalTree)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.typeProposalTree)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.variableProposalTree)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.statusBarFileNamePanel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.statusBarCursorPosPanel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.statusBarInsertModePanel)).BeginInit();
			this.SuspendLayout();
			// 
			// editorTabControl
			// 
			this.editorTabControl.AllowDragReorder = false;
			this.editorTabControl.Location = new System.Drawing.Point(0, 21);
			this.editorTabControl.Name = "editorTabControl";
			this.editorTabControl.OfficeDockSides = false;
			this.editorTabControl.PositionTop = true;
			this.editorTabControl.Size = new System.Drawing.Size(450, 360);
			this.editorTabControl.Style = Crownwood.DotNetMagic.Common.VisualStyle.Office2003;
			this.editorTabControl.TabIndex = 0;
			this.editorTabControl.TextTips = true;
			this.editorTabControl.SelectionChanged += new Crownwood.DotNetMagic.Controls.SelectTabHandler(this.editorTabControl_SelectionChanged);
			// 
			// proposalControl
			// 
			this.proposalControl.Location = new System.Drawing.Point(450, 20);
			this.proposalControl.Name = "proposalControl";
			this.proposalControl.OfficeDockSides = false;
			this.proposalControl.PositionTop = true;
			this.proposalControl.Size = new System.Drawing.Size(150, 380);
			this.proposalControl.Style = Crownwood.DotNetMagic.Common.VisualStyle.Office2003;
			this.proposalControl.TabIndex = 0;
			this.proposalControl.TextTips = true;
			this.proposalControl.SelectionChanged += new Crownwood.DotNetMagic.Controls.SelectTabHandler(this.proposalControl_SelectionChanged);
			// 
			// routineProposalTree
			// 
			treeNodeAdvStyleInfo1.EnsureDefaultOptionedChild = true;
			this.routineProposalTree.BaseStylePairs.AddRange(new Syncfusion.Windows.Forms.Tools.StyleNamePair[] {
				new Syncfusion.Windows.Forms.Tools.StyleNamePair("Standard", treeNodeAdvStyleInfo1)});
			this.routineProposalTree.HelpTextControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.routineProposalTree.HelpTextControl.Location = new System.Drawing.Point(0, 0);
			this.routineProposalTree.HelpTextControl.Name = "helpText";
			this.routineProposalTree.HelpTextControl.Size = new System.Drawing.Size(51, 20);
			this.routineProposalTree.HelpTextControl.TabIndex = 0;
			this.routineProposalTree.HelpTextControl.Text = "help text";
			this.routineProposalTree.Location = new System.Drawing.Point(0, 0);
			this.routineProposalTree.Name = "routineProposalTree";
			this.routineProposalTree.TabStop = false;
			this.routineProposalTree.ToolTipControl.BackColor = System.Drawing.SystemColors.Info;
			this.routineProposalTree.ToolTipControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.routineProposalTree.ToolTipControl.Location = new System.Drawing.Point(0, 0);
			this.routineProposalTree.ToolTipControl.Name = "toolTip";
			this.routineProposalTree.ToolTipControl.Size = new System.Drawing.Size(42, 20);
			this.routineProposalTree.ToolTipControl.TabIndex = 1;
			this.routineProposalTree.ToolTipControl.Text = "";
			// 
			// typeProposalTree
			// 
			treeNodeAdvStyleInfo2.EnsureDefaultOptionedChild = true;
			this.typeProposalTree.BaseStylePairs.AddRange(new Syncfusion.Windows.Forms.Tools.StyleNamePair[] {
				new Syncfusion.Windows.Forms.Tools.StyleNamePair("Standard", treeNodeAdvStyleInfo2)});
			this.typeProposalTree.HelpTextControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.typeProposalTree.HelpTextControl.Location = new System.Drawing.Point(0, 0);
			this.typeProposalTree.HelpTextControl.Name = "helpText";
			this.typeProposalTree.HelpTextControl.Size = new System.Drawing.Size(51, 20);
			this.typeProposalTree.HelpTextControl.TabIndex = 0;
			this.typeProposalTree.HelpTextControl.Text = "help text";
			this.typeProposalTree.Location = new System.Drawing.Point(0, 0);
			this.typeProposalTree.Name = "typeProposalTree";
			this.typeProposalTree.TabStop = false;
			this.typeProposalTree.ToolTipControl.BackColor = System.Drawing.SystemColors.Info;
			this.typeProposalTree.ToolTipControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.typeProposalTree.ToolTipControl.Location = new System.Drawing.Point(0, 0);
			this.typeProposalTree.ToolTipControl.Name = "toolTip";
			this.typeProposalTree.ToolTipControl.Size = new System.Drawing.Size(42, 20);
			this.typeProposalTree.ToolTipControl.TabIndex = 1;
			this.typeProposalTree.ToolTipControl.Text = "";
			// 
			// variableProposalTree
			// 
			treeNodeAdvStyleInfo3.EnsureDefaultOptionedChild = true;
			this.variableProposalTree.BaseStylePairs.AddRange(new Syncfusion.Windows.Forms.Tools.StyleNamePair[] {
				new Syncfusion.Windows.Forms.Tools.StyleNamePair("Standard", treeNodeAdvStyleInfo3)});
			this.variableProposalTree.HelpTextControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.variableProposalTree.HelpTextControl.Location = new System.Drawing.Point(0, 0);
			this.variableProposalTree.HelpTextControl.Name = "helpText";
			this.variableProposalTree.HelpTextControl.Size = new System.Drawing.Size(51, 20);
			this.variableProposalTree.HelpTextControl.TabIndex = 0;
			this.variableProposalTree.HelpTextControl.Text = "help text";
			this.variableProposalTree.Location = new System.Drawing.Point(0, 0);
			this.variableProposalTree.Name = "variableProposalTree";
			this.variableProposalTree.TabStop = false;
			this.variableProposalTree.ToolTipControl.BackColor = System.Drawing.SystemColors.Info;
			this.variableProposalTree.ToolTipControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.variableProposalTree.ToolTipControl.Location = new System.Drawing.Point(0, 0);
			this.variableProposalTree.ToolTipControl.Name = "toolTip";
			this.variableProposalTree.ToolTipControl.Size = new System.Drawing.Size(42, 20);
			this.variableProposalTree.ToolTipControl.TabIndex = 1;
			this.variableProposalTree.ToolTipControl.Text = "";
			// 
			// buttonCommand1
			// 
			this.buttonCommand1.Tag = null;
			this.buttonCommand1.Text = "Compile";
			// 
			// buttonCommand2
			// 
			this.buttonCommand2.Tag = null;
			this.buttonCommand2.Text = "Save";
			// 
			// imageList1
			// 
			this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// editorToolbar
			// 
			this.editorToolbar.ActiveStateMachine = null;
			this.editorToolbar.Editor = null;
			this.editorToolbar.Location = new System.Drawing.Point(0, 0);
			this.editorToolbar.Name = "editorToolbar";
			this.editorToolbar.Size = new System.Drawing.Size(600, 23);
			this.editorToolbar.TabIndex = 2;
			// 
			// editorStatusBar
			// 
			this.editorStatusBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.editorStatusBar.Dock = System.Windows.Forms.DockStyle.None;
			this.editorStatusBar.Location = new System.Drawing.Point(0, 380);
			this.editorStatusBar.Name = "editorStatusBar";
			this.editorStatusBar.Panels.AddRange(new System.Windows.Forms.StatusBarPanel[] {
				this.statusBarFileNamePanel,
				this.statusBarCursorPosPanel,
				this.statusBarInsertModePanel});
			this.editorStatusBar.ShowPanels = true;
			this.editorStatusBar.Size = new System.Drawing.Size(450, 18);
			this.editorStatusBar.SizingGrip = false;
			this.editorStatusBar.TabIndex = 3;
			this.editorStatusBar.Text = "editorStatusBar";
			// 
			// statusBarFileNamePanel
			// 
			this.statusBarFileNamePanel.MinWidth = 40;
			this.statusBarFileNamePanel.Width = 293;
			// 
			// statusBarCursorPosPanel
			// 
			this.statusBarCursorPosPanel.MinWidth = 14;
			this.statusBarCursorPosPanel.Width = 117;
			// 
			// statusBarInsertModePanel
			// 
			this.statusBarInsertModePanel.MinWidth = 3;
			this.statusBarInsertModePanel.Width = 38;
			// 
			// Editor
			// 
			this.Controls.Add(this.editorToolbar);
			this.Controls.Add(this.editorTabControl);
			this.Controls.Add(this.proposalControl);
			this.Controls.Add(this.editorStatusBar);
			this.Name = "Editor";
			this.Size = new System.Drawing.Size(600, 400);
			((System.ComponentModel.ISupportInitialize)(this.routineProposalTree)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.typeProposalTree)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.variableProposalTree)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.statusBarFileNamePanel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.statusBarCursorPosPanel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.statusBarInsertModePanel)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion

		///<summary>
		/// A delegate and a event member to transfer a help request to the outside.
		/// </summary>
		public event StaticHelpHandler OnStaticHelpRequest;
		///<summary>
		/// Calls the delegate for requesting a context help.
		/// </summary>
		/// <param name="bookmark">HTML anchor thus the section to open</param>
		private void showStaticHelp(string bookmark)
		{
			// The event is raised only when a handler is attached, because invoking a null event
			// throws; the help topic is always "Editor".
			if (OnStaticHelpRequest != null)
				OnStaticHelpRequest(this, new HelpEventArgs("Editor", bookmark));
		}
		
		/// <summary>
		/// Raised by ShowDynamicHelp with the same "Editor" topic, so a host can route both kinds
		/// of help to one viewer.
		/// </summary>
		public event DynamicHelpHandler OnDynamicHelpRequest;
		/// <summary>
		/// Calls the delegate for requesting a help page.
		/// </summary>
		/// <param name="bookmark">HTML anchor thus the section to open</param>
		public void ShowDynamicHelp(string bookmark)
		{
			if (OnDynamicHelpRequest != null)
				OnDynamicHelpRequest(this, new HelpEventArgs("Editor", bookmark));
		}
		
		public Zallevia.Libraries.TeachLanguageEditor.EditorCompiler.ICompiler Compiler
		{
			get
			{
				return compiler;
			}

			set
			{
				// Detaching from the previous compiler keeps an old compiler from calling
				// compilingFinished and avoids attaching the handler twice when the property is
				// set again.
				if (compiler != null)
				{
					compiler.CompilationFinished -= new Zallevia.Libraries.TeachLanguageEditor.EditorCompiler.CompilationFinishedEventhandler(compilingFinished);
				}
				
				compiler = value;
				
				if (compiler != null)
				{
					// The directories are checked only when a non-null compiler is assigned; if
					// either is missing, the exception comes after the field already holds the new
					// compiler but before the handler is attached and initialize runs.
					DirectoryInfo projectsDir = new DirectoryInfo(projectsRootPath);
					DirectoryInfo libDir = new DirectoryInfo(libraryPath);
					if ((!projectsDir.Exists) || (!libDir.Exists))
					{
						throw new ArgumentException("Projects path or library path does not exist!");
					}
				
					compiler.CompilationFinished += new Zallevia.Libraries.TeachLanguageEditor.EditorCompiler.CompilationFinishedEventhandler(compilingFinished);
					// initialize runs on every assignment of a non-null compiler, including
					// reassignment of a different one.
					initialize();
				}
			}
		}
		
		/// <summary>
		/// Returns the editor itself, so a host working through IEditor can place it in a form as
		/// an ordinary UserControl.
		/// </summary>
		public UserControl Control
		{
			get
			{
				return this;
			}
		}

		public LexemConnector LexemConnector
		{
			get
			{
				return lexemConnector;
			}
		}

		public LexemManager LexemManager
		{
			get
			{
				return lexemManager;
			}
		}
		
		///<summary>
		/// Returns the active element. If there is no active element, <c>null</c> will be returned.
		/// </summary>
		public EditorTabElement CurrentElement
		{
			get
			{
				return currentElement;
			}
		}

		///<summary>
		/// If this property is <c>true</c>, even allowed cursor position changes will not be
		/// recorded. The property is set to <c>true</c> when receiving an error line change 
		/// event or an external cursor change event.  
		/// </summary>
		public bool DontRecordPosChange
		{
			get
			{
				return dontRecordPosChange;
			}
			set
			{
				dontRecordPosChange = value;
			}
		}

		///<summary>
		/// Returns the current translation table. 
		/// </summary>
		public TranslationTable TranslationTable
		{
			get
			{
				return translationTable;
			}
		}

		///<summary>
		/// Recompiles the system and reinitializes the lexems, the proposals and the compile
		/// requests of the open files.
		/// </summary>
		public void ReInitializeSystem()
		{
			// System compilation and parsing of the system file happen only with a compiler, but
			// the lexem lists and highlighting are rebuilt in either case.
			if (compiler != null)
			{
				compiler.CompileSystem();

				parseSystemTTU();
			}
			
			lexemConnector.ResetAllLists();
			
			initializeLexemHighlighting();

			if (editorOpened)
			{
				// In PROGRAM state the global and project variable files only have their errors
				// read, while the program is compiled anew; in any other state only the local
				// variable element is recompiled.
				if (this.editorState == EditorState.PROGRAM)
				{
					addCallableProgramLexems();
					
					globalVarsElement.CompilingRequest = EditorTabElement.RequestState.ReadErrorsWithoutCompile;
					projectVarsElement.CompilingRequest = EditorTabElement.RequestState.ReadErrorsWithoutCompile;
					programElement.CompilingRequest = EditorTabElement.RequestState.CompileNew;
				}
				else
				{
					variableElement.CompilingRequest = EditorTabElement.RequestState.CompileNew;
				}
				
				fillTypeProposalTree();

				globalVarsElement.ParsingRequired = true;
				projectVarsElement.ParsingRequired = true;
				variableElement.ParsingRequired = true;
				
				foreach (EditorTabElement curElement in editorTabElements.Values)
				{
					// Every element's stored checksum goes back to 0, the same value CloseAllFiles
					// leaves behind.
					curElement.LastCheckSum = 0;
				}

				// Stopping and then starting the timer around the forced run keeps a timer tick
				// from starting another round of compile processing in between, and restarts its
				// interval afterwards.
				compileTimer.Stop();
				
				processCompileRequests(true);
				
				compileTimer.Start();
			}
		}

		public void SetAxesCount(int mainAxesCount, int wristAxesCount, 
			int auxiliaryAxesCount)
		{
			// The counts are stored as given, with no range check.
			this.mainAxesCount = mainAxesCount;
			this.wristAxesCount = wristAxesCount;
			this.auxiliaryAxesCount = auxiliaryAxesCount;
		}

		///<summary>
		/// Closes all tabs and their files. If <c>forceSave</c> is true
		/// all open files will be saved before. The user won't be asked 
		/// to save changes.
		/// </summary>
		public void CloseAllFiles(bool forceSave)
		{		
			// Nothing is open, so a repeated call does nothing.
			if (!editorOpened) return;

			// The timer is stopped first so that no compile request is processed for elements that
			// are about to be cleared.
			compileTimer.Stop();

			if (forceSave)
			{
				// Saving happens before any field is reset, while the elements still hold their
				// file names and source.
				SaveAllOpenFiles();
			}

			editorState = EditorState.CLOSED;
			editorOpened = false;
			showStatusBarContent = false;

			lexemManager.ResetToKeyWordLexems();
			lexemConnector.ResetAllLists();

			routineComments.Clear();
			routinePrompts.Clear();

			hintToolTip.Hide();
			
			// Error marks and open context prompts or choice lists exist only on the two visible
			// editors, the program and local variable elements, so only those are handled.
			unmarkErrors(programElement);
			unmarkErrors(variableElement);

			// close possibly open context prompts/choices
			if (programElement.Control.ContextPromptVisible)
			{
				programElement.Control.CloseContextPrompt();
			}
			if (programElement.Control.ContextChoiceController.IsVisible)
			{
				programElement.Control.CloseContextChoice();
			}

			if (variableElement.Control.ContextPromptVisible)
			{
				variableElement.Control.CloseContextPrompt();
			}
			if (variableElement.Control.ContextChoiceController.IsVisible)
			{
				variableElement.Control.CloseContextChoice();
			}
			// end close possibly open context prompts/choices

			foreach (EditorTabElement curElement in editorTabElements.Values)
			{	
				// Each element, the hidden variable files included, loses its errors, user
				// variables, text, names and cursor history and has its state machine put back to
				// closed.
				curElement.Errors.Clear();
				curElement.UserVariables.Clear();
				curElement.SourceCode = string.Empty;
				curElement.FileName = string.Empty;
				curElement.ProjectName = string.Empty;
				curElement.ResetLastCursorPositionList();
				curElement.Used = false;
				curElement.StateMachine.ResetStateToClosed();
				curElement.LastCheckSum = 0;
			}	

			programElement.TabPage.InactiveTextColor = SystemColors.ControlDark;
			programElement.TabPage.SelectTextColor = SystemColors.WindowText;
			programElement.Control.Visible = false;
			
			variableElement.TabPage.InactiveTextColor = SystemColors.ControlDark;
			variableElement.TabPage.SelectTextColor = SystemColors.WindowText;
			variableElement.Control.Visible = false;
			
			// From here on CurrentElement returns null until a file is loaded again.
			currentElement = null;

			editorTabControl.TabPages.Clear();
			editorTabControl.Visible = false;
			proposalControl.TabPages.Clear();
			proposalControl.Visible = false;
		}	

		///<summary>
		/// Loads a program file for view or modification. Because the project and the global variable file are required for this file,
		/// they will be loaded too. Then lexem highlighting will be activated and the files will be initially compiled to get
		/// proposals, dynamic highlighting, etc.
		/// </summary>
		public void LoadProgramFile(FileInfo progOriginalFile)
		{	
			// Opening a file while another is open saves the current files without asking, through
			// CloseAllFiles(true).
			if (editorOpened)
			{
				CloseAllFiles(true);
			}
				
			editorState = EditorState.PROGRAM;

			// Only the name of the file's directory is taken from the given path, and all paths
			// are rebuilt under projectsRootPath. Example: …\Weld\main.abc gives project "Weld",
			// local variable file "main.tid" (the last four characters are dropped), project
			// variables Weld\_globalvars.tid and global variables _global.tt\_globalvars.tid.
			projectName = progOriginalFile.Directory.Name;

			string projectPath = Path.Combine(projectsRootPath, projectName + @"\" + "_globalvars.tid");
			
			string variableFileName = progOriginalFile.Name.Substring(0, progOriginalFile.Name.Length - 4) + ".tid";
			string variablePath = Path.Combine(projectsRootPath, projectName + @"\" + variableFileName);

			string programFilePath = Path.Combine(projectsRootPath, projectName + @"\" + progOriginalFile.Name);
			
			string globalPath = Path.Combine(projectsRootPath, "_global.tt" + @"\" + "_globalvars.tid");
			
			FileInfo globalFileInfo = new FileInfo(globalPath);
			FileInfo projectFileInfo = new FileInfo(projectPath);
			FileInfo variableFileInfo = new FileInfo(variablePath);
			FileInfo programFileInfo = new FileInfo(programFilePath);
			
			// The project, local-variable and program files must all exist; the global file is
			// required too, except when the project itself is _global.tt (compared
			// case-insensitively).
			if (projectFileInfo.Exists && variableFileInfo.Exists && programFileInfo.Exists)
			{
				if (!projectName.ToLower().Equals("_global.tt"))
				{
					if (!globalFileInfo.Exists)
					{
						throw new FileLoadException(@"_global.tt\_globalvars.tid does not exist!");
					}
				}
			}
			else
			{
				throw new FileLoadException("Not all files to be opened exist!");
			}

			globalVarsElement.ProjectName = @"_global.tt";
			globalVarsElement.FileName = "_globalvars.tid";
			projectVarsElement.ProjectName = projectName;
			projectVarsElement.FileName = "_globalvars.tid";
			variableElement.TranslationKey = STR_LOCAL_VARS;
			variableElement.ProjectName = projectName;
			variableElement.FileName = variableFileName;
			variableElement.Used = true;
			programElement.ProjectName = projectName;
			programElement.FileName = progOriginalFile.Name;
			programElement.Used = true;

			// add tab pages	
			editorTabControl.TabPages.AddRange(new Crownwood.DotNetMagic.Controls.TabPage[] {variableElement.TabPage, programElement.TabPage});
			// The local variables tab comes first and the program tab second; the proposal tabs
			// shown are routines and variables.
			proposalControl.TabPages.AddRange(new Crownwood.DotNetMagic.Controls.TabPage[] {routineProposalPage, variableProposalPage});
					
			editorTabControl.BoldSelectedPage = true;
			editorTabControl.DragOutside = false;
			editorTabControl.AllowDragReorder = false;

			variableElement.TabPage.Title = Translate(variableElement.TranslationKey);
			programElement.TabPage.Title = Translate(programElement.TranslationKey);

			routineProposalPage.Title = Translate("Editor_Proposal_Routines");
			typeProposalPage.Title = Translate("Editor_Proposal_Types");
			variableProposalPage.Title = Translate("Editor_Proposal_Variables");
       		
			newVarNameProposalString = Translate("Editor_New_VarName_Proposal");

			// Cursor recording stays suspended while text is loaded and cursors are placed, until
			// resumePosRecording near the end, so loading adds no entries to the position history.
			suspendPosRecording();
			
			if (projectName.ToLower().Equals(@"_global.tt"))
			{
				// since we are viewing files in the _global.tt project, there is no
				// need to open the _globalvars.tid file of that project; it IS 
				// the file to be viewed/edited!
				globalVarsElement.SourceCode = string.Empty;
				
				// _globalvars.tid contains also the global variables, since we are
				// dealing with the global project
				projectVarsElement.VariableScope = FTLEntity.Scopes.Global;
			}
			else
			{
				projectVarsElement.VariableScope = FTLEntity.Scopes.Project;
				
				// The global variables apply to all projects, thus are part of the _global.tt project.
				if (globalFileInfo.Exists)
				{
					// Files are read in the system's default ANSI code page. Double spaces then
					// become tabs and CRLF becomes LF, so "a    b\r\n" turns into "a\t\tb\n".
					StreamReader streamReader = new StreamReader(globalPath, Encoding.Default);
					string fileString;
					try
					{
						fileString = streamReader.ReadToEnd();
					}
					finally
					{
						streamReader.Close();
					}

					globalVarsElement.SourceCode = fileString.Replace("  ", "\t").Replace("\r\n", "\n");
					globalVarsElement.Used = true;
				}
				else
				{
					globalVarsElement.SourceCode = string.Empty;
				}
			}
			
			variableElement.VariableScope = FTLEntity.Scopes.Local;
			
			if (projectFileInfo.Exists)
			{
				StreamReader streamReader = new StreamReader(projectPath, Encoding.Default);
				string fileString;
				try
				{
					fileString = streamReader.ReadToEnd();
				}
				finally
				{
					streamReader.Close();
				}

				projectVarsElement.SourceCode = fileString.Replace("  ", "\t").Replace("\r\n", "\n");
				projectVarsElement.Used = true;
			}
			else
			{
				projectVarsElement.SourceCode = string.Empty;
			}				

			StreamReader sr = new StreamReader(variablePath, Encoding.Default);
			string fileString1;
			try
			{
				fileString1 = sr.ReadToEnd();
			}
			finally
			{
				sr.Close();
			}

			// The two visible files go into their editor controls and are passed through
			// textChanged, whereas the hidden variable files are stored only as SourceCode.
			variableElement.Control.Text =  fileString1.Replace("  ", "\t").Replace("\r\n", "\n");
			textChanged(variableElement);

			sr = new StreamReader(programFilePath, Encoding.Default);
			string fileString2;
			try
			{
				fileString2 = sr.ReadToEnd();
			}
			finally
			{
				sr.Close();
			}
			programElement.Control.Text = fileString2.Replace("  ", "\t").Replace("\r\n", "\n");
			textChanged(programElement);

			// initially, no files are compiled
			programCompileCounter = 0;
			projectCompileCounter = 0;
			globalCompileCounter = 0;
			secureCompileCounter = 0;

			editorOpened = true;

			// The expanded nodes of the variable tree are captured before fillProposalTrees
			// rebuilds it and are reapplied at the very end, so the user's expanded nodes survive
			// a reload.
			ArrayList expandedNodePaths = GetExpandedNodePaths(variableProposalTree.Nodes);

			initializeLexemHighlighting();
		
			fillProposalTrees();
			
			addCallableProgramLexems();
			
			updateLabels();

			// set for no compiling
			projectVarsElement.ParsingRequired = false;
			variableElement.ParsingRequired = false;
			
			// require for compiling
			globalVarsElement.ParsingRequired = true;

			globalVarsElement.CompilingRequest = EditorTabElement.RequestState.ReadErrorsWithoutCompile;
			processGlobalCompileRequest(false);
			
			projectVarsElement.ParsingRequired = true;
			projectVarsElement.CompilingRequest = EditorTabElement.RequestState.ReadErrorsWithoutCompile;
			processProjectCompileRequest(false);
			
			// begin cursor position history
			programElement.Control.ResetUndoInfo();

			// Positions are remembered per full file path. GoTo(line, 10) scrolls to the
			// remembered line before the exact position is set; files not seen before start at
			// (1,1).
			if (cursorPositionTable.Contains(programFilePath))
			{
				Point visitedPos = (Point) cursorPositionTable[programFilePath];
				programElement.Control.GoTo(visitedPos.Y, 10);
				programElement.Control.CurrentPosition = visitedPos;
			}
			else
			{
				programElement.Control.CurrentPosition = new Point(1, 1);
			}

			programElement.ResetLastCursorPositionList();
			
			variableElement.Control.ResetUndoInfo();

			if (cursorPositionTable.Contains(variablePath))
			{
				Point visitedPos = (Point) cursorPositionTable[variablePath];
				variableElement.Control.GoTo(visitedPos.Y, 10);
				variableElement.Control.CurrentPosition = visitedPos;
			}
			else
			{
				variableElement.Control.CurrentPosition = new Point(1, 1);
			}

			variableElement.ResetLastCursorPositionList();

			// The status bar calls below read currentElement rather than programElement.
			editorTabControl.SelectedTab = programElement.TabPage;
			
			programElement.StateMachine.SetStateToOpened();
			variableElement.StateMachine.SetStateToOpened();

			showStatusBarContent = true;
			setStatusBarCurrentFile(currentElement);
			setStatusBarCursorPosition(currentElement.Control);
			setStatusBarInsertMode(currentElement.Control);

			editorTabControl.Visible = true;
			proposalControl.Visible = true;
			variableElement.Control.Visible = true;
			programElement.Control.Visible = true;
			
			programElement.Control.Focus();
			programElement.Control.Select();

			// The warning appears only after the editors have been made visible and focused.
			if (systemTTUError)
			{
				MessageBox.Show(Translate("System_TTU_Exception"),
					Translate("MessageBox_Warning"),
					MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			
			resumePosRecording();

			// The local variable and program files are queued for a fresh compile only after
			// position recording has resumed; the timer started just below then picks up these
			// requests.
			variableElement.CompilingRequest = EditorTabElement.RequestState.CompileNew;
			programElement.CompilingRequest = EditorTabElement.RequestState.CompileNew;
			variableElement.ParsingRequired = true;
			programElement.RefreshLexemsRequired = true;
			
			refreshVariableEditorLexems();											
			compileTimer.Start();
			
			ExpandProposalNodesByPath(expandedNodePaths);
		}
	}
}
