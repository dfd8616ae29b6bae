using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text.RegularExpressions;
using System.Windows.Forms;

using Zallevia.Libraries.TeachLanguageEditor.EditorCompiler;
using Zallevia.Libraries.TeachLanguageEditor.EditorCompiler.Entities;
using Zallevia.Libraries.TeachLanguageEditor.Editor.FTLEntities;

using Syncfusion.Windows.Forms.Edit;
using Syncfusion.Windows.Forms.Edit.DefaultConfigs;
using Syncfusion.Windows.Forms.Edit.Interfaces;
using Syncfusion.Windows.Forms.Edit.Implementation;
using Syncfusion.Windows.Forms.Edit.Implementation.Config;
using Syncfusion.Windows.Forms.Edit.Implementation.Parser;
using Syncfusion.Windows.Forms.Edit.Implementation.Lexems;
using Syncfusion.Windows.Forms.Edit.Lexems;
using Syncfusion.Windows.Forms.Edit.Enums;
using Syncfusion.Windows.Forms.Edit.Definitions.Constants;



namespace Zallevia.Libraries.TeachLanguageEditor.Editor
{
	/// <summary>
	/// FTL Editor of Zallevia-Usability-Project (TeachLanguageEditor)
	/// </summary>
	/// <seealso cref="IEditor"/>
	/// <seealso cref="UserControl"/>
	public partial class Editor : UserControl, IEditor
	{
		private void extractVar(FTLVariable v, ConfigLexem parentLexem, Dictionary<IConfigLexem, FTLParsedEntity> rootLexemList, Dictionary<IConfigLexem, FTLParsedEntity> subLexemList)
		{
			// evaluate attribute dont-show
			if (v.ContainsAttribute("hide") && (v.GetAttributeValue("hide").Equals("_system.booleanTrue") || v.GetAttributeValue("hide").Equals("TRUE") || v.GetAttributeValue("hide").Equals("_system.gRcHideDebugUtils")))
			{
				// do not show element
				return;
			}

			String formatName;
			switch (v.Scope)
			{
				case FTLEntity.Scopes.Local:
					formatName = STR_KEY_VARIABLE_LOCAL;
					break;
				case FTLEntity.Scopes.Project:
					formatName = STR_KEY_VARIABLE_PROJECT;
					break;
				case FTLEntity.Scopes.Global:
					formatName = STR_KEY_VARIABLE_GLOBAL;
					break;
				case FTLEntity.Scopes.Block:
					formatName = STR_KEY_VARIABLE_BLOCK;
					break;
				case FTLEntity.Scopes.System:
					formatName = STR_KEY_VARIABLE_SYSTEM;
					break;
				default:
					formatName = STR_KEY_VARIABLE_GLOBAL;
					break;
			}

			ConfigLexem vLex;
			FTLParsedEntity e;
			// The overriding format key is the scope key with OVERRIDING appended.
			e = new FTLParsedEntity(v, String.Empty, formatName, formatName + OVERRIDING, String.Empty);
			if (parentLexem != null)
			{
				vLex = createSubLexem(parentLexem, v.Name, String.Empty, FormatType.ID, true);
				vLex.Priority = parentLexem.Priority + 1;
				vLex.FormatName = formatName;
				// Adding throws if this lexem is already a key; each call creates a new lexem, so
				// this does not happen within one pass.
				subLexemList.Add(vLex, e);
			}
			else
			{
				vLex = createRootLexem(v.Name, String.Empty, FormatType.ID, true);
				vLex.FormatName = formatName;
				// Root entries get priority 0 and each nesting level one more than its parent.
				vLex.Priority = 0;
				rootLexemList.Add(vLex, e);
			}
			extractMemberElements(v, vLex, e, rootLexemList, subLexemList);
		}

