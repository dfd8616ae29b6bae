/*
 * Event handlers that connect the editor's edit controls, tab controls, proposal trees and compile
 * timer to the shared editor state. The context prompt handler works out which parameter of the
 * shown signature to bold. In program and routine code it counts commas outside quotes; elsewhere
 * it parses the current line with FTLInitialisationParser. KeyDown and KeyUp work as a pair:
 * KeyDown suspends cursor position recording, clears error marks and sets ignoreEnter, and KeyUp
 * resumes recording, auto-indents and reopens the prompt when requestReopenContextPrompt was set.
 * Text changes restart compileTimer, whose ticks run the pending compile requests.
 */
using System;
using System.IO;
using System.Text;
using System.Drawing;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Diagnostics;

using Syncfusion.Tools.Windows;
using Syncfusion.Windows.Forms.Localization;
using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Edit;
using Syncfusion.Windows.Forms.Edit.Enums;
using Syncfusion.Windows.Forms.Edit.Interfaces;
using Syncfusion.Windows.Forms.Edit.Forms.Popup;
using Syncfusion.Windows.Forms.Edit.Implementation;
using Syncfusion.Windows.Forms.Tools;
using Syncfusion.Windows.Forms.Edit.Utils;
using Syncfusion.Windows.Forms.Edit.Implementation.Config;

using Zallevia.Libraries.TeachLanguageEditor.Editor.Utilities;
using Zallevia.Libraries.TeachLanguageEditor.Editor.FTLScanner;
using Zallevia.Libraries.TeachLanguageEditor.Editor.FTLParser;
using Zallevia.Libraries.TeachLanguageEditor.Editor.FTLParser.Symboltable;
using Zallevia.Libraries.TeachLanguageEditor.Editor.FTLParser.Misc;
using Zallevia.Libraries.TeachLanguageEditor.Editor.FTLParser.Misc.Extension;
using Zallevia.Libraries.TeachLanguageEditor.Editor.FTLEntities;
using Zallevia.Libraries.TeachLanguageEditor.Editor.FTLEntities.Enums;

using Zallevia.Libraries.TeachLanguageEditor;
using Zallevia.Libraries.TeachLanguageEditor.EditorCompiler;

using Crownwood.DotNetMagic.Controls;
using Crownwood.DotNetMagic.Common;


