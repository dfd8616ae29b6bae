/*
 * Sets up the program and variable editor tabs and the proposal side panel of the teach-language
 * editor. presetEditorTabElement configures each tab's edit control and routes all of its events
 * to shared handlers of this class; determineEditorTabElement maps a sender back to its tab.
 * setNewSizes lays out the toolbar, tab control, proposal panel and status bar by hand.
 * fillProposalTrees rebuilds the type, routine and variable trees from systemSymbolTree and the
 * user-variable elements, using position-ranked categories and alphabetical leaves.
 * GetExpandedNodePaths and ExpandProposalNodesByPath save and restore which proposal nodes are
 * expanded, as '|'-joined text paths.
 */
namespace Zallevia.Libraries.TeachLanguageEditor.Editor
{
    using System;
    using System.Collections;
    using System.Drawing;
    using System.Drawing.Design;
    using System.ComponentModel;
    using System.Windows.Forms;
    using System.Text.RegularExpressions;
    using System.Threading;
    using Zallevia.Libraries.TeachLanguageEditor.Editor.FTLEntities;
    using Zallevia.Libraries.TeachLanguageEditor.Editor.FTLEntities.Loader;

    using Crownwood.DotNetMagic.Controls;
    using Crownwood.DotNetMagic.Docking;

    using Syncfusion;
    using Syncfusion.Collections;
    using Syncfusion.WinForms;
    using Syncfusion.Windows;
    using Syncfusion.Windows.Forms;
    using Syncfusion.Windows.Forms.Edit;
    using Syncfusion.Windows.Forms.Tools;
    using Syncfusion.Windows.Forms.Tools.XPMenus;

    using Zallevia.Libraries.TeachLanguageEditor.EditorCompiler;

    public partial class Editor : UserControl, IEditor
    {
        #region Basic Methods

