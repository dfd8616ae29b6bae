using System;
using System.Collections;
using System.Collections.Generic;
using Zallevia.Libraries.TeachLanguageEditor.EditorCompiler;
using Syncfusion.Windows.Forms.Edit;
using Syncfusion.Windows.Forms.Edit.Implementation.Config;
using Syncfusion.Windows.Forms.Edit.Interfaces;
using Zallevia.Libraries.TeachLanguageEditor.Editor.FTLEntities;

namespace Zallevia.Libraries.TeachLanguageEditor.Editor
{
    /// <summary>
    /// the LexemManager class handles all Lexem operations for <see cref="Editor"/>.
    /// </summary>
    public class LexemManager
    {
        #region member variables
        /// <summary>
        /// Each var/prog list pair feeds the variable editor and the program editor separately, so
        /// filling one side never changes what the other highlights.
        /// </summary>
        private Editor editor;
        private List<IConfigLexem> varKeyWordLexemList;
        private List<IConfigLexem> progKeyWordLexemList;
        private List<IConfigLexem> varSystemRoutinesLexemList;
        private List<IConfigLexem> progSystemRoutinesLexemList;
        private List<IConfigLexem> varSystemTypesLexemList;
        private List<IConfigLexem> progSystemTypesLexemList;
        private List<IConfigLexem> varSystemVarsLexemList;
        private List<IConfigLexem> progSystemVarsLexemList;
        private List<IConfigLexem> varGlobalVarsLexemList;
        private List<IConfigLexem> progGlobalVarsLexemList;
        private List<IConfigLexem> varProjectVarsLexemList;
        private List<IConfigLexem> progProjectVarsLexemList;
        private List<IConfigLexem> varLocalVarsLexemList;
        private List<IConfigLexem> progLocalVarsLexemList;
        private List<IConfigLexem> callableLexemList;
        private List<IConfigLexem> labelLexemList;
        private List<IConfigLexem> variableParanthesesLexems;
        private List<IConfigLexem> programParanthesesLexems;
        /// <summary>
        /// Lexems whose format was switched to an overriding format during the last build of the
        /// variable editor list; the next build uses this list to undo that switch.
        /// </summary>
        private List<IConfigLexem> varOverridingLexems;
        /// <summary>
        /// Same as varOverridingLexems, but for the program editor list.
        /// </summary>
        private List<IConfigLexem> progOverridingLexems;
        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="LexemManager"/> class.
        /// </summary>
        /// <param name="editor">The editor.</param>
        public LexemManager(Editor editor)
        {
            this.editor = editor;
            varKeyWordLexemList = new List<IConfigLexem>();
            progKeyWordLexemList = new List<IConfigLexem>();
            varSystemRoutinesLexemList = new List<IConfigLexem>();
            progSystemRoutinesLexemList = new List<IConfigLexem>();
            varSystemTypesLexemList = new List<IConfigLexem>();
            progSystemTypesLexemList = new List<IConfigLexem>();
            varSystemVarsLexemList = new List<IConfigLexem>();
            progSystemVarsLexemList = new List<IConfigLexem>();
            varGlobalVarsLexemList = new List<IConfigLexem>();
            progGlobalVarsLexemList = new List<IConfigLexem>();
            varProjectVarsLexemList = new List<IConfigLexem>();
            progProjectVarsLexemList = new List<IConfigLexem>();
            varLocalVarsLexemList = new List<IConfigLexem>();
            progLocalVarsLexemList = new List<IConfigLexem>();
            callableLexemList = new List<IConfigLexem>();
            labelLexemList = new List<IConfigLexem>();
            // The overriding lists start empty, so the first restoreOverridingLexemFormats call
            // has nothing to undo.
            varOverridingLexems = new List<IConfigLexem>();
            progOverridingLexems = new List<IConfigLexem>();

            // Parentheses lexems are kept apart from the other lists because both
            // Get...EditorLexems methods add them without the duplicate-name check.
            variableParanthesesLexems = new List<IConfigLexem>();
            programParanthesesLexems = new List<IConfigLexem>();

        }