namespace Zallevia.Libraries.TeachLanguageEditor.Editor
{
    public partial class Editor : System.Windows.Forms.UserControl, IEditor
    {
        #region eLinkTools
        /// <summary>
        /// Updates the bold (current parameter) entry of the selected context prompt item from the
        /// cursor position, or rebuilds the prompt text for declarations, so it runs on every
        /// prompt refresh while the prompt is open.
        /// </summary>
        private void control_ContextPromptUpdate(object sender, Syncfusion.Windows.Forms.Edit.ContextPromptUpdateEventArgs e)
        {
            // With no selected item there is nothing to bold, and returning here keeps the later
            // SelectedItem.BoldedItems accesses from running on null.
            if (e.List.SelectedItem == null)
            {
                return;
            }

            ILexem parentCutedDrodperLexem;
            // The out parameter yields a second lexem whose config is checked below together with
            // the dropper's parent config when deciding whether the cursor is inside a routine
            // call.
            ILexem dropper = getCurrentContextPromptDropper(out parentCutedDrodperLexem);
            if (dropper != null)
            {
                // A dropper at a different column than the one recorded for the open prompt means
                // the cursor is in another call, so instead of updating a stale list the flag asks
                // control_KeyUp to reopen the prompt after the key is handled.
                if (dropper.Column != lastContextDropperLexem.Column)
                {
                    requestReopenContextPrompt = true;
                    return;
                }

                int parSetIndex = 0;
                bool isInRoutineName = false;

                // The cursor counts as inside a routine name when either the dropper's parent
                // config or the out lexem's own config has a format name starting with
                // STR_ROOT_KEY_ROUTINES.
                if (dropper.Config.ParentConfig.FormatName.StartsWith(STR_ROOT_KEY_ROUTINES))
                {
                    isInRoutineName = true;
                }
                else if (parentCutedDrodperLexem != null)
                {
                    if (parentCutedDrodperLexem.Config.FormatName.StartsWith(STR_ROOT_KEY_ROUTINES))
                    {
                        isInRoutineName = true;
                    }
                }

                // In the program tab or in a routine call, the parameter index is the number of
                // top-level commas between the dropper and the cursor.
                if (currentElement.Equals(programElement) || isInRoutineName)
                {
                    // diff is the number of characters from just after the dropper up to the
                    // cursor. For example, on the line f(a, b with dropper.Column 2 and
                    // CurrentColumn 7, diff is 4, Substring(2, 4) gives "a, b" and the one comma
                    // makes parSetIndex 1.
                    int diff = currentElement.Control.CurrentColumn - (dropper.Column + 1);
                    if (diff >= 0)
                    {
                        string parString = currentElement.Control.CurrentLineText;
                        // This guard keeps Substring inside the line. When it fails, or diff is
                        // negative, parSetIndex stays 0 and the first parameter is bolded.
                        if (parString.Length > 0 && dropper.Column > 0 && (dropper.Column + diff) <= parString.Length)
                        {
                            parString = parString.Substring(dropper.Column, diff);

                            // A double quote toggles isInString, so commas inside string literals
                            // are not counted: "x,y", z yields one counted comma and index 1.
                            bool isInString = false;
                            for (int i = 0; i < parString.Length; i++)
                            {
                                if (parString[i] == '\"')
                                {
                                    isInString = !isInString;
                                }
                                else if (parString[i] == ',' && !isInString)
                                {
                                    parSetIndex++;
                                }
                            }
                        }
                    }

                    // More commas than bolded items (or a negative index) clears the highlight
                    // instead of indexing past the end of BoldedItems.
                    if (parSetIndex > e.List.SelectedItem.BoldedItems.Count - 1 || parSetIndex < 0)
                    {
                        e.List.SelectedItem.BoldedItems.SelectedItem = null;
                    }
                    else
                    {
                        e.List.SelectedItem.BoldedItems.SelectedItem = e.List.SelectedItem.BoldedItems[parSetIndex];
                    }
                }
                else
                {
                    // In the declaration path parSetIndex starts at -1, so the prompt is
                    // highlighted only when the parser reports an index.
                    parSetIndex = -1;
                    // CurrentLine is treated as one-based here, hence the -1 when indexing
                    // SourceCodeLines.
                    string sourceLine = this.currentElement.SourceCodeLines[this.currentElement.Control.CurrentLine - 1];
                    bool inInitializationString;
                    string displayString = string.Empty;
                    FTLType type;
                    // FTLInitialisationParser reads from a stream, so the single source line is
                    // encoded with Encoding.Default and wrapped in a MemoryStream positioned at
                    // its start.
                    byte[] sourceLineByteArray = Encoding.Default.GetBytes(sourceLine);
                    MemoryStream memStream = new MemoryStream(sourceLineByteArray);
                    memStream.Position = 0;
                    FTLInitialisationParser parser = new FTLInitialisationParser(memStream);
                    // Scope and the system symbol tree's types are set before Parse so type names
                    // on the line can be resolved. The queries after Parse depend on that parse
                    // result.
                    parser.Scope = this.currentElement.VariableScope;
                    parser.PresetTypes(new ArrayList(this.systemSymbolTree.Types));

                    parser.Parse();

                    // Besides the type at the cursor column, the out flag reports whether the
                    // cursor lies inside the parenthesised initialization value.
                    type = parser.GetTypeUnderCursor(this.currentElement.Control.CurrentColumn, out inInitializationString);
                    // An unresolved type or an abstract block type gets no parameter highlight and
                    // leaves the prompt text unchanged.
                    if (type == null || (type is FTLTypeBlock && ((FTLTypeBlock)type).IsAbstract))
                    {
                        e.List.SelectedItem.BoldedItems.SelectedItem = null;
                    }
                    else
                    {
                        if (type is FTLTypeStructured)
                        {
                            // Inside a structured initialization the parser maps the cursor column
                            // to a field index, and the prompt shows the type name followed by :=
                            // and the parameter string in parentheses.
                            if (inInitializationString)
                            {
                                parSetIndex = parser.GetParameterIndexByColumn(this.currentElement.Control.CurrentColumn);
                                if (parSetIndex > e.List.SelectedItem.BoldedItems.Count - 1 || parSetIndex < 0)
                                {
                                    e.List.SelectedItem.BoldedItems.SelectedItem = null;
                                }
                                else
                                {
                                    e.List.SelectedItem.BoldedItems.SelectedItem = e.List.SelectedItem.BoldedItems[parSetIndex];
                                }
                                displayString = type.Name + " := (" + parser.GetParameterString(this.currentElement.Control.CurrentColumn) + ")";
                            }
                            else
                            {
                                // Outside the initialization value the parser's template for the
                                // structured type is shown instead.
                                displayString = parser.GetInitializationTemplateString(type);
                            }
                        }
                        else
                        {
                            displayString = type.Name;
                        }

                        // For an array initialization the index string for the cursor column is
                        // put in front of the text, so the prompt shows which element is being
                        // edited.
                        if (parser.Variable != null && parser.Variable.InitializationValue != null && parser.Variable.InitializationValue is FTLInitialisationArrayFields)
                        {
                            FTLInitialisationArrayFields currentArrayInit = (FTLInitialisationArrayFields)parser.Variable.InitializationValue;
                            displayString = currentArrayInit.GetArrayIndexStringByColumn(this.currentElement.Control.CurrentColumn) + " " + displayString;
                        }
                        // The list is cleared and refilled only when the text differs from the
                        // last one shown, so repeated refreshes at the same place keep the
                        // existing item and its bold state. Each new item is passed to
                        // parseContectPromptSubject.
                        if (string.IsNullOrEmpty(this.lastArrayContextPromptString) || !this.lastArrayContextPromptString.Equals(displayString))
                        {
                            this.lastArrayContextPromptString = displayString;
                            e.List.Clear();
                            ContextPromptItem parItem = e.List.Add(this.lastArrayContextPromptString);
                            this.parseContectPromptSubject(parItem);
                        }
                    }
                }
            }
            else
            {
                // Without a dropper no parameter can be identified, so any bold entry is cleared.
                e.List.SelectedItem.BoldedItems.SelectedItem = null;
            }
        }