        /// <summary>
        /// Configures one tab element's edit control: display options, event handlers, key
        /// bindings, then images and formats. Handlers are attached with +=, so calling this twice
        /// on the same element attaches every handler twice; run it once per element.
        /// </summary>
        private void presetEditorTabElement(EditorTabElement elem)
        {
            ((System.Windows.Forms.Control)elem.Control).Dock = DockStyle.Fill;
            elem.Control.ShowSelectionMargin = true;
            elem.Control.ShowIndicatorMargin = true;
            elem.Control.ShowHorizontalSplitters = false;
            elem.Control.ShowVerticalSplitters = false;
            elem.Control.ShowMarkers = true;
            elem.Control.AllowDrop = true;
            elem.Control.ShowCollapse = false;
            elem.Control.AutoCompleteSingleLexem = true;
            elem.Control.ParsingMode = Syncfusion.Windows.Forms.Edit.Enums.TextParsingMode.Normal;
            elem.Control.UseXPStyle = false;

            ((System.Windows.Forms.Control)elem.Control).DragDrop += new DragEventHandler(control_DragDrop);
            
            elem.Control.ContextMenuManager.ContextMenuProvider =
                 new XPMenusProvider();
            elem.Control.SetEncoding(System.Text.Encoding.Unicode);

            elem.Control.SaveOnClose = false;
            // Every element gets the same handler methods of this class, so a handler cannot tell
            // program from variable tab by itself; determineEditorTabElement maps the sender back
            // to its element.
            elem.Control.ContextChoiceBeforeOpen += new System.ComponentModel.CancelEventHandler(control_ContextChoiceBeforeOpen);
            elem.Control.ContextChoiceOpen += new Syncfusion.Windows.Forms.Edit.ContextChoiceEventHandler(control_ContextChoiceOpen);
            elem.Control.ContextChoiceSelectedTextInsert += new Syncfusion.Windows.Forms.Edit.ContextChoiceTextInsertEventHandler(control_ContextChoiceSelectedTextInsert);
            elem.Control.UpdateContextToolTip +=new UpdateTooltipEventHandler(control_UpdateContextToolTip);
            elem.Control.TextChanged += new EventHandler(control_TextChanged);
            ((System.Windows.Forms.Control)elem.Control).KeyUp += new KeyEventHandler(control_KeyUp);
            ((System.Windows.Forms.Control)elem.Control).KeyDown += new KeyEventHandler(control_KeyDown);
            elem.Control.CursorPositionChanged += new EventHandler(control_CursorPositionChanged);
            elem.Control.CanUndoRedoChanged += new EventHandler(control_CanUndoRedoChanged);
            elem.Control.ContextPromptBeforeOpen += new System.ComponentModel.CancelEventHandler(control_ContextPromptBeforeOpen);
            elem.Control.ContextPromptOpen += new Syncfusion.Windows.Forms.Edit.ContextPromptUpdateEventHandler(control_ContextPromptOpen);
            elem.Control.ContextPromptUpdate += new Syncfusion.Windows.Forms.Edit.ContextPromptUpdateEventHandler(control_ContextPromptUpdate);
            elem.Control.InsertModeChanged += new EventHandler(control_InsertModeChanged);
            elem.Control.SelectionChanged += new EventHandler(control_SelectionChanged);
            ((System.Windows.Forms.Control)elem.Control).MouseDown += new MouseEventHandler(control_MouseDown);
            ((System.Windows.Forms.Control)elem.Control).MouseMove += new MouseEventHandler(control_MouseMove);
            elem.Control.PrintHeader += new Syncfusion.Windows.Forms.Edit.PrintHeadlineEventHandler(control_PrintHeader);
            elem.Control.ContextMenuManager.FillMenuFirst += new System.EventHandler(contextMenuManager_FillMenuFirst);
            elem.Control.BeforeTextChangingContextMenuCommands += new EventHandler(control_BeforeTextChangingContextMenuCommands);
            elem.Control.EdtCode.LexemDrawing += new Syncfusion.Windows.Forms.Edit.LexemDrawingEventHandler(edtCode_LexemDrawing);

            // Ctrl+F2 is removed together with these, so after this method bookmarks are toggled
            // with F6 instead.
            elem.Control.KeyBinder.RemoveBinding(Keys.B | Keys.Control); //remove shortcut for build
            elem.Control.KeyBinder.RemoveBinding(Keys.M | Keys.Control); //remove shortcut for messages
            elem.Control.KeyBinder.RemoveBinding(Keys.N | Keys.Control); //remove shortcut for new file
            elem.Control.KeyBinder.RemoveBinding(Keys.O | Keys.Control); //remove shortcut for open file
            elem.Control.KeyBinder.RemoveBinding(Keys.S | Keys.Control); //remove shortcut for save
            elem.Control.KeyBinder.RemoveBinding(Keys.S | Keys.Shift | Keys.Control); //remove shortcut for save as
            elem.Control.KeyBinder.RemoveBinding(Keys.W | Keys.Shift | Keys.Control); //remove shortcut for save all
            elem.Control.KeyBinder.RemoveBinding(Keys.F2 | Keys.Control); //remove shortcut for Toggle bookmark

            elem.Control.KeyBinder.BindToCommand(Keys.F6, "Edit.Bookmarks.Toggle"); //Toggle bookmarks
            elem.Control.KeyBinder.BindToCommand(Keys.F7, "Edit.Bookmarks.Previous"); //Go to the previous bookmark
            elem.Control.KeyBinder.BindToCommand(Keys.F8, "Edit.Bookmarks.Next"); //Go to next bookmark

            // Runs after the handlers and key bindings, so the element is fully wired before
            // images and formats are applied.
            addContextChoiceImages(elem);
            setLanguageFormats(elem);
            setIdentifierFormats(elem);
        }

        /// <summary>
        /// Lays out the child controls by hand, with the proposal panel docked at the right of the
        /// tab control. Nothing happens until both editorTabControl and proposalControl exist.
        /// </summary>
        private void setNewSizes()
        {
            if (editorTabControl != null && proposalControl != null)
            {
                this.editorToolbar.Size = new System.Drawing.Size(this.ClientRectangle.Width, this.editorToolbar.Height);
                // The toolbar height is reduced by 2 and the tab control height gets +2 back, so
                // the tab control overlaps the toolbar's bottom 2 pixels.
                int toolbarHeight = editorToolbar.Height - 2;
                int statusHeight = editorStatusBar.Height;
                int pWidth = proposalControl.Width;
                int minWidth = 300;

                // Example: ClientSize.Width 1000 and pWidth 250 leave 750 > 300, so the tab
                // control is 750 wide and the panel starts at x 750. With width 500, 250 is not
                // above 300, so the else branch holds the tab control at 300 and the panel at x
                // 300, reaching past the client edge.
                if ((ClientSize.Width - pWidth) > minWidth)
                {
                    editorTabControl.Size = new System.Drawing.Size(ClientSize.Width - pWidth, ClientSize.Height - toolbarHeight - statusHeight + 2);
                    editorTabControl.Location = new Point(0, toolbarHeight);
                    proposalControl.Location = new Point(ClientSize.Width - pWidth, toolbarHeight);
                    proposalControl.Size = new System.Drawing.Size(pWidth, ClientSize.Height - toolbarHeight);
                    this.editorStatusBar.Size = new System.Drawing.Size(ClientSize.Width - pWidth, editorStatusBar.Height);
                    this.editorStatusBar.Location = new Point(0, ClientSize.Height - statusHeight);
                    // 157 pixels are kept for the other status bar panels; in the narrow branch
                    // the file name panel is 300 - 157 = 143 wide.
                    this.statusBarFileNamePanel.Width = editorStatusBar.Width - 157;
                }
                else
                {
                    editorTabControl.Size = new System.Drawing.Size(minWidth, ClientSize.Height - toolbarHeight - statusHeight + 2);
                    editorTabControl.Location = new Point(0, toolbarHeight);
                    proposalControl.Location = new Point(minWidth, toolbarHeight);
                    proposalControl.Size = new System.Drawing.Size(pWidth, ClientSize.Height - toolbarHeight);
                    this.routineProposalTree.Size = new System.Drawing.Size(pWidth, ClientSize.Height - toolbarHeight);
                    this.editorStatusBar.Size = new System.Drawing.Size(minWidth, editorStatusBar.Height);
                    this.editorStatusBar.Location = new Point(0, ClientSize.Height - statusHeight);
                    this.statusBarFileNamePanel.Width = minWidth - 157;
                }

                // All three trees share the panel's client area minus its tab strip, so they match
                // whichever tab is shown. This overrides the tree size set in the narrow branch
                // above.
                routineProposalTree.Size = new System.Drawing.Size(proposalControl.ClientSize.Width,
                    proposalControl.ClientSize.Height - proposalControl.TabsAreaRect.Height);
                typeProposalTree.Size = routineProposalTree.Size;
                variableProposalTree.Size = routineProposalTree.Size;
            }
        }

