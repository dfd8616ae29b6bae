/*
 * Lets the user define a new variable or redefine an existing one, and on Ok turns the form state
 * into one declaration line of text. The constructors fill the type and visibility boxes and then
 * select a type; each type change runs rebuildMemberTree, which builds an EditorTreeNode tree for
 * the initial value. For array variables, a list of ArrayDimensionCustomControl rows replaces that
 * tree. checkValid runs after each relevant change and decides whether Ok is enabled. After the
 * dialog closes, the caller reads Ok, VariableName, DeclarationString and Scope. Shared flags such
 * as dialogLoaded and memberTreeSuspended hold back work before Load or during a tree rebuild.
 */
using System;
using System.ComponentModel;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Tools;

using Zallevia.Libraries.TeachLanguageEditor.Editor.FTLEntities;

namespace Zallevia.Libraries.TeachLanguageEditor.Editor
{
    /// <summary>
    /// This class supply a dialog to edit variables. You may add variables,
    /// edit variables and define any kind of datatype and arrays.
    /// </summary>
    public class EditVariableDialog : System.Windows.Forms.Form
    {
        #region constants and controls
        /// <summary>
        /// Indent of one tree level; resizeTreeSubNodeWidth subtracts it once per depth so nested
        /// controls end at the same right edge.
        /// </summary>
        const int INDENT_DEPTH = 20;
        const int GUTTERSPACE = 5;
        /// <summary>
        /// Used both as the Y position of the name and type labels and as the amount taken off the
        /// tree's client width for the root node controls.
        /// </summary>
        const int TREE_OFFSET = 27;
        /// <summary>
        /// Bookmark names handed to editor.ShowDynamicHelp by the GotFocus handlers, one per
        /// control.
        /// </summary>
        const string VAREDITORHELP_BOOKMARK_NAME = "VarEditor_VarName";
        const string VAREDITORHELP_BOOKMARK_PROP = "VarEditor_Proposal";
        const string VAREDITORHELP_BOOKMARK_TYPE = "VarEditor_VarType";
        const string VAREDITORHELP_BOOKMARK_VISI = "VarEditor_Visibility";
        const string VAREDITORHELP_BOOKMARK_ARRAY = "VarEditor_ArrayVar";
        const string VAREDITORHELP_BOOKMARK_REF = "VarEditor_RefVar";
        const string VAREDITORHELP_BOOKMARK_REFARRAY = "VarEditor_RefArray";
        const string VAREDITORHELP_BOOKMARK_COMMENT = "VarEditor_Comment";
        const string VAREDITORHELP_BOOKMARK_TREE = "VarEditor_MemberTree";
        const string VAREDITORHELP_BOOKMARK_DIMLIST = "VarEditor_DimList";
        const string VAREDITORHELP_BOOKMARK_OK = "VarEditor_Ok";
        const string VAREDITORHELP_BOOKMARK_CANCEL = "VarEditor_Cancel";
        const string VAREDITORHELP_BOOKMARK_ADD = "VarEditor_AddDim";
        const string VAREDITORHELP_BOOKMARK_REM = "VarEditor_RemDim";
        #endregion

        #region private attributes
        private Editor editor;
        /// <summary>
        /// Null in 'Add' mode. In 'Edit' mode it is the passed variable, whose InitializationValue
        /// chkboxVarRef_CheckedChanged may detach for a while.
        /// </summary>
        private FTLVariable originalVariable;
        /// <summary>
        /// Holds an initial value detached from originalVariable; closeDialog puts it back when the
        /// dialog closes without a successful Ok.
        /// </summary>
        private FTLInitialisationElement originalInitialisation;
        /// <summary>
        /// Mirrors the name text box through tbxVarName_TextChanged and is what the declaration
        /// string starts with.
        /// </summary>
        private string variableName;
        /// <summary>
        /// Full identifier list from the caller; filterIdentifierAccordingToScope derives
        /// scopeFilteredIdentifierBoxItems from it.
        /// </summary>
        private ArrayList availableIdentifierBoxItems;
        /// <summary>
        /// The same list instance is cleared and refilled in place, and it is the instance handed
        /// to the tree nodes and identifier controls.
        /// </summary>
        private ArrayList scopeFilteredIdentifierBoxItems;
        /// <summary>
        /// Current scope, set from the constructor argument and then by
        /// visibilityComboBox_SelectedIndexChanged; exposed through Scope.
        /// </summary>
        private FTLEntity.Scopes visi;
        /// <summary>
        /// True only after btnOk_Click accepted the name; it also controls whether closeDialog
        /// restores a detached initial value.
        /// </summary>
        private bool ok;
        /// <summary>
        /// True when the current project is named "_global.tt", compared case-insensitively; the
        /// visibility box then holds two entries instead of three, which shifts the index-to-scope
        /// mapping.
        /// </summary>
        private bool inGlobal = false;
        /// <summary>
        /// Set while rebuildMemberTree clears and rebuilds the tree, so the scrollbar handler skips
        /// a resize that the rebuild does at its end anyway.
        /// </summary>
        private bool memberTreeSuspended = false;
        /// <summary>
        /// Set in Load. Until then the node resizes do nothing, name and scope changes do not
        /// refilter the tree, and checking the array box adds no default dimension.
        /// </summary>
        private bool dialogLoaded = false;
        /// <summary>
        /// Built by btnOk_Click, set to null on cancel.
        /// </summary>
        private string declarationString;
        private System.ComponentModel.Container components = null;
        private ToolTip toolTip;
        /// <summary>
        /// When true, changes to the array-holds-references box are not recorded in arrayOfRefs.
        /// This keeps the user's choice while the box is forced off.
        /// </summary>
        private bool keepStateArrayOfRefsInternal = false;
        /// <summary>
        /// The user's last choice for the array-holds-references box, restored when the array box
        /// is checked again.
        /// </summary>
        private bool arrayOfRefs = false;
        /// <summary>
        /// Scrollbar width last taken off the header labels, added back before the next shift so
        /// shifts do not pile up.
        /// </summary>
        int oldOffset = 0;
        /// <summary>
        /// Ratio of the form's auto-scale size to the 5x13 base size; stays 1,1 until Load computes
        /// it.
        /// </summary>
        private SizeF dialogScale = new SizeF(1, 1);
        /// <summary>
        /// Root node of the current initialisation tree; its Valid flag decides Ok for non-array
        /// variables.
        /// </summary>
        private EditorTreeNode typeNode;
        #endregion

        #region public attributes and properties
        protected GroupBox propertyGroupBox;
        protected Button btnCancel;
        protected Button btnOk;
        protected Button btnAddDim;
        protected Button btnRemDim;
        protected ComboBoxAdv typeComboBox;
        protected Label lblVarName;
        protected Label lblVariableType;
        protected TextBox tbxVarName;
        protected Syncfusion.Windows.Forms.Tools.TreeViewAdv memberTreeView;
        protected Label lblVarNameTree;
        protected Label lblVarTypeTree;
        protected Label lblVarValueTree;
        protected Label lblVisibility;
        protected System.Windows.Forms.ComboBox visibilityComboBox;
        protected Button btnProposal;
        protected Label lblComment;
        protected TextBox tbxComment;
        protected VScrollList arrayDimScrollList;

        protected CheckBox chkboxArraytype;
        protected CheckBox chkboxArrayRef;
        protected CheckBox chkboxVarRef;

        protected System.Windows.Forms.Panel initPanel;
        protected System.Windows.Forms.Panel arrayPanel;

        public bool Ok
        {
            get { return ok; }
        }

        public string VariableName
        {
            get { return variableName; }
        }

        public string DeclarationString
        {
            get { return declarationString; }
        }

        public FTLEntity.Scopes Scope
        {
            get { return visi; }
        }
        #endregion

        /// <summary>
        /// default constructor, used by the designer and the other constructors
        /// </summary>
        private EditVariableDialog()
        {
            // the InitializeComponents() -Call is required for WindowsForms designers
            InitializeComponent();

            // add identifier box to DropDownList

            typeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;

            // Created here because the public constructors call filterIdentifierAccordingToScope
            // before Load.
            scopeFilteredIdentifierBoxItems = new ArrayList();

            // memberTreeView
            memberTreeView.Office2007ScrollBars = false;
            memberTreeView.ItemHeight = 23;
            memberTreeView.Indent = INDENT_DEPTH;
            memberTreeView.GutterSpace = GUTTERSPACE;
            memberTreeView.HScroll = false;
            memberTreeView.SuspendExpandRecalculate = true;
            // The tree paints through a double-buffer surface whose target is the tree's own
            // graphics.
            memberTreeView.EnableDoubleBufferSurface();
            memberTreeView.DoubleBufferSurface.SetTargetGraphics(this.memberTreeView.CreateGraphics());
            // add event handler
            memberTreeView.ScrollbarsVisibleChanged += new EventHandler(memberTreeView_ScrollbarsVisibleChanged);

            // tooltip for the proposal button
            toolTip = new ToolTip();
        }