		private void extractMemberElements(FTLInstance inst, ConfigLexem instLex, FTLParsedEntity pe, Dictionary<IConfigLexem, FTLParsedEntity> rootLexemList, Dictionary<IConfigLexem, FTLParsedEntity> subLexemList)
		{
			// Extract variable type
			String typStr = String.Empty;
			if (inst.IsReference)
			{
				typStr = "MAPTO ";
			}
			if (inst.Type is FTLTypeArray)
			{
				if (!((FTLTypeArray) inst.Type).IsUnnamed)
				{
					typStr = typStr + inst.Type.Name + " : ";
				}
				typStr += getArrayTypeString((FTLTypeArray)(inst.Type));
			}
			else
			{
				typStr += inst.Type.Name;
			}
			// Extract comments
			if (inst.ContainsAttribute("varcomment") && ((String)inst.GetAttributeValue("varcomment")).Length > 0)
			{
				pe.OriginalComment = (String) inst.GetAttributeValue("varcomment");
			}

			// Extract type definitions
			if (inst.Type is FTLTypeDInt && !inst.Type.Name.Equals("DINT"))
			{
				pe.TypeString			= typStr;
				pe.ReferredTypeString	= "DINT";
			}
			else if (inst.Type is FTLTypeAlias)
			{
				pe.TypeString			= typStr;
				pe.ReferredTypeString	= ((FTLTypeAlias)(inst.Type)).ReferredType.Name;
			}
			else
			{
				pe.TypeString			= typStr;
				pe.ReferredTypeString	= String.Empty;
			}

			// Extract members of block
			ConfigLexem dotLex;
			if (inst.Type is FTLTypeBlock)
			{
				instLex.IsComplex = true;
				dotLex = createSubLexem(instLex, ".", String.Empty, FormatType.Operator, true);
				dotLex.DropContextChoiceList = true;
				dotLex.Priority = instLex.Priority + 1;
				// Block types marked unknown get no inherited members even when they have a
				// parent.
				if (((FTLTypeBlock)inst.Type).Parent != null && !(inst.Type is FTLTypeUnknown))
				{
					extractInheritance(((FTLTypeBlock)inst.Type).Parent, dotLex, rootLexemList, subLexemList);
				}
				extractLexems((FTLTypeBlock) inst.Type, dotLex, rootLexemList, subLexemList);
			}
			// Extract members of structured
			else
			{
				if (inst.Type is FTLTypeStructured)
				{
					instLex.IsComplex = true;
					dotLex = createSubLexem(instLex, ".", String.Empty, FormatType.Operator, true);
					dotLex.DropContextChoiceList = true;
					foreach (FTLVariable sv in ((FTLTypeStructured) inst.Type).Variables)
					{
						extractVar(sv, dotLex, rootLexemList, subLexemList);
					}
				}
				// Extract members of array 
				else if (inst.Type is FTLTypeArray)
				{
					instLex.IsComplex = true;
					ConfigLexem indexLex = appendArrayDimensionLexem(instLex);
					// One "[ ]" pair is appended per dimension, chained one after the other; a two
					// dimensional array gives "a[ ][ ]" with members reachable only after the last
					// "]".
					for (int i = 1; i < ((FTLTypeArray)inst.Type).Dimensions.Count; i++)
					{
						indexLex = appendArrayDimensionLexem(indexLex);
					}
					ConfigLexem endArrayLex = createSubLexem(indexLex, "]", String.Empty, FormatType.Operator, false);
					endArrayLex.DropContextChoiceList = false;
					// Priority 100 puts this entry ahead of member entries in the sorted list.
					endArrayLex.Priority = 100; // Make sure this appears first
					FTLType bType = ((FTLTypeArray)inst.Type).ArrayType;
					if (bType is FTLTypeBlock)
					{
						dotLex = appendDotLexemAsDropper(indexLex);
						if (((FTLTypeBlock)bType).Parent != null && !(bType is FTLTypeUnknown))
						{
							extractInheritance(((FTLTypeBlock)bType).Parent, dotLex, rootLexemList, subLexemList);
						}
						extractLexems((FTLTypeBlock)bType, dotLex, rootLexemList, subLexemList);
					}
					else if (bType is FTLTypeStructured)
					{
						dotLex = appendDotLexemAsDropper(indexLex);
						foreach (FTLVariable sv in ((FTLTypeStructured)((FTLTypeArray)inst.Type).ArrayType).Variables)
						{
							extractVar(sv, dotLex, rootLexemList, subLexemList);
						}
					}
				}
				// if alias type is an structured type then also give the . 
				else if (inst.Type is FTLTypeAlias && ((FTLTypeAlias)inst.Type).ReferredType is FTLTypeStructured)
				{
					instLex.IsComplex = true;
					dotLex = createSubLexem(instLex, ".", String.Empty, FormatType.Operator, true);
					dotLex.DropContextChoiceList = true;
					foreach (FTLVariable sv in ((FTLTypeStructured)((FTLTypeAlias)inst.Type).ReferredType).Variables)
					{
						extractVar(sv, dotLex, rootLexemList, subLexemList);
					}
				}
				else
				{
					// disable dot for naturals
					appendDisabledDotLex(instLex);
					return;
				}
			}
		}