        /// <summary>
        /// Sets the keyword lexems.
        /// </summary>
        /// <param name="lexems">The lexems.</param>
        /// <param name="element">The element.</param>
        public void SetKeywordLexems(ICollection lexems, Element element)
        {
            List<IConfigLexem> lexemList;
            if (element == Element.VarElement)
            {
                lexemList = varKeyWordLexemList;
            }
            else
            {
                lexemList = progKeyWordLexemList;
            }
            // refillList first hands every old lexem to LexemConnector.RemoveLexem, so the
            // replaced entries are dropped there too and not only from this list.
            refillList(lexemList, lexems);
        }

        /// <summary>
        /// Sets the system routines lexems.
        /// </summary>
        /// <param name="lexems">The lexems.</param>
        /// <param name="element">The element.</param>
        public void SetSystemRoutinesLexems(ICollection lexems, Element element)
        {
            List<IConfigLexem> lexemList;
            if (element == Element.VarElement)
            {
                lexemList = varSystemRoutinesLexemList;
            }
            else
            {
                lexemList = progSystemRoutinesLexemList;
            }
            refillList(lexemList, lexems);
        }

        /// <summary>
        /// Sets the system types lexems.
        /// </summary>
        /// <param name="lexems">The lexems.</param>
        /// <param name="element">The element.</param>
        public void SetSystemTypesLexems(ICollection lexems, Element element)
        {
            List<IConfigLexem> lexemList;
            if (element == Element.VarElement)
            {
                lexemList = varSystemTypesLexemList;
            }
            else
            {
                lexemList = progSystemTypesLexemList;
            }
            refillList(lexemList, lexems);
        }

        /// <summary>
        /// Sets the system vars lexems.
        /// </summary>
        /// <param name="lexems">The lexems.</param>
        /// <param name="element">The element.</param>
        public void SetSystemVarsLexems(ICollection lexems, Element element)
        {
            List<IConfigLexem> lexemList;
            if (element == Element.VarElement)
            {
                lexemList = varSystemVarsLexemList;
            }
            else
            {
                lexemList = progSystemVarsLexemList;
            }
            refillList(lexemList, lexems);
        }

        /// <summary>
        /// Sets the global var lexems.
        /// </summary>
        /// <param name="lexems">The lexems.</param>
        /// <param name="element">The element.</param>
        public void SetGlobalVarLexems(ICollection lexems, Element element)
        {
            List<IConfigLexem> lexemList;
            if (element == Element.VarElement)
            {
                lexemList = varGlobalVarsLexemList;
            }
            else
            {
                lexemList = progGlobalVarsLexemList;
            }
            refillList(lexemList, lexems);

        }

        /// <summary>
        /// Sets the project var lexems.
        /// </summary>
        /// <param name="lexems">The lexems.</param>
        /// <param name="element">The element.</param>
        public void SetProjectVarLexems(ICollection lexems, Element element)
        {
            List<IConfigLexem> lexemList;
            if (element == Element.VarElement)
            {
                lexemList = varProjectVarsLexemList;
            }
            else
            {
                lexemList = progProjectVarsLexemList;
            }
            refillList(lexemList, lexems);
        }

        /// <summary>
        /// Sets the local var lexems.
        /// </summary>
        /// <param name="lexems">The lexems.</param>
        /// <param name="element">The element.</param>
        public void SetLocalVarLexems(ICollection lexems, Element element)
        {
            List<IConfigLexem> lexemList;
            if (element == Element.VarElement)
            {
                lexemList = varLocalVarsLexemList;
            }
            else
            {
                lexemList = progLocalVarsLexemList;
            }
            refillList(lexemList, lexems);
        }

        /// <summary>
        /// Sets the callable lexems.
        /// </summary>
        /// <param name="lexems">The lexems.</param>
        public void SetCallableLexems(ArrayList lexems)
        {
            // Unlike the Set...Lexems methods, this clears without calling RemoveLexem for the old
            // entries.
            callableLexemList.Clear();

            // Every entry must be a ConfigLexem; any other type throws InvalidCastException
            // partway through, after the clear has already happened.
            foreach (ConfigLexem lex in lexems)
            {
                callableLexemList.Add(lex);
            }
        }

