using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.ComponentModel.Design;
using System.Diagnostics;
using System.Reflection;
using System.Text.RegularExpressions;
using System.IO;
using System.Collections.Generic;
using System.Threading;
using Crownwood.DotNetMagic.Controls;
using Crownwood.DotNetMagic.Docking;
using Crownwood.DotNetMagic.Common;
using Crownwood.DotNetMagic.Commands;

using Syncfusion.Windows.Forms.Tools;
using Syncfusion.Windows.Forms.Edit;
using Syncfusion.Windows.Forms.Edit.Forms;
using Syncfusion.Windows.Forms.Edit.Forms.Popup;
using Syncfusion.Windows.Forms.Edit.Implementation;
using Syncfusion.Windows.Forms.Edit.Implementation.Config;
using Syncfusion.Windows.Forms.Edit.Interfaces;
using Syncfusion.Windows.Forms.Edit.Enums;
using Syncfusion.Configuration;

namespace Zallevia.Libraries.TeachLanguageEditor.Editor
{
    public partial class Editor : System.Windows.Forms.UserControl, IEditor
    {
        // Tabelement names
        private const string STR_GLOBAL_VARS = "Editor_Global_Variables";
        private const string STR_PROJECT_VARS = "Editor_Project_Variables";
        private const string STR_LOCAL_VARS = "Editor_Local_Variables";
        private const string STR_PROGAM = "Editor_Program";

        //Image keys
        private const string STR_IMAGE_VARIABLE_LOCAL = "ImageVariableLocal";
        private const string STR_IMAGE_VARIABLE_PROJECT = "ImageVariableProject";
        private const string STR_IMAGE_VARIABLE_BLOCK = "ImageVariableBlock";
        private const string STR_IMAGE_VARIABLE_GLOBAL = "ImageVariableGlobal";
        private const string STR_IMAGE_VARIABLE_SYSTEM = "ImageVariableSystem";
        private const string STR_IMAGE_ROUTINE_BLOCK = "ImageRoutineBlock";
        private const string STR_IMAGE_ROUTINE_GLOBAL = "ImageRoutineGlobal";
        private const string STR_IMAGE_ROUTINE_SYSTEM = "ImageRoutineSystem";
        private const string STR_IMAGE_TYPE_BLOCK = "ImageTypeBlock";
        private const string STR_IMAGE_TYPE_GLOBAL = "ImageTypeGlobal";
        private const string STR_IMAGE_TYPE_SYSTEM = "ImageTypeSystem";
        private const string STR_IMAGE_ENUM_BLOCK = "ImageEnumBlock";
        private const string STR_IMAGE_ENUM_SYSTEM = "ImageEnumSystem";
        private const string STR_IMAGE_CONSTANT_BLOCK = "ImageConstantBlock";
        private const string STR_IMAGE_CONSTANT_GLOBAL = "ImageConstantGlobal";
        private const string STR_IMAGE_CONSTANT_SYSTEM = "ImageConstantSystem";
        private const string STR_IMAGE_LABEL = "ImageLabel";
        // #Req0027
        private const string STR_IMAGE_CALLABLE_PROJECT = "ImageCallableProject";
        private const string STR_IMAGE_CALLABLE_GLOBAL = "ImageCallableGlobal";

