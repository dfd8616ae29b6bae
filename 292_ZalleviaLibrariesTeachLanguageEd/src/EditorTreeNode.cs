using Zallevia.Libraries.TeachLanguageEditor.Editor.FTLEntities;
using System;
using System.Collections;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Tools;

namespace Zallevia.Libraries.TeachLanguageEditor.Editor
{
    /// <summary>
    /// This class contains all the information needed for using a node in the editors TreeView.
    /// Every node is connected to a specific top down Variable and holds a class that provides logic for GUI interaction.
    /// </summary>
    public class EditorTreeNode
    {
        // the top down variable that is governed by this tree node
        private readonly FTLVariable variable;
        
        // the tree view node that is the container of this node
        private readonly TreeNodeAdv treeNode;

        // flag identifying if this node is supposed to be displayed in the graphical editor
        private readonly bool isDisplayedNode;

        // flag identifying if this node is marked as noinit
        private readonly bool isNoInit;

        // flag storing that this node is supposed to be private
        private readonly bool isPrivate;

        // this array holds the sub nodes as EditorTreeNode objects that are deduced by structured variables
        private readonly ArrayList subNodes;

        // this class is responsible for the graphical interaction on this node
        private readonly ITreeCustomControl customControl;

        // the parent node of this node
        private EditorTreeNode parent;

        // reference to the Editor control
        private Editor editorControl;

        // delegate to inform Editor that Node is checked
        public event EventHandler ValidUpdated;

        // delegate to inform Editor to resize the tree area if it is currently too small
        public event EventHandler ResizeTreeWidthRequested;