        /// <summary>
        /// Gets the callable lexems.
        /// </summary>
        /// <returns>List of <see cref="ConfigLexem"/>.</returns>
        public ArrayList GetCallableLexems()
        {
            // A new ArrayList is returned, so callers can change it without touching
            // callableLexemList; the lexem objects inside are still shared.
            ArrayList arr = new ArrayList();
            foreach (ConfigLexem lex in callableLexemList)
            {
                arr.Add(lex);
            }

            return arr;
        }

        /// <summary>
        /// Sets the label lexems.
        /// </summary>
        /// <param name="lexems">The lexems.</param>
        public void SetLabelLexems(ArrayList lexems)
        {
            labelLexemList.Clear();

            foreach (ConfigLexem lex in lexems)
            {
                labelLexemList.Add(lex);
            }
        }

        /// <summary>
        /// Gets the label lexems.
        /// </summary>
        /// <returns>List of <see cref="ConfigLexem"/>.</returns>
        public ArrayList GetLabelLexems()
        {
            ArrayList arr = new ArrayList();
            foreach (ConfigLexem lex in labelLexemList)
            {
                arr.Add(lex);
            }

            return arr;
        }

        /// <summary>
        /// Gets the system boolean lexems.
        /// </summary>
        /// <param name="element">The element.</param>
        /// <returns>List of <see cref="IConfigLexem"/>.</returns>
        public List<IConfigLexem> GetSystemBooleanLexems(Element element)
        {
            List<IConfigLexem> lexemList;
            List<IConfigLexem> systemBooleanLexemList = new List<IConfigLexem>();

            if (element == Element.VarElement)
            {
                lexemList = varSystemVarsLexemList;
            }
            else
            {
                lexemList = progSystemVarsLexemList;
            }

            // Only system variables are searched, and the match on "FALSE" and "TRUE" is ordinal
            // and case-sensitive.
            foreach (ConfigLexem lex in lexemList)
            {
                if (lex.BeginBlock.Equals("FALSE") || lex.BeginBlock.Equals("TRUE"))
                {
                    systemBooleanLexemList.Add(lex);
                }
            }

            return systemBooleanLexemList;
        }



        /// <summary>
        /// Gets the variable context choice lexems.
        /// </summary>
        /// <returns>List of <see cref="IConfigLexem"/>.</returns>
        public List<IConfigLexem> GetVariableContextChoiceLexems()
        {
            // This returns a new list, so appending to it here leaves the MAP lookup untouched.
            List<IConfigLexem> contextChoiceLexems = GetMappingFunctionLexems(Element.VarElement);
            contextChoiceLexems.AddRange(GetSystemBooleanLexems(Element.VarElement));
            //no local variables available

            foreach (ConfigLexem lex in varSystemTypesLexemList)
            {//add types, but no enum types
                // Names starting with "Enum" are left out. GetProgramEditorLexems keeps exactly
                // these, so the two filters are the inverse of each other.
                if (!lex.FormatName.StartsWith("Enum"))
                {
                    contextChoiceLexems.Add(lex);
                }
            }

            return contextChoiceLexems;
        }

        /// <summary>
        /// Gets the mapping function lexems.
        /// </summary>
        /// <param name="element">The element.</param>
        /// <returns>List of <see cref="IConfigLexem"/>.</returns>
        public List<IConfigLexem> GetMappingFunctionLexems(Element element)
        {
            List<IConfigLexem> lexemList;
            List<IConfigLexem> mappingLexemsList = new List<IConfigLexem>();

            if (element == Element.VarElement)
            {
                lexemList = varSystemRoutinesLexemList;
            }
            else
            {
                lexemList = progSystemRoutinesLexemList;
            }

            foreach (ConfigLexem lex in lexemList)
            {
                // Only the first "MAP" entry is taken, so the result holds zero or one lexem.
                // "MAPX" is not matched here, although GetVariableEditorLexems highlights it.
                if (lex.BeginBlock.Equals("MAP"))
                {
                    mappingLexemsList.Add(lex);
                    break;
                }
            }

            return mappingLexemsList;
        }