        /// <summary>
        /// Each fill method clears its own tree first, so the three can be refreshed again without
        /// doubling nodes.
        /// </summary>
        private void fillProposalTrees()
        {
            fillTypeProposalTree();
            fillRoutineProposalTree();
            fillVariableProposalTree();
        }

        /// <summary>
        /// Builds the routine tree from routines that carry a "macro" attribute. The dotted macro
        /// value is the category path, and the routine becomes a leaf under its last category.
        /// Routines whose "enable" attribute equals "_system.gRcDebugMode" are left out.
        /// </summary>
        private void fillRoutineProposalTree()
        {
            routineProposalTree.Nodes.Clear();

            // Keeps the first category node reached by a segment spelled exactly "STATEMENT"; the
            // basic statements are added under it once all routines are placed.
            ProposalNode statementTreeNode = null;

            FTLRoutine[] routines = systemSymbolTree.Routines;
            foreach (FTLRoutine routine in routines)
            {
                if (routine.ContainsAttribute("macro") &&
                 !(routine.ContainsAttribute("enable") &&
                    routine.GetAttributeValue("enable").Equals("_system.gRcDebugMode")))
                {
                    // Example: macro "Movement.Pos" gives the segments "Movement" and "Pos".
                    // "MOVEMENT" (rank 6) is found or created at the root, "POS" (rank 1) under
                    // it, and the routine leaf goes under "POS".
                    string[] categories = ((string)routine.GetAttributeValue("macro")).Split('.');

                    ProposalNode currentCategory = null;
                    int categoryIndex = 0;
                    foreach (string categoryWithOptionalShortKey in categories)
                    {
                        // When categoryExpr matches a segment, only its "Category" group names the
                        // category; otherwise the whole segment is used.
                        Match m = categoryExpr.Match(categoryWithOptionalShortKey);
                        string category = null;
                        if (m.Success)
                        {
                            category = m.Groups["Category"].Value;
                        }
                        else
                        {
                            category = categoryWithOptionalShortKey;
                        }

                        categoryIndex++;

                        // Node text is the translated upper-case name, and findOrCreateCategory
                        // matches on that text. Two categories whose translations are equal
                        // therefore merge into one node.
                        string translation = Translate(category.ToUpper());
                        ProposalNode newCategory = new ProposalNode(translation);
                        newCategory.NodePos = getCategoryPosition(category.ToUpper());
                        if (currentCategory == null)
                        {
                            currentCategory = findOrCreateCategory(newCategory, routineProposalTree.Nodes);
                        }
                        else
                        {
                            currentCategory = findOrCreateCategory(newCategory, currentCategory.Nodes);
                        }

                        // The comparison is case-sensitive on the untranslated segment, while the
                        // rank lookup uses the upper-cased name. A segment "Statement" gets rank
                        // 10 but is not taken as the statement node.
                        if (category.Equals("STATEMENT") && statementTreeNode == null)
                        {
                            statementTreeNode = currentCategory;
                        }

                        // The leaf is added only after the last segment. A routine with no
                        // parameters inserts "Name()"; otherwise the text stops at "(" for the
                        // arguments to follow.
                        if (categoryIndex == categories.Length)
                        {
                            ProposalNode routineNode = new ProposalNode(routine.Name);
                            if(routine.ParameterList.Count == 0)
                            {
                                routineNode.CodeString = routine.Name + "()";
                            }
                            else
                            {
                                routineNode.CodeString = routine.Name + "(";
                            }
                            setTagIfAvailable(routineNode, routine, "routinecomment", false);
                            insertNodeAlphabetically(currentCategory.Nodes, routineNode);
                        }
                    }
                }
            }

            // Basic statements appear only if some routine's macro path contained a STATEMENT
            // segment.
            if (statementTreeNode != null)
            {
                addBasicStatements(statementTreeNode.Nodes);
            }
        }