        /// <summary>
        /// Switches currentElement to the element of the newly selected editor tab and swaps the
        /// proposal pages and toolbar and status bar state to match it.
        /// </summary>
        private void editorTabControl_SelectionChanged(Crownwood.DotNetMagic.Controls.TabControl sender, Crownwood.DotNetMagic.Controls.TabPage oldPage, Crownwood.DotNetMagic.Controls.TabPage newPage)
        {
            // The expanded nodes are captured before the proposal pages are cleared and re-added,
            // and restored at the end, so the variable tree keeps its expansion across tab
            // switches.
            ArrayList expandedNodePaths = this.GetExpandedNodePaths(this.variableProposalTree.Nodes);
            
            // Open popups belong to the old currentElement's control, so they are closed before
            // currentElement is reassigned.
            if (this.currentElement != null && this.currentElement.Control.ContextChoiceController.IsVisible)
            {
                this.currentElement.Control.CloseContextChoice();
            }
            if (this.currentElement != null && this.currentElement.Control.ContextPromptVisible)
            {
                this.currentElement.Control.CloseContextPrompt();
            }

            if (this.editorTabControl.SelectedTab != null)
            {
                // The variable tab offers type and variable proposals, and the program tab offers
                // routine and variable proposals.
                if (this.editorTabControl.SelectedTab.Equals(this.variableElement.TabPage))
                {
                    this.currentElement = this.variableElement;
                    this.proposalControl.TabPages.Clear();
                    this.proposalControl.TabPages.AddRange(new Crownwood.DotNetMagic.Controls.TabPage[] { this.typeProposalPage, this.variableProposalPage });
                }
                else if (this.editorTabControl.SelectedTab.Equals(this.programElement.TabPage))
                {
                    this.currentElement = this.programElement;
                    this.proposalControl.TabPages.Clear();
                    this.proposalControl.TabPages.AddRange(new Crownwood.DotNetMagic.Controls.TabPage[] { this.routineProposalPage, this.variableProposalPage });
                }
                // These steps run for any selected tab, even one matching neither element, in
                // which case they apply to the unchanged currentElement. The element is marked for
                // a fresh compile so its errors and proposals catch up with the switch.
                this.currentElement.CompilingRequest = EditorTabElement.RequestState.CompileNew;
                editorToolbar.ActiveStateMachine = this.currentElement.StateMachine;
                setStatusBarCurrentFile(this.currentElement);
                setStatusBarInsertMode(this.currentElement.Control);
                setStatusBarCursorPosition(this.currentElement.Control);
                setUndoRedoForwardBackwardState();
            }

            this.ExpandProposalNodesByPath(expandedNodePaths);
        }