        /// <summary>
        /// Sets the paranthesis lexems.
        /// </summary>
        /// <param name="lexems">The lexems.</param>
        public void SetParanthesesLexemsForProgramEditor(ConfigLexem[] lexems)
        {
            programParanthesesLexems.Clear();
            foreach (ConfigLexem lex in lexems)
            {
                programParanthesesLexems.Add(lex);
            }
        }

        /// <summary>
        /// Sets the paranthesis lexems.
        /// </summary>
        /// <param name="lexems">The lexems.</param>
        public void SetParanthesesLexemsForVariableEditor(ConfigLexem[] lexems)
        {
            variableParanthesesLexems.Clear();
            foreach (ConfigLexem lex in lexems)
            {
                variableParanthesesLexems.Add(lex);
            }
        }


        /// <summary>
        /// Resets to key word lexems.
        /// </summary>
        public void ResetToKeyWordLexems()
        {
            // Keyword, system type, system routine and parentheses lists are kept; only the lists
            // that depend on the parsed program are emptied.
            varSystemVarsLexemList.Clear();
            progSystemVarsLexemList.Clear();

            varGlobalVarsLexemList.Clear();
            progGlobalVarsLexemList.Clear();

            varProjectVarsLexemList.Clear();
            progProjectVarsLexemList.Clear();

            varLocalVarsLexemList.Clear();
            progLocalVarsLexemList.Clear();

            callableLexemList.Clear();

            labelLexemList.Clear();

        }

        /// <summary>
        /// Gets all lexems of the program editor in one list.
        /// </summary>
        /// <param name="allowDoubleNamedLexems">if set to <c>true</c> double named lexems are allowed, e.g. an
        /// integer variable above a bool variable with equal name.</param>
        /// <returns>List of <see cref="IConfigLexem"/>.</returns>
        public List<IConfigLexem> GetProgramEditorLexems(bool allowDoubleNamedLexems)
        {
            // Formats changed during the previous build must be restored first; otherwise a lexem
            // that no longer clashes would keep its overriding format.
            restoreOverridingLexemFormats(Element.ProgElement);
            Dictionary<string, object> lexemStrings = new Dictionary<string, object>();
            List<IConfigLexem> allLexems = new List<IConfigLexem>();

            ConfigLexem lex;
            // Parentheses go in first and skip addLexemToResult, so they never enter lexemStrings
            // and can neither override nor be overridden.
            foreach (IConfigLexem iLex in programParanthesesLexems)
            {
                lex = (ConfigLexem)iLex;
                //extra handling is necessary for paranthesisLexems because of wrong handling in ConfigLexem
                allLexems.Add(lex);
            }

            // The order of these loops decides which name wins: the first lexem with a name is
            // taken as the original, and every later one with the same name is treated as
            // overriding. Locals follow globals and project variables, so locals are the ones that
            // hide them.
            foreach (IConfigLexem iLex in progKeyWordLexemList)
            {
                lex = (ConfigLexem)iLex;
                addLexemToResult(allLexems, lex, lexemStrings, Element.ProgElement, allowDoubleNamedLexems);
            }
            foreach (IConfigLexem iLex in progSystemTypesLexemList)
            {
                lex = (ConfigLexem)iLex;
                // Only enum types are highlighted in the program editor; the other system types
                // are only offered in the variable editor context choice.
                if (lex.FormatName.StartsWith("Enum"))
                {
                    addLexemToResult(allLexems, lex, lexemStrings, Element.ProgElement, allowDoubleNamedLexems);
                }
            }
            foreach (IConfigLexem iLex in progSystemRoutinesLexemList)
            {
                lex = (ConfigLexem)iLex;
                addLexemToResult(allLexems, lex, lexemStrings, Element.ProgElement, allowDoubleNamedLexems);
            }
            foreach (IConfigLexem iLex in progSystemVarsLexemList)
            {
                lex = (ConfigLexem)iLex;
                addLexemToResult(allLexems, lex, lexemStrings, Element.ProgElement, allowDoubleNamedLexems);
            }
            foreach (IConfigLexem iLex in progGlobalVarsLexemList)
            {
                lex = (ConfigLexem)iLex;
                addLexemToResult(allLexems, lex, lexemStrings, Element.ProgElement, allowDoubleNamedLexems);
            }
            foreach (IConfigLexem iLex in progProjectVarsLexemList)
            {
                lex = (ConfigLexem)iLex;
                addLexemToResult(allLexems, lex, lexemStrings, Element.ProgElement, allowDoubleNamedLexems);
            }
            foreach (IConfigLexem iLex in progLocalVarsLexemList)
            {
                lex = (ConfigLexem)iLex;
                addLexemToResult(allLexems, lex, lexemStrings, Element.ProgElement, allowDoubleNamedLexems);
            }

            // Callables and labels exist only in the program editor; GetVariableEditorLexems does
            // not read these lists.
            foreach (IConfigLexem iLex in callableLexemList)
            {
                lex = (ConfigLexem)iLex;
                addLexemToResult(allLexems, lex, lexemStrings, Element.ProgElement, allowDoubleNamedLexems);
            }
            foreach (IConfigLexem iLex in labelLexemList)
            {
                lex = (ConfigLexem)iLex;
                addLexemToResult(allLexems, lex, lexemStrings, Element.ProgElement, allowDoubleNamedLexems);
            }
            return allLexems;
        }