        /// <summary>
        /// Merges the fixed statement templates into the statement category in alphabetical order,
        /// among the routine leaves already there.
        /// </summary>
        private void addBasicStatements(TreeNodeAdvCollection nodes)
        {
            ArrayList codeNodes = createBasicStatementNodes();
            foreach (ProposalNode childNode in codeNodes)
            {
                insertNodeAlphabetically(nodes, childNode);
            }
        }

        /// <summary>
        /// Returns 16 statement template nodes. Each has display text, the text to insert in
        /// CodeString, and a translated tooltip in Tag. The $$nl$$ and $$cp$$ markers are stored as
        /// written. The IF, WHILE and LOOP templates also hold real "\n\t" line breaks for an
        /// indented empty body.
        /// </summary>
        private ArrayList createBasicStatementNodes()
        {
            ArrayList res = new ArrayList();
            ProposalNode node = new ProposalNode("CALL ...");
            node.CodeString = "$$nl$$CALL $$cp$$";
            node.Tag = Translate("BasicStatementToolTip_CALL");
            res.Add(node);

            node = new ProposalNode("RUN ...");
            node.CodeString = "$$nl$$RUN $$cp$$$$nl$$";
            node.Tag = Translate("BasicStatementToolTip_RUN");
            res.Add(node);

            node = new ProposalNode("DO ...");
            node.CodeString = " DO ";
            node.Tag = Translate("BasicStatementToolTip_DO");
            res.Add(node);

            node = new ProposalNode("KILL ...");
            node.CodeString = "$$nl$$KILL $$cp$$$$nl$$";
            node.Tag = Translate("BasicStatementToolTip_KILL");
            res.Add(node);

            node = new ProposalNode("... := ...");
            node.CodeString = " := ";
            node.Tag = Translate("BasicStatementToolTip_Assignment");
            res.Add(node);

            node = new ProposalNode("// ...");
            node.CodeString = "// ";
            node.Tag = Translate("BasicStatementToolTip_Comment");
            res.Add(node);

            node = new ProposalNode("WAIT ...");
            node.CodeString = "$$nl$$WAIT $$cp$$$$nl$$";
            node.Tag = Translate("BasicStatementToolTip_WAIT");
            res.Add(node);

            node = new ProposalNode("LABEL ...");
            node.CodeString = "$$nl$$LABEL $$cp$$$$nl$$";
            node.Tag = Translate("BasicStatementToolTip_LABEL");
            res.Add(node);

            node = new ProposalNode("GOTO ...");
            node.CodeString = "$$nl$$GOTO $$cp$$$$nl$$";
            node.Tag = Translate("BasicStatementToolTip_GOTO");
            res.Add(node);

            node = new ProposalNode("IF ... GOTO ...");
            node.CodeString = "$$nl$$IF $$cp$$ GOTO $$nl$$";
            node.Tag = Translate("BasicStatementToolTip_IFGOTO");
            res.Add(node);

            node = new ProposalNode("IF ... THEN ... END_IF");
            node.CodeString = "$$nl$$IF $$cp$$ THEN\n\t\nEND_IF$$nl$$";
            node.Tag = Translate("BasicStatementToolTip_IF");
            res.Add(node);

            node = new ProposalNode("ELSE");
            node.CodeString = "$$nl$$ELSE$$nl$$";
            node.Tag = Translate("BasicStatementToolTip_ELSE");
            res.Add(node);

            node = new ProposalNode("ELSIF ... THEN");
            node.CodeString = "$$nl$$ELSIF $$cp$$ THEN$$nl$$";
            node.Tag = Translate("BasicStatementToolTip_ELSEIF");
            res.Add(node);

            node = new ProposalNode("WHILE ... DO ... END_WHILE");
            node.CodeString = "$$nl$$WHILE $$cp$$ DO\n\t\nEND_WHILE$$nl$$";
            node.Tag = Translate("BasicStatementToolTip_WHILE");
            res.Add(node);

            node = new ProposalNode("LOOP");
            node.CodeString = "$$nl$$LOOP $$cp$$ DO\n\t\nEND_LOOP$$nl$$";
            node.Tag = Translate("BasicStatementToolTip_LOOP");
            res.Add(node);

            node = new ProposalNode("RETURN");
            node.CodeString = "$$nl$$RETURN$$nl$$";
            node.Tag = Translate("BasicStatementToolTip_RETURN");
            res.Add(node);

            return res;
        }