        //Keys
        private const string STR_KEY_VARIABLE_LOCAL_OVERRIDING = "VariableLocalOverriding";
        private const string STR_KEY_VARIABLE_PROJECT_OVERRIDING = "VariableProjectOverriding";
        private const string STR_KEY_VARIABLE_BLOCK = "VariableBlock";
        private const string STR_KEY_VARIABLE_GLOBAL_OVERRIDING = "VariableGlobalOverriding";
        private const string STR_KEY_VARIABLE_SYSTEM_OVERRIDING = "VariableSystemOverriding";
        private const string STR_KEY_ROUTINE_BLOCK = "RoutineBlock";
        private const string STR_KEY_ROUTINE_GLOBAL = "RoutineGlobal";
        private const string STR_KEY_ROUTINE_SYSTEM = "RoutineSystem";
        private const string STR_KEY_TYPE_BLOCK = "TypeBlock";
        private const string STR_KEY_TYPE_GLOBAL = "TypeGlobal";
        private const string STR_KEY_TYPE_SYSTEM = "TypeSystem";
        private const string STR_KEY_ENUM_BLOCK = "EnumBlock";
        private const string STR_KEY_ENUM_SYSTEM = "EnumSystem";
        private const string STR_KEY_CONSTANT_BLOCK = "ConstantBlock";
        private const string STR_KEY_CONSTANT_GLOBAL = "ConstantGlobal";
        private const string STR_KEY_CONSTANT_SYSTEM = "ConstantSystem";
        private const string STR_KEY_STANDARDTYPE = "StandardType";
        private const string STR_KEY_LABEL = "Label";
        private const string STR_KEY_LABEL_OVERRIDING = "LabelOverriding";
        // #Req0027
        private const string STR_KEY_CALLABLE_PROJECT = "CallableProject";
        private const string STR_KEY_CALLABLE_PROJECT_OVERRIDING = "CallableProjectOverriding";
        private const string STR_KEY_CALLABLE_GLOBAL = "CallableGlobal";
        private const string STR_KEY_CALLABLE_GLOBAL_OVERRIDING = "CallableGlobalOverriding";
        
        private const string EDITORHELP_BOOKMARK = "Editor";
        private const string VAREDITORHELP_BOOKMARK = "VariableEditor";
        private const string STATIC_HELPFILE = "Editor";
        private const string DYNAMIC_HELPFILE = "Editor";
        
        private const string OVERRIDING = "Overriding";

        //------- important identifiers regarding structure of the FTL-Lexeme list ------------
        //here the references for the root lexemes are held
        public const string STR_KEY_VARIABLE_LOCAL="VariableLocal";
        public const string STR_KEY_VARIABLE_PROJECT="VariableProject";
        public const string STR_KEY_VARIABLE_GLOBAL="VariableGlobal";
        public const string STR_KEY_VARIABLE_SYSTEM="VariableSystem";

        public const string STR_ROOT_KEY_VARIABLES="Variable";
        public const string STR_ROOT_KEY_ROUTINES="Routine";
        public const string STR_ROOT_KEY_OPERATORS="Operator";
        public const string STR_ROOT_KEY_TYPES="Type";
        public const string STR_ROOT_KEY_STANDARDTYPES="StandardType";
        public const string STR_ROOT_KEY_ENUMS="Enum";
        public const string STR_ROOT_KEY_LABELS="Label";
        public const string STR_ROOT_KEY_CONSTANTS="Constant";
        public const string STR_ROOT_KEY_CALLABLES="Callable";
        public const string STR_KEY_KEYWORD="KeyWord";
        public const string STR_KEY_SCOPE="Scope";
        public const string STR_KEY_OPERATOR="Operator";
        //--------------------------

        // coordinates value of DllImport function MapVirtualKey(...)
        private const int MAPVK_VK_TO_VSC = 0;

        /// <summary> 
        /// Maps a virtual-key code into a scan code or character value, or 
        /// translates a scan code into a virtual-key code.
        /// To specify a translation method, use the MAPVK_VK_TO_VSC value.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("User32.dll")]
        public static extern uint MapVirtualKey(uint uCode, uint uMapType);

        /// <summary>
        /// The ToAscii function translates the specified virtual-key code and keyboard state to the corresponding Windows character or characters. 
        /// The function translates the code using the input language and physical keyboard layout identified by the specified keyboard layout handle.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32")]
        public static extern int ToAscii(int uVirtKey, int uScanCode, byte[] lpbKeyState, byte[] lpwTransKey, int fuState);

        /// <summary>
        /// Retrieves the keyboard state.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32")]
        public static extern int GetKeyboardState(byte[] pbKeyState);

        /// <summary>
        /// tabelements of the editor
        /// </summary>
        private Hashtable editorTabElements;
        private EditorTabElement globalVarsElement;
        private EditorTabElement projectVarsElement;
        private EditorTabElement variableElement;
        private EditorTabElement programElement;
        private EditorTabElement currentElement;

        private Hashtable imageTable;

        private string newVarNameProposalString = "newVariable";

