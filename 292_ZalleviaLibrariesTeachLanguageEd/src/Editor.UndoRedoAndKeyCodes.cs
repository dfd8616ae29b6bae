using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Zallevia.Libraries.TeachLanguageEditor.Editor.FTLEntities;
using Zallevia.Libraries.TeachLanguageEditor.EditorCompiler;
using System;
using Syncfusion.Windows.Forms.Edit;
using Syncfusion.Windows.Forms.Edit.Enums;
using Syncfusion.Windows.Forms.Edit.Interfaces;
using Syncfusion.Windows.Forms.Edit.Implementation.Config;
using Crownwood.DotNetMagic.Controls;
using Crownwood.DotNetMagic.Common;
using System.Collections;
using Zallevia.Libraries.TeachLanguageEditor.Editor.FTLEntities.States.VariableStates;
using Zallevia.Libraries.TeachLanguageEditor.Editor.FTLEntities.StackKeepers;
using Syncfusion.Windows.Forms.Edit.Implementation.Parser;

namespace Zallevia.Libraries.TeachLanguageEditor.Editor
{
    /// <summary>
    /// 這是 Editor 類別，用於建立編輯器介面。
    /// </summary>
    public partial class Editor : UserControl, IEditor
    {
        /// <summary>
        /// gets text before cursor, deletes inserted text, gets text after cursor, calculates how many tabs and spaces after text it has to insert
        /// inserts tabs and spaces, gets text before cursor calculate how away the cursor from before, goes to the position where it was before the behindText was there
        /// and places the cursor in the right distance before the end of the inserted text from the text after the actual position.
        /// </summary>
        /// <param name="control">the control affected</param>
        /// <param name="textToAlignTo">The text to align to.</param>
        /// <param name="tabs">The tabs.</param>
        /// <param name="spaces">The spaces.</param>
        private void alignCurrentLine(TORNETOREditControl control, string textToAlignTo, out int tabs, out int spaces)
        {

            // Both outs stay zero when textToAlignTo is empty, so callers always receive a defined
            // count even if nothing was inserted.
            tabs = 0;
            spaces = 0;

            // After the loop this holds the index one past the first non-blank character, or the
            // full length plus one if the line is all blanks; the scan stops on the first visible character
            // but still counts it.
            int currentTabCount = 0;    // counts the tabs und spaces in the current line
            // Stays 1 for an empty line, so the space insert below then places the cursor at
            // column 2.
            int index = 1;
            string line = control.CurrentLineText;
            if (line.Length > 0)
            {
                char c;
                do
                {
                    // The increment happens before the loop test, so for "\t\tx" the loop reads
                    // three characters and leaves the count at 3.
                    c = line[currentTabCount++];
                }
                while ((currentTabCount < line.Length) && (c == '\t' || c == ' ')); // count spaces and tabs in the begin of the lien
                if (c == '\t' || c == ' ')
                {
                    currentTabCount++;
                }

                // The column is captured before the delete because deleting leading blanks shifts
                // every later column on the line to the left.
                int actualCursorPos = control.CurrentPosition.X;// set replace range positions look at the editor control source code for further detail

                // Columns are 1-based; the range from column 1 to column currentTabCount removes
                // the leading blanks in front of the first visible character.
                control.DeleteText(new Point(1, control.CurrentLine), new Point(currentTabCount, control.CurrentLine)); // delete the lines tabs and spaces of the begin of the line
                
                // Example: cursor at column 10 with two leading tabs, so currentTabCount is 3 and
                // the cursor moves to 10 - 3 + 1 = 8, keeping it on the same character.
                index = actualCursorPos - currentTabCount + 1;  // move the cursor number of deleted tabs and spaces to the left
                control.CurrentPosition = new Point(index, control.CurrentLine);    // set the moved position
            }

            if (textToAlignTo.Length > 0)   // aline to right position
            {
                // Counts come from the reference text, not from the current line, so the current
                // line takes the reference line's indentation.
                CalcLeadingSpaces(textToAlignTo, out tabs, out spaces); // compute how many tabs and spaces are in the given string textToAlignTo
                // CalcLeadingSpaces leaves spaces at 0 or 1, so at most one space is ever inserted
                // here.
                if (spaces != 0)                // if spaces are more than 0
                {
                    // The space goes in at column 1 ahead of any tabs added below, so the line
                    // begins with the odd space and then the tabs.
                    control.InsertText(control.CurrentLine, 1, " ");    // then insert the right numbers of spaces
                    control.CurrentPosition = new Point(index + 1, control.CurrentLine);    // and move the cursor with it
                }

                // Tabs are added through the control's selection-aware method rather than by
                // inserting tab characters, so each call indents by one level.
                for (int i = 0; i < tabs; i++)  // insert tabs
                {
                    control.AddLeadingTabsToSelection();    // with the control specified function, that help that the line stays selected
                }
            }
            return;
        }