        /// <summary>
        /// Returns the existing child whose Text equals node.Text, so the passed node is dropped.
        /// Only when no child matches is node inserted by rank and returned. This keeps each
        /// category path unique per level.
        /// </summary>
        private ProposalNode findOrCreateCategory(ProposalNode node, TreeNodeAdvCollection nodes)
        {
            //prüfen, ob diese Kategorie bereits vorhanden ist ->
            //dann muss diese nicht doppelt angelegt werden
            bool inserted = false;

            foreach (ProposalNode currentNode in nodes)
            {
                if (currentNode.Text.Equals(node.Text))
                {
                    inserted = true;
                    node = currentNode;
                    break;
                }
            }
            if (!inserted)
            {
                insertCategorySorted(nodes, node);
            }
            return node;
        }

        /// <summary>
        /// Inserts childNode before the first node whose NodePos is 0 and whose text sorts at or
        /// after its text; if none does, it is appended. Nodes with a nonzero NodePos are counted
        /// but never compared. Example: [A(0), Math(5), C(0)] plus "B" puts B at index 2, between
        /// Math and C.
        /// </summary>
        private void insertNodeAlphabetically(TreeNodeAdvCollection nodes, ProposalNode childNode)
        {
            bool inserted = false;
            int count = 0;
            string nodeText = childNode.Text;

            foreach (ProposalNode currentNode in nodes)
            {
                if (currentNode.NodePos == 0 && currentNode.Text.CompareTo(nodeText) >= 0)
                {
                    nodes.Insert(count, childNode);
                    inserted = true;
                    break;
                }
                count++;
            }
            if (!inserted)
            {
                nodes.Add(childNode);
            }
        }

        /// <summary>
        /// Inserts before the first node whose NodePos is at or above the new one, so equal ranks
        /// put the newer node first. Example: [SYSTEMFUNCTIONS(1), DRIVES(3)] plus MATH(5) appends
        /// MATH, and a later TRIGGER(1) goes to index 0.
        /// </summary>
        private void insertCategorySorted(TreeNodeAdvCollection nodes, ProposalNode childNode)
        {
            bool inserted = false;
            int count = 0;

            foreach (ProposalNode currentNode in nodes)
            {
                if (currentNode.NodePos >= childNode.NodePos)
                {
                    nodes.Insert(count, childNode);
                    inserted = true;
                    break;
                }
                count++;
            }
            if (!inserted)
            {
                nodes.Add(childNode);
            }
        }

        /// <summary>
        /// Maps an upper-case category name to its sibling sort rank. Unknown names get 0 and so go
        /// in front of ranked siblings. TRIGGER, POS and REFSYS share rank 1 with SYSTEMFUNCTIONS,
        /// which only matters when they sit in the same collection.
        /// </summary>
        private int getCategoryPosition(string category)
        {
            switch (category)
            {
                case "SYSTEMFUNCTIONS":
                    return 1;
                case "TECHNOLOGYOPTIONS":
                    return 2;
                case "DRIVES":
                    return 3;
                case "DYNAMICS":
                    return 4;
                case "MATH":
                    return 5;
                case "MOVEMENT":
                    return 6;
                case "NEWS":
                    return 7;
                case "PLCINTERFACE":
                    return 8;
                case "ROBOT":
                    return 9;
                case "STATEMENT":
                    return 10;
                case "TRIGGER":
                    return 1;
                case "POS":
                    return 1;
                case "REFSYS":
                    return 1;
                default:
                    return 0;
            }
        }

        /// <param name="rootNodes">The nodes to evaluate.</param>
        /// <returns>A list of strings containing the paths to nodes which are expanded. Default path separator: '|'.</returns>
        private ArrayList GetExpandedNodePaths(TreeNodeAdvCollection rootNodes)
        {
            // Recurses only into expanded nodes, so a node under a collapsed parent is never
            // recorded even if it is itself expanded. Example: expanded A > B > C gives "A",
            // "A|B", "A|B|C", parents before children.
            ArrayList expandedNodes = new ArrayList();

            foreach (ProposalNode o in rootNodes)
            {
                if (o.Expanded == false) continue;

                expandedNodes.Add(o.Text);

                if (o.Nodes.Count > 0)
                {
                    ArrayList childExpandedNodes = GetExpandedNodePaths(o.Nodes);

                    if (childExpandedNodes.Count > 0)
                    {
                        foreach (string node in childExpandedNodes)
                        {
                            // Node text is joined with '|' unescaped, so a text that contains '|'
                            // cannot be told apart from a separator when the path is split again.
                            expandedNodes.Add(o.Text + "|" + node);
                        }
                    }
                }
            }

            return expandedNodes;
        }