		private void appendDisabledDotLex(ConfigLexem instLex)
		{
			// A non dropping "." of normal format under a plain type offers no member list after
			// typing a dot.
			ConfigLexem dotLex = createSubLexem(instLex, ".", String.Empty, FormatType.Normal, false);
			dotLex.DropContextChoiceList = false;
			dotLex.Priority = 100; // Make sure this appears first
		}

		private static ConfigLexem appendArrayDimensionLexem(ConfigLexem varLex)
		{
			// The end text "dummy_neverEnd" is never typed, so the bracket stays open as a block
			// while the index is entered.
			ConfigLexem bracketLex = new ConfigLexem("[", "dummy_neverEnd", FormatType.Operator, true);
			varLex.SubLexems.Add(bracketLex);
			bracketLex.ParentConfig = varLex;
			bracketLex.DropContextChoiceList = false;
			bracketLex.Priority = varLex.Priority + 1;
			ConfigLexem indexLex = new ConfigLexem("]", "", FormatType.Operator, true);
			bracketLex.SubLexems.Add(indexLex);
			indexLex.ParentConfig = bracketLex;
			indexLex.DropContextChoiceList = false;
			indexLex.Priority = bracketLex.Priority + 1;
			return indexLex;
		}

		private ConfigLexem appendDotLexemAsDropper(ConfigLexem precedingLexem)
		{
			ConfigLexem dotLex = createSubLexem(precedingLexem, ".", String.Empty, FormatType.Operator, true);
			dotLex.DropContextChoiceList = true;
			dotLex.Priority = precedingLexem.Priority + 1;
			return dotLex;
		}

		private void extractConst(FTLConstant c, ConfigLexem parentLexem, Dictionary<IConfigLexem, FTLParsedEntity> rootLexemList, Dictionary<IConfigLexem, FTLParsedEntity> subLexemList)
		{
			// evaluate attribute dont-show
			if (c.ContainsAttribute("hide") && (c.GetAttributeValue("hide").Equals("_system.booleanTrue") || c.GetAttributeValue("hide").Equals("TRUE") || c.GetAttributeValue("hide").Equals("_system.gRcHideDebugUtils")))
			{
				// do not show element
				return;
			}
			
			String formatName;
			switch (c.Scope)
			{
				case FTLEntity.Scopes.Global:
					formatName = STR_KEY_CONSTANT_GLOBAL;
					break;
				case FTLEntity.Scopes.Block:
					formatName = STR_KEY_CONSTANT_BLOCK;
					break;
				case FTLEntity.Scopes.System:
					formatName = STR_KEY_CONSTANT_SYSTEM;
					break;
				default:
					formatName = STR_KEY_CONSTANT_GLOBAL;
					break;
			}
			
			ConfigLexem vLex;
			FTLParsedEntity e = new FTLParsedEntity(c, string.Empty, formatName, formatName+OVERRIDING, string.Empty);
			if (parentLexem != null)
			{
				vLex = createSubLexem(parentLexem, c.Name, String.Empty, FormatType.ID, true);
				vLex.Priority = parentLexem.Priority + 1;				
				vLex.FormatName = formatName;
				subLexemList.Add(vLex, e);
			}
			else
			{
				// Root constants are created as not complex, while root variables are complex;
				// extractMemberElements may still set IsComplex afterwards.
				vLex = createRootLexem(c.Name, String.Empty, FormatType.ID, false);
				vLex.FormatName = formatName;
				vLex.Priority = 0;
				rootLexemList.Add(vLex, e);
			}
			extractMemberElements(c, vLex, e, rootLexemList, subLexemList);
			
		}