        /// <summary>
        /// Base constructor for 'Add Variable' and 'Edit Variable'
        /// </summary>
        /// <param name="parent">Editor that owns the dialog</param>
        /// <param name="visibility">Visibility of the variable</param>
        /// <param name="visibilityEditable">Is the visibility editable or not?</param>
        public EditVariableDialog(Editor parent, FTLEntity.Scopes visibility, bool visibilityEditable) : this()
        {
            // Checked before anything else, because every later step and each GotFocus handler
            // uses editor.
            if (parent == null)
            {
                throw new ArgumentNullException("parent");
            }
            this.editor = parent;
            // Owner becomes null when the editor's top-level control is not a Form.
            this.Owner = parent.TopLevelControl as System.Windows.Forms.Form;
            this.visi = visibility;

            visibilityComboBox.Enabled = visibilityEditable;

            // Must be set here, before the public constructors call setVisibilityBox and
            // filterIdentifierAccordingToScope, which both depend on it.
            inGlobal = this.editor.CurrentElement.ProjectName.ToLower().Equals("_global.tt");
        }

        /// <summary>
        /// Constructor for 'Edit Variable'
        /// </summary>
        /// <param name="visibility">Visibility of the variable</param>
        /// <param name="visibilityEditable">Is the visibility editable or not?</param>
        /// <param name="visibilityItemsArray">String array with visibility items</param>
        /// <param name="availableTypes">ArrayList with available types</param>
        /// <param name="identifierItems">ArrayList with all available identier box items</param>
        /// <param name="clickedVar">Variable that should be edited</param>
        public EditVariableDialog(Editor parent, FTLEntity.Scopes visibility, bool visibilityEditable, string[] visibilityItemsArray, ArrayList availableTypes, ArrayList identifierItems, FTLVariable clickedVar) : this(parent, visibility, visibilityEditable)
        {
            // Order matters: the types are added first, then the visibility (its selection event
            // sets visi), then the name, then the filter. The filter needs both the selected
            // visibility index and variableName.
            this.availableIdentifierBoxItems = identifierItems;
            setAvailableTypes(availableTypes);
            setVisibilityBox(visibility, visibilityItemsArray);
            setSelectedVar(clickedVar);

            // Filled before a type is selected at the end, so the tree built by that selection
            // gets the filtered identifiers.
            filterIdentifierAccordingToScope();

            string typeName;

            // Checking the array box fires its handler, but dialogLoaded is still false, so no
            // default dimension is added; Load adds the real dimensions. The combo box is matched
            // against the array's element type.
            if (clickedVar.Type is FTLTypeArray)
            {
                chkboxArraytype.Checked = true;
                typeName = ((FTLTypeArray)clickedVar.Type).ArrayType.Name;
                initPanel.Visible = false;
                arrayPanel.Visible = true;

                // The array handler has just cleared keepStateArrayOfRefsInternal, so this check
                // also sets arrayOfRefs to true.
                if (((FTLTypeArray)clickedVar.Type).HoldsReferences)
                {
                    chkboxArrayRef.Checked = true;
                }
            }
            else
            {
                typeName = clickedVar.Type.Name;
                chkboxArraytype.Checked = false;
                arrayPanel.Visible = false;
                initPanel.Visible = true;
            }

            // Its handler rebuilds the tree and reruns checkValid for non-array variables.
            // originalInitialisation is still null here, so no initial value is detached or
            // restored.
            if (clickedVar.IsReference)
            {
                chkboxVarRef.Checked = true;
            }

            // Matches by name and takes the first hit. Selecting it fires
            // typeComboBox_SelectedIndexChanged, which builds the tree from originalVariable. With
            // no match, no type is selected and Ok stays disabled.
            foreach (FTLType type in typeComboBox.Items)
            {
                if (typeName.Equals(type.Name))
                {
                    typeComboBox.SelectedItem = type;
                    break;
                }
            }

            // Runs last so the translated texts replace the designer texts.
            updateLanguage();
        }

        /// <summary>
        /// Constructor for 'Add Variable'
        /// </summary>
        /// <param name="visibility">Visibility of the new variable</param>
        /// <param name="visibilityEditable">Is the visibility editable or not?</param>
        /// <param name="visibilityItemsArray">String array with visibility items</param>
        /// <param name="availableTypes">ArrayList with available types</param>
        /// <param name="identifierItems">ArrayList with all available identier box items</param>
        /// <param name="newVarName">Name of the new variable</param>
        public EditVariableDialog(Editor parent, FTLEntity.Scopes visibility, bool visibilityEditable, string[] visibilityItemsArray, ArrayList availableTypes, ArrayList identifierItems, string newVarName) : this(parent, visibility, visibilityEditable)
        {
            // setAvailableTypes may check the box again if the type list holds a type named
            // FTL_ARRAY.
            chkboxArraytype.Checked = false;
            this.availableIdentifierBoxItems = identifierItems;
            setAvailableTypes(availableTypes);
            setVisibilityBox(visibility, visibilityItemsArray);
            setNewVarName(newVarName);

            filterIdentifierAccordingToScope();

            // Selecting the first sorted type builds the tree. With an empty type list nothing is
            // selected and Ok stays disabled.
            if (typeComboBox.Items.Count > 0)
            {
                typeComboBox.SelectedIndex = 0;
            }

            updateLanguage();
        }