        /// <summary>
        /// The colors for the syntax highlighting
        /// </summary>
        private Color formatKeyWordColor       = Color.Red;
        private Color formatStringColor        = Color.DarkBlue;
        private Color formatNumberColor        = Color.Navy;
        private Color formatOperatorColor      = Color.DarkCyan;
        private Color formatCommentColor       = Color.Green;
        private Color formatVarsColor          = Color.DarkOrange;
        private Color formatTypesColor         = Color.DarkViolet;
        private Color formatStandardTypesColor = Color.Blue;
        private Color formatRoutinesColor      = Color.FromArgb(0,153,255);
        private Color formatEnumsColor         = Color.DarkSlateGray;
        private Color formatConstantsColor     = Color.DarkSlateGray;
        private Color formatLabelsColor        = Color.FromArgb(0,153,255);
        private Color formatVarsColorOverriding = Color.DeepPink;
        private Color formatScopeLexems        = Color.FromArgb(159,201,43);
        private Color formatBackColor          = Color.White;

        /// <summary>
        /// Cursor positions are stored in this dictionary.
        /// </summary>
        private Hashtable cursorPositionTable;

        /// <summary>
        /// Cursor positions are not recorded when this flag is set
        /// (mouse clicks have been done for a series of events with less than 5 pixel differences)
        /// </summary>
        private bool dontRecordPosChange = false;

        /// <summary>
        /// timer to impler the automatic compilation that is not blocking the editor
        /// </summary>
        private System.Windows.Forms.Timer compileTimer = null;

        /// <summary>
        /// The translationtable for textdisplay with multiple language support
        /// </summary>
        private TranslationTable translationTable;

        /// <summary>
        /// When a mouse klick selects a lexem that is part of an array alllexem- and symbollist- item
        /// this property holds this definite context dropper item.
        /// </summary>
        private ILexem lastContextDropperLexem = null;

        /// <summary>
        /// When a mouse klick selects a lexem that is part of an array alllexem- and symbollist- item
        /// this property holds the whole string to the left of the lexem
        /// i.e. one for the diffrence between just read or write and identify accessbility
        /// and two in order to prevent the scope of multiple blanks
        /// </summary>
        private string       lastArrayContextPromptString = null;

        /// <summary>
        /// indicates whether to reopen the contextprompt when compiled
        /// </summary>
        private bool         requestReopenContextPrompt;

        /// <summary>
        /// indicates whether the mapping-array proposal is selected
        /// </summary>
        private bool         mappingOnArrayItself;

        /// <summary>
        /// the point wher the right mouse botton was clicked.
        /// </summary>
        private Point currentMouseClickPosition;

        private Zallevia.Libraries.TeachLanguageEditor.Editor.FTLEntities.FTLVariable clickedVar = null;

        private string newVarProposalText;

        private TreeNodeAdv snappedNode;

        private bool systemTTUError = false;


        global::Crownwood.DotNetMagic.Controls.TabControl editorTabControl;
        global::Crownwood.DotNetMagic.Controls.TabControl proposalControl;
        global::Crownwood.DotNetMagic.Controls.TabPage routineProposalPage;
        global::Crownwood.DotNetMagic.Controls.TabPage typeProposalPage;
        global::Crownwood.DotNetMagic.Controls.TabPage variableProposalPage;

        global::Syncfusion.Windows.Forms.Tools.TreeViewAdv routineProposalTree;
        global::Syncfusion.Windows.Forms.Tools.TreeViewAdv typeProposalTree;
        global::Syncfusion.Windows.Forms.Tools.TreeViewAdv variableProposalTree;

        /// <summary>
        /// lexems for the array roots of the dotlexemlists
        /// </summary>
        ConfigLexem globalDotLexVar   = null;
        ConfigLexem globalDotLexProg  = null;
        ConfigLexem projectDotLexVar  = null;
        ConfigLexem projectDotLexProg = null;

        private Point lastTreeNodeMousePosition;

        private TreeNodeAdv lastMouseOverNode;

        private ConfigLexem systemLex = null;
        private ConfigLexem globalLex = null;
        private ConfigLexem projectLex = null;

        private FTLEntities.FTLTypeBlock systemSymbolTree;