        /// <param name="expandedNodePaths">The array of strings containing the paths of nodes that are to be expanded.</param>
        private void ExpandProposalNodesByPath(ArrayList expandedNodePaths)
        {
            // Paths are handled in list order. For a list from GetExpandedNodePaths, each parent
            // is expanded before its children.
            foreach(string path in expandedNodePaths)
            {
                ProposalNode node = GetProposalNodeByPath(path);

                if (node != null)
                    node.Expand();
            }
        }

        /// <returns>The ProposalNode at the end of path, or null if this ProposalNode could not be found.</returns>
        private ProposalNode GetProposalNodeByPath(string path)
        {
            // Always resolves against variableProposalTree, whatever tree the paths came from.
            // Each segment picks the last sibling with that text, since the inner loop does not
            // stop at the first match.
            string[] nodePath = path.Split('|');

            ProposalNode node = null;
            TreeNodeAdvCollection rootNodes = variableProposalTree.Nodes;
            foreach (string expectedNodeText in nodePath)
            {
                ProposalNode tmpNode = null;
                foreach (ProposalNode pn in rootNodes)
                {
                    if (pn.Text.Equals(expectedNodeText))
                    {
                        tmpNode = pn;
                    }
                }

                // Descends only into a matched node that has children. A missing segment or a
                // childless node ends the walk, and the last node with children is returned.
                // Example: for "Globals|INT" with an empty INT node, Globals is returned; null
                // comes back if the first segment does not resolve.
                if (tmpNode != null && tmpNode.Nodes.Count > 0)
                {
                    rootNodes = tmpNode.Nodes;
                    node = tmpNode;
                }
                else
                {
                    break;
                }
            }

            return node;
        }

        /// <summary>
        /// Rebuilds the variable tree. The system variables node is always added, and the global,
        /// project and local groups depend on projectName and editorState.
        /// </summary>
        private void fillVariableProposalTree()
        {
            variableProposalTree.Nodes.Clear();

            System.Collections.Generic.List<FTLVariable> systemVariables = new System.Collections.Generic.List<FTLVariable>();
            System.Collections.Generic.List<FTLVariable> globalVariables = new System.Collections.Generic.List<FTLVariable>();
            System.Collections.Generic.List<FTLVariable> localVariables = new System.Collections.Generic.List<FTLVariable>();
            System.Collections.Generic.List<FTLVariable> programVariables = new System.Collections.Generic.List<FTLVariable>();

            // System variables of type PLCPROGTABLE are left out, as are those whose "hide"
            // attribute holds one of the three listed values.
            foreach (FTLVariable variable in systemSymbolTree.Variables)
            {
                if (variable.Type.Name.Equals("PLCPROGTABLE"))
                {
                    continue;
                }
                if (variable.ContainsAttribute("hide") &&
                    (variable.GetAttributeValue("hide").Equals("_system.booleanTrue") ||
                    variable.GetAttributeValue("hide").Equals("TRUE") ||
                    variable.GetAttributeValue("hide").Equals("_system.gRcHideDebugUtils")))
                {
                    continue;
                }
                systemVariables.Add(variable);
            }

            // The lists are copied because fillVariableSubNode sorts the list it is given in
            // place.
            foreach (FTLVariable variable in globalVarsElement.UserVariables)
            {
                globalVariables.Add(variable);
            }
            foreach (FTLVariable variable in projectVarsElement.UserVariables)
            {
                programVariables.Add(variable);
            }
            foreach (FTLVariable variable in variableElement.UserVariables)
            {
                localVariables.Add(variable);
            }

            ProposalNode systemVariableNode = new ProposalNode(
                Translate("Editor_System_Variables"));
            variableProposalTree.Nodes.Add(systemVariableNode);
            fillVariableSubNode(systemVariables, systemVariableNode);

            ProposalNode globalsNode = new ProposalNode(
                Translate(STR_GLOBAL_VARS));
            ProposalNode localsNode = new ProposalNode(
                Translate(STR_LOCAL_VARS));
            ProposalNode projectsNode = new ProposalNode(
                Translate(STR_PROJECT_VARS));

            // only show global and local nodes, if project name is not empty
            if (!string.IsNullOrEmpty(projectName))
            {
                variableProposalTree.Nodes.Add(globalsNode);

                // global
                if (projectName.ToLower().Equals("_global.tt"))
                {
                    // local
                    if (editorState == EditorState.PROGRAM)
                    {
                        fillVariableSubNode(programVariables, globalsNode);
                        variableProposalTree.Nodes.Add(localsNode);
                        fillVariableSubNode(localVariables, localsNode);
                    }
                    else
                    {
                        fillVariableSubNode(localVariables, globalsNode);
                    }
                }
                // standard project
                else
                {
                    // An ordinary project shows globals, project and local variables as three
                    // sibling groups, each under its own node.
                    fillVariableSubNode(globalVariables, globalsNode);
                    variableProposalTree.Nodes.Add(projectsNode);
                    fillVariableSubNode(programVariables, projectsNode);
                    variableProposalTree.Nodes.Add(localsNode);
                    fillVariableSubNode(localVariables, localsNode);
                }
            }
        }