        /// <summary>
        /// calculates the number of tabs and spaces for a given string
        /// </summary>
        /// <param name="textToAlignTo">the text to aline to.</param>
        /// <param name="tabs">out param</param>
        /// <param name="spaces">out param</param>
        public void CalcLeadingSpaces(string textToAlignTo, out int tabs, out int spaces)
        {
            // The loop reads index 0 without a length check, so an empty string throws;
            // alignCurrentLine only calls this when the text is non-empty.
            spaces = 0;
            tabs = 0;
            char c;
            int i = 0;
            do
            {
                // The first non-blank character is read and then ends the loop, but it is neither
                // a tab nor a space, so it adds to no count.
                c = textToAlignTo[i++];
                if (c == '\t')  // inc tabs
                {
                    tabs++;
                }
                else if (c == ' ')  // inc spaces
                {
                    spaces++;
                }
            } while ((i < textToAlignTo.Length) && (c == '\t' || c == ' '));
            // Two spaces count as one tab. Example: "\t   x" gives 1 tab and 3 spaces, which
            // becomes 2 tabs and 1 space.
            tabs += (spaces / 2);   // 1 for 1 tab replacement
            spaces = spaces % 2;    // 1 for 1 tab replacement
        }

        /// <summary>
        /// Replaces the last word before cursor in current Line by right casing
        /// </summary>
        private void replaceWithRightCasing()
        {
            // Only the word that ends just before the cursor is rewritten; the cursor column is
            // kept so it can be put back after the replace.
            TORNETOREditControl control = currentElement.Control;
            ILexemLine line = control.CurrentLineInstance;
            int col = control.CurrentColumn;
            // computes, whether the cursor is between two " or not.
            // This is necessary for the situation that a word in a text is also working as a keyword.
            // f. e. "go the store"
            string curLine = control.CurrentLineText.Substring(0, col - 1);
            // An odd number of quote characters before the cursor means the cursor is inside a
            // string literal, and keywords there keep the user's casing.
            int count = 0;
            for (int i=0;i<curLine.Length;i++)
            {
                if(curLine[i].Equals('\"'))
                {
                    count++;
                }
            }
            if (count % 2 == 0)         // if the cursor not between two " ...
            {
                // col - 1 is the column just behind the cursor, so the lexem found is the word
                // that was just finished.
                ILexem lastLex = getPreviousLexemExcludingWhitespace(line, col - 1);         // get the last lexem that is a word
                // check if we are in a comment
                ILexem firstLexInStack = getFirstLexemInCurrentStack();
                bool hasComment = false;
                // A block that opens with "//" means the cursor is inside a line comment, which is
                // left untouched.
                if (firstLexInStack != null
                    && firstLexInStack.Config.BeginBlock.Equals("//"))
                {
                    hasComment = true;
                }
                if (lastLex != null && !hasComment)
                {
                    // The upper-case form is the lookup key for every case-insensitive comparison
                    // below.
                    string lstr = lastLex.Text.ToUpper();
                    string caseStr = null;

                    // boolean values and some keywords are written in upper case
                    if (lstr.Equals("FALSE")        // if expression is false
                        || lstr.Equals("TRUE")      // or true
                        || (control.Equals(programElement.Control) && (                      // or end_if (only in a program)
                               lstr.Equals("END_IF")
                            || lstr.Equals("GOTO")                            // or goto (jumps to labels)
                            )))
                    {
                        // These words are always written in upper case no matter how the language
                        // config spells them.
                        caseStr = lstr;
                    }
                    else
                    {
                        ArrayList appLexems;
                        // Top-level lexems are looked up in the language's root list, and nested
                        // ones in their parent's sub-lexems, so only words valid in that context
                        // are matched.
                        if (lastLex.Config.ParentConfig is IConfigLanguage)
                        {
                            appLexems = control.Language.Lexems;
                        }
                        else
                        {
                            appLexems = lastLex.Config.SubLexems;
                        }
                        bool foundLexType = false;
                        bool foundInSubs = false;
                        bool foundSequenceBegin = false;
                        bool foundInSubsValid = false;
                        // The program editor and the variable and type editors match different
                        // groups of lexem formats; the two loops below differ only in which
                        // formats they accept.
                        if (control.Equals(programElement.Control))
                        {
                            foreach (ConfigLexem lt in appLexems)
                            {
                                if ((control.Equals(programElement.Control) &&
                                     (lt.Format.Name.StartsWith(STR_KEY_KEYWORD)      			// if it is a keyword
                                     || lt.FormatName.StartsWith(STR_ROOT_KEY_ROUTINES)    // or a routine
                                     || lt.FormatName.StartsWith(STR_ROOT_KEY_VARIABLES)   // or a variable
                                     || lt.FormatName.StartsWith(STR_ROOT_KEY_CONSTANTS)   // or a constant
                                     || lt.FormatName.StartsWith(STR_ROOT_KEY_ENUMS)       // or an enumeration
                                     || lt.FormatName.StartsWith(STR_ROOT_KEY_CALLABLES)   // or callable function
                                     || lt.FormatName.StartsWith("Label")    // or a label
                                     || lt.Format.Name.StartsWith("Operator"))))			// or an operator
                                {
                                    // An exact match means the casing is already correct, so the
                                    // search stops and nothing is replaced.
                                    if (lt.BeginBlock.Equals(lastLex.Text)) // the text written has already the right casing
                                    {
                                        caseStr = null;
                                        break;
                                    }
                                    else if (lt.EndBlock.Equals(lastLex.Text))
                                    {
                                        caseStr = null;
                                        break;
                                    }
                                    else if (lt.BeginBlock.ToUpper().Equals(lstr))
                                    {
                                        // A case-insensitive match records the configured spelling
                                        // but keeps scanning, so a second match can still cancel
                                        // the change.
                                        caseStr = lt.BeginBlock;
                                        foundLexType = true;
                                    }
                                    else if (lt.EndBlock.ToUpper().Equals(lstr))
                                    {
                                        caseStr = lt.EndBlock;
                                        foundLexType = true;
                                    }
                                    else if (lt.SubLexems.Count > 0)
                                    {
                                        foreach (ConfigLexem subs in lt.SubLexems)
                                        {
                                            if (subs.BeginBlock.Equals(lastLex.Text))
                                            {
                                                caseStr = null;
                                                foundInSubs = true;
                                                break;
                                            }
                                            else if (subs.EndBlock.Equals(lastLex.Text))
                                            {
                                                caseStr = null;
                                                foundInSubs = true;
                                                break;
                                            }
                                            else if (subs.BeginBlock.ToUpper().Equals(lstr))
                                            {
                                                // Only the first sub-lexem match is kept, so a later
                                                // sub-lexem cannot overwrite the spelling already
                                                // chosen.
                                                if (!foundInSubsValid)
                                                {
                                                    caseStr = subs.BeginBlock;
                                                    foundLexType = true;
                                                    foundInSubsValid = true;
                                                }
                                                break;
                                            }
                                            else if (subs.EndBlock.ToUpper().Equals(lstr))
                                            {
                                                if (!foundInSubsValid)
                                                {
                                                    caseStr = subs.EndBlock;
                                                    foundLexType = true;
                                                    foundInSubsValid = true;
                                                }
                                                break;
                                            }
                                        }
                                        if (foundInSubs)
                                        {
                                            break;
                                        }
                                    }
                                }
                                // If two top-level lexems match the word in different spellings
                                // and no sub-lexem match was found, the word is ambiguous and is
                                // left as typed.
                                if (foundLexType)
                                {
                                    if (foundSequenceBegin && !foundInSubsValid)
                                    {
                                        caseStr = null;
                                        break;
                                    }
                                    foundSequenceBegin = true;
                                    foundLexType = false;
                                }
                            }
                        }
                        else
                        {

                            foreach (ConfigLexem lt in appLexems)
                            {
                                // Unlike the program branch, MAPTO, ARRAY and OF are tested
                                // against the typed word itself, so for them every lexem passes
                                // the filter.
                                if ((!control.Equals(programElement.Control) &&
                                     (lt.FormatName.StartsWith("StandardType")        	// if it is a standard type
                                     || lt.FormatName.StartsWith(STR_ROOT_KEY_TYPES) 	// or a user type
                                     || lt.FormatName.StartsWith(STR_ROOT_KEY_CONSTANTS)	// or a constant in a type context
                                     || lt.FormatName.StartsWith(STR_ROOT_KEY_ROUTINES)	// or a routine in a type context
                                     || lstr.Equals("MAPTO")				// or a data mapping range boundary
                                     || lstr.Equals("ARRAY")				// or an array definition
                                     || lstr.Equals("OF"))))				// or an array value split
                                {
                                    if (lt.BeginBlock.Equals(lastLex.Text)) // the text written has already the right casing
                                    {
                                        caseStr = null;
                                        break;
                                    }
                                    else if (lt.EndBlock.Equals(lastLex.Text))
                                    {
                                        caseStr = null;
                                        break;
                                    }
                                    else if (lt.BeginBlock.ToUpper().Equals(lstr))
                                    {
                                        caseStr = lt.BeginBlock;
                                        foundLexType = true;
                                    }
                                    else if (lt.EndBlock.ToUpper().Equals(lstr))
                                    {
                                        caseStr = lt.EndBlock;
                                        foundLexType = true;
                                    }
                                    else if (lt.SubLexems.Count > 0)
                                    {
                                        foreach (ConfigLexem subs in lt.SubLexems)
                                        {
                                            if (subs.BeginBlock.Equals(lastLex.Text))
                                            {
                                                caseStr = null;
                                                foundInSubs = true;
                                                break;
                                            }
                                            else if (subs.EndBlock.Equals(lastLex.Text))
                                            {
                                                caseStr = null;
                                                foundInSubs = true;
                                                break;
                                            }
                                            else if (subs.BeginBlock.ToUpper().Equals(lstr))
                                            {
                                                if (!foundInSubsValid)
                                                {
                                                    caseStr = subs.BeginBlock;
                                                    foundLexType = true;
                                                    foundInSubsValid = true;
                                                }
                                                break;
                                            }
                                            else if (subs.EndBlock.ToUpper().Equals(lstr))
                                            {
                                                if (!foundInSubsValid)
                                                {
                                                    caseStr = subs.EndBlock;
                                                    foundLexType = true;
                                                    foundInSubsValid = true;
                                                }
                                                break;
                                            }
                                        }
                                        if (foundInSubs)
                                        {
                                            break;
                                        }
                                    }
                                }
                                // Same rule as the program branch: a second top-level
                                // case-insensitive match cancels the replacement.
                                if (foundLexType)
                                {
                                    if (foundSequenceBegin && !foundInSubsValid)
                                    {
                                        caseStr = null;
                                        break;
                                    }
                                    foundSequenceBegin = true;
                                    foundLexType = false;
                                }
                            }
                        }
                    }
                    if (caseStr != null)    //  if the current work should be replaced by the keyword with right casing...
                    {
                        // Rewriting only when the text differs avoids a delete and insert that
                        // would otherwise add an undo step.
                        if (!caseStr.Equals(lastLex.Text))
                        {
                            // The delete comes before the insert at the same column; the two
                            // strings differ only in case, so their lengths match and the saved
                            // cursor column is still valid afterwards.
                            control.DeleteText(new Point(lastLex.Column, line.LineIndex), new Point(lastLex.Column + lastLex.Length, line.LineIndex));    // first delete the existing word
                            control.InsertText(line.LineIndex, lastLex.Column, caseStr);    // then insert the keyword with right casing
                            control.CurrentColumn = col;// move the cursor back to its position
                        }
                    }
                }
            }
        }