        /// <summary>
        /// Gets all lexems of the variable editor in one list.
        /// </summary>
        /// <param name="allowDoubleNamedLexems">if set to <c>true</c> double named lexems are allowed, e.g. an
        /// integer variable above a bool variable with equal name.</param>
        /// <returns>List of <see cref="IConfigLexem"/>.</returns>
        public List<IConfigLexem> GetVariableEditorLexems(bool allowDoubleNamedLexems)
        {
            // The overriding formats from the previous build must be undone before lexemStrings is
            // filled again from scratch.
            restoreOverridingLexemFormats(Element.VarElement);

            Dictionary<string, object> lexemStrings = new Dictionary<string, object>();
            List<IConfigLexem> allLexems = new List<IConfigLexem>();

            ConfigLexem lex;
            foreach (IConfigLexem iLex in variableParanthesesLexems)
            {
                lex = (ConfigLexem)iLex;
                allLexems.Add(lex);
            }

            foreach (IConfigLexem iLex in varKeyWordLexemList)
            {
                lex = (ConfigLexem)iLex;
                // "##" is skipped before the name check, so it is never registered in lexemStrings
                // and cannot clash with a variable here.
                if (lex.BeginBlock.Equals("##"))
                {
                    //this lexem is not necessary during variable editing, only in the program editor
                    continue;
                }
                addLexemToResult(allLexems, lex, lexemStrings, Element.VarElement, allowDoubleNamedLexems);
            }

            foreach (IConfigLexem iLex in varSystemRoutinesLexemList)
            {
                lex = (ConfigLexem)iLex;
                // only map functions are relevant and have to be highlighted
                if (lex.BeginBlock.Equals("MAP") || lex.BeginBlock.Equals("MAPX"))
                {
                    addLexemToResult(allLexems, lex, lexemStrings, Element.VarElement, allowDoubleNamedLexems);
                }
            }

            foreach (IConfigLexem iLex in varSystemTypesLexemList)
            {
                lex = (ConfigLexem)iLex;
                addLexemToResult(allLexems, lex, lexemStrings, Element.VarElement, allowDoubleNamedLexems);
            }

            foreach (IConfigLexem iLex in varSystemVarsLexemList)
            {
                lex = (ConfigLexem)iLex;
                addLexemToResult(allLexems, lex, lexemStrings, Element.VarElement, allowDoubleNamedLexems);
            }
            foreach (IConfigLexem iLex in varGlobalVarsLexemList)
            {
                lex = (ConfigLexem)iLex;
                addLexemToResult(allLexems, lex, lexemStrings, Element.VarElement, allowDoubleNamedLexems);
            }
            foreach (IConfigLexem iLex in varProjectVarsLexemList)
            {
                lex = (ConfigLexem)iLex;
                addLexemToResult(allLexems, lex, lexemStrings, Element.VarElement, allowDoubleNamedLexems);
            }
            foreach (IConfigLexem iLex in varLocalVarsLexemList)
            {
                lex = (ConfigLexem)iLex;
                addLexemToResult(allLexems, lex, lexemStrings, Element.VarElement, allowDoubleNamedLexems);
            }

            return allLexems;
        }