        /// <summary>
        /// Fills subNode with an overview node at index 0 plus one node per distinct variable type,
        /// sorted. Each variable then goes under both the overview node and its type node. With an
        /// empty list only the empty overview node is added.
        /// </summary>
        private void fillVariableSubNode(System.Collections.Generic.List<FTLVariable> variables, ProposalNode subNode)
        {
            System.Collections.Generic.List<FTLType> types = new System.Collections.Generic.List<FTLType>();
            foreach (FTLVariable variable in variables)
            {
                if (!types.Contains(variable.Type))
                {
                    types.Add(variable.Type);
                }
            }
            // List.Sort uses FTLType's default comparer; a type that is not comparable makes Sort
            // throw InvalidOperationException.
            types.Sort();

            // Type nodes are keyed by type name. Two distinct types with the same name make
            // Dictionary.Add throw ArgumentException, and every variable's type must be in the map
            // for the lookup below.
            System.Collections.Generic.Dictionary<string, ProposalNode> subSubNodes = new System.Collections.Generic.Dictionary<string, ProposalNode>(types.Count);
            foreach (FTLType type in types)
            {
                ProposalNode typeNode = new ProposalNode(type.Name);
                typeNode.Tag = getTypeTagString(type);
                subNode.Nodes.Add(typeNode);
                subSubNodes.Add(type.Name, typeNode);
            }
            ProposalNode overviewNode = new ProposalNode(Translate("Editor_All_Types"));
            subNode.Nodes.Insert(0, overviewNode);

            variables.Sort(delegate(FTLVariable x, FTLVariable y)
            {
                return x.Name.CompareTo(y.Name);
            });

            // Events on the target collections are suspended during the bulk add and resumed with
            // true afterwards.
            overviewNode.Nodes.SuspendEvents();
            foreach (ProposalNode pn in subSubNodes.Values)
            {
                pn.Nodes.SuspendEvents();
            }

            foreach (FTLVariable variable in variables)
            {
                ProposalNode varNode = new ProposalNode(variable.Name);
                varNode.CodeString = variable.Name;

                // The clone for the overview node is taken while Tag holds the type-prefixed
                // tooltip. Tag is then reset to the plain comment for the copy under the type
                // node.
                setVarTagIfAvailable(varNode, variable, "varcomment", true);
                overviewNode.Nodes.Add((TreeNodeAdv)varNode.Clone());
                setVarTagIfAvailable(varNode, variable, "varcomment", false);
                subSubNodes[variable.Type.Name].Nodes.Add(varNode);
            }
            overviewNode.Nodes.ResumeEvents(true);
            foreach (ProposalNode pn in subSubNodes.Values)
            {
                pn.Nodes.ResumeEvents(true);
            }
        }

        /// <summary>
        /// Lists every system type except those marked "no_var" and abstract block types,
        /// alphabetically, with the type name as the text to insert.
        /// </summary>
        private void fillTypeProposalTree()
        {
            typeProposalTree.Nodes.Clear();

            FTLType[] systemTypes = systemSymbolTree.Types;
            foreach (FTLType type in systemTypes)
            {
                //falls der Typ verborgen oder abstract ist auslassen
                if (!type.ContainsAttribute("no_var") &&
                    (!(type is FTLTypeBlock) || !((FTLTypeBlock)type).IsAbstract))
                {
                    ProposalNode typeNode = new ProposalNode(type.Name);
                    typeNode.CodeString = type.Name;
                    setTagIfAvailable(typeNode, type, "typecomment", false);
                    insertNodeAlphabetically(typeProposalTree.Nodes, typeNode);
                }
            }
        }

        /// <summary>
        /// Tag gets the raw attribute value, or the translated "not available" text when the entity
        /// lacks the attribute.
        /// </summary>
        private void setTagIfAvailable(ProposalNode childNode, FTLEntity entity, string attributeName, bool prefixType)
        {
            if (entity.ContainsAttribute(attributeName))
            {
                childNode.Tag = entity.GetAttributeValue(attributeName);
            }
            else
            {
                childNode.Tag = Translate("ToolTip_NotAvailable");
            }
        }