        /// <summary>
        /// On a proposal page change, clears the tooltip of the first TreeViewAdv on the new page
        /// so a tooltip left from an earlier hover does not reappear.
        /// </summary>
        private void proposalControl_SelectionChanged(Crownwood.DotNetMagic.Controls.TabControl sender, Crownwood.DotNetMagic.Controls.TabPage oldPage, Crownwood.DotNetMagic.Controls.TabPage newPage)
        {
            if (sender.SelectedTab != null && sender.SelectedTab.Controls != null)
            {
                foreach (System.Windows.Forms.Control ctrl in sender.SelectedTab.Controls)
                {
                    if (ctrl is TreeViewAdv)
                    {
                        this.proposalToolTip.SetToolTip(ctrl, string.Empty);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Only TORNETOREditControl senders are handled; the control is mapped to its tab element
        /// before the shared text change logic runs.
        /// </summary>
        private void control_TextChanged(object sender, EventArgs e)
        {
            TORNETOREditControl control = sender as TORNETOREditControl;
            if (control != null)
            {
                EditorTabElement element = this.determineEditorTabElement(control);
                this.textChanged(element);
            }
        }

        /// <summary>
        /// Copies the control text into the element's SourceCode. Stopping and restarting
        /// compileTimer on each change delays the tick until typing pauses, and the timer is
        /// restarted only once the editor is opened.
        /// </summary>
        private void textChanged(EditorTabElement elem)
        {
            elem.SourceCode = elem.Control.Text;
            if (compileTimer != null)
            {
                compileTimer.Stop();
                if (this.editorOpened)
                {
                    compileTimer.Start();
                }
                // The change and compile flags are set only when compileTimer exists.
                // ParsingRequired is set for every element other than programElement.
                elem.TextChanged = true;
                elem.CompilingRequest = EditorTabElement.RequestState.CompileNew;
                if (elem != this.programElement)
                {
                    elem.ParsingRequired = true;
                }
            }
        }

        /// <summary>
        /// Tracks whether text is selected: the element's state machine is told, and the Copy and
        /// Cut context menu items of currentElement are enabled only while the selection is
        /// non-empty.
        /// </summary>
        private void control_SelectionChanged(object sender, EventArgs e)
        {
            EditorTabElement element = this.determineEditorTabElement((FileEditControl)sender);
            if (this.editorOpened && element != null)
            {
                if (element.Control.isEdtCodeAvailable)
                {
                    bool textIsSelected = element.Control.SelectedText.Length > 0;
                    element.StateMachine.SetTextSelectedState(textIsSelected);
                    currentElement.Control.ContextMenuManager.ContextMenuProvider.SetContextMenuItemEnabled(Localizer.DEF_MENU_COPY, textIsSelected);
                    currentElement.Control.ContextMenuManager.ContextMenuProvider.SetContextMenuItemEnabled(Localizer.DEF_MENU_CUT, textIsSelected);
                }
            }
        }

        /// <summary>
        /// Refreshes the insert or overwrite indicator of the status bar from currentElement.
        /// </summary>
        private void control_InsertModeChanged(object sender, EventArgs e)
        {
            setStatusBarInsertMode(currentElement.Control);
        }

        /// <summary>
        /// Fills the hover tooltip for the edit control only when no text was supplied yet. Routine
        /// comments come first, then declaration info resolved by scope, and any error at the
        /// hovered position is appended.
        /// </summary>
        private void control_UpdateContextToolTip(object sender, UpdateTooltipEventArgs e)
        {
            if (e != null && e.Text == string.Empty)
            {
                if (currentElement != null)
                {
                    // The first conversion only checks that the mouse lies at positive virtual
                    // coordinates. The second, with true, yields the line and column used for the
                    // lexem lookup, and an empty point means there is nothing to describe.
                    Point physicalPoint = currentElement.Control.PointToVirtualPosition(new Point(e.X, e.Y));
                    if (physicalPoint.X > 0 && physicalPoint.Y > 0)
                    {
                        Point pos = currentElement.Control.PointToVirtualPosition(new Point(e.X, e.Y), true);
                        if (pos.IsEmpty)
                        {
                            return;
                        }

                        ILexemLine lexemLine = currentElement.Control.GetLine(pos.Y);
                        if (lexemLine != null)
                        {
                            ILexem lexem = lexemLine.FindLexemByColumn(pos.X);

                            if (lexem != null && routineComments != null && lexemManager != null)
                            {
                                // Routine comments are keyed by the lexem's config ID and win over
                                // any declaration tooltip; their text passes through Translate.
                                if (routineComments.Contains(lexem.Config.ID))
                                {
                                    e.Text = this.Translate((string)routineComments[lexem.Config.ID]);
                                }
                                else
                                {
                                    if (lexem.Config.Equals(systemLex) || lexem.Config.Equals(systemLex) || lexem.Config.Equals(systemLex))
                                    {
                                        lexemConnector.LookupParsedEntity(lexem.Config).TypeString = this.Translate("Editor_Project");
                                    }

                                    // The scope comes from the qualifier before a dot. For
                                    // _system.x it is System and for _global.x it is Global. A
                                    // qualifier equal to the project name minus its last three
                                    // characters gives Project (ABCDEF matches ABC), and anything
                                    // else stays Local.
                                    FTLEntity.Scopes scope = FTLEntity.Scopes.Local;
                                    ILexem scopeIdentifier;
                                    // When the previous lexem is not a dot, scopeIdentifier stays
                                    // that previous lexem, which is what the LABEL and GOTO check
                                    // below inspects.
                                    scopeIdentifier = getPreviousLexemExcludingWhitespace(lexemLine, lexem.Column - 1);
                                    if (scopeIdentifier != null && scopeIdentifier.Text.Equals("."))
                                    {
                                        scopeIdentifier = getPreviousLexemExcludingWhitespace(lexemLine, scopeIdentifier.Column - 1);
                                        if (scopeIdentifier != null)
                                        {
                                            if (scopeIdentifier.Text.Equals("_system"))
                                            {
                                                scope = FTLEntity.Scopes.System;
                                            }
                                            else if (scopeIdentifier.Text.Equals("_global"))
                                            {
                                                scope = FTLEntity.Scopes.Global;
                                            }
                                            else if (scopeIdentifier.Text.Equals(this.projectName.Substring(0, this.projectName.Length - 3)))
                                            {
                                                scope = FTLEntity.Scopes.Project;
                                            }
                                        }
                                    }

                                    // The language lexems are copied into a List because
                                    // FindLexemWithCertainScopeByBeginBlock takes a list. The
                                    // lookup then finds the defining lexem with the same text in
                                    // the chosen scope.
                                    List<IConfigLexem> allLexems = new List<IConfigLexem>();
                                    foreach (IConfigLexem es in this.currentElement.Control.Language.Lexems)
                                    {
                                        allLexems.Add(es);
                                    }

                                    IConfigLexem refLexem = this.lexemConnector.FindLexemWithCertainScopeByBeginBlock(allLexems, lexem.Text, scope);
                                    if (refLexem != null)
                                    {
                                        // Because && binds tighter than ||, this reads as a LABEL
                                        // or GOTO before the word, or a defining lexem with
                                        // Operator format. Either case yields an empty tooltip.
                                        if (scopeIdentifier != null &&
                                            (scopeIdentifier.Text.Equals("LABEL") || scopeIdentifier.Text.Equals("GOTO"))
                                            || refLexem.Format.Name.Equals("Operator"))
                                        {
                                            e.Text = string.Empty;
                                        }
                                        else
                                        {
                                            e.Text = this.lexemConnector.GetToolTipString(refLexem);
                                        }
                                    }
                                    else
                                    {
                                        // Without a matching definition the tooltip comes from the
                                        // hovered lexem's own config.
                                        e.Text = this.lexemConnector.GetToolTipString(lexem.Config);
                                    }
                                }
                            }

                            // A column X matches when StartColumn <= X <= EndColumn, so
                            // StartColumn 4 and EndColumn 6 cover columns 4 to 6. Only the first
                            // matching error is shown, either alone or after " - ".
                            foreach (ErrorEntry ee in currentElement.Errors)
                            {
                                if (pos.Y == ee.Line && pos.X > (ee.StartColumn - 1) && pos.X <= ee.EndColumn)
                                {
                                    if (e.Text.Equals(string.Empty))
                                    {
                                        e.Text = this.translateErrorNumber(ee.ErrorNo, ee.Parameter);
                                    }
                                    else
                                    {
                                        e.Text += " - " + this.translateErrorNumber(ee.ErrorNo, ee.Parameter);
                                    }
                                    break;
                                }
                            }
                            // Normalizes a null result to empty so the control always receives a
                            // string.
                            if (e.Text == null)
                            {
                                e.Text = string.Empty;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Handles the second half of each keystroke: auto-indent after Enter, a dropper check
        /// after a dot, resuming position recording and a prompt reopen that ContextPromptUpdate
        /// requested.
        /// </summary>
        private void control_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // ignoreEnter is set in control_KeyDown when Enter confirmed a context choice
                // entry. That Enter skips auto-indent, and the flag is cleared so the next Enter
                // indents again.
                if (!this.ignoreEnter)
                {
                    this.autoIndentAfterKeyWord();
                }
                else
                {
                    this.ignoreEnter = false;
                }
            }
            else
            {
                // KeyCode2Char maps the key code to a character, and only a dot triggers the
                // manual dropper check.
                char position = this.KeyCode2Char((uint)e.KeyCode);

                if (position == '.')
                {
                    checkOnDropperManually();
                }
            }
            // This pairs with suspendPosRecording at the start of control_KeyDown, so the two
            // bracket each keystroke.
            resumePosRecording();
            // The flag is cleared before reopening, so a reopen happens once per request from
            // control_ContextPromptUpdate.
            if (this.requestReopenContextPrompt)
            {
                this.requestReopenContextPrompt = false;
                openContextPrompt();
            }
        }
        /// <summary>
        /// Handles the first half of each keystroke: error marks, casing correction on word-ending
        /// keys, Enter handling with the choice list, F1 help and the comma parameter prompt.
        /// </summary>
        private void control_KeyDown(object sender, KeyEventArgs e)
        {
            suspendPosRecording();

            #region suppress error markings
            // Modifier, navigation and function keys leave error marks and compile state alone.
            // Any other key may edit text, so it removes the error markings and requests a fresh
            // compile.
            switch (e.KeyCode)
            {
                case Keys.ShiftKey:
                case Keys.ControlKey:
                case Keys.Menu:
                case Keys.Pause:
                case Keys.Capital:
                case Keys.Escape:
                case Keys.Prior:
                case Keys.Next:
                case Keys.End:
                case Keys.Home:
                case Keys.Left:
                case Keys.Up:
                case Keys.Right:
                case Keys.Down:
                case Keys.Snapshot:
                case Keys.Scroll:
                case Keys.LWin:
                case Keys.RWin:
                case Keys.Apps:
                case Keys.F1:
                case Keys.F2:
                case Keys.F3:
                case Keys.F4:
                case Keys.F5:
                case Keys.F6:
                case Keys.F7:
                case Keys.F8:
                case Keys.F9:
                case Keys.F10:
                case Keys.F11:
                case Keys.F12:
                case Keys.Alt:
                    break;

                default:
                    unmarkErrors(currentElement);
                    currentElement.CompilingRequest = EditorTabElement.RequestState.CompileNew;
                    break;
            }
            #endregion

            // Space and Tab end a word, so its casing is corrected before the character is
            // inserted.
            if (e.KeyCode == Keys.Space || e.KeyCode == Keys.Tab)
            {
                replaceWithRightCasing();
            }
            else if (e.KeyCode == Keys.Enter)
            {
                // While the choice list is visible, Enter picks an entry, so casing and unindent
                // are skipped and ignoreEnter tells control_KeyUp to skip auto-indent too.
                if (!this.currentElement.Control.ContextChoiceController.IsVisible)
                {
                    replaceWithRightCasing();
                    this.autoUnindentAfterKeyWord();
                }
                else
                {
                    this.ignoreEnter = true;
                }
            }
            else if (e.KeyCode == Keys.F1)
            {
                // F1 opens help for the lexem at the cursor. On whitespace or no lexem past the
                // first column, the previous non-whitespace lexem is used, and with no usable text
                // the general Editor topic is shown.
                if (currentElement != null)
                {
                    if (currentElement.Control != null)
                    {
                        TORNETOREditControl control = currentElement.Control;
                        control.CloseContextTooltip();

                        int column = control.CurrentColumn;
                        ILexem lexem = control.CurrentLineInstance.FindLexemByColumn(column);
                        if ((lexem == null || lexem.Text == " " || lexem.Text == "\t") && column > 1)
                        {
                            lexem = getPreviousLexemExcludingWhitespace(currentElement.Control.CurrentLineInstance, currentElement.Control.CurrentColumn);
                        }

                        if (lexem != null && lexem.Text != null && !lexem.Text.Equals(string.Empty))
                        {
                            this.showStaticHelp(lexem.Text);
                        }
                        else
                        {
                            this.showStaticHelp("Editor");
                        }
                    }
                }
            }
            else
            {
                char character = this.KeyCode2Char((uint)e.KeyCode);

                switch (character)
                {
                    // A comma opens the parameter prompt unless it is typed inside a string. That
                    // is the case when the previous lexem has String format, or is a quote
                    // preceded by a String-format lexem, and the inner breaks leave the switch
                    // before ShowContextPrompt.
                    case ',':
                        replaceWithRightCasing();
                        if (!currentElement.Control.ContextPromptVisible)
                        {
                            ILexem spmm = getPreviousLexemExcludingWhitespace(currentElement.Control.CurrentLineInstance, currentElement.Control.CurrentColumn);
                            if (spmm != null)
                            {
                                if (spmm.Text.Equals("\""))
                                {
                                    spmm = getPreviousLexemExcludingWhitespace(currentElement.Control.CurrentLineInstance, spmm.Column - 1);
                                    if (spmm != null && spmm.Config.Format.Name.Equals("String"))
                                    {
                                        break;
                                    }
                                }
                                else
                                {
                                    if (spmm.Config.Format.Name.Equals("String"))
                                    {
                                        break;
                                    }
                                }
                            }                         
                            currentElement.Control.ShowContextPrompt();
                        }
                        break;

                    // These punctuation characters end an identifier, so they only trigger the
                    // casing correction.
                    case '.':
                    case '(':
                    case ')':
                    case '<':
                    case '>':
                    case '=':
                    case '*':
                    case '+':
                    case '-':
                    case ':':
                    case ';':
                    case '/':
                        replaceWithRightCasing();
                        break;
                }
            }
        }

        /// <summary>
        /// Records the press position in tree client coordinates and the node under it.
        /// proposalTree_MouseMove uses both to decide when to start a drag.
        /// </summary>
        private void proposalTree_MouseDown(object sender, MouseEventArgs e)
        {
            TreeViewAdv tree = sender as TreeViewAdv;
            if (tree != null)
            {
                this.lastTreeNodeMousePosition = tree.PointToClient(Cursor.Position);
                this.snappedNode = tree.GetNodeAtPoint(this.lastTreeNodeMousePosition);
            }
        }

        /// <summary>
        /// The (-1, -1) position with a null node marks that no drag is pending once the button is
        /// released.
        /// </summary>
        private void proposalTree_MouseUp(object sender, MouseEventArgs e)
        {
            this.lastTreeNodeMousePosition = new Point(-1, -1);
            this.snappedNode = null;
        }

        /// <summary>
        /// Inserts the double-clicked proposal's code string at the cursor of currentElement,
        /// replacing any selection, then focuses the editor.
        /// </summary>
        private void proposalTree_DoubleClick(object sender, EventArgs e)
        {
            TreeViewAdv tree = sender as TreeViewAdv;
            if (tree != null)
            {
                if (tree.ActiveNode != null && tree.ActiveNode is ProposalNode)
                {
                    if (this.currentElement != null && this.currentElement.Control != null)
                    {
                        TORNETOREditControl control = currentElement.Control;
                        ProposalNode pn = tree.ActiveNode as ProposalNode;
                        if (pn != null && pn.CodeString != null && pn.CodeString.Length > 0)
                        {
                            // Position recording is off while text is deleted and inserted, and it
                            // is resumed before CurrentPosition is set to the position
                            // PrepareDragDropText returned.
                            suspendPosRecording();

                            string str = pn.CodeString;
                            if (control.Selection != null)
                            {
                                control.DeleteText(this.currentElement.Control.Selection.Top, this.currentElement.Control.Selection.Bottom);
                            }
                            // PrepareDragDropText may rewrite str through ref and returns where
                            // the cursor should go, so str is inserted only after this call.
                            Point cursorPosition = this.currentElement.Control.PrepareDragDropText(ref str);
                            control.InsertText(this.currentElement.Control.CurrentLine, this.currentElement.Control.CurrentColumn, str);
                            control.Focus();
                            control.Select();

                            resumePosRecording();
                            control.CurrentPosition = cursorPosition;
                            // Text ending in an opening parenthesis, ignoring trailing whitespace,
                            // is a call, so the parameter prompt opens at once.
                            if (str.TrimEnd().EndsWith("("))
                            {
                                openContextPrompt();
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Starts a copy drag of the pressed proposal node once the left button has moved more than
        /// 3 pixels on either axis from the press point. From (10, 10), moving to (14, 10) starts a
        /// drag, but (13, 12) does not.
        /// </summary>
        private void proposalTree_MouseMove(object sender, MouseEventArgs e)
        {
            TreeViewAdv tree = sender as TreeViewAdv;
            if (tree != null)
            {
                if (e.Button == MouseButtons.Left && this.snappedNode != null)
                {
                    if (Math.Abs(e.X - this.lastTreeNodeMousePosition.X) > 3 || Math.Abs(e.Y - this.lastTreeNodeMousePosition.Y) > 3)
                    {
                        ProposalNode pn = this.snappedNode as ProposalNode;
                        if (pn != null && pn.CodeString != null && pn.CodeString.Length > 0)
                        {
                            tree.DoDragDrop(pn, DragDropEffects.Copy);
                            return;
                        }
                    }
                }

                // The node's Tag is cast to string and translated for the tooltip. SetToolTip is
                // called only when the text or the hovered node changed, and the tooltip is
                // cleared over untagged nodes or empty space.
                TreeNodeAdv tn = tree.GetNodeAtPoint(e.X, e.Y);
                if (tn != null)
                {
                    if (tn.Tag != null && ((string)tn.Tag).Length > 0)
                    {
                        string tooltip = this.Translate(tn.Tag.ToString());
                        if (!tooltip.Equals(this.proposalToolTip.GetToolTip(tree)) || this.lastMouseOverNode != tn)
                        {
                            this.proposalToolTip.SetToolTip(tree, tooltip);
                        }
                    }
                    else
                    {
                        if (!this.proposalToolTip.GetToolTip(tree).Equals(string.Empty))
                        {
                            this.proposalToolTip.SetToolTip(tree, string.Empty);
                        }
                    }
                }
                else
                {
                    if (!this.proposalToolTip.GetToolTip(tree).Equals(string.Empty))
                    {
                        this.proposalToolTip.SetToolTip(tree, string.Empty);
                    }
                }
                // Remembering the hovered node lets the next move tell a node change from the same
                // node.
                this.lastMouseOverNode = tn;
            }
        }

        /// <summary>
        /// Forgetting the node on leave makes the next hover over the same node count as a change
        /// and set its tooltip again.
        /// </summary>
        private void tree_MouseLeave(object sender, EventArgs e)
        {
            this.lastMouseOverNode = null;
        }

        /// <summary>
        /// Stores the cursor as (column, line) and updates the status bar. The position enters the
        /// element's history only while dontRecordPosChange is false. The toolbar state is then
        /// refreshed and any forced dropper dropped.
        /// </summary>
        private void control_CursorPositionChanged(object sender, EventArgs e)
        {
            EditorTabElement element = this.determineEditorTabElement((FileEditControl)sender);
            if (this.editorOpened && element != null)
            {
                element.ActualCursorPos = new Point(element.Control.CurrentColumn, element.Control.CurrentLine);
                setStatusBarCursorPosition(element.Control);

                if (!dontRecordPosChange)
                {
                    element.EnlistLastCursorPosition();
                }

                element.StateMachine.UpdateToolbarState();
                forcedDropper = null;
            }
        }

        /// <summary>
        /// Keeps the last mouse press position in control coordinates.
        /// </summary>
        private void control_MouseDown(object sender, MouseEventArgs e)
        {
            this.currentMouseClickPosition = new Point(e.X, e.Y);
        }

        /// <summary>
        /// Over the left margin (X from 1 to 15) and above the end of the text, shows a hint with
        /// the error of the hovered line when that line carries a custom bookmark, and hides the
        /// hint otherwise.
        /// </summary>
        private void control_MouseMove(object sender, MouseEventArgs e)
        {
            TORNETOREditControl branch = sender as TORNETOREditControl;
            EditorTabElement branchEl = this.determineEditorTabElement(branch);
            string tooltip = string.Empty;
            bool showTooltip = false;

            if (branch != null)
            {
                if (e.X > 0 && e.X < 16 && e.Y > 0)
                {
                    // The vertical limit is the bottom of the drawn position just after the last
                    // character, so moving below the text shows no hint.
                    RectangleF bracketFoldingPanelInformationSize = branch.Parser.VirtualToGraphical(branchEl.PositionBehindLastCharacter());
                    if (e.Y < bracketFoldingPanelInformationSize.Bottom && e.Y < (branch).ClientRectangle.Height)
                    {
                        // TextDrawOffset is added to X before the point is converted to a physical
                        // line, and that line is compared with the bookmark and error lines.
                        Point clickPointPhysicalPosition = branch.PointToPhysicalPosition(new Point(e.X + branch.TextDrawOffset, e.Y));
                        foreach (IBookmark bsk in this.currentElement.Control.CustomBookmarks)
                        {
                            if (bsk.Line.Equals(clickPointPhysicalPosition.Y))
                            {
                                foreach (ErrorEntry er in this.currentElement.Errors)
                                {
                                    if ((er.Line).Equals(clickPointPhysicalPosition.Y))
                                    {
                                        tooltip = this.translateErrorNumber(er.ErrorNo, er.Parameter);
                                        showTooltip = true;
                                        break;
                                    }
                                }
                                break;
                            }
                        }                        
                    }
                }
            }
            // The hint is shown again only when hidden or when its text changed, 16 pixels right
            // of and 10 below the mouse, and it is hidden once the pointer leaves a matching spot.
            if (showTooltip)
            {
                if (!hintToolTipShown || !hintToolTip.ToolTipText.Equals(tooltip))
                {
                    hintToolTip.ToolTipText = tooltip;
                    hintToolTip.Location = new Point(MousePosition.X + 16, MousePosition.Y + 10);
                    hintToolTip.ShowToolTip();
                    hintToolTipShown = true;
                }
            }
            else
            {
                if (hintToolTipShown)
                {
                    hintToolTip.Hide();
                    hintToolTipShown = false;
                }
            }
        }

        /// <summary>
        /// Undo and redo availability feeds the toolbar, so its state is recomputed for the
        /// sender's element.
        /// </summary>
        private void control_CanUndoRedoChanged(object sender, EventArgs e)
        {
            EditorTabElement element = this.determineEditorTabElement((FileEditControl)sender);
            if (this.editorOpened && element != null)
            {
                element.StateMachine.UpdateToolbarState();
            }
        }

        /// <summary>
        /// Each tick stops and restarts the timer so ticks keep coming while the control is not
        /// disposing.
        /// </summary>
        private void compileTimer_Tick(object sender, EventArgs e)
        {
            if (compileTimer != null)
            {
                compileTimer.Stop();
            }
            if (!this.Disposing)
            {
                compileTimer.Start();
                // secureCompileCounter counts ticks while any of the three compile counters is
                // non-zero and drops to 0 when all are zero. After 20 such ticks in a row, for
                // example with programCompileCounter stuck at 1, every counter is forced back to
                // 0.
                secureCompileCounter++;

                if (globalCompileCounter == 0 && projectCompileCounter == 0 && programCompileCounter == 0)
                {
                    secureCompileCounter = 0;
                }

                if (secureCompileCounter >= 20)
                {
                    globalCompileCounter = 0;
                    projectCompileCounter = 0;
                    programCompileCounter = 0;
                    secureCompileCounter = 0;
                    Debug.WriteLine("Reset all compile counters!");
                }

                // hasChanged is true when either file is open and altered. Compile requests run
                // only while the context choice list is hidden, so the list in use stays
                // undisturbed.
                bool hasChanged = (variableElement.StateMachine.EditorFileState == EditorStateMachine.FileState.OPENED_ALTERED || programElement.StateMachine.EditorFileState == EditorStateMachine.FileState.OPENED_ALTERED);
                if (currentElement.Control.ContextChoiceController != null && !currentElement.Control.ContextChoiceController.IsVisible)
                {
                    this.processCompileRequests(hasChanged);
                }
            }
        }

        /// <summary>
        /// Builds the printed page header from translated labels, project name, file name and page
        /// number, with a fixed headline height of 25.
        /// </summary>
        private void control_PrintHeader(object sender, PrintHeadlineEventArgs e)
        {
            e.Text = this.Translate("Editor_Printing_Project") + ": " + currentElement.ProjectName + " - " + this.Translate("Editor_Printing_File") + ": " + currentElement.FileName + " - " + this.Translate("Editor_Printing_Page") + ": " + e.PageNumber;
            e.HeadlineHeight = 25;
        }
        #endregion eLinkTools
    }
}