        /// <summary>
        /// standard .net-stuff. more or less..
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
                // The tooltip is not part of components, so it is disposed on its own.
                if (toolTip != null)
                {
                    toolTip.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// has to be there so that the designer works smooth
        /// </summary>
        private void InitializeComponent()
        {
            Syncfusion.Windows.Forms.Tools.TreeNodeAdvStyleInfo treeNodeAdvStyleInfo1 = new Syncfusion.Windows.Forms.Tools.TreeNodeAdvStyleInfo();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(EditVariableDialog));

            this.btnCancel = new System.Windows.Forms.Button();
            this.propertyGroupBox = new System.Windows.Forms.GroupBox();
            this.chkboxVarRef = new System.Windows.Forms.CheckBox();
            this.chkboxArrayRef = new System.Windows.Forms.CheckBox();
            this.chkboxArraytype = new System.Windows.Forms.CheckBox();
            this.initPanel = new System.Windows.Forms.Panel();
            this.lblVarValueTree = new System.Windows.Forms.Label();
            this.lblVarTypeTree = new System.Windows.Forms.Label();
            this.lblVarNameTree = new System.Windows.Forms.Label();
            this.memberTreeView = new Syncfusion.Windows.Forms.Tools.TreeViewAdv();
            this.arrayPanel = new System.Windows.Forms.Panel();
            this.arrayDimScrollList = new Zallevia.Libraries.TeachLanguageEditor.Editor.VScrollList();
            this.btnAddDim = new System.Windows.Forms.Button();
            this.btnRemDim = new System.Windows.Forms.Button();
            this.tbxComment = new System.Windows.Forms.TextBox();
            this.lblComment = new System.Windows.Forms.Label();
            this.btnProposal = new System.Windows.Forms.Button();
            this.visibilityComboBox = new System.Windows.Forms.ComboBox();
            this.tbxVarName = new System.Windows.Forms.TextBox();
            this.typeComboBox = new Syncfusion.Windows.Forms.Tools.ComboBoxAdv();
            this.lblVisibility = new System.Windows.Forms.Label();
            this.lblVariableType = new System.Windows.Forms.Label();
            this.lblVarName = new System.Windows.Forms.Label();
            this.btnOk = new System.Windows.Forms.Button();
            this.propertyGroupBox.SuspendLayout();
            this.initPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.memberTreeView)).BeginInit();
            this.arrayPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.typeComboBox)).BeginInit();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right))));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnCancel.Location = new System.Drawing.Point(420, 368);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 25);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Abbrechen";
            this.btnCancel.GotFocus += new System.EventHandler(this.btnCancel_GotFocus);
            this.btnCancel.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // propertyGroupBox
            // 
            this.propertyGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.propertyGroupBox.Controls.Add(this.chkboxVarRef);
            this.propertyGroupBox.Controls.Add(this.chkboxArrayRef);
            this.propertyGroupBox.Controls.Add(this.chkboxArraytype);
            this.propertyGroupBox.Controls.Add(this.initPanel);
            this.propertyGroupBox.Controls.Add(this.arrayPanel);
            this.propertyGroupBox.Controls.Add(this.tbxComment);
            this.propertyGroupBox.Controls.Add(this.lblComment);
            this.propertyGroupBox.Controls.Add(this.btnProposal);
            this.propertyGroupBox.Controls.Add(this.visibilityComboBox);
            this.propertyGroupBox.Controls.Add(this.tbxVarName);
            this.propertyGroupBox.Controls.Add(this.typeComboBox);
            this.propertyGroupBox.Controls.Add(this.lblVisibility);
            this.propertyGroupBox.Controls.Add(this.lblVariableType);
            this.propertyGroupBox.Controls.Add(this.lblVarName);
            this.propertyGroupBox.Location = new System.Drawing.Point(8, 8);
            this.propertyGroupBox.Name = "propertyGroupBox";
            this.propertyGroupBox.Size = new System.Drawing.Size(488, 356);
            this.propertyGroupBox.TabIndex = 3;
            this.propertyGroupBox.TabStop = false;
            this.propertyGroupBox.Text = "Variable Properties";
            // 
            // chkboxVarRef
            // 
            this.chkboxVarRef.Location = new System.Drawing.Point(314, 52);
            this.chkboxVarRef.Name = "chkboxVarRef";
            this.chkboxVarRef.Size = new System.Drawing.Size(156, 20);
            this.chkboxVarRef.TabIndex = 20;
            this.chkboxVarRef.Text = "Referenzenvariable";
            this.chkboxVarRef.GotFocus += new System.EventHandler(this.chkboxVarRef_GotFocus);
            this.chkboxVarRef.CheckedChanged += new System.EventHandler(this.chkboxVarRef_CheckedChanged);
            // 
            // chkboxArrayRef
            // 
            this.chkboxArrayRef.Enabled = false;
            this.chkboxArrayRef.Location = new System.Drawing.Point(314, 72);
            this.chkboxArrayRef.Name = "chkboxArrayRef";
            this.chkboxArrayRef.Size = new System.Drawing.Size(156, 20);
            this.chkboxArrayRef.TabIndex = 19;
            this.chkboxArrayRef.Text = "Array hält Referenzen";
            this.chkboxArrayRef.GotFocus += new System.EventHandler(this.chkboxArrayRef_GotFocus);
            this.chkboxArrayRef.CheckedChanged += new System.EventHandler(this.chkboxArrayRef_CheckedChanged);
            // 
            // chkboxArraytype
            // 
            this.chkboxArraytype.Location = new System.Drawing.Point(76, 72);
            this.chkboxArraytype.Name = "chkboxArraytype";
            this.chkboxArraytype.Size = new System.Drawing.Size(212, 20);
            this.chkboxArraytype.TabIndex = 18;
            this.chkboxArraytype.Text = "Variable ist Arrayvariable";
            this.chkboxArraytype.GotFocus += new System.EventHandler(this.chkboxArraytype_GotFocus);
            this.chkboxArraytype.CheckedChanged += new System.EventHandler(this.chkboxArraytype_CheckedChanged);
            // 
            // initPanel
            // 
            this.initPanel.Controls.Add(this.lblVarValueTree);
            this.initPanel.Controls.Add(this.lblVarTypeTree);
            this.initPanel.Controls.Add(this.lblVarNameTree);
            this.initPanel.Controls.Add(this.memberTreeView);
            this.initPanel.Location = new System.Drawing.Point(11, 124);
            this.initPanel.Name = "initPanel";
            this.initPanel.Size = new System.Drawing.Size(465, 220);
            this.initPanel.TabIndex = 0;
            this.initPanel.Text = "Initialisierung";
            // 
            // lblVarValueTree
            // 
            this.lblVarValueTree.Location = new System.Drawing.Point(301, 8);
            this.lblVarValueTree.Name = "lblVarValueTree";
            this.lblVarValueTree.Size = new System.Drawing.Size(92, 16);
            this.lblVarValueTree.TabIndex = 11;
            this.lblVarValueTree.Text = "Wert:";
            // 
            // lblVarTypeTree
            // 
            this.lblVarTypeTree.Location = new System.Drawing.Point(179, 8);
            this.lblVarTypeTree.Name = "lblVarTypeTree";
            this.lblVarTypeTree.Size = new System.Drawing.Size(116, 16);
            this.lblVarTypeTree.TabIndex = 10;
            this.lblVarTypeTree.Text = "Typ:";
            // 
            // lblVarNameTree
            // 
            this.lblVarNameTree.Location = new System.Drawing.Point(29, 8);
            this.lblVarNameTree.Name = "lblVarNameTree";
            this.lblVarNameTree.Size = new System.Drawing.Size(128, 16);
            this.lblVarNameTree.TabIndex = 9;
            this.lblVarNameTree.Text = "Bezeichner:";
            // 
            // memberTreeView
            // 
            this.memberTreeView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            treeNodeAdvStyleInfo1.EnsureDefaultOptionedChild = true;
            this.memberTreeView.BaseStylePairs.AddRange(new Syncfusion.Windows.Forms.Tools.StyleNamePair[] {
            new Syncfusion.Windows.Forms.Tools.StyleNamePair("Standard", treeNodeAdvStyleInfo1)});
            this.memberTreeView.BorderColor = System.Drawing.Color.Transparent;
            this.memberTreeView.HelpTextControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.memberTreeView.HelpTextControl.Location = new System.Drawing.Point(100, 100);
            this.memberTreeView.HelpTextControl.Name = "helpText";
            this.memberTreeView.HelpTextControl.Size = new System.Drawing.Size(51, 20);
            this.memberTreeView.HelpTextControl.TabIndex = 0;
            this.memberTreeView.HelpTextControl.Text = "help text";
            this.memberTreeView.HelpTextControl.Visible = true;
            this.memberTreeView.Location = new System.Drawing.Point(0, 24);
            this.memberTreeView.Name = "memberTreeView";
            this.memberTreeView.Size = new System.Drawing.Size(465, 196);
            this.memberTreeView.TabIndex = 5;
            this.memberTreeView.GotFocus += new System.EventHandler(this.memberTreeView_GotFocus);
            this.memberTreeView.Text = "memberTreeView";
            this.memberTreeView.ToolTipControl.BackColor = System.Drawing.SystemColors.Info;
            this.memberTreeView.ToolTipControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.memberTreeView.ToolTipControl.Location = new System.Drawing.Point(0, 0);
            this.memberTreeView.ToolTipControl.Name = "toolTip";
            this.memberTreeView.ToolTipControl.Size = new System.Drawing.Size(42, 20);
            this.memberTreeView.ToolTipControl.TabIndex = 1;
            this.memberTreeView.ToolTipControl.Text = "";
            // 
            // arrayPanel
            // 
            this.arrayPanel.Controls.Add(this.arrayDimScrollList);
            this.arrayPanel.Controls.Add(this.btnAddDim);
            this.arrayPanel.Controls.Add(this.btnRemDim);
            this.arrayPanel.Location = new System.Drawing.Point(11, 124);
            this.arrayPanel.Name = "arrayPanel";
            this.arrayPanel.Size = new System.Drawing.Size(465, 220);
            this.arrayPanel.TabIndex = 1;
            this.arrayPanel.Text = "Arraydefinition";
            // 
            // arrayDimScrollList
            // 
            this.arrayDimScrollList.BackColor = System.Drawing.SystemColors.Window;
            this.arrayDimScrollList.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.arrayDimScrollList.Location = new System.Drawing.Point(0, 24);
            this.arrayDimScrollList.Name = "arrayDimScrollList";
            this.arrayDimScrollList.Size = new System.Drawing.Size(465, 196);
            this.arrayDimScrollList.TabIndex = 3;
            this.arrayDimScrollList.GotFocus += new System.EventHandler(this.arrayDimScrollList_GotFocus);
            this.arrayDimScrollList.Text = "arrayDimScrollList";
            // 
            // btnAddDim
            // 
            this.btnAddDim.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnAddDim.Location = new System.Drawing.Point(205, 2);
            this.btnAddDim.Name = "btnAddDim";
            this.btnAddDim.Size = new System.Drawing.Size(130, 21);
            this.btnAddDim.TabIndex = 1;
            this.btnAddDim.Text = "Add Dimension";
            this.btnAddDim.GotFocus += new System.EventHandler(this.btnAddDim_GotFocus);
            this.btnAddDim.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnRemDim
            // 
            this.btnRemDim.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnRemDim.Location = new System.Drawing.Point(335, 2);
            this.btnRemDim.Name = "btnRemDim";
            this.btnRemDim.Size = new System.Drawing.Size(130, 21);
            this.btnRemDim.TabIndex = 2;
            this.btnRemDim.Text = "Remove Dimension";
            this.btnRemDim.GotFocus += new System.EventHandler(this.btnRemDim_GotFocus);
            this.btnRemDim.Click += new System.EventHandler(this.btnRem_Click);
            // 
            // tbxComment
            // 
            this.tbxComment.Location = new System.Drawing.Point(76, 96);
            this.tbxComment.Name = "tbxComment";
            this.tbxComment.Size = new System.Drawing.Size(400, 20);
            this.tbxComment.TabIndex = 4;
            this.tbxComment.GotFocus += new System.EventHandler(this.tbxComment_GotFocus);
            this.tbxComment.Text = "";
            // 
            // lblComment
            // 
            this.lblComment.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblComment.Location = new System.Drawing.Point(8, 100);
            this.lblComment.Name = "lblComment";
            this.lblComment.Size = new System.Drawing.Size(68, 16);
            this.lblComment.TabIndex = 15;
            this.lblComment.Text = "Kommentar:";
            // 
            // btnProposal
            // 
            this.btnProposal.Image = ((System.Drawing.Image)(resources.GetObject("btnProposal.Image")));
            this.btnProposal.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnProposal.Location = new System.Drawing.Point(237, 24);
            this.btnProposal.Name = "btnProposal";
            this.btnProposal.Size = new System.Drawing.Size(24, 20);
            this.btnProposal.TabIndex = 6;
            this.btnProposal.GotFocus += new System.EventHandler(this.btnProposal_GotFocus);
            this.btnProposal.Click += new System.EventHandler(this.btnProposal_Click);
            // 
            // visibilityComboBox
            // 
            this.visibilityComboBox.ItemHeight = 13;
            this.visibilityComboBox.Location = new System.Drawing.Point(76, 48);
            this.visibilityComboBox.Name = "visibilityComboBox";
            this.visibilityComboBox.Size = new System.Drawing.Size(162, 21);
            this.visibilityComboBox.TabIndex = 3;
            this.visibilityComboBox.GotFocus += new System.EventHandler(this.visibilityComboBox_GotFocus);
            this.visibilityComboBox.SelectedIndexChanged += new System.EventHandler(this.visibilityComboBox_SelectedIndexChanged);
            // 
            // tbxVarName
            // 
            this.tbxVarName.Location = new System.Drawing.Point(76, 24);
            this.tbxVarName.MaxLength = 32;
            this.tbxVarName.Name = "tbxVarName";
            this.tbxVarName.Size = new System.Drawing.Size(162, 20);
            this.tbxVarName.TabIndex = 1;
            this.tbxVarName.Text = "";
            this.tbxVarName.GotFocus += new System.EventHandler(this.tbxVarName_GotFocus);
            this.tbxVarName.TextChanged += new System.EventHandler(this.tbxVarName_TextChanged);
            // 
            // typeComboBox
            // 
            this.typeComboBox.IgnoreThemeBackground = true;
            this.typeComboBox.Location = new System.Drawing.Point(314, 24);
            this.typeComboBox.Name = "typeComboBox";
            this.typeComboBox.Size = new System.Drawing.Size(162, 21);
            this.typeComboBox.SuppressDropDownEvent = false;
            this.typeComboBox.TabIndex = 2;
            this.typeComboBox.GotFocus += new System.EventHandler(this.typeComboBox_GotFocus);
            this.typeComboBox.SelectedIndexChanged += new System.EventHandler(this.typeComboBox_SelectedIndexChanged);
            // 
            // lblVisibility
            // 
            this.lblVisibility.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblVisibility.Location = new System.Drawing.Point(8, 52);
            this.lblVisibility.Name = "lblVisibility";
            this.lblVisibility.Size = new System.Drawing.Size(68, 16);
            this.lblVisibility.TabIndex = 13;
            this.lblVisibility.Text = "Sichtbarkeit:";
            // 
            // lblVariableType
            // 
            this.lblVariableType.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblVariableType.Location = new System.Drawing.Point(272, TREE_OFFSET);
            this.lblVariableType.Name = "lblVariableType";
            this.lblVariableType.Size = new System.Drawing.Size(40, 16);
            this.lblVariableType.TabIndex = 5;
            this.lblVariableType.Text = "Typ:";
            this.lblVariableType.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblVarName
            // 
            this.lblVarName.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblVarName.Location = new System.Drawing.Point(8, TREE_OFFSET);
            this.lblVarName.Name = "lblVarName";
            this.lblVarName.Size = new System.Drawing.Size(88, 16);
            this.lblVarName.TabIndex = 4;
            this.lblVarName.Text = "Bezeichner:";
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right))));
            this.btnOk.Enabled = false;
            this.btnOk.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnOk.Location = new System.Drawing.Point(340, 368);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 25);
            this.btnOk.TabIndex = 1;
            this.btnOk.Text = "Ok";
            this.btnOk.GotFocus += new System.EventHandler(this.btnOk_GotFocus);
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // EditVariableDialog
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(503, 400);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.propertyGroupBox);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EditVariableDialog";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "Variable Editor";
            this.Load += new System.EventHandler(this.EditVariableDialog_Load);
            this.propertyGroupBox.ResumeLayout(false);
            this.initPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.memberTreeView)).EndInit();
            this.arrayPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.typeComboBox)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        #region Button (ok, cancel, proposal) event management methods
        /// <summary>
        /// Press Ok to close the dialog. The decalountionString of the new or
        /// edited variable is built here, depending what variable has been
        /// selectet.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOk_Click(object sender, System.EventArgs e)
        {
            // An invalid name shows an error and leaves the dialog open. The name is checked from
            // the text box, which variableName mirrors.
            if (!editor.IsValidVariableName(tbxVarName.Text))
            {
                this.ok = false;
                string caption = editor.Translate("Editor_EditVarDialog_InvalidVarNameCaption");
                string message = editor.Translate("Editor_EditVarDialog_InvalidVarName");
                MessageBox.Show(this, message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            this.ok = true;
            // Built in this order: name " : ", optional MAPTO, either the array part or the type
            // with an initial value, then an optional comment. Example: "a : MAPTO INT := MAP(b)
            // // note".
            this.declarationString = this.variableName + " : ";

            if (chkboxVarRef.Checked)
            {
                declarationString += "MAPTO ";
            }

            if (chkboxArraytype.Checked)
            {
                declarationString += "ARRAY [";

                // A base above 0 gives "base..base+count-1", so base 1 with 5 fields gives "1..5".
                // Any other base gives just the count, so base 0 with 3 fields gives "3". Those
                // two rows produce "ARRAY [1..5, 3] OF ".
                foreach (ArrayDimensionCustomControl dim in arrayDimScrollList.CustomControls)
                {
                    if (dim.BaseValue > 0)
                    {
                        this.declarationString += dim.BaseValue + ".." + (dim.FiledCount + (dim.BaseValue - 1)) + ", ";
                    }
                    else
                    {
                        this.declarationString += dim.FiledCount + ", ";
                    }
                }

                // Cuts the ", " after the last dimension. checkValid enables Ok for arrays only
                // when at least one dimension row exists.
                this.declarationString = this.declarationString.Substring(0, this.declarationString.Length - 2) + "] OF ";

                if (chkboxArrayRef.Checked)
                {
                    this.declarationString += "MAPTO ";
                }

                // The type text is the ToString of the selected FTLType, which is also what the
                // combo box shows.
                string fQualTypeString = typeComboBox.SelectedItem.ToString();
                this.declarationString += fQualTypeString;

                // The original array's initial value is kept only in 'Edit' mode, with no
                // reference box checked, the same element type and an existing value. Otherwise
                // the array declaration gets no initial value.
                if (originalVariable != null && originalVariable.Type is FTLTypeArray && !chkboxArrayRef.Checked && !chkboxVarRef.Checked && ((FTLTypeArray)originalVariable.Type).ArrayType.Equals(typeComboBox.SelectedItem) && originalVariable.InitializationValue != null)
                {
                    declarationString += " := " + originalVariable.InitializationValue;
                }
            }
            else
            {
                this.declarationString += typeComboBox.SelectedItem.ToString();
                // The initial value is the text of the root tree node's control. Ok is enabled for
                // non-arrays only when the tree has a root, so Nodes[0] exists here.
                string initValue = ((ITreeCustomControl)memberTreeView.Nodes[0].CustomControl).VarValue;

                // A reference with a value becomes "MAP(value)". A non-reference string value is
                // quoted, so abc becomes "abc". An empty value adds no " := " part.
                if (chkboxVarRef.Checked && initValue.Length > 0)
                {
                    initValue = "MAP(" + initValue + ")";
                }
                else if (!chkboxVarRef.Checked && ((ITreeCustomControl)memberTreeView.Nodes[0].CustomControl).Format.Equals(ValueFormat.STRING))
                {
                    initValue = "\"" + initValue + "\"";
                }

                if (initValue.Length > 0)
                {
                    this.declarationString = this.declarationString + " := " + initValue;
                }
            }

            // The comment box text goes at the end after " // ", so it must come after the initial
            // value.
            if (tbxComment.Text.Length > 0)
            {
                this.declarationString = this.declarationString + " // " + this.tbxComment.Text;
            }

            // closeDialog disposes the form; the caller reads the results through the properties
            // afterwards.
            this.closeDialog();
        }

        /// <summary>
        /// close dialog without doing anything
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClose_Click(object sender, System.EventArgs e)
        {
            // Cancel leaves no declaration, and closeDialog restores any initial value detached
            // from the original variable.
            this.ok = false;
            declarationString = null;
            this.closeDialog();
        }
        #endregion

        #region Combobox event management methods
        /// <summary>
        /// whenever you change the type of your desired variable, your wish
        /// tree should change to that type.
        /// @see: rebuildMemberTree();
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void typeComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Each type change throws away the current tree and builds a new one for the newly
            // selected type.
            rebuildMemberTree();
        }
        #endregion

        #region TextBox and Panel event management methods
        /// <summary>
        /// monitors the name you pick for your variable
        /// because of referencing problems after renaming refVars
        /// got to be rebuilt.
        /// @see: rebuildMemberTree()
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tbxVarName_TextChanged(object sender, System.EventArgs e)
        {
            // Updated on every keystroke. The root node's control gets the name only when a type
            // is selected, since only then does a tree root exist.
            variableName = tbxVarName.Text;

            if (typeComboBox.SelectedItem != null)
            {
                ((ITreeCustomControl)memberTreeView.Nodes[0].CustomControl).VarName = this.tbxVarName.Text;
            }

            // The scope filter leaves out entries with the variable's own name, so a new name
            // needs a new filtered list. That list is then pushed into every identifier control in
            // the tree.
            if (this.dialogLoaded)
            {
                filterIdentifierAccordingToScope();
                setAllIdentifierComboboxItems(memberTreeView.Nodes);
            }
        }

        /// <summary>
        /// here we check if there is "too much" happening; that is, a scrollbar gets
        /// slim and to think of the need of refreshing the node-display's width
        /// @see: resizeTreeNodeWidth();
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void memberTreeView_ScrollbarsVisibleChanged(object sender, System.EventArgs e)
        {
            // Skipped during rebuildMemberTree, which resizes at its end anyway.
            if (!memberTreeSuspended)
            {
                resizeTreeNodeWidth();
            }

            // The type and value header labels move left by the scrollbar width while it is
            // visible. The previous offset is added back first: a 17-pixel bar shifts them by -17,
            // and hiding it shifts them by +17.
            int scrollBarOffset = 0;

            if (memberTreeView.VScrollBar.InnerScrollBar != null && memberTreeView.VScrollBar.InnerScrollBar.Visible)
            {
                scrollBarOffset = SystemInformation.VerticalScrollBarWidth;
            }

            lblVarTypeTree.Location = new System.Drawing.Point(lblVarTypeTree.Location.X - scrollBarOffset + this.oldOffset, lblVarTypeTree.Location.Y);
            lblVarValueTree.Location = new System.Drawing.Point(lblVarValueTree.Location.X - scrollBarOffset + this.oldOffset, lblVarValueTree.Location.Y);
            this.oldOffset = scrollBarOffset;
        }

        /// <summary>
        /// Proposes a name from the selected type's Prefix. The original name, or an empty string
        /// in 'Add' mode, is passed along to the editor. Setting the text fires
        /// tbxVarName_TextChanged. Nothing happens when no type is selected.
        /// </summary>
        private void btnProposal_Click(object sender, System.EventArgs e)
        {
            FTLType ftlType = (FTLType)this.typeComboBox.SelectedItem;

            if (ftlType != null)
            {
                string originalName = string.Empty;

                if (this.originalVariable != null)
                {
                    originalName = this.originalVariable.Name;
                }

                this.tbxVarName.Text = this.editor.GetNextUnusedVariableNameWithSuffix(ftlType.Prefix, originalName);
            }
        }
        #endregion

        #region event management- and control methods
        /// <summary>
        /// Liese a check if the type of the very first master node is turning from valid
        /// to invalid and the other way round -- now GUI-consistency: if the type root node
        /// is validated valid, the dialog needs to be releases... as is declaring types.
        /// @see: TreeCustomControl.Valid getter/setter
        /// @see: checkValid();
        /// @see: EditorTreeNode.ValidUpdated
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void typeNode_ValidChanged(object sender, EventArgs e)
        {
            // Raised by the root node when its validity flips, so Ok follows the tree's state.
            checkValid();
        }

        /// <summary>
        /// If checked, the rigth panel shows up, so it can add the dimension of the array.
        /// Same for initialize an none-array variable
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkboxArraytype_CheckedChanged(object sender, System.EventArgs e)
        {
            if (chkboxArraytype.Checked)
            {
                // A default dimension (base 0, one field) is added only after Load and only to an
                // empty list. Before Load, the dimensions come from Load or setAvailableTypes.
                if (this.dialogLoaded && arrayDimScrollList.CustomControlCount <= 0)
                {
                    addDimension(0, 1);
                }

                this.arrayPanel.Visible = true;
                this.initPanel.Visible = false;
                // Recording is switched on before the remembered value is written back, so the
                // write stores the same value again. If the user checks references, unchecks the
                // array box and checks it again, references are checked again.
                this.keepStateArrayOfRefsInternal = false;
                this.chkboxArrayRef.Checked = this.arrayOfRefs;
                this.chkboxArrayRef.Enabled = true;

            }
            else
            {
                this.arrayPanel.Visible = false;
                this.initPanel.Visible = true;
                // Recording is switched off before the box is forced off, so arrayOfRefs keeps the
                // user's choice.
                this.keepStateArrayOfRefsInternal = true;
                this.chkboxArrayRef.Checked = false;
                this.chkboxArrayRef.Enabled = false;
            }
            checkValid();
        }

        /// <summary>
        /// Remembers whether the array holds references
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkboxArrayRef_CheckedChanged(object sender, System.EventArgs e)
        {
            // Records the choice only while recording is on.
            if (!this.keepStateArrayOfRefsInternal)
            {
                if (chkboxArrayRef.Checked)
                {
                    this.arrayOfRefs = true;
                }
                else
                {
                    this.arrayOfRefs = false;
                }
            }
        }

        /// <summary>
        /// Add button has been clicked to add a new dimension to the list of dimensions
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAdd_Click(object sender, System.EventArgs e)
        {
            // Appends a row with base 0 and one field below the last row.
            addDimension(0, 1);
        }

        /// <summary>
        /// Removebutton for dimensions of an array
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRem_Click(object sender, System.EventArgs e)
        {
            if (arrayDimScrollList.Controls.Count > 0)
            {
                // The list may hold a VScrollBar as its last control; the row before it is then
                // taken. When only the scrollbar is present, nothing is removed.
                Control control = arrayDimScrollList.Controls[arrayDimScrollList.Controls.Count - 1];

                if (control is VScrollBar && arrayDimScrollList.Controls.Count > 1)
                {
                    control = arrayDimScrollList.Controls[arrayDimScrollList.Controls.Count - 2];
                }

                if (!(control is VScrollBar))
                {
                    arrayDimScrollList.Controls.Remove(control);
                    // The removed row is disposed after removal from the list. checkValid then
                    // disables Ok if no rows remain.
                    control.Dispose();
                }
                checkValid();
            }
        }

        /// <summary>
        /// Affects only non-array variables. When editing a variable that was a reference,
        /// unchecking detaches its initial value into originalInitialisation so the rebuilt tree
        /// starts without it. Checking the box again puts the value back. The tree is rebuilt
        /// because the replacement variable carries the reference flag, and a reference enables Ok
        /// even when the tree is not valid.
        /// </summary>
        private void chkboxVarRef_CheckedChanged(object sender, System.EventArgs e)
        {
            if (!chkboxArraytype.Checked)
            {
                if (originalVariable != null)
                {
                    if (!chkboxVarRef.Checked && originalVariable.IsReference)
                    {
                        originalInitialisation = originalVariable.InitializationValue;
                        originalVariable.InitializationValue = null;
                    }
                    else if (chkboxVarRef.Checked && originalVariable.IsReference && originalInitialisation != null)
                    {
                        originalVariable.InitializationValue = originalInitialisation;
                    }
                }

                rebuildMemberTree();
                checkValid();
            }
        }

        /// <summary>
        /// This is to change the scope of a variable, since for values and types,
        /// i.e. on the master node, this may apply too.
        /// @see: visi
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void visibilityComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // With all three entries, index 0 is Global, 1 is Project and 2 is Local. In the
            // _global.tt project only two entries exist, so index 1 means Local. Any other index,
            // including -1 for no selection, gives Local.
            switch (this.visibilityComboBox.SelectedIndex)
            {
                case 0:
                    this.visi = FTLEntity.Scopes.Global;
                    break;
                case 1:
                    if (this.inGlobal)
                    {
                        this.visi = FTLEntity.Scopes.Local;
                    }
                    else
                    {
                        this.visi = FTLEntity.Scopes.Project;
                    }
                    break;
                case 2:
                    this.visi = FTLEntity.Scopes.Local;
                    break;
                default:  // fall back to the most restricted possible sccope
                    this.visi = FTLEntity.Scopes.Local;
                    break;
            }

            // Before Load the constructors run the filter themselves; afterwards each change
            // refilters and pushes the list into the tree.
            if (this.dialogLoaded)
            {
                filterIdentifierAccordingToScope();
                setAllIdentifierComboboxItems(memberTreeView.Nodes);
            }
        }

        /// <summary>
        /// marks the dialog as loaded, scales the tree nodes and adds the
        /// dimensions of an edited array variable.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void EditVariableDialog_Load(object sender, System.EventArgs e)
        {
            // Set first, because resizeTreeNodeWidth, resizeTreeNodeHeight and later dimension
            // adds only scale once the dialog is loaded.
            this.dialogLoaded = true;
            this.Refresh();
            // Runs while dialogScale is still 1,1; the height pass below applies the real factor.
            resizeTreeNodeWidth();
            using (Font scaleFont = new Font("Microsoft Sans Serif", 7.753679F))
            {
                // The auto-scale size for this font is divided by the 5x13 AutoScaleBaseSize to
                // get the scale factor; a size of 6x15 gives 1.2 by about 1.154.
                dialogScale = GetAutoScaleSize(scaleFont);
            }
            dialogScale = new SizeF(dialogScale.Width / 5, dialogScale.Height / 13);
            resizeTreeNodeHeight();

            // build a proper tree for editing
            if (this.originalVariable != null && this.originalVariable.Type is FTLTypeArray)
            {
                // Runs after dialogScale is computed because addDimension scales each new row with
                // it. Each stored dimension becomes one row with its base and field count.
                foreach (FTLTypeArray.FTLArrayDimension dim in ((FTLTypeArray)this.originalVariable.Type).Dimensions)
                {
                    addDimension(dim.BaseVal, dim.NumFields);
                }
            }
        }
        #endregion

        #region GotFocus
        /// <summary>
        /// Each GotFocus handler shows the help bookmark for the control that got focus.
        /// </summary>
        private void chkboxArraytype_GotFocus(object sender, System.EventArgs e)
        {
            this.editor.ShowDynamicHelp(VAREDITORHELP_BOOKMARK_ARRAY);
        }

        private void chkboxArrayRef_GotFocus(object sender, System.EventArgs e)
        {
            this.editor.ShowDynamicHelp(VAREDITORHELP_BOOKMARK_REFARRAY);
        }

        private void chkboxVarRef_GotFocus(object sender, System.EventArgs e)
        {
            this.editor.ShowDynamicHelp(VAREDITORHELP_BOOKMARK_REF);
        }

        private void btnCancel_GotFocus(object sender, System.EventArgs e)
        {
            this.editor.ShowDynamicHelp(VAREDITORHELP_BOOKMARK_CANCEL);
        }

        private void memberTreeView_GotFocus(object sender, System.EventArgs e)
        {
            this.editor.ShowDynamicHelp(VAREDITORHELP_BOOKMARK_TREE);
        }

        private void arrayDimScrollList_GotFocus(object sender, System.EventArgs e)
        {
            this.editor.ShowDynamicHelp(VAREDITORHELP_BOOKMARK_DIMLIST);
        }

        private void btnAddDim_GotFocus(object sender, System.EventArgs e)
        {
            this.editor.ShowDynamicHelp(VAREDITORHELP_BOOKMARK_ADD);
        }

        private void btnRemDim_GotFocus(object sender, System.EventArgs e)
        {
            this.editor.ShowDynamicHelp(VAREDITORHELP_BOOKMARK_REM);
        }

        private void btnProposal_GotFocus(object sender, System.EventArgs e)
        {
            this.editor.ShowDynamicHelp(VAREDITORHELP_BOOKMARK_PROP);
        }

        private void visibilityComboBox_GotFocus(object sender, System.EventArgs e)
        {
            this.editor.ShowDynamicHelp(VAREDITORHELP_BOOKMARK_VISI);
        }

        private void tbxVarName_GotFocus(object sender, System.EventArgs e)
        {
            this.editor.ShowDynamicHelp(VAREDITORHELP_BOOKMARK_NAME);
        }

        private void typeComboBox_GotFocus(object sender, System.EventArgs e)
        {
            this.editor.ShowDynamicHelp(VAREDITORHELP_BOOKMARK_TYPE);
        }

        private void btnOk_GotFocus(object sender, System.EventArgs e)
        {
            this.editor.ShowDynamicHelp(VAREDITORHELP_BOOKMARK_OK);
        }

        private void tbxComment_GotFocus(object sender, System.EventArgs e)
        {
            this.editor.ShowDynamicHelp(VAREDITORHELP_BOOKMARK_COMMENT);
        }
        #endregion

        #region overrides
        /// <summary>
        /// on closing, call close method
        /// @see: closeDialog();
        /// </summary>
        /// <param name="e"></param>
        protected override void OnClosing(CancelEventArgs e)
        {
            // prevent the window to handle the closing itselfs (ALT-F4)
            e.Cancel = true;

            // Canceling the close and calling closeDialog makes every way of closing, including
            // Alt-F4, go through the same restore and dispose path. ok keeps its value, which is
            // false unless Ok succeeded.
            base.OnClosing(e);
            this.closeDialog();
        }

        /// <summary>
        /// adapts the width of the tree nodes to the new size
        /// </summary>
        /// <param name="e"></param>
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            // Node widths follow the dialog size; before Load the resize does nothing.
            resizeTreeNodeWidth();
        }
        #endregion

        /// <summary>
        /// Translate all Texts in this Control
        /// </summary>
        private void updateLanguage()
        {
            // editor is null only with the private constructor, so translation is skipped there.
            if (editor != null)
            {
                this.Text = editor.Translate("Editor_EditVarDialog_Title");

                this.btnCancel.Text = editor.Translate("Editor_EditVarDialog_Cancel");
                this.btnOk.Text = editor.Translate("Editor_EditVarDialog_Ok");
                this.propertyGroupBox.Text = editor.Translate("Editor_EditVarDialog_Properties");
                this.lblVisibility.Text = editor.Translate("Editor_EditVarDialog_Visibility") + ":";
                this.lblVariableType.Text = editor.Translate("Editor_EditVarDialog_Type") + ":";
                this.lblVarName.Text = editor.Translate("Editor_EditVarDialog_Identifier") + ":";
                this.lblComment.Text = editor.Translate("Editor_EditVarDialog_Comment") + ":";
                this.lblVarNameTree.Text = editor.Translate("Editor_EditVarDialog_HeaderVarName") + ":";
                this.lblVarTypeTree.Text = editor.Translate("Editor_EditVarDialog_HeaderVarType") + ":";
                this.lblVarValueTree.Text = editor.Translate("Editor_EditVarDialog_HeaderVarValue") + ":";
                this.btnAddDim.Text = editor.Translate("Editor_EditVarDialog_AddDimension");
                this.btnRemDim.Text = editor.Translate("Editor_EditVarDialog_RemoveDimension");
                this.chkboxVarRef.Text = editor.Translate("Editor_EditVarDialog_VarIsReference");
                this.chkboxArrayRef.Text = editor.Translate("Editor_EditVarDialog_ArrayVarHoldsRefs");
                this.chkboxArraytype.Text = editor.Translate("Editor_EditVarDialog_VarIsArray");

                renewToolTips();
            }
        }

        private void renewToolTips()
        {
            toolTip.SetToolTip(this.btnProposal, editor.TranslationTable.Translate("Editor_EditVarDialog_ProposalToolTip"));
        }

        /// <summary>
        /// Disposes the current instance and closes dialog, afterwards it activates the owner
        /// Editor form, so that it gets back to the previews top container/instance - this may
        /// be needed once this dialog is in fullscreen mode...
        /// </summary>
        private void closeDialog()
        {
            // After cancel or any close without a successful Ok, the original variable gets back
            // an initial value that the reference box detached.
            if (!this.ok && this.originalVariable != null && this.originalInitialisation != null)
            {
                this.originalVariable.InitializationValue = this.originalInitialisation;
            }
            // The form is disposed first and then the editor's form is activated, so focus returns
            // to it.
            this.Dispose(true);
            Form parentForm = this.editor.FindForm();
            if (parentForm != null)
            {
                parentForm.Activate();
            }
        }

        private void setVisibilityBox(FTLEntity.Scopes visibility, string[] visibilityItemsArray)
        {
            // In the _global.tt project only the first and third labels are shown, so the array
            // must hold at least three entries.
            if (inGlobal)
            {
                this.visibilityComboBox.Items.Add(visibilityItemsArray[0]);
                this.visibilityComboBox.Items.Add(visibilityItemsArray[2]);
            }
            else
            {
                this.visibilityComboBox.Items.AddRange(visibilityItemsArray);
            }

            // In the _global.tt project, Project maps to index 0 and Local to index 1. Any other
            // scope value blanks the box and disables it. Setting SelectedIndex fires the change
            // handler, which sets visi.
            switch (visibility)
            {
                case FTLEntity.Scopes.Global:
                    visibilityComboBox.SelectedIndex = 0;
                    break;

                case FTLEntity.Scopes.Project:
                    if (inGlobal)
                    {
                        visibilityComboBox.SelectedIndex = 0;
                    }
                    else
                    {
                        visibilityComboBox.SelectedIndex = 1;
                    }
                    break;

                case FTLEntity.Scopes.Local:
                    if (inGlobal)
                    {
                        visibilityComboBox.SelectedIndex = 1;
                    }
                    else
                    {
                        visibilityComboBox.SelectedIndex = 2;
                    }
                    break;

                default:
                    visibilityComboBox.Text = string.Empty;
                    visibilityComboBox.Enabled = false;
                    break;
            }
        }

        /// <summary>
        /// Index 0 (Global) keeps only entries that are neither Local nor Project and do not carry
        /// the variable's name. Index 1 outside _global.tt drops Local entries and a Project entry
        /// of the same name. The Local case, which includes index 1 in _global.tt, drops only a
        /// Local entry of the same name.
        /// </summary>
        private void filterIdentifierAccordingToScope()
        {
            scopeFilteredIdentifierBoxItems.Clear();
            IdentifierBoxItem item;
            if (visibilityComboBox.SelectedIndex == 0)
            {
                foreach (object obj in availableIdentifierBoxItems)
                {
                    item = (IdentifierBoxItem)obj;

                    if (item.Scope == FTLEntity.Scopes.Local ||
                        item.Scope == FTLEntity.Scopes.Project ||
                        item.Name.Equals(variableName)) // do not list yourself ;-)
                    { /* do not add item to list */}
                    else
                        scopeFilteredIdentifierBoxItems.Add(item);
                }
            }
            else if (visibilityComboBox.SelectedIndex == 1 && !inGlobal)
            {
                foreach (object obj in availableIdentifierBoxItems)
                {
                    item = (IdentifierBoxItem)obj;

                    // Because && binds tighter than ||, this reads as Local, or Project with the
                    // same name.
                    if (item.Scope == FTLEntity.Scopes.Local ||
                        (item.Scope == FTLEntity.Scopes.Project) && item.Name.Equals(variableName))
                    { /* do not add item to list */}// do not list yourself ;-)
                    else
                        scopeFilteredIdentifierBoxItems.Add(item);
                }
            }
            else
            {
                foreach (object obj in availableIdentifierBoxItems)
                {
                    item = (IdentifierBoxItem)obj;

                    if ((item.Scope == FTLEntity.Scopes.Local) && item.Name.Equals(variableName))
                    { /* do not add item to list */}// do not list yourself ;-)
                    else
                        scopeFilteredIdentifierBoxItems.Add(item);
                }
            }

        }

        private void setAvailableTypes(ArrayList types)
        {
            ArrayList sortedTypes = new ArrayList();
            
            // Abstract block types are left out. A type named FTL_ARRAY checks the array box and
            // adds a default dimension, and it still stays in the list.
            foreach (FTLType type in types)
            {
                if (type.Name.Equals("FTL_ARRAY"))
                {
                    chkboxArraytype.Checked = true;
                    addDimension(0, 1);
                }

                if (type is FTLTypeBlock)
                {
                    if (((FTLTypeBlock)type).IsAbstract)
                    {
                        continue;
                    }
                }

                sortedTypes.Add(type);
            }

            // Sorted with the elements' default comparer before going into the combo box.
            sortedTypes.Sort();

            FTLType[] sortedItems = (FTLType[])sortedTypes.ToArray(typeof(FTLType));

            this.typeComboBox.Items.AddRange(sortedItems);

            // dynamic DropDownWidth
            this.adaptValueBoxDropDownWidth(sortedItems);

            // No type is selected yet at this point, so the rebuild only refreshes the comment
            // box, and checkValid disables Ok.
            rebuildMemberTree();
            checkValid();
        }

        private void setSelectedVar(FTLVariable var)
        {
            this.originalVariable = var;
            // Setting the text fires tbxVarName_TextChanged; before Load that only updates
            // variableName.
            this.tbxVarName.Text = var.Name;
            this.variableName = var.Name;
        }

        private void setNewVarName(string name)
        {
            this.originalVariable = null;
            this.tbxVarName.Text = name;
            this.variableName = name;
        }

        /// <summary>
        /// Walks the tree depth first, children before their parent. Only nodes whose control is an
        /// IdentifierBoxTreeCustomControl get the filtered list.
        /// </summary>
        private void setAllIdentifierComboboxItems(TreeNodeAdvCollection nodes)
        {
            foreach (TreeNodeAdv node in nodes)
            {
                if (node.Nodes.Count > 0)
                {
                    setAllIdentifierComboboxItems(node.Nodes);
                }

                IdentifierBoxTreeCustomControl identCustomControl = node.CustomControl as IdentifierBoxTreeCustomControl;
                if (identCustomControl != null)
                {
                    identCustomControl.SetIdentifierBoxItems(scopeFilteredIdentifierBoxItems);
                }
            }
        }

        private void rebuildMemberTree()
        {
            // In 'Edit' mode the comment box is reloaded from the "varcomment" attribute on every
            // rebuild, so typed comment text is replaced when the type changes.
            if (this.originalVariable != null)
            {
                tbxComment.Text = this.originalVariable.GetAttributeValue("varcomment").ToString();
            }

            FTLType type = (FTLType)typeComboBox.SelectedItem;

            if (type != null)
            {
                // Suppresses scrollbar-driven resizes while the old tree is cleared and the new
                // one is built.
                memberTreeSuspended = true;
                clearTree();

                FTLVariable replacement;

                if (this.originalVariable != null && this.originalVariable.Type.Name != null && this.originalVariable.Type.Name.Equals(type.Name))
                {
                    FTLInitialisationElement init = null;

                    if (this.originalVariable.InitializationValue != null)
                    {
                        init = this.originalVariable.InitializationValue.Clone();
                    }

                    replacement = new FTLVariable(this.originalVariable.Name, null, this.originalVariable.Scope, this.originalVariable.LineNumber, this.originalVariable.Type, chkboxVarRef.Checked, init);
                    // The root node is given memberTreeView.Nodes, the filtered identifier list
                    // and the editor's axes count.
                    typeNode = new EditorTreeNode(editor, replacement, memberTreeView.Nodes, null, true, false, false, scopeFilteredIdentifierBoxItems, editor.GetAxesCount());
                }
                else
                {
                    replacement = new FTLVariable(this.variableName, null, Scope, 1, type, chkboxVarRef.Checked, null);
                    typeNode = new EditorTreeNode(editor, replacement, memberTreeView.Nodes, null, true, false, false, scopeFilteredIdentifierBoxItems, editor.GetAxesCount());
                }
                // These handlers are attached to each new root; the previous root's nodes were
                // cleared above.
                typeNode.ValidUpdated += new EventHandler(typeNode_ValidChanged);
                typeNode.ResizeTreeWidthRequested += new EventHandler(typeNode_ResizeTreeWidthRequested);

                if (memberTreeView.Nodes.Count > 0)
                {
                    memberTreeView.Nodes[0].Expand();
                }

                memberTreeSuspended = false;
                // The suspend flag is cleared first so that the final resize and validation apply
                // to the new tree.
                resizeTreeNodeWidth();
                checkValid();
            }
        }

        private void typeNode_ResizeTreeWidthRequested(object sender, EventArgs e)
        {
            resizeTreeNodeWidth();
        }

        private void adaptValueBoxDropDownWidth(FTLType[] items)
        {
            // Measures each type's ToString in the form font. The drop-down becomes the widest
            // text plus 25 pixels only when that is wider than the combo box and the screen DPI is
            // exactly 96. The Graphics object is disposed at the end.
            Graphics grpftl = this.CreateGraphics();
            int maxWidth = 0;
            int tmp;

            foreach (FTLType type in items)
            {
                tmp = (int)Math.Round(grpftl.MeasureString(type.ToString(), this.Font).Width);
                if (tmp > maxWidth)
                {
                    maxWidth = tmp;
                }
            }

            if (maxWidth + 25 > this.typeComboBox.Size.Width && grpftl.DpiX == 96)
            {
                this.typeComboBox.DropDownWidth = maxWidth + 25;
            }
            grpftl.Dispose();
        }

        private void resizeTreeNodeWidth()
        {
            if (this.dialogLoaded)
            {
                // Painting of every node control is off while widths change and turned back on
                // before one refresh. The root width is the tree's client width minus TREE_OFFSET.
                lock (this)
                {
                    switchPaintingNodes(this.memberTreeView.Nodes, false);
                    resizeTreeSubNodeWidth(this.memberTreeView.Nodes, this.memberTreeView.ClientRectangle.Width - TREE_OFFSET);
                    switchPaintingNodes(this.memberTreeView.Nodes, true);
                    this.memberTreeView.Refresh();
                }
            }
        }

        private void resizeTreeNodeHeight()
        {
            if (this.dialogLoaded)
            {
                lock (this)
                {
                    // Multiplies the height of every node with a control by dialogScale.Height; it
                    // is called from Load only.
                    switchPaintingNodes(this.memberTreeView.Nodes, false);
                    resizeTreeSubNodeHeight(this.memberTreeView.Nodes);
                    switchPaintingNodes(this.memberTreeView.Nodes, true);
                    this.memberTreeView.Refresh();
                }
            }
        }

        /// <summary>
        /// Each level is INDENT_DEPTH narrower: a client width of 465 gives roots 438, children 418
        /// and grandchildren 398. A control not yet scaled is scaled once here, and its node height
        /// is multiplied by the scale.
        /// </summary>
        private void resizeTreeSubNodeWidth(TreeNodeAdvCollection nodes, int width)
        {
            foreach (TreeNodeAdv node in nodes)
            {
                if (node.CustomControl != null)
                {
                    if (!((ITreeCustomControl)node.CustomControl).IsScaled)
                    {
                        ((ITreeCustomControl)node.CustomControl).scaleControl(dialogScale);
                        node.Height = (int)Math.Round(node.Height * dialogScale.Height);
                    }

                    node.CustomControl.Width = width;
                }
                if (node.Nodes.Count > 0)
                {
                    resizeTreeSubNodeWidth(node.Nodes, width - INDENT_DEPTH);
                }
            }
        }

        private void resizeTreeSubNodeHeight(TreeNodeAdvCollection nodes)
        {
            foreach (TreeNodeAdv node in nodes)
            {
                if (node.CustomControl != null)
                {
                    node.Height = (int)Math.Round(node.Height * dialogScale.Height);
                }
                if (node.Nodes.Count > 0)
                {
                    resizeTreeSubNodeHeight(node.Nodes);
                }
            }
        }

        private void clearTree()
        {
           
            // Controls are disposed from the bottom up: the deeper levels through
            // disposeSubNodeControls, then each child, then the root. Painting is turned off
            // before each dispose, and the nodes are dropped afterwards.
            foreach (TreeNodeAdv masterNoe in this.memberTreeView.Nodes)
            {
                // The custom controls of all tree levels are disposed here before the nodes are
                // dropped with Nodes.Clear.
                foreach (TreeNodeAdv node in masterNoe.Nodes)
                {
                    disposeSubNodeControls(node.Nodes);
                    if (node.CustomControl != null)
                    {
                        ((ITreeCustomControl)node.CustomControl).EnablePainting = false;
                        node.CustomControl.Dispose();
                    }

                  
                }
                if (masterNoe.CustomControl != null)
                {
                    ((ITreeCustomControl)masterNoe.CustomControl).EnablePainting = false;
                    masterNoe.CustomControl.Dispose();
                    masterNoe.Nodes.Clear();
                }
            }
            this.memberTreeView.Nodes.Clear();
        }

        /// <summary>
        /// Post-order walk: the children's controls are disposed before the node's own.
        /// </summary>
        private void disposeSubNodeControls(TreeNodeAdvCollection nodes)
        {
            foreach (TreeNodeAdv node in nodes)
            {
                disposeSubNodeControls(node.Nodes);
                if (node.CustomControl != null)
                {
                    ((ITreeCustomControl)node.CustomControl).EnablePainting = false;
                    node.CustomControl.Dispose();
                }
            }
        }

        /// <summary>
        /// switches the painting of the custom controls of all nodes on or off
        /// </summary>
        /// <param name="nodes"></param>
        /// <param name="enable"></param>
        private void switchPaintingNodes(TreeNodeAdvCollection nodes, bool enable)
        {
            // Locks on the dialog itself; the recursive calls take the same lock again on the same
            // thread, which C# lock allows.
            lock (this)
            {



                foreach (TreeNodeAdv node in nodes)
                {

                    if (node.Nodes.Count > 0)
                    {

                        switchPaintingNodes(node.Nodes, enable);
                    }
                    if (node.CustomControl != null)
                    {
                        ((ITreeCustomControl)node.CustomControl).EnablePainting = enable;
                    }
                }

            }
        }

        /// <summary>
        /// An array variable needs at least one dimension row. Any other variable needs a root node
        /// that is valid, or the reference box checked.
        /// </summary>
        private void checkValid()
        {
            if (chkboxArraytype.Checked == true)
            {
                if (arrayDimScrollList.CustomControlCount > 0)
                {
                    btnOk.Enabled = true;
                }
                else
                {
                    btnOk.Enabled = false;
                }
            }
            else
            {
                if (memberTreeView != null && memberTreeView.Nodes.Count > 0)
                {
                    if (typeNode != null)
                    {
                        btnOk.Enabled = typeNode.Valid || chkboxVarRef.Checked;
                        return;
                    }
                }
                btnOk.Enabled = false;
            }
        }

        private void addDimension(int baseVal, int fieldCount)
        {
            // The new row goes under the bottom of the last control that is not the scrollbar, or
            // at 0 in an empty list.
            int nextBottom = 0;
            foreach (Control c in arrayDimScrollList.Controls)
            {
                if (c is VScrollBar)
                {
                    continue;
                }
                nextBottom = c.Bottom;
            }

            // Rows are numbered from the current row count, so with two rows the new one is
            // labelled as dimension 3. It is scaled with dialogScale and sized to the list's
            // client width.
            ArrayDimensionCustomControl arrayDimHolder = new ArrayDimensionCustomControl(this.editor.Translate("Editor_EditVarDialog_Dimension") + " " + (arrayDimScrollList.CustomControlCount + 1) + ":", this.editor.Translate("Editor_EditVarDialog_BaseIndex"), this.editor.Translate("Editor_EditVarDialog_FieldCound"));
            arrayDimHolder.scaleControl(this.dialogScale);
            arrayDimHolder.BaseValue = baseVal;
            arrayDimHolder.FiledCount = fieldCount;
            arrayDimHolder.Location = new Point(0, nextBottom);
            arrayDimHolder.Size = new Size(this.arrayDimScrollList.ClientRectangle.Width, arrayDimHolder.Height);
            arrayDimScrollList.Controls.Add(arrayDimHolder); // Add

            checkValid();
        }
    }
}