        /// <summary>
        /// make the last undoable editor action undone
        /// </summary>
        private void undo()
        {
            // perform undo and put cursor behind the newly inserted text
            if (currentElement != null && currentElement.Control.CanUndo)
            {
                // Recording is paused so the cursor jump caused by Undo is not stored in the
                // back/forward history.
                suspendPosRecording();
                // Error markers are cleared before the undo because their positions may no longer
                // match the restored text.
                unmarkErrors(currentElement);
                currentElement.Control.Undo();

                resumePosRecording();
            }
        }

        /// <summary>
        /// make the last undo of an undoable editor action redone
        /// </summary>
        private void redo()
        {
            // perform redo and put cursor behind the newly inserted text
            if (currentElement != null && currentElement.Control.CanRedo)
            {
                // Recording is paused so the cursor jump caused by Redo is not stored in the
                // back/forward history.
                suspendPosRecording();
                unmarkErrors(currentElement);
                currentElement.Control.Redo();

                resumePosRecording();
            }
        }

        /// <summary>
        /// makes a step in the history of the editors cursor positions backwards
        /// </summary>
        private void back()
        {
            if (currentElement != null )
            {
                // This call also moves the current entry onto the forward list, so the history
                // changes even when the cursor does not move.
                Point lastCursorPos = currentElement.GetLastCursorPosition();
                if (!lastCursorPos.Equals(currentElement.Control.CurrentPosition))
                {
                    // Recording is paused so the jump itself is not added back into the history it
                    // was read from.
                    suspendPosRecording();
                    currentElement.Control.CurrentPosition = lastCursorPos;
                    resumePosRecording();
                }

                // The toolbar is refreshed even when the cursor did not move, because the history
                // lists may have changed.
                currentElement.StateMachine.UpdateToolbarState();
            }
        }