        /// <summary>
        /// For automatic contextprompt generation
        /// </summary>
        IConfigLexem forcedDropper = null;

        private System.Windows.Forms.ToolTip proposalToolTip;

        private string projectsRootPath;
        private string libraryPath;
        private String projectName;

        bool editorOpened = false;

        private System.Windows.Forms.ImageList imageList1;
        private Crownwood.DotNetMagic.Controls.Command.ButtonCommand buttonCommand1;
        private Crownwood.DotNetMagic.Controls.Command.ButtonCommand buttonCommand2;

        private System.ComponentModel.IContainer components;
        private EditorToolbar editorToolbar;
        private System.Windows.Forms.StatusBar editorStatusBar;



        private bool showStatusBarContent = false;
        private System.Windows.Forms.StatusBarPanel statusBarFileNamePanel;
        private System.Windows.Forms.StatusBarPanel statusBarCursorPosPanel;
        private System.Windows.Forms.StatusBarPanel statusBarInsertModePanel;


        private LexemConnector	 lexemConnector;
        private LexemManager	 lexemManager;

        private Syncfusion.Windows.Forms.Edit.Forms.Popup.ToolTipEx hintToolTip;

        private bool hintToolTipShown;

        private bool ignoreEnter = false;

		private System.Collections.ArrayList uniqueGlobalVariableErrorList;

		private System.Collections.ArrayList uniqueProjectVariableErrorList;

		private System.Collections.ArrayList uniqueVariableErrorList;

		private System.Collections.ArrayList uniqueProgramErrorList;

        #region editor State fields

        EditorState editorState;

        #endregion

        /// <summary>
        /// Main interface to interact with the compiler.
        /// </summary>
        private Zallevia.Libraries.TeachLanguageEditor.EditorCompiler.ICompiler compiler = null;

        private int programCompileCounter = 0;
        private int projectCompileCounter = 0;
        private int globalCompileCounter  = 0;
        private int secureCompileCounter = 0;
        private Guid programCompileID;
        private Guid projectCompileID;
        private Guid globalCompileID;

        private StaticHelpHandler staticHelpHandler;
        private DynamicHelpHandler dynamicHelpHandler;

        #region Initialization (CTOR)