        /// <summary>
        /// Constructor of EditorTreeNode
        /// </summary>
        /// <param name="editor">the editor control</param>
        /// <param name="variable">The associated top down variable</param>
        /// <param name="treeNodes">The tree node collection to where this node belongs</param>
        /// <param name="connectedParent">This nodes parent or null if this is a root node</param>
        /// <param name="showNode">Flag indicating if this node is to be displayed in the GUI</param>
        /// <param name="noInit">Flag indicating if this node is marked as "noinit"</param>
        /// <param name="privateModifier">Flag indicating if this node is marked as "private"</param>
        /// <param name="identifierBoxItems">Array containing the names of variables that are known in the global and local block scope</param>
        /// <param name="axes">Array containing the axis counts; the first two elements give the number of axes,
        /// the third element the number of additional axes</param>
        public EditorTreeNode(Editor editor, FTLVariable variable, TreeNodeAdvCollection treeNodes, EditorTreeNode connectedParent, bool showNode, bool noInit, bool privateModifier, ArrayList identifierBoxItems, int[] axes)
        {
            this.variable = variable;
            isDisplayedNode = showNode;
            isPrivate = privateModifier;
            isNoInit = noInit;
            parent = connectedParent;
            subNodes = new ArrayList();
            editorControl = editor;

            string initStr;
            // A null type name is taken as the sign of an array type. Its start value is shown as
            // plain text.
            if (variable.Type.Name == null)
            {
                // variable is of array type, since all simple types have a non-null name
                initStr = getInitValue(variable);
                customControl = new ValueTreeCustomControl(variable.Name, "ARRAY", initStr);
                customControl.Format = ValueFormat.ANY;
                if (parent == null)
                {
                    // Only root nodes report their own validity here. Sub-nodes report through
                    // their parent's subNode_ValueChanged.
                    customControl.ValueChanged += new EventHandler(customControl_ValueChanged);
                }
                treeNode = new TreeNodeAdv(string.Empty);
                treeNode.CustomControl = (Control)customControl;
                if (!noInit && showNode) treeNodes.Add(treeNode);
            }
            else
            {
                // variable is of atomic type OR referring to a complex (struct or block)
                if (variable.IsReference)
                {
                    // variable is helper variable in block or struct because hideAsInput helper variables must be shown in editor
                    FTLInitialisationIdentifier initIdent = null;
                    if (null != variable.InitializationValue)
                    {
                        if (variable.InitializationValue is FTLInitialisationIdentifier)
                        {
                            initIdent = (FTLInitialisationIdentifier)variable.InitializationValue;
                        }
                    }
                    initStr = string.Empty;
                    if (null != initIdent)
                    {
                        initStr = initIdent.Identifier;
                    }
                    customControl = new IdentifierBoxTreeCustomControl(variable.Name, variable.Type, identifierBoxItems, initStr, editor);
                    customControl.Format = ValueFormat.IDENTIFIER;
                    // Runs on every identifier change to rebuild the index fields. It is wired for
                    // sub-nodes as well as root nodes.
                    customControl.ValueChanged += new EventHandler(reference_ValueChanged);
                    if (parent == null)
                    {
                        customControl.ValueChanged += new EventHandler(customControl_ValueChanged);
                    }
                    treeNode = new TreeNodeAdv(string.Empty);
                    treeNode.CustomControl = (Control)customControl;
                    if (!noInit && showNode) treeNodes.Add(treeNode);
                    
                    if (initIdent is FTLInitialisationIdentifierArray)
                    {
                        FTLTypeArray arrayVar = null;
                        string name;
                        // Finds the referenced array by its qualified name, "path.name", or just
                        // "name" if there is no path. The index fields are built only when a match
                        // is found.
                        foreach (IdentifierBoxItem item in identifierBoxItems)
                        {
                            name = string.Empty;
                            if (!string.IsNullOrEmpty(item.QualifiedPath))
                            {
                                name = item.QualifiedPath + ".";
                            }
                            name += item.Name;
                            if (initIdent.Identifier.Equals(name))
                            {
                                arrayVar = item.Type as FTLTypeArray;
                                break;
                            }
                        }
                        if (null != arrayVar)
                        {
                            treeNode.ShowPlusMinus = false;
                            int i = 0;
                            foreach (FTLTypeArray.FTLArrayDimension dim in arrayVar.Dimensions)
                            {

                                // Indices[i] is read for every dimension of the matched array
                                // type. The stored index list must have at least as many entries
                                // as the array has dimensions. Each field is limited to BaseVal to
                                // BaseVal + NumFields - 1. Example: base 1 with 5 fields gives
                                // 1..5.
                                ITreeCustomControl indexCustomControl = new IndexTreeCustomControl(editorControl.Translate("Editor_EditVarDialog_Index"), (i + 1).ToString(),
                                        (decimal)((FTLInitialisationIdentifierArray)initIdent).Indices[i], dim.BaseVal, dim.BaseVal + dim.NumFields - 1);
                                TreeNodeAdv indexTreeNode = new TreeNodeAdv(string.Empty);
                                indexTreeNode.ShowTreeLines = false;
                                indexTreeNode.CustomControl = (Control)indexCustomControl;
                                treeNode.Nodes.Add(indexTreeNode);
                                indexCustomControl.ValueChanged += new EventHandler(indexCustomControl_ValueChanged);
                                i++;
                            }
                            // Builds the "[i][j]" suffix once from the start values, before any
                            // change events fire.
                            collectIndexValues();
                            treeNode.Expand();
                        }
                    }
                }
                else if (variable.Type.Name.Equals("BOOL"))
                {
                    initStr = getInitValue(variable);
                    customControl = new BooleanTreeCustomControl(variable.Name, variable.Type.Name, initStr);
                    customControl.Format = ValueFormat.BOOLEAN;
                    // no parent-custom control needed
                    treeNode = new TreeNodeAdv(string.Empty);
                    treeNode.CustomControl = (Control)customControl;
                    if (!noInit && showNode) treeNodes.Add(treeNode);
                }
                else if (variable.Type is FTLTypeEnum)
                {
                    initStr = getInitValue(variable);
                    customControl = new IdentifierBoxTreeCustomControl(variable.Name, variable.Type, identifierBoxItems, initStr, editor);
                    customControl.Format = ValueFormat.IDENTIFIER;
                    if (parent == null)
                    {
                        customControl.ValueChanged += new EventHandler(customControl_ValueChanged);
                    }
                    treeNode = new TreeNodeAdv(string.Empty);
                    treeNode.CustomControl = (Control)customControl;
                    if (!noInit && showNode) treeNodes.Add(treeNode);
                }
                else if (variable.Type is FTLTypeBlock)
                {
                    FTLTypeBlock blockType = (FTLTypeBlock)variable.Type;
                    customControl = new ValueTreeCustomControl(variable.Name, variable.Type.Name, string.Empty);
                    customControl.Format = ValueFormat.ANY;
                    treeNode = new TreeNodeAdv(string.Empty);
                    treeNode.CustomControl = (Control)customControl;
                    // Stays true only if every member is noinit. It is also true for a block with
                    // no members, which the check below covers as well.
                    bool noinitFlag = true;
                    // if variable is a parameter of a block definition we want to prevent GUI editing, because
                    // the parameter type was specified in block call
                    foreach (FTLVariable childVar in blockType.Variables)
                    {
                        FTLVariable childVariable = childVar;
                        if (!childVariable.ContainsAttribute("noinit"))
                        {
                            noinitFlag = false;
                            break;
                        }
                    }
                    // A root block with no members, or with only noinit members, has nothing to
                    // edit, so its value field is locked.
                    if (null == blockType.Parent && (0 == blockType.Variables.Length || noinitFlag))
                    {
                        customControl.VarValueReadOnly = true;
                    }
                    TreeNodeAdvCollection childNodes;
                    // A hidden block puts its members into the caller's collection, so they appear
                    // at the level of the block.
                    if (showNode)
                    {
                        treeNodes.Add(treeNode);
                        childNodes = treeNode.Nodes;
                    }
                    else
                    {
                        childNodes = treeNodes;
                    }
                    if (null != blockType.Parent)
                    {
                        // The parent block's members come first in the initialisation. This hidden
                        // node is created before the own members so that it consumes their
                        // elements from the shared initialisation value first.
                        FTLVariable parentVar = new FTLVariable(blockType.Parent.Name, null, FTLEntity.Scopes.System, 1, blockType.Parent, false, variable.InitializationValue);
                        // The node is not shown itself (showNode false), so its members appear
                        // directly in childNodes and only count as visible through
                        // VisibleSubNodesCount.
                        EditorTreeNode parentNode = new EditorTreeNode(editor, parentVar, childNodes, this, false, noInit, false, identifierBoxItems, axes);
                        connectSubNode(parentNode);
                    }
                    int i = 0;
                    foreach (FTLVariable childVar in blockType.Variables)
                    {
                        FTLVariable childVariable = childVar;
                        i++;
                        FTLInitialisationElement childElement = null;
                        bool isNoInit = false;
                        bool isPrivate = false;
                        if (childVariable.ContainsAttribute("noinit")) isNoInit = true;
                        if (childVariable.ContainsAttribute("PRIVATE")) isPrivate = true;
                        if (null != variable.InitializationValue && !isNoInit)
                        {
                            // Each non-noinit member consumes the next element of the complex
                            // initialisation in declaration order, so this must run exactly once
                            // per member and in the same order as the type's variables. A null
                            // element falls back to the member's own default.
                            childElement = ((FTLInitialisationComplex)variable.InitializationValue).ConsumeNextMemberElement();
                        }
                        if (null == childElement)
                        {
                            childElement = childVariable.InitializationValue;
                        }
                        FTLVariable initVar = new FTLVariable(childVariable.Name, null, FTLEntity.Scopes.Block,
                            1, childVariable.Type, childVariable.IsReference, childElement);
                        // A member is shown only if neither it nor any enclosing node is noinit
                        // and it is not private. noinit is passed down, so a whole noinit subtree
                        // stays hidden.
                        EditorTreeNode subNode = new EditorTreeNode(editor, initVar, childNodes, this, !(isNoInit || noInit || isPrivate), isNoInit || noInit, isPrivate, identifierBoxItems, axes);
                        // Only AXISDIST and AXISPOS fields beyond the configured axes (axes[0] +
                        // axes[1]) and within the first six members are locked. Example: with axes
                        // {4, 0, 2}, members 5 and 6 become read-only.
                        if ((variable.Type.Name.Equals("AXISDIST") || variable.Type.Name.Equals("AXISPOS")) && i > axes[0] + axes[1] && i <= 6)
                        {
                            // too many axes referenced
                            subNode.CustomControl.VarValueReadOnly = true;
                        }
                        else if ((variable.Type.Name.Equals("AXISDIST") || variable.Type.Name.Equals("AXISPOS") || variable.Type.Name.Equals("CARTPOS")
                            || variable.Type.Name.Equals("CARTDIST")) && i > 6 + axes[2])
                        {
                            // too many additional values defined
                            subNode.CustomControl.VarValueReadOnly = true;
                        }
                        // noinit children get no link to this node, so they never show up in the
                        // combined value or in the validity check.
                        if (!noInit && !isNoInit) connectSubNode(subNode);
                    }
                }
                else if (variable.Type is FTLTypeStructured)
                {
                    FTLTypeStructured structType = (FTLTypeStructured)variable.Type;
                    customControl = new ValueTreeCustomControl(variable.Name, variable.Type.Name, string.Empty);
                    customControl.Format = ValueFormat.ANY;
                    treeNode = new TreeNodeAdv(string.Empty);
                    treeNode.CustomControl = (Control)customControl;
                    // Unlike the other branches this ignores showNode. A structure is always added
                    // unless it is noinit.
                    if (!noInit) treeNodes.Add(treeNode);

                    foreach (FTLVariable childVar in structType.Variables)
                    {
                        FTLVariable childVariable = childVar;
                        FTLInitialisationElement childElement = null;
                        bool isNoInit = false;
                        bool isPrivate = false;
                        if (childVariable.ContainsAttribute("noinit")) isNoInit = true;
                        if (childVariable.ContainsAttribute("PRIVATE")) isPrivate = true;
                        if (null != variable.InitializationValue && !isNoInit)
                        {
                            childElement = ((FTLInitialisationComplex)variable.InitializationValue).ConsumeNextMemberElement();
                        }
                        if (null == childElement)
                        {
                            childElement = childVariable.InitializationValue;
                        }
                        FTLVariable initVar = new FTLVariable(childVariable.Name, null, FTLEntity.Scopes.Global,
                            1, childVariable.Type, childVariable.IsReference, childElement);
                        // The children hang under this node's own tree node even when the node
                        // itself is hidden.
                        EditorTreeNode subNode = new EditorTreeNode(editor, initVar, treeNode.Nodes, this, !(isNoInit || noInit ||  isPrivate), isNoInit || noInit, isPrivate, identifierBoxItems, axes);
                        if (!noInit && !isNoInit) connectSubNode(subNode);
                    }
                }
                else
                {
                    // other simple types, use type class to determine value string
                    initStr = getInitValue(variable);
                    customControl = new ValueTreeCustomControl(variable.Name, variable.Type.Name, initStr);
                    customControl.Format = determineFormat(variable.Type);
                    if (parent == null)
                    {
                        customControl.ValueChanged += new EventHandler(customControl_ValueChanged);
                    }
                    // Bounded integer subtypes limit the input to the subtype's Minimum..Maximum.
                    if (variable.Type is FTLTypeDIntSubType)
                    {
                        // limit values of custom int controls that refer to bounded ints
                        ((ValueTreeCustomControl)customControl).MinimumValue = ((FTLTypeDIntSubType)variable.Type).Minimum;
                        ((ValueTreeCustomControl)customControl).MaximumValue = ((FTLTypeDIntSubType)variable.Type).Maximum;
                        ((ValueTreeCustomControl)customControl).CheckMinMax = true;
                    }
                    treeNode = new TreeNodeAdv(string.Empty);
                    treeNode.CustomControl = (Control)customControl;
                    if (!noInit && showNode) treeNodes.Add(treeNode);
                }
            }
        }