        /// <summary>
        /// Checks if the beginBlock is already existing and this beginBlock is a non keyword beginBlock.
        /// If allowDoubleNamedLexems is true, the lex is added to the all lexems list and to the
        /// overridingLexems list. If double named lexems are not allowed, for example in the variableEditor, the lexem
        /// is just added to the overridingLexems list.
        /// In the end all other lexems of the same entity with the same name will be hidden in the editor window.
        /// If a user changes a normal non Override entity to an Override lexem the allLexems list will be updated
        /// with the next refreshing.
        /// <example>
        /// Example for overriding entities: if a user defines a local integer variable <c>Val</c> within a (sub) program
        /// which has the same name like a global integer variable <c>Val</c>, the local variable <c>Val</c> overrides
        /// the global one. Furthermore, in the variableEditor the global variable <c>Val</c> is not shown, only the
        /// local one or, if the editor was opened by the compiler after a compiler error, all variables are shown  but
        /// the local variable is marked with a note which describes that this variable is hidden by a local variable
        /// with the same name.</example>
        /// </summary>
        /// <param name="allLexems">All lexems.</param>
        /// <param name="lex">The lex.</param>
        /// <param name="lexemStrings">The lexem strings.</param>
        /// <param name="element">The element.</param>
        /// <param name="allowDoubleNamedLexems">if set to <c>true</c> double named lexems are allowed, e.g. an
        /// integer variable above a bool variable with equal name.</param>
        private void addLexemToResult(List<IConfigLexem> allLexems, ConfigLexem lex,
                                    Dictionary<string, object> lexemStrings, Element element, bool allowDoubleNamedLexems)
        {

            // Every lexem recorded here is reset by the next restoreOverridingLexemFormats call
            // for the same editor.
            List<IConfigLexem> overridingLexems = element == Element.VarElement ? varOverridingLexems : progOverridingLexems;

            // isOverriding registers a name the first time it is seen, so this is true only from
            // the second lexem with that name on.
            if (isOverriding(lexemStrings, lex.BeginBlock))
            {
                // Only an earlier lexem with Local scope counts as the hidden one. When the clash
                // is with a non-local lexem, the lookup can return null, and the duplicate is then
                // dropped from the result completely.
                IConfigLexem beginBlockDoubleLexem = editor.LexemConnector.
                                FindLexemWithCertainScopeByBeginBlock(allLexems, lex.BeginBlock, FTLEntity.Scopes.Local);

                // When the earlier lexem is an operator, the new lexem is dropped and the operator
                // entry stays.
                if (beginBlockDoubleLexem == null || beginBlockDoubleLexem.Format != null && beginBlockDoubleLexem.Format.Name.Equals("Operator"))
                    // This is due to the fact, that operators can be used in a file vor their actual definition
                    // They are then entered as Urvars by the parser and being overridden later on
                {
                    return;
                }

                if (!allowDoubleNamedLexems)
                {
                    // When doubles are not allowed, only the hidden lexem is removed. The
                    // overriding one is still added at the end, so there is exactly one entry per
                    // name.
                    allLexems.Remove(beginBlockDoubleLexem);
                }
                overridingLexems.Add(lex);
                FTLParsedEntity parsedEntity = editor.LexemConnector.LookupParsedEntity(lex);

                if (parsedEntity != null)
                {
                    string inScope;

                    string comment = parsedEntity.OriginalComment;

                    // The format name is replaced in place on a shared lexem; it stays changed
                    // until restoreOverridingLexemFormats runs.
                    lex.FormatName = parsedEntity.OverrideFormat;

                    string overridingScopeString = editor.LexemConnector.GetToolTipString(beginBlockDoubleLexem);
                    // The leading space is added only when it is missing, so the note never ends
                    // up with two spaces before the scope text.
                    if (overridingScopeString.StartsWith(" "))
                    {
                        inScope = overridingScopeString;
                    }
                    else
                    {
                        inScope = " " + overridingScopeString;
                    }
                    // With no original comment, the note stands alone, e.g. "(<translated text>
                    // <scope>)", with no leading space.
                    if (!string.IsNullOrEmpty(comment))
                    {
                        comment += " ";
                    }

                    parsedEntity.OverrideComment = comment + "(" + editor.Translate("Editor_Hiding_Variable") + inScope + ")";
                }
                else
                {
                    // Without a parsed entity, the suffix is appended to the name instead;
                    // getFormatNameWithoutOverridingSuffix takes it off again later.
                    lex.FormatName = lex.FormatName + "Overriding";
                }
            }
            allLexems.Add(lex);
        }