        internal Editor()
        {
            
            #region translation

            // Translations are resolved from "<assembly name>.Translation.xml" next to the
            // assembly file; if it is missing or unreadable the failure is only written to the
            // debug output and the editor starts with an empty table.
            translationTable = new TranslationTable();

            //Determining the path to the languagefile
            Assembly       a = Assembly.GetExecutingAssembly();
            FileInfo       f = new FileInfo(a.Location);
            string         ns = a.GetName().Name.ToString();
            string         translationFile = Path.Combine(f.DirectoryName,ns + ".Translation.xml");

            try
            {
                using (FileStream stream = new FileStream(translationFile, FileMode.Open, FileAccess.Read))
                {
                    translationTable.LoadTranslationXml(stream);
                }
            }
            catch 
            {
                // The exception is swallowed so that a missing translation file never prevents the
                // control from being created.
                Debug.WriteLine("Translation table could not be loaded: " + translationFile);
            }

            // choose the XmlElements that are appropriate for your current language
            translationTable.SetLanguage(Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName);

            #endregion

            cursorPositionTable = new Hashtable();

            // Root of the system symbol tree, created with empty type, instance, value and routine
            // collections so it can be filled later without null checks; it belongs to the System
            // scope at level 1 and has no parent.
            systemSymbolTree = new Zallevia.Libraries.TeachLanguageEditor.Editor.FTLEntities.FTLTypeBlock(
			"ROOT_SYSTEM", null,
			FTLEntities.FTLEntity.Scopes.System, 1,
			null,
			new List<FTLEntities.FTLType>(),
			new List<FTLEntities.FTLInstance>(),
			new Dictionary<FTLEntities.FTLInstance, object>(),
			new List<FTLEntities.FTLRoutine>());

            // The proposal tab pages must exist before InitializeComponent runs, because the
            // proposal trees are added to them right after it.
            routineProposalPage = new TabPage(String.Empty);
            variableProposalPage = new TabPage(String.Empty);
            typeProposalPage = new TabPage(String.Empty);
            lastTreeNodeMousePosition = new Point(0,0);

            // Everything below relies on the controls created here (toolbar, tab controls,
            // proposal trees), so this call must stay ahead of the wiring of toolbar events and
            // tree configuration.
            InitializeComponent();

            routineProposalPage.Controls.Add(routineProposalTree);
            variableProposalPage.Controls.Add(variableProposalTree);
            typeProposalPage.Controls.Add(typeProposalTree);

            // The toolbar gets a back reference to this editor before its Undo, Redo, Back and
            // Forward events are routed to the editor methods.
            editorToolbar.Editor = this;
            editorToolbar.Undo += new System.Windows.Forms.MethodInvoker(undo);
            editorToolbar.Redo += new System.Windows.Forms.MethodInvoker(redo);
            editorToolbar.Back += new System.Windows.Forms.MethodInvoker(back);
            editorToolbar.Forward += new System.Windows.Forms.MethodInvoker(forward);

            this.proposalToolTip = new System.Windows.Forms.ToolTip();
            // A zero initial delay shows the proposal tooltip at once; it reappears after 500 ms
            // and hides itself after 3000 ms.
            proposalToolTip.InitialDelay = 0;
            proposalToolTip.ReshowDelay = 500;
            proposalToolTip.AutoPopDelay = 3000;

            //workaround for the first loading time of the popup of the tooltip			
            using(Syncfusion.Windows.Forms.Tools.XPMenus.PopupMenu theMenu = new Syncfusion.Windows.Forms.Tools.XPMenus.PopupMenu())
            {
                // Creating and touching a PopupMenu once during construction moves the slow first
                // load of the popup here, so the first tooltip shown to the user does not stall;
                // the string value is not used.
                string x = theMenu.ToString();
            }

            
            configureProposalTree(this.routineProposalTree);
            configureProposalTree(this.typeProposalTree);
            configureProposalTree(this.variableProposalTree);

            #region Tooltip

            // The hint tooltip is owned by this control and is closed and disposed explicitly in
            // Dispose.
            this.hintToolTip = new ToolTipEx(this);
            this.hintToolTip.UseXPStyle = false;

            #endregion

            #region Compilation timer

            // A Windows Forms timer raises Tick on the UI thread, so compileTimer_Tick can touch
            // the edit controls directly; with a 500 ms interval a compile is triggered at most
            // about twice per second.
            this.compileTimer = new System.Windows.Forms.Timer();
            this.compileTimer.Interval = 500;
            this.compileTimer.Tick     += new EventHandler(this.compileTimer_Tick);

            #endregion
            
            #region data structures for counters and tabelements of hashtable

            // All compile counters start at zero for a new editor.
            globalCompileCounter = 0;
            projectCompileCounter = 0;
            programCompileCounter = 0;
            secureCompileCounter = 0;
			
            // Initial capacity for the tab elements; four elements are added below, and the
            // Hashtable grows as needed.
            editorTabElements = new Hashtable(3);

            // The lexem manager and connector take this editor as their owner and must exist
            // before SetKeywordLexems is called further down.
            lexemManager   = new LexemManager(this);
            lexemConnector = new LexemConnector(this);

            //
            // Global Vars Syntax
            //
            globalVarsElement = new EditorTabElement(STR_GLOBAL_VARS, FTLEntities.FTLEntity.Scopes.Global);
            // Each tab element is stored under its name constant; Hashtable.Add throws on a
            // duplicate key, so every name must be unique.
            editorTabElements.Add(STR_GLOBAL_VARS,globalVarsElement);

            //
            // Project Vars Syntax
            //
            projectVarsElement = new EditorTabElement(STR_PROJECT_VARS, FTLEntities.FTLEntity.Scopes.Project);
            editorTabElements.Add(STR_PROJECT_VARS,projectVarsElement);
			
            //
            // Local Vars Syntax
            //
            variableElement = new EditorTabElement(STR_LOCAL_VARS, FTLEntities.FTLEntity.Scopes.Local);
            // Only the local variable and program elements report toolbar update requests; the
            // global and project variable elements are not connected to the toolbar here.
            variableElement.StateMachine.OnToolBarUpdateRequest += editorToolbar.UpdateToolbar;
            editorTabElements.Add(STR_LOCAL_VARS,variableElement);

            //
            // Program Syntax
            //
            programElement = new EditorTabElement(STR_PROGAM,FTLEntities.FTLEntity.Scopes.System);
            programElement.StateMachine.OnToolBarUpdateRequest += editorToolbar.UpdateToolbar;
            editorTabElements.Add(STR_PROGAM,programElement);
			
            #endregion

            #region configuration of the tabelements

            //--------------------------
            //Variables language initialization
            //--------------------------
            variableElement.Control = new TORNETOREditControl(this);
            TabPage variableLocalPage = new TabPage(string.Empty);						
            variableLocalPage.GotFocus += new EventHandler(this.localVarsTabPage_GotFocus);
            variableElement.TabPage = variableLocalPage;

            programElement.Control = new TORNETOREditControl(this);
            TabPage programLocalPage = new TabPage(string.Empty);
            programLocalPage.GotFocus += new EventHandler(this.programTabPage_GotFocus);				
            programElement.TabPage = programLocalPage;

            //set language (common part -> specific part)
            variableElement.Control.Configurator.Open(a.GetManifestResourceStream(ns + ".EmbeddedResources.ZalleviaTeachLanguage.xml"));
            variableElement.Control.ApplyConfiguration("ZalleviaTeachLanguage");
            variableElement.Control.Language.Extensions.Add("tid");
            variableElement.Control.Language.StartComment = "//";
            

            programElement.Control.Configurator.Open(a.GetManifestResourceStream(ns + ".EmbeddedResources.ZalleviaTeachLanguage.xml"));
            programElement.Control.ApplyConfiguration("ZalleviaTeachLanguage");
            programElement.Control.Language.Extensions.Add("tip");
            programElement.Control.Language.StartComment = "//";
            
            #endregion

            //--------------------------
            //Initializations for variable declaration > lexem color coding implementation 
            //--------------------------
            //global
            this.lexemManager.SetKeywordLexems(variableElement.Control.Language.Lexems,LexemManager.Element.VarElement);
            this.lexemManager.SetKeywordLexems(programElement.Control.Language.Lexems,LexemManager.Element.ProgElement);



            //--------------------------

            #region hide UI elements (will be done after import process)
            this.editorTabControl.Visible = false;
            this.proposalControl.Visible = false;
            this.variableElement.Control.Visible = false;
            this.programElement.Control.Visible = false;
            #endregion

            #region image resources

            // Initial capacity only; twenty images are added, and the Hashtable grows as needed. A
            // missing embedded resource gives a null stream and Image.FromStream throws, so the
            // constructor fails.
            imageTable = new Hashtable(13);
            Stream resourceStream;

            resourceStream = a.GetManifestResourceStream(ns + ".EmbeddedResources.Variable_G.bmp");
            imageTable.Add(STR_IMAGE_VARIABLE_GLOBAL,Image.FromStream(resourceStream));

            resourceStream = a.GetManifestResourceStream(ns + ".EmbeddedResources.Variable_P.bmp");
            imageTable.Add(STR_IMAGE_VARIABLE_PROJECT,Image.FromStream(resourceStream));

            resourceStream = a.GetManifestResourceStream(ns + ".EmbeddedResources.Variable_L.bmp");
            imageTable.Add(STR_IMAGE_VARIABLE_LOCAL,Image.FromStream(resourceStream));
			
            resourceStream = a.GetManifestResourceStream(ns + ".EmbeddedResources.Variable_B.bmp");
            imageTable.Add(STR_IMAGE_VARIABLE_BLOCK,Image.FromStream(resourceStream));

            resourceStream = a.GetManifestResourceStream(ns + ".EmbeddedResources.Variable_S.bmp");
            imageTable.Add(STR_IMAGE_VARIABLE_SYSTEM,Image.FromStream(resourceStream));

            resourceStream = a.GetManifestResourceStream(ns + ".EmbeddedResources.Routine_G.bmp");
            imageTable.Add(STR_IMAGE_ROUTINE_GLOBAL,Image.FromStream(resourceStream));

            resourceStream = a.GetManifestResourceStream(ns + ".EmbeddedResources.Routine_B.bmp");
            imageTable.Add(STR_IMAGE_ROUTINE_BLOCK,Image.FromStream(resourceStream));

            resourceStream = a.GetManifestResourceStream(ns + ".EmbeddedResources.Routine_S.bmp");
            imageTable.Add(STR_IMAGE_ROUTINE_SYSTEM,Image.FromStream(resourceStream));

            resourceStream = a.GetManifestResourceStream(ns + ".EmbeddedResources.Type_G.bmp");
            imageTable.Add(STR_IMAGE_TYPE_GLOBAL,Image.FromStream(resourceStream));

            resourceStream = a.GetManifestResourceStream(ns + ".EmbeddedResources.Type_B.bmp");
            imageTable.Add(STR_IMAGE_TYPE_BLOCK,Image.FromStream(resourceStream));

            resourceStream = a.GetManifestResourceStream(ns + ".EmbeddedResources.Type_S.bmp");
            imageTable.Add(STR_IMAGE_TYPE_SYSTEM,Image.FromStream(resourceStream));

            resourceStream = a.GetManifestResourceStream(ns + ".EmbeddedResources.Enum_S.bmp");
            imageTable.Add(STR_IMAGE_ENUM_SYSTEM,Image.FromStream(resourceStream));

            resourceStream = a.GetManifestResourceStream(ns + ".EmbeddedResources.Enum_B.bmp");
            imageTable.Add(STR_IMAGE_ENUM_BLOCK,Image.FromStream(resourceStream));

            resourceStream = a.GetManifestResourceStream(ns + ".EmbeddedResources.Constant_B.bmp");
            imageTable.Add(STR_IMAGE_CONSTANT_BLOCK,Image.FromStream(resourceStream));

            resourceStream = a.GetManifestResourceStream(ns + ".EmbeddedResources.Constant_G.bmp");
            imageTable.Add(STR_IMAGE_CONSTANT_GLOBAL,Image.FromStream(resourceStream));

            resourceStream = a.GetManifestResourceStream(ns + ".EmbeddedResources.Constant_S.bmp");
            imageTable.Add(STR_IMAGE_CONSTANT_SYSTEM,Image.FromStream(resourceStream));

            resourceStream = a.GetManifestResourceStream(ns + ".EmbeddedResources.Label.bmp");
            imageTable.Add(STR_IMAGE_LABEL,Image.FromStream(resourceStream));		

            resourceStream = a.GetManifestResourceStream(ns + ".EmbeddedResources.Callable_P.bmp");
            imageTable.Add(STR_IMAGE_CALLABLE_PROJECT,Image.FromStream(resourceStream));

            resourceStream = a.GetManifestResourceStream(ns + ".EmbeddedResources.Callable_G.bmp");
            imageTable.Add(STR_IMAGE_CALLABLE_GLOBAL,Image.FromStream(resourceStream));
    
            #endregion
            // Runs last, because the tab elements, their controls and the image table must all
            // exist by then.
            presetEditorTabElement(programElement);
            presetEditorTabElement(variableElement);
        }
        #endregion

#if false // Repeats of TranslationTable, Control, LexemConnector and LexemManager, which Editor.ComponentAndProperties.cs holds with the same bodies.
        /// <summary>
        /// Property that holds a reference to the <see cref="TranslationTable">TranslationTable</see> that is
        /// used for localizing all String resources of the Editor.
        /// </summary>
        public TranslationTable TranslationTable
        {
            // The table may be empty if the translation file could not be loaded in the
            // constructor.
            get
            {
                return translationTable;
            }
        }