        /// <summary>
        /// Parent node of this node
        /// </summary>
        public EditorTreeNode Parent
        {
            set { parent = value; }
            get { return parent; }
        }

        /// <summary>
        /// The number of subnodes that are visible, i.e. are displayed when expanded
        /// </summary>
        public int VisibleSubNodesCount
        {
            get
            {
                int visibleCount = 0;
                // check subnodes
                foreach (EditorTreeNode node in subNodes)
                {
                    // A hidden node still counts if it has visible descendants, so the brackets
                    // and the validity check take hidden pass-through levels into account.
                    if (node.IsDisplayedNode || node.VisibleSubNodesCount > 0)
                    {
                        visibleCount++;
                    }
                }
                return visibleCount;
            }
       }
        
        /// <summary>
        /// The editor GUI component for this tree node (e.g. a text box)
        /// </summary>
        public ITreeCustomControl CustomControl
        {
            get
            {
                return customControl;
            }
        }

        /// <summary>
        /// The FTL-variable of this tree node
        /// </summary>
        public FTLVariable Variable
        {
            get
            {
                return variable;
            }
        }

        /// <summary>
        /// Array containing the child nodes of this tree node
        /// </summary>
        public ArrayList SubNodes
        {
            get
            {
                return subNodes;
            }
        }

