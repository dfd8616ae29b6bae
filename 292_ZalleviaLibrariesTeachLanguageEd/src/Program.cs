/*
 * Builds the syntax-highlighting and completion vocabulary of the teach language editor and
 * resolves the type behind a member dot. extractSystemLexems walks the system symbol tree, turns
 * its types, constants, variables and macro or built-in routines into ConfigLexem objects, adds
 * the `_system`, project and `_global` scope roots with "." sub-lexems that open a choice list,
 * and hands each group to lexemManager before pairing every lexem with its entity in
 * lexemConnector. Labels come from a regex over the program source, and callable programs come
 * from `.tip` file names on disk. determineStructuredArrayTypeFromMemberDot then uses
 * lexemConnector to find the structured element type of an indexed array, setting the shared
 * forcedDropper field that checkOnDropperManually clears when nothing is found.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Zallevia.Libraries.TeachLanguageEditor.Editor;
using Zallevia.Libraries.TeachLanguageEditor.Editor.FTLEntities;
using Zallevia.Libraries.TeachLanguageEditor.EditorCompiler;
using Syncfusion.Windows.Forms.Edit;
using Syncfusion.Windows.Forms.Edit.Enums;
using Syncfusion.Windows.Forms.Edit.Implementation;
using Syncfusion.Windows.Forms.Edit.Implementation.Config;
using Syncfusion.Windows.Forms.Edit.Interfaces;

namespace Zallevia.Libraries.TeachLanguageEditor.Editor
{
	/// <summary>
	/// Implements the teach language editor control.
	/// </summary>
	public partial class Editor : System.Windows.Forms.UserControl, IEditor
	{
		#region Private methods

		/// <summary>
		/// Works back from the dot: the lexem before `column - 1` must be "]", the bracket pair
		/// closing there gives the open column, and the lexem before that open bracket names the
		/// array. A line with index 0, or one without bracket pairs, always yields null. The result
		/// is non-null only when lexemConnector maps the resolved config to an FTLInstance whose
		/// array type has a structured element type.
		/// </summary>
		private FTLTypeStructured determineStructuredArrayTypeFromMemberDot(ILexemLine line, int column, bool forceDropper)
		{
			List<EditorTabElement.BracketPair> bracketPairs = currentElement.GetBracketPairsByLineNumber(line.LineIndex);
			if (line.LineIndex > 0 && bracketPairs.Count > 0)
			{
				ILexem lexem = getPreviousLexemExcludingWhitespace(line, column - 1);
				if (lexem != null && lexem.Config.BeginBlock.Equals("]"))
				{
					foreach (EditorTabElement.BracketPair pair in bracketPairs)
					{
						if (pair.CloseColumn == lexem.Column)
						{
							ILexem arrayInstanceLex = getPreviousLexemExcludingWhitespace(line, pair.OpenColumn - 1);
							if (arrayInstanceLex != null)
							{
								IConfigLexem instanceConfig = arrayInstanceLex.Config;
								// The lexem before the "[" is itself "]", as in `a[1][2].`, so the
								// config chain is climbed past every bracket parent to reach the
								// array instance.
								if (instanceConfig.BeginBlock.Equals("]"))
								{
									while (instanceConfig != null
											&& instanceConfig.ParentConfig is ConfigLexem
											&& (instanceConfig.ParentConfig.BeginBlock.Equals("[")
												|| instanceConfig.ParentConfig.BeginBlock.Equals("]")))
									{
										instanceConfig = instanceConfig.ParentConfig;
									}
									// One step beyond the last bracket config lands on the parent
									// that owns the indexing, which is the config looked up below.
									if (instanceConfig != null)
									{
										instanceConfig = instanceConfig.ParentConfig;
									}
								}

								FTLEntity arrayEnt = lexemConnector.LookupEntity(instanceConfig);
								if (arrayEnt != null && arrayEnt is FTLInstance
									&& ((FTLInstance)arrayEnt).Type is FTLTypeArray
									&& ((FTLTypeArray)((FTLInstance)arrayEnt).Type).ArrayType is FTLTypeStructured)
								{
									// With forceDropper set, the single-child chain is followed
									// down to the first config with zero or several sub-lexems,
									// and its first "." sub-lexem becomes forcedDropper; if none
									// is found, forcedDropper is reset to null.
									if (forceDropper && instanceConfig != null)
									{
										while (instanceConfig != null && instanceConfig.SubLexems.Count == 1)
										{
											instanceConfig = (IConfigLexem)instanceConfig.SubLexems[0];
										}
										if (instanceConfig != null)
										{
											foreach (IConfigLexem subLex in instanceConfig.SubLexems)
											{
												if (subLex.BeginBlock.Equals("."))
												{
													forcedDropper = subLex;
													return (FTLTypeStructured)((FTLTypeArray)((FTLInstance)arrayEnt).Type).ArrayType;
												}
											}
										}
										forcedDropper = null;
									}
									// The element type is returned whether or not a dropper was
									// found; forcedDropper only affects how the choice list is
									// opened.
									return (FTLTypeStructured)((FTLTypeArray)((FTLInstance)arrayEnt).Type).ArrayType;
								}
							}
							// Only the first pair whose close column matches is examined; if that
							// lookup fails, the method returns null without trying other pairs.
							break;
						}
					}
				}
			}
			return null;
		}

		/// <summary>
		/// Looks lexemText up recursively: for a block type the parent chain is searched first, so
		/// an inherited routine or member wins over one declared here, then the block's routines,
		/// then the members. Color.Empty means no match and is what lets the recursive call fall
		/// through to the local checks.
		/// </summary>
		private Color getRoutinesOrMembersColor(string lexemText, FTLTypeStructured ent)
		{
			if (ent is FTLTypeBlock)
			{
				FTLTypeBlock block = (FTLTypeBlock)ent;
				if (block.Parent != null)
				{
					Color col = getRoutinesOrMembersColor(lexemText, block.Parent);
					if (col != Color.Empty)
					{
						return col;
					}
				}
				foreach (FTLRoutine r in block.Routines)
				{
					if (lexemText.Equals(r.Name))
					{
						return formatRoutinesColor;
					}
				}
			}
			foreach (FTLInstance m in ent.Members)
			{
				if (lexemText.Equals(m.Name))
				{
					return formatVarsColor;
				}
			}
			return Color.Empty;
		}

		/// <summary>
		/// The caret column is reduced by one here and again inside the call, so the search starts
		/// at `CurrentColumn - 2`. Clearing forcedDropper when no array type is found keeps a
		/// dropper from an earlier dot from being reused.
		/// </summary>
		private void checkOnDropperManually()
		{
			int col = currentElement.Control.CurrentColumn;
			ILexemLine line = currentElement.Control.CurrentLineInstance;
			FTLTypeStructured arrayType = determineStructuredArrayTypeFromMemberDot(line, col - 1, true);

			if (arrayType != null)
			{
				currentElement.Control.ShowContextChoice();
			}
			else
			{
				forcedDropper = null;
			}
		}

		
		/// <summary>
		/// Initialize the persing structures for lexem highlighting.
		/// </summary>
		private void initializeLexemHighlighting()
		{
			// Parentheses are registered first, then the system vocabulary is built separately for
			// the variable editor and for the program editor, because extractSystemLexems produces
			// different scope lexems per element.
			this.addParenthesesLexems();
			this.extractSystemLexems(LexemManager.Element.VarElement);
			this.extractSystemLexems(LexemManager.Element.ProgElement);
		}

		/// <summary>
		/// Adds additional lexems to format parentheses in the editor
		/// </summary>
		private void addParenthesesLexems()
		{
			// In the variable editor "(" pairs with ")" as its end block, prompts for context and
			// gets priority 110; the program editor's parentheses below have no end block, no
			// prompt and priority 0.
			ConfigLexem openParanthesesVar = new ConfigLexem("(", ")", FormatType.Operator, true);
			openParanthesesVar.FormatName = "Operator";
			openParanthesesVar.DropContextPrompt = true;
			openParanthesesVar.Priority = 110;
			ConfigLexem closeParanthesesVar = new ConfigLexem(")", "", FormatType.Operator, true);
			closeParanthesesVar.FormatName = "Operator";
			closeParanthesesVar.DropContextPrompt = false;
			closeParanthesesVar.Priority = 110;
			lexemManager.SetParanthesesLexemsForVariableEditor(new ConfigLexem[] { openParanthesesVar, closeParanthesesVar });
			ConfigLexem openParanthesesProg = new ConfigLexem("(", "", FormatType.Operator, true);
			openParanthesesProg.FormatName = "Operator";
			openParanthesesProg.DropContextPrompt = false;
			openParanthesesProg.Priority = 0;
			ConfigLexem closeParanthesesProg = new ConfigLexem(")", "", FormatType.Operator, true);
			closeParanthesesProg.FormatName = "Operator";
			closeParanthesesProg.DropContextPrompt = false;
			closeParanthesesProg.Priority = 0;
			lexemManager.SetParanthesesLexemsForProgramEditor(new ConfigLexem[] { openParanthesesProg, closeParanthesesProg });
		}

		private void addCallableProgramLexems()
		{
			ArrayList callableLexems = new ArrayList();
			// The project check ignores case; for the `_global.tt` project only its own directory
			// is scanned, under the global key.
			if (!this.projectName.ToLower().Equals("_global.tt"))
			{
				DirectoryInfo mosDir = new DirectoryInfo(Path.Combine(projectsRootPath, "_global.tt"));
				callableLexems.AddRange(extractCallableProgramName(mosDir, STR_KEY_CALLABLE_GLOBAL));
				DirectoryInfo projectDir = new DirectoryInfo(Path.Combine(projectsRootPath, this.projectName));
				callableLexems.AddRange(extractCallableProgramName(projectDir, STR_KEY_CALLABLE_PROJECT));
			}
			else
			{
				DirectoryInfo mosDir = new DirectoryInfo(Path.Combine(projectsRootPath, this.projectName));
				callableLexems.AddRange(extractCallableProgramName(mosDir, STR_KEY_CALLABLE_GLOBAL));
			}
			lexemManager.SetCallableLexems(callableLexems);
		}

		/// <summary>
		/// Each file whose extension is ".tip" in any case, other than the program currently open,
		/// becomes a custom lexem named by the file name without its last four characters, so
		/// "Move.tip" yields "Move". DirectoryInfo.GetFiles throws if the directory does not exist.
		/// </summary>
		private ArrayList extractCallableProgramName(DirectoryInfo projectDir, String key)
		{
			ArrayList callableLexems = new ArrayList();
			String currentFileName = this.programElement.FileName.ToLower();
			FileInfo[] files = projectDir.GetFiles();
			foreach (FileInfo file in files)
			{
				if (file.Extension.ToLower().Equals(".tip")
					&& !file.Name.ToLower().Equals(currentFileName))
				{
					ConfigLexem lexem = new ConfigLexem(file.Name.Substring(0, file.Name.Length - 4),
						   String.Empty, FormatType.Custom, false);
					lexem.FormatName = key;
					lexem.Priority = 0;
					callableLexems.Add(lexem);
				}
			}
			return callableLexems;
		}
		/// <summary>
		/// Collects every "Label" group match in the program source, then compares both ways with
		/// the label lexems already registered; any name missing on either side marks a change. For
		/// example, registered {A, B} against source {A} finds B gone, so the whole label set is
		/// replaced by {A}. Duplicate labels in the source each produce a lexem.
		/// </summary>
		private bool updateLabels()
		{
			ArrayList currentLabels = new ArrayList();
			ArrayList oldLabels = new ArrayList();
			ArrayList lexemLabels = new ArrayList();
			bool hasChanged = false;
			MatchCollection mc = labelExpr.Matches(this.programElement.SourceCode);

			//Find all the label names in the program 
			foreach (Match m in mc)
			{
				if (m.Success)
				{
					if (m.Groups["Label"].Success)
					{
						currentLabels.Add(m.Groups["Label"].Value.ToString());
					}
				}
			}
			//Find the old label names in the lexem manager.
			foreach (ConfigLexem label in lexemManager.GetLabelLexems())
			{
				oldLabels.Add(label.BeginBlock);
				if (!currentLabels.Contains(label.BeginBlock))
				{
					hasChanged = true;
				}
			}
			//See if there is a new label name within the source.
			foreach (String currentLabel in currentLabels)
			{
				if (!oldLabels.Contains(currentLabel))
				{
					hasChanged = true;
				}
			}
			if (hasChanged)
			{
				foreach (String currentLabel in currentLabels)
				{
					ConfigLexem lexem = new ConfigLexem(currentLabel, String.Empty,
						   FormatType.Custom, false);
					lexem.FormatName = "Label";
					lexem.Priority = 0;
					lexemLabels.Add(lexem);
				}
				lexemManager.SetLabelLexems(lexemLabels);
			}
			// TextChanged is reset even when nothing changed, marking the current source as
			// scanned for labels.
			programElement.TextChanged = false;
			return hasChanged;
		}

		/// <summary>
		/// Returns one-based line numbers of variable source lines matching arrayExpr; the counter
		/// rises before matching, so matches on the first and third lines give [1, 3].
		/// </summary>
		private int[] findArrayDefinitionLines()
		{
			int lineNum = 0;
			Match m;
			ArrayList arrayLines = new ArrayList();
			foreach (String line in variableElement.SourceCodeLines)
			{
				lineNum++;
				m = arrayExpr.Match(line);
				if (m.Success)
				{
					arrayLines.Add(lineNum);
				}
			}
			// ArrayList.ToArray with typeof(int) works because every element added is a boxed int.
			return (int[])arrayLines.ToArray(typeof(int));
		}

		
		#region Symboltree-Traversal

		/// <summary>
		/// Extracts all matching lexems.
		/// </summary>
		private void extractSystemLexems(LexemManager.Element element)
		{
			// rootLexemEntityList gathers every root lexem for the connector, subLexemEntityList
			// gathers dot-qualified sub-lexems, and plainTypeEntityList is a per-category buffer
			// that is passed to lexemManager and then cleared.
			Dictionary<IConfigLexem, FTLParsedEntity> rootLexemEntityList = new Dictionary<IConfigLexem, FTLParsedEntity>();
			Dictionary<IConfigLexem, FTLParsedEntity> subLexemEntityList = new Dictionary<IConfigLexem, FTLParsedEntity>();
			Dictionary<IConfigLexem, FTLParsedEntity> plainTypeEntityList = new Dictionary<IConfigLexem, FTLParsedEntity>();
			
			ConfigLexem projectLexem = null;
			ConfigLexem globalLexem = null;



			foreach (FTLType t in systemSymbolTree.Types)
			{
				this.extractType(t, plainTypeEntityList);
			}
			foreach (KeyValuePair<IConfigLexem,FTLParsedEntity> ent in plainTypeEntityList)
			{
				rootLexemEntityList.Add(ent.Key, ent.Value);
			}
			lexemManager.SetSystemTypesLexems(plainTypeEntityList.Keys,element);
			plainTypeEntityList.Clear();
			


			// The scope roots created here stay in plainTypeEntityList, so they are handed to
			// lexemManager together with the system constants and variables.
			FTLParsedEntity parentedEntity = new FTLParsedEntity(null, "_system", STR_KEY_SCOPE, STR_KEY_SCOPE, this.Translate("Editor_Project"));
			systemLex = createRootLexem("_system", String.Empty, FormatType.Custom, true);
			systemLex.FormatName = STR_KEY_SCOPE;
			systemLex.Priority = 0;
			systemLex.IsComplex = true;
			plainTypeEntityList.Add(systemLex, parentedEntity);

			ConfigLexem systemDotLex = this.createSubLexem(systemLex, ".",
				String.Empty, FormatType.Operator, true);
			systemDotLex.DropContextChoiceList = true;
			systemDotLex.Priority = systemLex.Priority + 1;



			// The length test guards the Substring below, which removes a three-character suffix,
			// for example "Demo.tt" becomes the scope name "Demo".
			if (projectName != null && projectName.Length > 3)
			{
				if (!projectName.Equals("_global.tt"))
				{
					parentedEntity = new FTLParsedEntity(null, projectName, STR_KEY_SCOPE, STR_KEY_SCOPE, this.Translate("Editor_Project"));
					String projectLexemName = projectName.Substring(0, projectName.Length - 3);
					projectLex = createRootLexem(projectLexemName, String.Empty, FormatType.Custom, true);
					projectLex.FormatName = STR_KEY_SCOPE;
					projectLex.Priority = 0;
					plainTypeEntityList.Add(projectLex, parentedEntity);

					projectLexem = this.createSubLexem(projectLex, ".",
						String.Empty, FormatType.Operator, true);
					projectLexem.DropContextChoiceList = true;
					projectLexem.Priority = systemLex.Priority + 1;
				}

				// The `_global` scope is offered in every other project, and inside the
				// `_global.tt` project only to the program editor.
				if (!projectName.Equals("_global.tt") || element == LexemManager.Element.ProgElement)
				{
					parentedEntity = new FTLParsedEntity(null, "_global", STR_KEY_SCOPE, STR_KEY_SCOPE, this.Translate("Editor_Project"));
					globalLex = createRootLexem("_global", String.Empty, FormatType.Custom, true);
					globalLex.FormatName = STR_KEY_SCOPE;
					globalLex.Priority = 0;
					plainTypeEntityList.Add(globalLex, parentedEntity);

					globalLexem = this.createSubLexem(globalLex, ".",
						String.Empty, FormatType.Operator, true);
					globalLexem.DropContextChoiceList = true;
					globalLexem.Priority = systemLex.Priority + 1;
				}
			}


			// The dot lexems are kept per element so later code can attach project and global
			// entities to the right editor; they stay null when the scopes were not created.
			if (element == LexemManager.Element.VarElement)
			{
				globalDotLexVar = globalLexem;
				projectDotLexVar = projectLexem;
			}
			else
			{
				globalDotLexProg = globalLexem;
				projectDotLexProg = projectLexem;
			}


			//FTLConstants

			foreach (FTLConstant c in this.systemSymbolTree.Constants)
			{
				// Each constant is registered both unqualified and under `_system.`; TRUE and
				// FALSE get only the unqualified form.
				extractConst(c,  null, plainTypeEntityList, subLexemEntityList);
				if (c.Name.Equals("TRUE") || c.Name.Equals("FALSE"))
				{
					continue; //preserve color of TRUE and FALSE
				}
				extractConst(c,  systemDotLex, plainTypeEntityList, subLexemEntityList);
			}

			//FTLVariables

			foreach (FTLVariable v in this.systemSymbolTree.Variables)
			{
				// Every system variable is also registered twice, once bare and once as a
				// sub-lexem of the `_system` dot.
				extractVar(v, null, plainTypeEntityList, subLexemEntityList);
				extractVar(v, systemDotLex, plainTypeEntityList, subLexemEntityList);
			}

			foreach (KeyValuePair<IConfigLexem,FTLParsedEntity> ent in plainTypeEntityList)
			{
				rootLexemEntityList.Add(ent.Key, ent.Value);
			}
			lexemManager.SetSystemVarsLexems(plainTypeEntityList.Keys, element);
			plainTypeEntityList.Clear();

			//FTLRoutines

			foreach (FTLRoutine r in this.systemSymbolTree.Routines)
			{
				// Only routines carrying the "macro" or "builtIn" attribute are offered, and only
				// as root lexems with no scope prefix.
				if (r.ContainsAttribute("macro")
					|| r.ContainsAttribute("builtIn"))
				{
					extractRoutine(r,null, plainTypeEntityList, subLexemEntityList);
				}
			}
			foreach (KeyValuePair<IConfigLexem, FTLParsedEntity> ent in plainTypeEntityList)
			{
				rootLexemEntityList.Add(ent.Key, ent.Value);
			}
			lexemManager.SetSystemRoutinesLexems(plainTypeEntityList.Keys, element);

			//add all to connector
			foreach (KeyValuePair<IConfigLexem, FTLParsedEntity> ent in rootLexemEntityList)
			{
				lexemConnector.AddLexemEntityPair(ent.Key, ent.Value);
			}
			foreach (KeyValuePair<IConfigLexem, FTLParsedEntity> ent in subLexemEntityList)
			{
				lexemConnector.AddLexemEntityPair(ent.Key, ent.Value);
			}
		}

		/// <summary>
		/// Extracts all instances, which are visible in <code>VarElement</code>.
		/// </summary>
		/// <param name="block"></param>
		/// <param name="lexem"></param>
		private void extractVarElementLexems(FTLTypeBlock block, ConfigLexem lexem, Dictionary<IConfigLexem, FTLParsedEntity> rootLexemList, Dictionary<IConfigLexem, FTLParsedEntity> subLexemList)
		{
			foreach (FTLVariable v in block.Variables)
			{
				this.extractVar(v, lexem, rootLexemList, subLexemList);
			}
		}

		/// <summary>
		/// Extracts all instances and routines, which are visible in <code>ProgElement</code>.
		/// </summary>
		private void extractLexems(FTLTypeBlock block, ConfigLexem lexem, Dictionary<IConfigLexem, FTLParsedEntity> rootLexemList, Dictionary<IConfigLexem, FTLParsedEntity> subLexemList)
		{
			foreach (FTLType t in block.Types)
			{
				this.extractType(t, rootLexemList);
			}
			foreach (FTLConstant c in block.Constants)
			{
				this.extractConst(c, lexem, rootLexemList, subLexemList);
			}
			//add all variables.
			foreach (FTLVariable v in block.Variables)
			{
				this.extractVar(v, lexem, rootLexemList, subLexemList);
			}
			//Add all routines.
			foreach (FTLRoutine r in block.Routines)
			{
				if (lexem != null)
				{
					extractRoutine(r, lexem, rootLexemList, subLexemList);
				}
			}

		}

		/// <summary>
		/// Extracts an FTLType and writes it to the rootLexemList if the FTLType is an enum.
		/// </summary>
		/// <param name="d"></param>
		/// <param name="rootLexemList"></param>
		private void extractType(FTLType d, Dictionary<IConfigLexem, FTLParsedEntity> rootLexemList)
		{
			FTLParsedEntity entity;
			if (d is FTLTypeEnum)
			{
				String key;

				switch (d.Scope)
				{
					case FTLEntity.Scopes.System: key = STR_KEY_ENUM_SYSTEM; break;
					case FTLEntity.Scopes.Block: key = STR_KEY_ENUM_BLOCK; break;
					default: key = STR_KEY_ENUM_SYSTEM; break;
				}
				foreach (FTLInstance instance in ((FTLTypeEnum)d).Elements)
				{
					entity = new FTLParsedEntity(instance, String.Empty,
						key, key + OVERRIDING, d.Name);
					ConfigLexem lexem = createRootLexem(instance.Name, String.Empty,
						   FormatType.Custom, false);
					lexem.FormatName = key;
					lexem.Priority = 0;
					rootLexemList.Add(lexem, entity);
				}
			}
			if (d.ContainsAttribute("no_var")
				|| d is FTLTypeBlock && ((FTLTypeBlock)d).IsAbstract)
			{
				//Just work with types which will use instances.
				return;
			}
			if (d.ContainsAttribute("standard_type"))
			{
				entity = new FTLParsedEntity(d, String.Empty,
						"StandardType", "StandardType", d.Name);
				ConfigLexem lexem = createRootLexem(d.Name, String.Empty,
					   FormatType.Custom, false);
				lexem.FormatName = "StandardType";
				lexem.Priority = 0;
				rootLexemList.Add(lexem, entity);
				return;
			}

			String keyWithScope;
			switch (d.Scope)
			{
				case FTLEntity.Scopes.Global: keyWithScope = STR_KEY_TYPE_GLOBAL; break;
				case FTLEntity.Scopes.Block: keyWithScope = STR_KEY_TYPE_BLOCK; break;
				case FTLEntity.Scopes.System: keyWithScope = STR_KEY_TYPE_SYSTEM; break;
				default: keyWithScope = STR_KEY_TYPE_GLOBAL; break;
			}
			entity = new FTLParsedEntity(d, String.Empty,
					keyWithScope, keyWithScope, d.Name);
			ConfigLexem typeLexem = createRootLexem(d.Name, String.Empty,
				   FormatType.Custom, false);
			typeLexem.FormatName = keyWithScope;
			typeLexem.Priority = 0;
			rootLexemList.Add(typeLexem, entity);
		}

		private void extractRoutine(FTLRoutine r, ConfigLexem parentLexem, Dictionary<IConfigLexem, FTLParsedEntity> rootLexemList, Dictionary<IConfigLexem, FTLParsedEntity> subLexemList)
		{
			// A routine enabled only by `_system.gRcDebugMode` is left out entirely.
			if (r.ContainsAttribute("enable")
				&& r.GetAttributeValue("enable").Equals("_system.gRcDebugMode"))
			{
				return; //avoid callstack functions
			}
			String key;
			switch (r.Scope)
			{
				case FTLEntity.Scopes.Global: key = STR_KEY_ROUTINE_GLOBAL; break;
				case FTLEntity.Scopes.Block: key = STR_KEY_ROUTINE_BLOCK; break;
				case FTLEntity.Scopes.System: key = STR_KEY_ROUTINE_SYSTEM; break;
				default: key = STR_KEY_ROUTINE_GLOBAL; break;
			}
			FTLParsedEntity entity = new FTLParsedEntity(r, String.Empty, key, key, String.Empty);
			entity.OriginalComment = this.Translate("Editor_Routine");
			// With a parent lexem the routine becomes a sub-lexem one priority level above it, for
			// example priority 1 under a dot lexem of priority 1 gives 2; without one it is a root
			// lexem at priority 0.
			if (parentLexem != null)
			{
				ConfigLexem lexem = createSubLexem(parentLexem, r.Name,
				   String.Empty, FormatType.Custom, true);
				lexem.FormatName = key;
				lexem.Priority = parentLexem.Priority + 1;
				addSignatureAndDescription(r, lexem);
				subLexemList.Add(lexem, entity);
			}
			else
			{
				ConfigLexem lexem = createRootLexem(r.Name,
				   String.Empty, FormatType.Custom, true);
				lexem.FormatName = key;
				lexem.Priority = 0;
				addSignatureAndDescription(r, lexem);
				rootLexemList.Add(lexem, entity);
			}
		}

		#endregion
		#endregion

	}
}