        /// <summary>
        /// Returns the Control object. Needed if it should be added to any form-controlcollection.
        /// </summary>
        public System.Windows.Forms.UserControl Control { get { return this; } }

        /// <summary>
        /// Returns the specialized lexem connector for ftl-editor applications
        /// </summary>
        public LexemConnector LexemConnector { get { return this.lexemConnector; } }

        /// <summary>
        /// Returns the specified lexem manager of the editor
        /// </summary>
        public LexemManager LexemManager {get { return lexemManager; }}
#endif

        #region routine comments

        private readonly Hashtable routineComments = new Hashtable();
        private readonly Hashtable routinePrompts = new Hashtable();

        #endregion

        #region Valuable region - old range limits

        /// <summary>
        /// Matches a line made of only "LABEL &lt;identifier&gt;" and captures the name in the
        /// group "Label"; Multiline lets ^ and $ match at every line within a larger text.
        /// </summary>
        private System.Text.RegularExpressions.Regex labelExpr             = new System.Text.RegularExpressions.Regex("^\\s*LABEL[\\t ]+(?<Label>[A-Za-z_]\\w*)\\s*$", RegexOptions.Multiline|RegexOptions.Compiled);
        /// <summary>
        /// Matches an "IF ... GOTO ..." statement; with Singleline the final ".*" may run across
        /// line breaks.
        /// </summary>
        private System.Text.RegularExpressions.Regex ifGotoExpr            = new System.Text.RegularExpressions.Regex("^\\s*IF\\s+.+\\s+GOTO\\s+.*$", RegexOptions.Compiled|RegexOptions.Singleline);
        /// <summary>
        /// Matches an array declaration such as "a : ARRAY [2, 3] OF ...", with an optional MAPTO
        /// before ARRAY; every dimension must be an unsigned integer literal.
        /// </summary>
        private System.Text.RegularExpressions.Regex arrayExpr             = new System.Text.RegularExpressions.Regex("^\\s*[A-Za-z_]\\w*\\s*:\\s*(MAPTO\\s+)?ARRAY\\s+\\[\\s*\\d+(\\s*,\\s*\\d+)*\\s*\\]\\s+OF\\s+.*$", RegexOptions.Compiled|RegexOptions.Singleline);
        /// <summary>
        /// Removes an optional "&lt;digits&gt;_" prefix and an optional "@&lt;digits&gt;" suffix
        /// from a name; for example "12_Motion@3" gives the Category "Motion", and a name without
        /// them is captured whole.
        /// </summary>
        private System.Text.RegularExpressions.Regex categoryExpr	       = new System.Text.RegularExpressions.Regex("^([0-9]+_)?(?<Category>[^@]+)(@[0-9]+)?$", RegexOptions.Compiled|RegexOptions.Singleline);