        /// <summary>
        /// Gives the type description for a type node's tooltip. The checks run array, block,
        /// structured in that order, so a type matching more than one gets the first label; any
        /// other type shows its own name.
        /// </summary>
        private string getTypeTagString(FTLType type)
        {
            if (type is FTLTypeArray)
            {
                FTLTypeArray array = type as FTLTypeArray;
                return getArrayTypeString(array);
            }
            else if (type is FTLTypeBlock)
            {
                return "BLOCK";
            }
            else if (type is FTLTypeStructured)
            {
                return "STRUCT";
            }
            return type.Name;
        }

        /// <summary>
        /// Example: dimensions with DimText "d1" and "d2" of element type INT give "ARRAY [d1, d2]
        /// OF INT", and with HoldsReferences "ARRAY [d1, d2] OF MAPTO INT". The Substring cut drops
        /// the trailing ", ", so at least one dimension is assumed.
        /// </summary>
        private static string getArrayTypeString(FTLTypeArray array)
        {
            string arrayTypeString = "ARRAY [";
            foreach (FTLTypeArray.FTLArrayDimension dim in array.Dimensions)
            {
                arrayTypeString += dim.DimText + ", ";
            }
            arrayTypeString = arrayTypeString.Substring(0, arrayTypeString.Length - 2) + "] OF ";

            if (array.HoldsReferences)
            {
                arrayTypeString += "MAPTO ";
            }

            arrayTypeString += array.ArrayType.Name;

            return arrayTypeString;
        }

        /// <summary>
        /// Builds a variable tooltip. With prefixType it is the type text, plus " - " and the
        /// comment when the attribute holds a non-empty string. Without prefixType it is the raw
        /// attribute value, or an empty string when the attribute is missing.
        /// </summary>
        private static void setVarTagIfAvailable(ProposalNode childNode, FTLVariable var, string attributeName, bool prefixType)
        {
            string typeString = string.Empty;
            if (prefixType)
            {
                // Example: a reference variable of named array type Matrix gives "MAPTO Matrix :
                // ARRAY [d1] OF REAL". An unnamed array type leaves out the "Matrix : " part.
                if (var.IsReference)
                {
                    typeString = "MAPTO ";
                }
                    
                if (var.Type is FTLTypeArray)
                {
                    if(!(var.Type as FTLTypeArray).IsUnnamed)
                    {
                        typeString += var.Type.Name + " : ";
                    }
                    typeString += getArrayTypeString(var.Type as FTLTypeArray);
                }
                else
                {
                    typeString += var.Type.Name;
                }
            }

            // Tooltipp besteht aus Variablentyp + Kommentar

            if (var.ContainsAttribute(attributeName))
            {
                if (prefixType)
                {
                    // A value that is not a string counts as empty here, so the tooltip is the
                    // type text alone.
                    string aux = var.GetAttributeValue(attributeName) as string;
                    if (aux != null && aux.Length > 0)
                    {
                        childNode.Tag = typeString + " - " + aux;
                    }
                    else
                    {
                        childNode.Tag = typeString;
                    }
                }
                else
                {
                    childNode.Tag = var.GetAttributeValue(attributeName);
                }
            }
            else
            {
                childNode.Tag = typeString;
            }
        }

        /// <summary>
        /// Any control other than the program element's, including one that belongs to neither tab,
        /// maps to variableElement.
        /// </summary>
        private EditorTabElement determineEditorTabElement(TORNETOREditControl control)
        {
            if (control.Equals(programElement.Control))
            {
                return programElement;
            }
            else
            {
                return variableElement;
            }
        }

        /// <summary>
        /// Unlike the overload above, returns null when sender matches neither tab's internal
        /// control, so callers must check for null.
        /// </summary>
        private EditorTabElement determineEditorTabElement(FileEditControl sender)
        {
            if (programElement.Control.IsFileEditControlEqualToInternalControl(sender))
            {
                return programElement;
            }
            else if (variableElement.Control.IsFileEditControlEqualToInternalControl(sender))
            {
                return variableElement;
            }
            else
            {
                return null;
            }
        }

        private void openContextPrompt()
        {
            // Locks on this control instance, so concurrent calls cannot interleave the close and
            // the show. The finally releases the lock even if showing the prompt throws.
            Monitor.Enter(this);
            try
            {
                // A prompt already open is closed first, so the prompt is shown anew rather than
                // left as it was.
                if (currentElement.Control.ContextPromptVisible)
                {
                    currentElement.Control.CloseContextPrompt();
                }

                currentElement.Control.ShowContextPrompt();
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        #endregion
    }
}