        /// <summary>
        /// Checks if beginBlock is already existing in the existing lexem string dictionary.
        /// </summary>
        /// <param name="existingLexemStrings">The  existing lexem strings.</param>
        /// <param name="beginBlock">The  begin block.</param>
        /// <returns>
        ///   <c>true</c> if the new beginblock has no unique name; if it is unique, the new beginblock is added
        ///   to the existing lexem strings and <c>false</c> is returned.
        /// </returns>
        private bool isOverriding(Dictionary<string, object> existingLexemStrings, string beginBlock)
        {
            // The dictionary serves only as a set of names; its values are always null. Keys are
            // compared case-sensitively.
            if (!existingLexemStrings.ContainsKey(beginBlock))
            {
                existingLexemStrings.Add(beginBlock, null);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Resets the overriding lexem formats to their original formats for local lexems with the same name as 
        /// another lexem (e.g. global variables) and allows this other lexem to be shown again.
        /// </summary>
        /// <param name="element">The element.</param>
        private void restoreOverridingLexemFormats(Element element)
        {
            List<IConfigLexem> overridingLexems = element == Element.VarElement ? varOverridingLexems : progOverridingLexems;
            FTLParsedEntity parsedEntity;
            foreach (ConfigLexem lex in overridingLexems)
            {
                parsedEntity = editor.LexemConnector.LookupParsedEntity(lex);

                if (parsedEntity != null)
                {
                    lex.FormatName = parsedEntity.OriginalFormat;
                    // The hiding note is cleared so that the tooltip shows only the original
                    // comment until the lexem is marked again.
                    parsedEntity.OverrideComment = null;
                }
                else
                {
                    lex.FormatName = getFormatNameWithoutOverridingSuffix(lex.FormatName);
                }
            }
            // Clearing here keeps the next addLexemToResult pass from restoring lexems twice.
            overridingLexems.Clear();
        }

        /// <summary>
        /// Changes the format name for outdated overriden entities.
        /// </summary>
        /// <param name="formatName">Name of the format.</param>
        /// <returns>Repaired format name.</returns>
        private string getFormatNameWithoutOverridingSuffix(string formatName)
        {
            // The name is cut at the first "Overriding", e.g. "GlobalVarOverriding" becomes
            // "GlobalVar". When "Overriding" is at index 0 or absent, the name is returned
            // unchanged.
            int suffixStart = formatName.IndexOf("Overriding");
            if (suffixStart > 0)
            {
                return formatName.Substring(0, suffixStart);
            }
            return formatName;
        }

        /// <summary>
        /// Initializes a lexem list.
        /// </summary>
        /// <param name="list">The list.</param>
        /// <param name="lexems">The lexems.</param>
        private void refillList(List<IConfigLexem> list, ICollection lexems)
        {
            // Old lexems are removed from the connector before the clear, because afterwards there
            // would be no reference left to remove them by.
            foreach (IConfigLexem lex in list)
            {
                editor.LexemConnector.RemoveLexem(lex);
            }

            list.Clear();

            // Every entry must be a ConfigLexem, or an InvalidCastException is thrown after the
            // list has already been cleared.
            foreach (ConfigLexem lex in lexems)
            {
                list.Add(lex);
            }
        }


        /// <summary>
        /// Element types that are handled.
        /// </summary>
        public enum Element
        {
            /// <summary>
            /// Entity is a variable (set points)
            /// </summary>
            VarElement = 0,

            /// <summary>
            /// Entity is a program
            /// </summary>
            ProgElement = 1
        };
    }
}
