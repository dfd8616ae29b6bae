/*
 * Hosts the teach-language editor for one program of one project. The configuration constructor
 * takes the project name, the program name and an EditorFacade from a
 * ProgramPanelPageConfiguration and rejects any other argument. OnSelection sends the current axis
 * counts to the editor and asks the service provider to check the endpoints file. It
 * re-initializes the editor if that check returns a value or the runtime flag is set, then
 * subscribes to help requests, loads the program file and adds the editor control. OnDeselection
 * undoes these steps: it closes the files, removes the control and unsubscribes. Copy and paste
 * exchange the editor's source and monitor text as a two-entry array.
 */
using System;
using System.IO;
using System.Windows.Forms;

using Zallevia.EditorSDK;
using Zallevia.Libraries.TeachLanguageEditor.Editor;
using Zallevia.Libraries.TeachLanguageEditor.EditorCompiler;
using Zallevia.TORNETOR.PlugInBase.Drives.CopyPaste;
using Zallevia.TORNETOR.PlugInBase.Drives.Forms;

using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.Managers;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.Parameters;
using Zallevia.EditorSDK.HelpSupport;

using IEditor = Zallevia.Libraries.TeachLanguageEditor.Editor.IEditor;

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Panels
{
    public class ProgramPanel : CmxrMainPage
    {
        /// <summary>
        /// Read-only holder for the project name, program name and editor facade, which are passed
        /// to the panel's configuration constructor.
        /// </summary>
        public class ProgramPanelPageConfiguration : DrivesMainPageConfiguration
        {
            private string programName = null;
            private string projectName = null;
            private Zallevia.TORNETOR.PlugInImplementation.CMXR.Managers.EditorFacade editorFacade = null;

            public string ProgramName { get { return programName; } }
            public string ProjectName { get { return projectName; } }
            public EditorFacade EditorFacade { get { return editorFacade; } }

            public ProgramPanelPageConfiguration(string projectName, string programName, EditorFacade editorFacade)
            {
                this.projectName = projectName;
                this.programName = programName;
                this.editorFacade = editorFacade;
            }
        }


        private string projectName;
        private string programName;

        protected string ProjectName
        {
            get { return this.projectName; }
        }
        protected string ProgramName
        {
            get { return this.programName; }
        }
        /// <summary>
        /// The editor is fetched from the facade on each access; the panel keeps no editor
        /// reference of its own.
        /// </summary>
        protected IEditor Editor
        {
            get { return editorFacade.GetEditor(); }
        }

        private EditorFacade editorFacade = null;

        /// <summary>
        /// Leaves the project, program and facade null; only the configuration constructor sets
        /// them.
        /// </summary>
        public ProgramPanel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Chains to this() so that InitializeComponent runs first. The help values set below then
        /// replace the designer's empty ones.
        /// </summary>
        public ProgramPanel(object pageConfiguration) : this()
        {
            ProgramPanelPageConfiguration ppp = pageConfiguration as ProgramPanelPageConfiguration;
            if (ppp != null)
            {
                this.programName = ppp.ProgramName;
                this.projectName = ppp.ProjectName;
                this.editorFacade = ppp.EditorFacade;
            }
            else
            {
                // Any argument that is not a ProgramPanelPageConfiguration, including null, throws
                // here.
                throw new ArgumentException("Instance creation parameter has to be of type 'ProgramPanelPageConfiguration'!", "pageConfiguration");
            }

            this.HelpInfo.Bookmark = "Editor";
            this.HelpInfo.HelpFile = "Editor";
        }

        public override void OnSelection()
        {
            base.OnSelection();

            // update Editor axes count

            int kAxCnt = (int)Params.Cmxr.Handling.KinematicAxesCount.Value;
            int wAxCnt = (int)Params.Cmxr.Handling.WristAxesCount.Value;
            int aAxCnt = (int)Params.Cmxr.Handling.AuxiliaryAxesCount.Value;

            // The counts are read again on each selection, so changes made on other pages reach
            // the editor.
            Editor.SetAxesCount(kAxCnt, wAxCnt, aAxCnt);

            // check for endpoints file
            CommandEventArgs ce = new CommandEventArgs(null);
            // The command's ReturnValue stays null unless a handler sets it; any non-null value
            // counts as a reason to re-initialize.
            ServiceProvider.SendCommand("CheckEndpointsFile", ce);

            if ((ce.ReturnValue != null) || Params.Runtime.ReInitializeEditorNecessary.Value)
            {
                Editor.ReInitializeSystem();
                // The flag is cleared after a re-initialization, so the next selection does not
                // repeat it unless something sets the flag again.
                Params.Runtime.ReInitializeEditorNecessary.Value = false;
            }

            // Subscribed on every selection and removed in OnDeselection. The two must stay
            // paired, or handlers would pile up and show help several times per request.
            Editor.OnDynamicHelpRequest += new Zallevia.Libraries.TeachLanguageEditor.Editor.Editor.DynamicHelpHandler(Editor_OnDynamicHelpRequest);

            LoadEditorData();

            // The editor control is added only after its file is loaded.
            this.Controls.Add(Editor.Control);
            ServiceProvider.Help.ShowDynamicHelp(this);
        }

        public override void OnDeselection()
        {
            Editor.CloseAllFiles(true);

            // The designer adds no children, so clearing removes only the editor control added in
            // OnSelection.
            this.Controls.Clear();
            Editor.OnDynamicHelpRequest -= new Zallevia.Libraries.TeachLanguageEditor.Editor.Editor.DynamicHelpHandler(Editor_OnDynamicHelpRequest);
            base.OnDeselection();
        }

        /// <summary>
        /// Builds the program path under the component data directory. With that directory at C:\d,
        /// project P and program M, the path is
        /// C:\d\controller_data\application\control\teachcontrol\P.tt\M.tip.
        /// </summary>
        protected virtual void LoadEditorData()
        {
            string compDataDir = Params.Runtime.ComponentDataDirectory.Value;
            string appDir = Path.Combine(compDataDir, @"controller_data\application\control\teachcontrol");
            string teachProjectDir = System.IO.Path.Combine(appDir, projectName + ".tt");

            FileInfo tipPath = new FileInfo(System.IO.Path.Combine(teachProjectDir, programName + ".tip"));
            Editor.LoadProgramFile(tipPath);
        }

        /// <summary>
        /// Returns two unnamed entries, source first and monitor second; PasteVariables expects the
        /// same count and order.
        /// </summary>
        public override CopyPasteVariable[] GetCopyVariables()
        {
            if (Editor != null)
            {
                string source, monitor;
                Editor.CopyEditorContent(out source, out monitor);
                CopyPasteVariable sourceVar = new CopyPasteVariable(string.Empty, source);
                CopyPasteVariable monVar = new CopyPasteVariable(string.Empty, monitor);
                CopyPasteVariable[] cpvar = { sourceVar, monVar };
                return cpvar;
            }
            return null;
        }

        public override void PasteVariables(CopyPasteVariable[] pastedVariables)
        {
            // Anything other than exactly two entries is ignored. Both values are cast to string.
            if (pastedVariables != null && pastedVariables.Length == 2 && Editor != null)
            {
                string source = (string)pastedVariables[0].VariableValue;
                string monitor = (string)pastedVariables[1].VariableValue;
                Editor.PasteEditorContent(source, monitor);
            }
        }

        /// <summary>
        /// The editor supplies the help file and bookmark for the current context; the panel stores
        /// them and refreshes dynamic help if a service provider is present.
        /// </summary>
        private void Editor_OnDynamicHelpRequest(object sender, Zallevia.Libraries.TeachLanguageEditor.Editor.HelpEventArgs e)
        {
            HelpInfo.HelpFile = e.HelpFile;
            HelpInfo.Bookmark = e.HelpBookmark;
            if (ServiceProvider != null)
            {
                ServiceProvider.Help.ShowDynamicHelp(this);
            }
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            // 
            // ProgramPanel
            // 
            this.HelpInfo.Bookmark = "";
            this.HelpInfo.HelpFile = null;
            this.Name = "ProgramPanel";
            this.Size = new System.Drawing.Size(910, 612);
        }
        #endregion
    }
}