		private void extractInheritance(FTLTypeBlock block, ConfigLexem memberDotLex, Dictionary<IConfigLexem, FTLParsedEntity> rootLexemList, Dictionary<IConfigLexem, FTLParsedEntity> subLexemList)
		{
			// Recurses to the topmost ancestor first so its members are added first and each
			// derived block's members then replace equally named inherited ones.
			if (block.Parent != null)
			{
				extractInheritance(block.Parent, memberDotLex, rootLexemList, subLexemList);
			}
			extractLexems(block, memberDotLex, rootLexemList, subLexemList);
		}

		private void addSignatureAndDescription(FTLRoutine r, ConfigLexem routineLex)
		{
			ConfigLexem lpanLex = createSubLexem(routineLex, "(", ")", FormatType.Operator, true);
			lpanLex.DropContextPrompt = true;
			lpanLex.Priority = routineLex.Priority + 1;
			appendDisabledDotLex(lpanLex);


			// Retrieve routine comment
			if (r.ContainsAttribute("routinecomment"))
			{
				this.routineComments[routineLex.ID] = r.GetAttributeValue("routinecomment");
			}
			// Set routine comment (if routine-comment attribute is missing)
			else
			{
				this.routineComments[routineLex.ID] = Translate("ToolTip_NotAvailable");
			}
			
			// Acquire parameters of routine and concatenate them	
			string paramStr = String.Empty;
			string retStr = String.Empty;
			foreach (FTLRoutineParameter fp in r.ParameterList)
			{					
				if (fp.InputModifier == FTLRoutineParameter.ParameterModifier.Const) paramStr += "CONST ";
				else if (fp.InputModifier == FTLRoutineParameter.ParameterModifier.VarIn) paramStr += "VAR_IN ";
				if (fp.IsOptional) paramStr += "OPTIONAL ";

				if (fp.Type.Name.Equals("FTL_ARRAY"))
				{
					paramStr += fp.Name + " : <ARRAY>, ";
				}
				else
				{
					paramStr += fp.Name + " : " + fp.Type.Name + ", ";
				}
			}
			if (paramStr.Length > 0)
			{
				// Removes the trailing ", " left by the last parameter; with no parameters the
				// string stays empty and the signature shows "()".
				paramStr = paramStr.Substring(0, paramStr.Length - 2);
			}


			// Acquire return type of routine
			if (r.ReturnType != null)
			{
				// Deal with MAPX and MAP seperately
				if (r.Name.Equals("MAPX") || r.Name.Equals("MAP"))
				{
					retStr = " : <Reference>";
				}
				else
				{	
					retStr = " : " + r.ReturnType.Name;
				}
			}

			// Add entry to hash table (#routineName#(#parameter#):#returnType# -> comment) for later reference
			this.routinePrompts[routineLex.ID] = new System.Collections.DictionaryEntry[1] { new DictionaryEntry(routineLex.BeginBlock + "(" + paramStr + ")" + retStr, this.routineComments[routineLex.ID]) };
		}


		/// <summary>
		/// Create config lexem
		/// </summary>
		/// <param name="beginBlock"></param>
		/// <param name="endBlock"></param>
		/// <param name="formatType"></param>
		/// <param name="isComplex"></param>
		/// <returns></returns>
		private ConfigLexem createRootLexem(String beginBlock, String endBlock, FormatType formatType, bool isComplex)
		{
			return new ConfigLexem(beginBlock, endBlock, formatType, isComplex);
		}