        /// <summary>
        /// The default axis counts are three main, three wrist and three auxiliary axes.
        /// </summary>
        private int                        mainAxesCount                   = 3;
        private int                        wristAxesCount                  = 3;
        private int                        auxiliaryAxesCount			   = 3;

        #endregion

        #region windows methods overridings

        /// <summary>
        /// Overriden method to be able to resize the docked windows
        /// according to changes made for the parent window.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnSizeChanged(EventArgs e)
        {
            // The base handler runs first so that the new size is already applied before the
            // docked windows are resized.
            base.OnSizeChanged (e);
            this.setNewSizes();
        }

        /// <summary>
        /// Overriden method for proper disposing remaining references.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Managed objects are released only on an explicit Dispose, never from the finalizer
            // path.
            if( disposing )
            {
                if( components != null )
                {
                    components.Dispose();
                }
                this.compileTimer.Stop();
                this.compileTimer.Tick -= new EventHandler(this.compileTimer_Tick);
                this.compileTimer.Dispose();
                // The hint tooltip is closed before it is disposed, so a visible hint does not
                // stay on screen.
                this.hintToolTip.Close();
                this.hintToolTip.Dispose();
                this.proposalToolTip.Dispose();
                this.globalVarsElement.Dispose();
                this.projectVarsElement.Dispose();
                this.variableElement.Dispose();
                this.programElement.Dispose();
                this.routineProposalPage.Dispose();
                this.variableProposalPage.Dispose();
                this.typeProposalPage.Dispose();
                // The compiler is set only after construction and may still be null here;
                // unsubscribing with a new delegate to the same method removes the existing
                // handler, so a compiler that outlives this editor no longer calls back into it.
                if (this.compiler != null) {
                    this.compiler.CompilationFinished -=
                        new Zallevia.Libraries.TeachLanguageEditor.EditorCompiler.CompilationFinishedEventhandler(this.compilingFinished);
                }
            }
            base.Dispose( disposing );
        }

        #endregion
    }
}