        /// <summary>
        /// makes a step in the history of the editors cursor positions forwards
        /// </summary>
        private void forward()
        {
            if (currentElement != null)
            {
                // This call moves the entry back onto the back list, so it also changes the
                // history.
                Point lastCursorPosGoneBack = currentElement.GetLastCursorPositionGoneBack();
                if (!lastCursorPosGoneBack.Equals(currentElement.Control.CurrentPosition))
                {
                    suspendPosRecording();
                    currentElement.Control.CurrentPosition = lastCursorPosGoneBack;
                    resumePosRecording();
                }
                currentElement.StateMachine.UpdateToolbarState();
            }
        }

        /// <summary>
        /// Sets the undo and redo the button states.
        /// </summary>
        private void setUndoRedoForwardBackwardState()
        {
            // Before an editor is opened currentElement may not be set, so the toolbar is left
            // alone.
            if (editorOpened)
            {
                currentElement.StateMachine.UpdateToolbarState();
            }
        }

        #region key code translation

        // thanks goes to an example at http://support.microsoft.com/kb/111261
        private char KeyCode2Char(uint keycode)
        {
            // Mode 0 maps a virtual-key code to its scan code, which ToAscii needs together with
            // the current keyboard state.
            uint scanCode = MapVirtualKey(keycode, 0);

            byte[] state = new byte[256];
            GetKeyboardState(state);
            byte[] transKey = new byte[2];

            char retVal;
            int ref1 = ToAscii((int)keycode, (int)scanCode, state, transKey, 0);
            // Only a result of exactly one character is used; dead keys, two-character results and
            // keys with no character all give '\0'.
            if (ref1 == 1)
            {
                retVal = (char)transKey[0];
            }
            else
            {
                retVal = '\0';
            }
            return retVal;
        }

        #endregion key code translation

        #region inner classes

        private enum EditorState
        {
            CLOSED, PROGRAM, PROJECTVARIABLES, GLOBALVARIABLES
        }

        private enum ContextChoiceFilter
        {
            NONE, ALL, ROUTINE_OR_INDEXER_TYPES, LABELS_OR_CALLABLES, TYPES_OR_CONSTANTS
        }

        #endregion inner classes

        #region events

        public delegate void StaticHelpHandler(object sender, HelpEventArgs e);
        public delegate void DynamicHelpHandler(object sender, HelpEventArgs e);

        #endregion events
    }
}