		/// <summary>
		/// Create sub lexem
		/// </summary>
		/// <param name="parentLexem"></param>
		/// <param name="beginBlock"></param>
		/// <param name="endBlock"></param>
		/// <param name="formatType"></param>
		/// <param name="isComplex"></param>
		/// <returns></returns>
		private ConfigLexem createSubLexem(IConfigLexem parentLexem, String beginBlock, String endBlock, FormatType formatType, bool isComplex)
		{
			// Any sub lexem with the same begin text is replaced, so a later member of that name,
			// such as one from a derived block after its parent, overrides the earlier one and a
			// parent never holds two entries for one text.
			ConfigLexem subLexem	= new ConfigLexem(beginBlock, endBlock, formatType, isComplex);
			ConfigLexem toRemove	= null;
			// Look for already existing element w/ same key and remove
			foreach (ConfigLexem l in parentLexem.SubLexems)
			{
				if (l.BeginBlock.Equals(beginBlock))
				{
					toRemove = l;
					break;
				}
			}
			if (toRemove != null)
			{
				parentLexem.SubLexems.Remove(toRemove);
				// The removed lexem is detached from the parent it no longer belongs to.
				toRemove.ParentConfig = null;
			}
			// Add new element
			parentLexem.SubLexems.Add(subLexem);
			subLexem.ParentConfig = parentLexem;
			// Return new created element
			return subLexem;
		}

		/// <summary>
		/// Finds the dropper which is responsible for the current selected context list.
		/// </summary>
		/// <param name="lex">Resulting lexem that must be dropped.</param>
		/// <returns>True if there is a dropper. False if not.</returns>
		private bool FindDropper(out ILexem lex)
		{
			ILexemLine currentLine 	= this.currentElement.Control.CurrentLineInstance;

			// A forced dropper bypasses cursor analysis; GetList then lists the forced dropper's
			// sub lexems instead.
			if ((currentLine == null) || (this.forcedDropper != null))
			{
				lex = null;
				return false;
			}

			// The lexem just left of the cursor, whitespace included, decides whether a choice
			// list drops: a dot configured as dropper drops its sub lexems, anything else falls
			// back to the lexem before it or to the root of the current stack.
			lex = this.getPreviousLexemIncludingWhitespace(currentLine, this.currentElement.Control.CurrentColumn - 1);

			// Exception for SINT16, UINT32, etc...
			if (lex != null)
			{
				ILexem prePrevious = this.getPreviousLexemExcludingWhitespace(currentLine, lex.Column - 1);
				// The previous lexem is no dropper, as with a type name such as SINT16 being
				// typed; if the one before it is also no dropper, the first lexem of the current
				// stack is used, otherwise the dropper before it.
				if (!lex.Config.DropContextChoiceList)
				{
					if (prePrevious != null && !prePrevious.Config.DropContextChoiceList)
					{
						lex = this.getFirstLexemInCurrentStack();
					}
					else
					{
						lex = prePrevious;
					}
				}
				else
				{
					// no drop
					if (prePrevious != null && prePrevious.Config.DropContextChoiceList)
					{
						return false;
					}
				}
			}
			return true;

		}


		private ILexem getFirstLexemInCurrentStack()
		{
			ConfigStack configStack = this.currentElement.Control.GetCurrentStack();
			// The stack is popped down to two entries so that the last pop yields the second
			// entry; with one entry or none there is no enclosing lexem and null is returned.
			// Popping changes the stack returned by GetCurrentStack.
			if (configStack != null && configStack.Count > 1)
			{
				while (configStack.Count > 2)
				{
					configStack.Pop();
				}

				IStackData lex = configStack.Pop();
				return lex.Lexem;
			}
			else
			{
				return null;
			}
		}