        /// <summary>
        /// Flag indicating if any value in the subtree is erroneous as per the GUI
        /// </summary>
        public bool Valid
        {
            get
            {
                return customControl.Valid;
            }

            set
            {
                // Only nodes with children are forced invalid. A leaf keeps the validity its own
                // control computes.
                if (subNodes.Count > 0)
                {
                    customControl.ForceInvalid = !value;
                }
                if ( null != ValidUpdated )
                {
                    ValidUpdated.Invoke(this, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Flag indicating if this node is to be displayed
        /// </summary>
        public bool IsDisplayedNode
        {
            get
            {
                return isDisplayedNode;
            }
        }

        /// <summary>
        /// Check all subnodes (or parent node if called on it), to see if the current subtree is error free.
        /// Errors in the subnodes will be forwarded to the parent node.
        /// Compiles top-down code to be displayed in parent node
        /// </summary>
        public void CheckSubNodes()
        {
            bool valid;
            // Validity and text come from a single pass over the children, so the two always stay
            // consistent.
            string valueString = collectSubNodeValues(out valid);
            Valid = valid;
            customControl.VarValue = valueString;
        }

        /// <summary>
        /// Determines the format (type of value) that is most appropiate for a given type
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        private static ValueFormat determineFormat(FTLType type)
        {
            if (type is FTLTypeAny)
            {
                return ValueFormat.ANY;
            }
            else if (type is FTLTypeDInt)
            {
                return ValueFormat.INTEGER_HEXA_BINARY;
            }
            else if (type is FTLTypeDWord)
            {
                return ValueFormat.INTEGER_HEXA_BINARY;
            }
            else if (type is FTLTypeReal)
            {
                return ValueFormat.REAL_INTEGER_HEXA_BINARY;
            }
            else if (type is FTLTypeString)
            {
                return ValueFormat.STRING;
            }
            else if (type is FTLTypeEnum)
            {
                return ValueFormat.ANY;
            }
            else if (type is FTLTypeAlias)
            {
                // An alias takes the format of the type it refers to, recursively through chains
                // of aliases.
                return determineFormat(((FTLTypeAlias)type).ReferredType);
            }
            else return ValueFormat.IDENTIFIER;
        }

        /// <summary>
        /// Get the init value from a given variable as a string to be displayed in the editor
        /// </summary>
        /// <param name="var">The variable</param>
        /// <returns>The init value string</returns>
        private static string getInitValue(FTLVariable var)
        {
            string val;
            if (null != var.InitializationValue)
            {
                val = var.InitializationValue.InitString;
            }
            else
            {
                val = getInitValue(var.Type);
            }
            return val;
        }

        /// <summary>
        /// Get the init value from a given type as a string to be displayed in the editor
        /// </summary>
        /// <param name="type">The type</param>
        /// <returns>The init value string</returns>
        private static string getInitValue(FTLType type)
        {
            string val;
            // A structure has no single start value. Its text is built from its members.
            if (type is FTLTypeStructured)
            {
                val = string.Empty;
            }
            else
            {
                if (null != type.InitializationValue)
                {
                    val = type.InitializationValue.InitString;
                }
                else
                {
                    val = string.Empty;
                }
            }
            return val;
        }

        /// <summary>
        /// Connect a given node to the parent node
        /// </summary>
        /// <param name="subNode"></param>
        private void connectSubNode(EditorTreeNode subNode)
        {
            if (null != subNode)
            {
                subNodes.Add(subNode);
                subNode.CustomControl.ValueChanged += new EventHandler(subNode_ValueChanged);
                subNode.ResizeTreeWidthRequested += new EventHandler(subNode_ResizeTreeWidthRequested);
                // As soon as a node has children, its value is derived from them and can't be
                // edited directly.
                customControl.VarValueReadOnly = true;
                // Recomputed after each child is attached, so the parent text is already up to
                // date while construction continues.
                CheckSubNodes();
            }
        }

        /// <summary>
        /// Collect and return the top down code of subnodes, as well as indicate if valid
        /// </summary>
        /// <param name="valid">reference for output variable indicating if all code is valid</param>
        /// <returns>the top down</returns>
        private string collectSubNodeValues(out bool valid)
        {
            bool first = true;
            valid = true;
            string valueStr = string.Empty;
            // open brackets if and only if there are visible sub nodes
            if (IsDisplayedNode && VisibleSubNodesCount > 0)
            {
                valueStr = "(";
            }
            foreach (EditorTreeNode subNode in SubNodes)
            {
                // get information whether all children are valid
                if (subNode.isDisplayedNode || subNode.VisibleSubNodesCount > 0 || (subNode.isPrivate && !subNode.isNoInit))
                {
                    valid &= subNode.CustomControl.Valid;

                    // check, whether the identifrierBox includes a real identifier from the program
                    // if not, mark the top down subnode string as a mapped variable by writing "MAP" before it
                    // special handling must be taken for mapped identifiers, it should be written as: MAP(variable)
                    bool isMappedIdent = false;                                                 // special mapping handling
                    bool isString = false;                                                      // special string handling
                    if (null != subNode.CustomControl)
                    {
                        if (subNode.CustomControl.Format.Equals(ValueFormat.IDENTIFIER))
                        {
                            // Assumes every IDENTIFIER-format control is an identifier box. The
                            // determineFormat fallback also returns IDENTIFIER for a plain value
                            // control.
                            IdentifierBoxItem item = ((IdentifierBoxTreeCustomControl)subNode.CustomControl).GetSelectedItem();
                            if (null != item)
                            {
                                if (item.IsMappedIdentifier)
                                {
                                    isMappedIdent = true;
                                }
                            }
                        }
                        else if (subNode.CustomControl.Format.Equals(ValueFormat.STRING))
                        {
                            isString = true;
                        }
                    }

                    if (!first)
                    {
                        valueStr += ", ";
                    }
                    if (isMappedIdent)
                    {
                        // A mapped identifier is written as MAP(name) instead of the bare name.
                        valueStr += "MAP(";
                    }
                    else if (isString)
                    {
                        // String values get surrounding quotes here, so the control holds the text
                        // without quotes.
                        valueStr += "\"";
                    }

                    if (null != subNode.CustomControl)
                    {
                        valueStr += subNode.CustomControl.VarValue;
                    }
                    if (isMappedIdent)
                    {
                        valueStr += ")";
                    }
                    else if (isString)
                    {
                        valueStr += "\"";
                    }
                    first = false;
                }
            }
            if (IsDisplayedNode && VisibleSubNodesCount > 0)
            {
                valueStr += ")";
            }
            return valueStr;
        }

        /// <summary>
        /// Collect the values of the array indices
        /// </summary>
        private void collectIndexValues()
        {
            string valueStr = string.Empty;
            // Only index children make a suffix. If there are none, the suffix is cleared to an
            // empty string.
            if( ((ArrayList)treeNode.Nodes).Count > 0 && treeNode.Nodes[0].CustomControl is IndexTreeCustomControl)
            {
                foreach (TreeNodeAdv node in (ArrayList)treeNode.Nodes)
                {
                    valueStr += "[" + ((IndexTreeCustomControl)node.CustomControl).VarValue + "]";
                }
            }
            ((IdentifierBoxTreeCustomControl)CustomControl).ArraySuffix = valueStr;
            // The parent recomputes the combined text that includes this suffix. A root node
            // reports its own validity.
            if (parent != null)
            {
                parent.CheckSubNodes();
            }
            else
            {
                Valid = customControl.Valid;
            }
        }

        /// <summary>
        /// Handle the value changed event in the subnodes
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void subNode_ValueChanged(object sender, EventArgs e)
        {
            CheckSubNodes();
        }

        /// <summary>
        /// Handle the value changed event in sender's custom control
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void customControl_ValueChanged(object sender, EventArgs e)
        {
            Valid = customControl.Valid;
        }

        /// <summary>
        /// Handle the value changed event in the custom control of an indexbox node
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void indexCustomControl_ValueChanged(object sender, EventArgs e)
        {
            collectIndexValues();
        }        

        /// <summary>
        /// Handle the resize tree width in a subnode
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void subNode_ResizeTreeWidthRequested(object sender, EventArgs e)
        {
            if (null != ResizeTreeWidthRequested)
            {
                ResizeTreeWidthRequested.Invoke(sender, e);
            }
        }

        /// <summary>
        /// Handle the value changed event in reference
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void reference_ValueChanged(object sender, EventArgs e)
        {
            // Old index fields are always removed first, so switching to a non-array identifier
            // leaves none behind.
            if( ((ArrayList)treeNode.Nodes).Count > 0 )
            {
                ((ArrayList)treeNode.Nodes).Clear();
            }
            IdentifierBoxItem item = ((IdentifierBoxTreeCustomControl)treeNode.CustomControl).GetSelectedItem();
            if (null != item && item.Type is FTLTypeArray)
            {
                // if ref is array type, add appropriate index fields
                string name = string.Empty;
                if (!string.IsNullOrEmpty(item.QualifiedPath))
                {
                    name = item.QualifiedPath + ".";
                }
                name += item.Name;
                treeNode.ShowPlusMinus = false;
                FTLInitialisationIdentifierArray initIdent = null;
                if (variable.InitializationValue != null && variable.InitializationValue is FTLInitialisationIdentifierArray)
                {
                    initIdent = (FTLInitialisationIdentifierArray)variable.InitializationValue;
                }
                // The stored indices are reused only when the selection is still the identifier
                // from the initialisation. Any other array starts at each dimension's lowest
                // index.
                if (initIdent != null && initIdent.Identifier.Equals(name))
                {
                    // set start value as stored in variable
                    int i = 0;
                    foreach (FTLTypeArray.FTLArrayDimension dim in ((FTLTypeArray)item.Type).Dimensions)
                    {
                        ITreeCustomControl indexCustomControl = new IndexTreeCustomControl(editorControl.Translate("Editor_EditVarDialog_Index"), (i + 1).ToString(),
                            (decimal)initIdent.Indices[i], dim.BaseVal, dim.BaseVal + dim.NumFields - 1);
                        TreeNodeAdv indexTreeNode = new TreeNodeAdv(string.Empty);
                        indexTreeNode.ShowTreeLines = false;
                        indexTreeNode.CustomControl = (Control)indexCustomControl;
                        treeNode.Nodes.Add(indexTreeNode);
                        indexCustomControl.ValueChanged += new EventHandler(indexCustomControl_ValueChanged);
                        i++;
                    }
                }
                else
                {
                    // set start value to lowest field index (base val)
                    int i = 0;
                    foreach (FTLTypeArray.FTLArrayDimension dim in ((FTLTypeArray)item.Type).Dimensions)
                    {
                        ITreeCustomControl indexCustomControl = new IndexTreeCustomControl(editorControl.Translate("Editor_EditVarDialog_Index"), (i + 1).ToString(),
                            dim.BaseVal, dim.BaseVal, dim.BaseVal + dim.NumFields - 1);
                        TreeNodeAdv indexTreeNode = new TreeNodeAdv(string.Empty);
                        indexTreeNode.ShowTreeLines = false;
                        indexTreeNode.CustomControl = (Control)indexCustomControl;
                        treeNode.Nodes.Add(indexTreeNode);
                        indexCustomControl.ValueChanged += new EventHandler(indexCustomControl_ValueChanged);
                        i++;
                    }
                }
                collectIndexValues();
                treeNode.Expand();
                // The new index rows may be wider than the tree, so the editor is asked to resize.
                // Sub-nodes pass the request up through subNode_ResizeTreeWidthRequested.
                if (null != ResizeTreeWidthRequested)
                {
                    ResizeTreeWidthRequested.Invoke(this, new EventArgs());
                }
            }
        }
    }
}