		private System.Collections.ArrayList GetList()
		{

			ILexem lex;
			System.Collections.ArrayList lexList = new System.Collections.ArrayList();
			FTLParsedEntity parsedEntity;

			// FIND DROPPER
			bool dropperFound = this.FindDropper(out lex);

			if (dropperFound)
			{
				// DROPPER FOUND
				if (lex != null)
				{
					// ADD SUB LEXEMS OF DROPPER
					if (lex.Config.ParentConfig is IConfigLanguage)
					{
						// ENTER FROM CODE WITH "."
						List<IConfigLexem> lexems = this.currentElement.Equals(variableElement) ? this.lexemManager.GetVariableEditorLexems(true) : this.lexemManager.GetProgramEditorLexems(true);
						foreach (IConfigLexem l in lexems)
						{
							lexList.Add(l);
						}
					}
					else
					{
						// ENTER FROM CODE WITH "."
						foreach (IConfigLexem l in lex.Config.SubLexems)
						{
							parsedEntity = this.lexemConnector.LookupParsedEntity(l);
							// Constants are left out of member lists, and sub lexems with no
							// parsed entity, such as "[" or ".", are never listed.
							if (parsedEntity != null && !(parsedEntity.Entity is FTLConstant))
							{
								lexList.Add(l);
							}
						}
					}
				}
				// NO DROPPER FOUND
				else
				{
					// ADD LEXEMS FROM COMPILED ENTITIES
					List<IConfigLexem> lexems = this.currentElement.Equals(variableElement) ? this.lexemManager.GetVariableEditorLexems(true) : this.lexemManager.GetProgramEditorLexems(true);
					foreach (IConfigLexem l in lexems)
					{
						lexList.Add(l);
					}
				}
			}
			else if (this.forcedDropper != null)
			{
				foreach (IConfigLexem l in forcedDropper.SubLexems)
				{
					parsedEntity = this.lexemConnector.LookupParsedEntity(l);
					if (parsedEntity != null && !(parsedEntity.Entity is FTLConstant))
					{
						lexList.Add(l);
					}
				}
			}

			// SORT ARRAY CONTENTS BY PRIORITY AND/OR ALPHABETICALLY
			lexList.Sort(new LexemComparer());

			return lexList;

		}


		/// <summary>
		/// Seperates context prompt subject into single items and highlights them appropriately.
		/// </summary>
		/// <param name="item"></param>
		private void parseContectPromptSubject(ContextPromptItem item)
		{
			// Each "param" capture is one comma separated parameter between the parentheses,
			// stored with its index in the subject so that it can be bolded in place.
			Regex contextPromptParamParser = new Regex(@"\(\s*((?<param>[^,]+)\s*\,*\s*)*\s*\)");
			Match cppMatch = contextPromptParamParser.Match(item.Subject);
			if (cppMatch.Success)
			{
				foreach (Capture c in cppMatch.Groups["param"].Captures)
				{
					item.BoldedItems.Add(c.Index, c.Length, c.Value);
				}
			}
		}

		/// <summary>
		/// Returns the first lexem excluding whitespaces before a given column.
		/// </summary>
		/// <param name="line">The current line the user is working on.</param>
		/// <param name="column">The column index of current position.</param>
		/// <returns>Lexem</returns>
		private ILexem getPreviousLexemExcludingWhitespace(ILexemLine line, int column)
		{
			ILexem pl = line.FindLexemByColumn(column);

			// Walks left one column at a time until a lexem that is not whitespace is found or
			// column 0 is reached; at column 0 the lexem there is returned even if it is null or
			// whitespace.
			for (; column > 0 && (pl == null || pl.Config.Type == FormatType.Whitespace); pl = line.FindLexemByColumn(--column))
			{
			}

			return pl;
		}

		/// <summary>
		/// Returns the first lexem including whitespaces before a given column.
		/// </summary>
		/// <param name="line">The current line the user is working on.</param>
		/// <param name="column">The column index of current position.</param>
		/// <returns>Lexem</returns>
		private ILexem getPreviousLexemIncludingWhitespace(ILexemLine line, int column)
		{
			ILexem pl = line.FindLexemByColumn(column);

			// Only skips columns with no lexem, so a whitespace lexem directly before the cursor
			// is returned as it is; FindDropper relies on this to tell "a." from "a .".
			for (; column > 0 && pl == null; pl = line.FindLexemByColumn(--column))
			{
			}

			return pl;
		}

		/// <summary>
		/// Finds the dropper of the current context prompt. It assumes that the given position is currently inside a routine's brackets.
		/// </summary>
		/// <param name="previousLexem">Returns the lexem in front of the dropper which must be a configured routine.</param>
		/// <returns>Dropper Lexem</returns>
		private ILexem getCurrentContextPromptDropper(out ILexem previousLexem)
		{
			previousLexem = null;

			ILexemLine currentLine = this.currentElement.Control.CurrentLineInstance;
			ILexem routine = currentLine.FindLexemByColumn(currentElement.Control.CurrentColumn - 1);

			if (routine == null)
			{
				routine = this.getPreviousLexemExcludingWhitespace(currentLine, this.currentElement.Control.CurrentColumn - 1);
			}

			// Within brackets of routine to be tipped
			int pCountClosed = 0;
			// A ")" right at the cursor counts as closed already, so the prompt belongs to the
			// call before it, not to a call ending there.
			if (routine != null && routine.Text.Equals(")"))
			{
				pCountClosed++;
				routine = this.getPreviousLexemExcludingWhitespace(currentLine, routine.Column - 1);
			}
			// Scans left for the "(" that opens the call the cursor is in; each ")" met on the way
			// raises the count so the matching "(" of a nested call is skipped. For "f(a, g(b), |"
			// the ")" of g raises the count to 1 and g's "(" lowers it to 0, so scanning stops at
			// f's "(".
			while (routine != null && (!routine.Text.Equals("(") || (routine.Text.Equals("(") && pCountClosed > 0)))
			{
				if (routine.Text.Equals("("))
				{
					pCountClosed--;
				}
				else if (routine.Text.Equals(")"))
				{
					pCountClosed++;
				}

				routine = this.getPreviousLexemExcludingWhitespace(currentLine, routine.Column - 1);
			}

			// ROUTINE FOUND AT OPENING BRACKET; DEFINED IN CONFIG
			if (routine != null)
			{
				// test wheter there is a valid routine in front of the bracket
				// e.g. there might be a plus between
				ILexem test = this.getPreviousLexemExcludingWhitespace(currentLine, routine.Column - 1);
				// Only a routine name directly before the bracket yields a previous lexem; for "x
				// + (" the bracket is returned but previousLexem stays null.
				if (test != null && test.Config.FormatName.StartsWith(STR_ROOT_KEY_ROUTINES))
				{
					previousLexem = test;
				}
			}
			return routine;
		}

		/// <summary>
		/// Checks whether the current position is within brackets.
		/// </summary>
		/// <returns></returns>
		private bool checkInsideBrackets()
		{
			int bCount = 0;

			// Get the instance of the current editor's line where the cursor points at
			ILexemLine currentLine = this.currentElement.Control.CurrentLineInstance;
			
			ILexem lex = currentLine.FindLexemByColumn(currentElement.Control.CurrentColumn - 1);
			if (lex == null)
			{
				lex = this.getPreviousLexemExcludingWhitespace(currentLine, this.currentElement.Control.CurrentColumn - 1);
			}

			// Walks the whole line to the left; each "[" lowers and each "]" raises the count, so
			// a negative count means an unclosed "[" before the cursor. For "a[b[1]" the count
			// ends at -1.
			while (lex != null)
			{
				if (lex.Text.Equals("["))
				{
					bCount--;
				}
				else if (lex.Text.Equals("]"))
				{
					bCount++;
				}

				lex = this.getPreviousLexemExcludingWhitespace(currentLine, lex.Column - 1);
			}
			return (bCount < 0);
			
		}
	}
}
