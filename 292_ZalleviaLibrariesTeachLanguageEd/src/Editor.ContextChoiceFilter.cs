/*
 * Works out what the editor's completion prompt should offer at the cursor, for both program code
 * and variable definitions. determineContextChoiceFilter is the entry point: it returns a
 * ContextChoiceFilter and fills the caller's idTable with lexem IDs and wantedTypes with
 * acceptable FTL types. Depending on context it inspects the routine call around the cursor, the
 * CALL/RUN/KILL/GOTO keyword in front of it, or a fresh FTLInitialisationParser run over the
 * current line. The helpers then collect variable and enum lexems from the local, project, global
 * and system scopes and keep those whose types fit. All of them read shared editor state such as
 * currentElement, systemSymbolTree and lexemConnector, and determineContextChoiceFilter also sets
 * the mappingOnArrayItself field.
 */
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO.IsolatedStorage;

using Syncfusion.Windows.Forms.Tools;
using Syncfusion.Windows.Forms.Edit;
using Syncfusion.Windows.Forms.Edit.Interfaces;
using Syncfusion.Windows.Forms.Edit.Implementation.Config;
using Syncfusion.Windows.Forms.Edit.Implementation.Parsing;


using Zallevia.Libraries.TeachLanguageEditor.EditorCompiler;
using Zallevia.Libraries.TeachLanguageEditor.Editor.FTLParser;
using Zallevia.Libraries.TeachLanguageEditor.Editor.FTLEntities;

namespace Zallevia.Libraries.TeachLanguageEditor.Editor
{
	public partial class Editor : System.Windows.Forms.UserControl, IEditor
	{
		#region Methods

		#region filterPromptContent
		
		/// <summary>
		/// Resolves the context in a fixed order, and the first matching case returns: brackets in
		/// a program, then a routine call in front of the cursor, then program keywords, then
		/// variable-definition contexts. The out flags tell the caller how to treat reference
		/// variables and whether the types are meant for a mapping.
		/// </summary>
		private ContextChoiceFilter determineContextChoiceFilter(
			ArrayList idTable,
			ArrayList wantedTypes,
			out bool allowRefVars,
			out bool onlyRefVars,
			out bool typesForMapping)
		{
			// ALL is the fallback when no later case narrows the choice.
			ContextChoiceFilter	ccf = ContextChoiceFilter.ALL;
			allowRefVars = true;
			onlyRefVars = false;
			typesForMapping = false;
			// Reset on every call so a value left from an earlier prompt cannot leak into this
			// one.
			mappingOnArrayItself = false;

			bool	addedMapTypeToWantedTypes = false;
			bool	strFuncTypeNeeded = false;
			
			// Inside brackets in a program, only index-style candidates (DINT values and enums)
			// are offered.
			if (checkInsideBrackets()) {
				if (currentElement.Equals(programElement)) {
					return buildIndexerFilter(idTable, wantedTypes);
				}
			}
			
			// lexemInFrontOf is the lexem before the prompt dropper; for a routine call it
			// identifies the routine whose argument is being typed.
			ILexem	lexemInFrontOf, funcCallPromptDropper = getCurrentContextPromptDropper(out lexemInFrontOf);			
			int	commaCount = 0;

			if (lexemInFrontOf != null) {
				if (lexemInFrontOf.Config.FormatName.StartsWith(STR_ROOT_KEY_ROUTINES)) {
					FTLRoutine	prettyRoutine = (FTLRoutine) lexemConnector.LookupEntity(lexemInFrontOf.Config);
					// Counts the commas between the dropper and the cursor to find which argument
					// is being typed. For example, dropper at column 5 and cursor at column 12
					// give filterEndIndex 6 and Substring(5, 6); two commas in that text mean the
					// third parameter.
					int	filterEndIndex = currentElement.Control.CurrentColumn - (funcCallPromptDropper.Column + 1);
					if (filterEndIndex >= 0) {
						string	filterPart = currentElement.Control.CurrentLineText;
						if (filterPart.Length > 0 
						    && funcCallPromptDropper.Column > 0 
						    && funcCallPromptDropper.Column + filterEndIndex <= filterPart.Length) 
						{
							// The bounds checks above keep Substring inside the line; if they
							// fail, commaCount stays 0 and the first parameter is assumed.
							filterPart = filterPart.Substring(funcCallPromptDropper.Column, filterEndIndex);
							for (int i = 0; i < filterPart.Length; i++) {
								if (filterPart[i] == ',') {
									commaCount++;
								}
							}
						}
					}
					// A routine the connector cannot resolve falls through to the program and
					// variable cases below.
					if (prettyRoutine != null) {
						ccf = ContextChoiceFilter.ROUTINE_OR_INDEXER_TYPES;

						// With no parameters, or more commas than parameters, nothing is added to
						// the tables, but the routine filter is still returned.
						if (prettyRoutine.ParameterList.Count > 0 
						    && commaCount < prettyRoutine.ParameterList.Count) 
						{
							FTLType	wantedTypePrecise = prettyRoutine.ParameterList[commaCount].Type;
							
							// For MAP, reference variables are excluded and the precise wanted
							// type is replaced by the type of the variable being mapped, when that
							// can be found.
							if (prettyRoutine.Name.Equals("MAP")) {
								allowRefVars = false;
								addedMapTypeToWantedTypes = true;
								typesForMapping = true;
								if (currentElement.Equals(programElement)) {
									if (currentElement.Control.CurrentLineInstance.LineLexems.Count > 0) {
										FTLEntity.Scopes	scope = FTLEntity.Scopes.Local;
										// The first lexem on the line is either a scope prefix or
										// the mapped variable itself.
										ILexem	scopeOrFuncMapCall = (ILexem) currentElement.Control.CurrentLineInstance.LineLexems[0];
										if (scopeOrFuncMapCall != null) {
											if (scopeOrFuncMapCall.Text.Equals("_system")) {
												scope = FTLEntity.Scopes.System;
											} else if (scopeOrFuncMapCall.Text.Equals("_global")) {
												scope = FTLEntity.Scopes.Global;
											} else if (scopeOrFuncMapCall.Text.Equals(projectName.Substring(0, projectName.Length - 3))) {
												scope = FTLEntity.Scopes.Project;
											}
											// With a scope prefix, the third lexem on the line is
											// taken as the variable name.
											if (scope != FTLEntity.Scopes.Local) {
												if (currentElement.Control.CurrentLineInstance.LineLexems.Count > 2) {
													scopeOrFuncMapCall = (ILexem) currentElement.Control.CurrentLineInstance.LineLexems[2];
												}
											}
											
											// The language's lexems are copied into a typed list
											// for FindLexemWithCertainScopeByBeginBlock.
											List<IConfigLexem>	lexicalList = new List<IConfigLexem>();
											foreach (IConfigLexem configLexem in currentElement.Control.Language.Lexems) {
												lexicalList.Add(configLexem);
											}
											
											IConfigLexem	variableInScopeMapCall = lexemConnector.FindLexemWithCertainScopeByBeginBlock(lexicalList, scopeOrFuncMapCall.Text, scope);
											if (variableInScopeMapCall != null) {
												// Each branch searches the variable list of the
												// matching scope by name and keeps the routine's
												// parameter type if no name matches.
												switch (scope) {
													case FTLEntity.Scopes.System:
														foreach (FTLVariable symbol in systemSymbolTree.Variables) {
															if (symbol.Name.Equals(variableInScopeMapCall.BeginBlock)) {
																wantedTypePrecise = symbol.Type;
																break;
															}
														}
														break;
													case FTLEntity.Scopes.Global:
														foreach (FTLVariable symbol in globalVarsElement.UserVariables) {
															if (symbol.Name.Equals(variableInScopeMapCall.BeginBlock)) {
																wantedTypePrecise = symbol.Type;
																break;
															}
														}
														break;
													case FTLEntity.Scopes.Project:
														foreach (FTLVariable symbol in projectVarsElement.UserVariables) {
															if (symbol.Name.Equals(variableInScopeMapCall.BeginBlock)) {
																wantedTypePrecise = symbol.Type;
																break;
															}
														}
														break;
													case FTLEntity.Scopes.Local:
														foreach (FTLVariable symbol in variableElement.UserVariables) {
															if (symbol.Name.Equals(variableInScopeMapCall.BeginBlock)) {
																wantedTypePrecise = symbol.Type;
																break;
															}
														}
														break;
													default:
														foreach (FTLVariable symbol in variableElement.UserVariables) {
															if (symbol.Name.Equals(variableInScopeMapCall.BeginBlock)) {
																wantedTypePrecise = symbol.Type;
																break;
															}
														}
														break;
												}
											}
										}
									}
								} else {
									// Outside a program, the type comes from reparsing the current
									// definition line; a null result keeps the parameter type.
									FTLType	wantedType = getWantedTypeFromExistingDefinition(currentElement.Control.CurrentColumn);
									if (wantedType != null) {
										wantedTypePrecise = wantedType;
									}
								}
							} else if (prettyRoutine.Name.Equals("IS_MAPPED")) {
								// IS_MAPPED only accepts reference variables.
								onlyRefVars = true;
							} else if (prettyRoutine.Name.Equals("STR")) {
								// STR accepts every enum value, and its FTLTypeAny parameters
								// expand to the basic types in addVariableLexemsToIdTable.
								strFuncTypeNeeded = true;
								addAllEnumLexemsToIdTable(idTable);
							}
							
							// Records that the wanted type is itself an array.
							if (wantedTypePrecise is FTLTypeArray) {
								mappingOnArrayItself = true;
							}
							// Derived block types also qualify, so variables of any descendant
							// type are offered.
							wantedTypes.Add(wantedTypePrecise);
							wantedTypes.AddRange(findAllChildTypes(wantedTypePrecise));
							
							// addedMapTypeToWantedTypes is passed as preciseArrayType, so for MAP
							// an array variable fits an array type only when its element type
							// matches.
							addVariableLexemsToIdTable(idTable, wantedTypes, allowRefVars, onlyRefVars, strFuncTypeNeeded, addedMapTypeToWantedTypes);
							// Enum values of the exact wanted type are added as well.
							AddEnumLexemsToIdTableByTypeName(idTable, wantedTypePrecise.Name);
						}
						return ccf;
					}
				}
			}
			
			if (currentElement.Equals(programElement)) {
				#region for programs
				int	currLine = currentElement.Control.CurrentLine;
				if (currLine > 0) {
					// CurrentLine is 1-based, so the previous element is the cursor's line;
					// leading whitespace is trimmed before the keyword check.
					string	line = currentElement.SourceCodeLines[currLine - 1].TrimStart();
					// A space or tab must follow the keyword, so a longer identifier that begins
					// with CALL or GOTO does not match.
					if (line.StartsWith("CALL ") || line.StartsWith("CALL\t") || line.StartsWith("RUN ") || line.StartsWith("RUN\t") || line.StartsWith("KILL ") || line.StartsWith("KILL\t")) {
						ccf = ContextChoiceFilter.LABELS_OR_CALLABLES;
						foreach (ConfigLexem confLexem in lexemManager.GetCallableLexems()) {
							idTable.Add(confLexem.ID);
						}
					} else if (line.StartsWith("GOTO ") || line.StartsWith("GOTO\t")) {
						ccf = ContextChoiceFilter.LABELS_OR_CALLABLES;
						foreach (ConfigLexem confLexem in lexemManager.GetLabelLexems()) {
							idTable.Add(confLexem.ID);
						}
					}
				}
				#endregion
				return ccf;
			}
			
			#region for variables
			// From here on the element is a variable definition; a dropper means the cursor is
			// inside an initialiser's brackets.
			if (funcCallPromptDropper != null) {
				ccf = ContextChoiceFilter.ROUTINE_OR_INDEXER_TYPES;
				// A reference slot can only be filled by a mapping function, so only those are
				// offered.
				if (isMappingNeeded(currentElement.Control.CurrentColumn)) {
					foreach (ConfigLexem confLexem in lexemManager.GetMappingFunctionLexems(LexemManager.Element.VarElement)) {
						idTable.Add(confLexem.ID);
					}
				} else {
					FTLType	wantedType = getWantedTypeFromExistingDefinition(currentElement.Control.CurrentColumn);
					// An alias is resolved to its referred type so the primitive checks below can
					// match it.
					if (wantedType is FTLTypeAlias) {
						if (wantedType != null) {
							wantedType = ((FTLTypeAlias) wantedType).ReferredType;
						}
					}
					if (wantedType != null) {
						// A BOOL slot offers the system boolean lexems, and BOOL becomes the
						// wanted type.
						if (wantedType is FTLTypeBool) {
							foreach (ConfigLexem confLexem in lexemManager.GetSystemBooleanLexems(LexemManager.Element.VarElement)) {
								idTable.Add(confLexem.ID);
							}
							ArrayList	typeArray = new ArrayList(systemSymbolTree.Types);
							wantedTypes.Add(getTypeByName("BOOL", typeArray));
						} else if (wantedType is FTLTypeDInt || wantedType is FTLTypeDWord || wantedType is FTLTypeReal) {
							addAllEnumLexemsToIdTable(idTable);
							ArrayList	typeArray = new ArrayList(systemSymbolTree.Types);
							wantedTypes.Add(getTypeByName("DINT", typeArray));
						}
					}
				}
			} else {
				// Without a dropper, the cursor is on the definition itself: reference definitions
				// get mapping functions and all others get type and constant choices.
				if (isMappingNeeded(currentElement.Control.CurrentColumn)) {
					ccf = ContextChoiceFilter.ROUTINE_OR_INDEXER_TYPES;
					foreach (ConfigLexem confLexem in lexemManager.GetMappingFunctionLexems(LexemManager.Element.VarElement)) {
						idTable.Add(confLexem.ID);
					}
				} else {
					addAllEnumLexemsToIdTable(idTable);
					ccf = getVariableContextChoiceFilter(idTable);
				}
			}
			#endregion
			return ccf;
		}

		/// <summary>
		/// Parses the current line again and returns the type expected at column. For a structured
		/// type under the cursor, it returns the type of the member whose initialiser holds the
		/// column. Any other type under the cursor gives null. When nothing is under the cursor, it
		/// returns the line's declared type unless that type is unknown.
		/// </summary>
		private FTLType getWantedTypeFromExistingDefinition(int column)
		{
			string	programLine = currentElement.SourceCodeLines[currentElement.Control.CurrentLine - 1];
			// The parser reads from a stream, so the line is encoded with the system default
			// encoding and the stream is rewound to its start.
			byte[]	array = System.Text.Encoding.Default.GetBytes(programLine);
			
			FTLInitialisationParser	initParser = new FTLInitialisationParser(new MemoryStream(array) { Position = 0 });
			initParser.Scope = currentElement.VariableScope;
			// Presetting the system types lets the parser resolve type names that the line itself
			// does not define.
			initParser.PresetTypes(new ArrayList(systemSymbolTree.Types));
			initParser.Parse();
			
			bool	multiComplexIncluded;
			FTLType	type = initParser.GetTypeUnderCursor(column, out multiComplexIncluded);
			
			if (type != null) {
				if (type is FTLTypeStructured) {
					int	parameterIndex = initParser.GetParameterIndexByColumn(column);
					if (parameterIndex >= 0) {
						FTLVariable	member = getComplexMemberVariableByIndex(type, ref parameterIndex);
						if (member != null) return member.Type;
						return null;
					}
				}
			} else {
				type = initParser.Type;
				if (type != null && !(type is FTLTypeUnknown)) {
					return type;
				}
			}
			
			return null;
		}

		/// <summary>
		/// Maps a positional initialiser index to a member variable, visiting a block's parent
		/// members before its own, so inherited members come first. Members marked noinit take no
		/// position: each one increments index so it is skipped. For example, with members [a
		/// (noinit), b] and index 0, a raises index to 1 and b is returned at i = 1.
		/// </summary>
		private FTLVariable getComplexMemberVariableByIndex(FTLType complexType, ref int index)
		{
			if (complexType is FTLTypeBlock) {
				FTLTypeBlock	blockyType = complexType as FTLTypeBlock;
				if (blockyType.Parent != null) {
					FTLVariable	blockyVar = getComplexMemberVariableByIndex(blockyType.Parent, ref index);
					if (blockyVar != null) return blockyVar;
				}
				for (int i = 0; i < blockyType.Variables.Length; i++) {
					if (blockyType.Variables[i].ContainsAttribute("noinit")) {
						index++;
					} else if (index == i) return blockyType.Variables[i];
				}
				// Subtracts this level's member count so that, back in a child call, index counts
				// into the child's own members. For example, a parent with 2 members and index 3
				// leaves 1, which selects the child's second member.
				index = index - blockyType.Variables.Length;
			} else if (complexType is FTLTypeStructured) {
				FTLTypeStructured	structuredType = (FTLTypeStructured) complexType;
				for (int i = 0; i < structuredType.Variables.Length; i++) {
					if (structuredType.Variables[i].ContainsAttribute("noinit")) {
						index++;
					} else if (index == i) return structuredType.Variables[i];
				}
			}
			return null;
		}
		
		/// <summary>
		/// Uses the same reparse as getWantedTypeFromExistingDefinition, but reports whether the
		/// slot at column is a reference. That is the IsReference flag of the structured member
		/// under the cursor, otherwise that of the line's variable, and false if neither exists.
		/// </summary>
		private bool isMappingNeeded(int column)
		{
			string	programLine = currentElement.SourceCodeLines[currentElement.Control.CurrentLine - 1];
			byte[]	array = System.Text.Encoding.Default.GetBytes(programLine);
			
			FTLInitialisationParser	initParser = new FTLInitialisationParser(new MemoryStream(array) { Position = 0 });
			initParser.Scope = currentElement.VariableScope;
			initParser.PresetTypes(new ArrayList(systemSymbolTree.Types));
			initParser.Parse();
			
			bool	multiComplexIncluded;
			FTLType	type = initParser.GetTypeUnderCursor(column, out multiComplexIncluded);
			
			if (type != null) {
				if (type is FTLTypeStructured) {
					int	parameterIndex = initParser.GetParameterIndexByColumn(column);
					if (parameterIndex >= 0) {
						FTLVariable	member = getComplexMemberVariableByIndex(type, ref parameterIndex);
						if (member != null) return member.IsReference;
						return false;
					}
				}
			}
			if (initParser.Variable != null) return initParser.Variable.IsReference;
			return false;
		}

		private ContextChoiceFilter getVariableContextChoiceFilter(ArrayList idTable)
		{
			foreach (ConfigLexem confLexem in lexemManager.GetVariableContextChoiceLexems()) {
				idTable.Add(confLexem.ID);
			}
			return ContextChoiceFilter.TYPES_OR_CONSTANTS;
		}
		/// <summary>
		/// DINT is the wanted type for an indexer; anyMeansBasicTypes is true, so an FTLTypeAny
		/// would expand to the basic types, and arrays of DINT also fit.
		/// </summary>
		private ContextChoiceFilter buildIndexerFilter(ArrayList idTable, ArrayList wantedTypes)
		{
			foreach (FTLType type in systemSymbolTree.Types) {
				if (type.Name.Equals("DINT")) {
					wantedTypes.Add(type);
					break;
				}
			}
			addVariableLexemsToIdTable(idTable, wantedTypes, true, false, true, false);
			addAllEnumLexemsToIdTable(idTable);
			return ContextChoiceFilter.ROUTINE_OR_INDEXER_TYPES;
		}

		/// <summary>
		/// Adds the lexem IDs of each element of enum types with the given name; unlike the
		/// variable helpers, it does not skip IDs already in the table.
		/// </summary>
		private void AddEnumLexemsToIdTableByTypeName(ArrayList idTable, string typeName)
		{
			foreach (FTLType type in systemSymbolTree.Types) {
				if (type is FTLTypeEnum && type.Name.Equals(typeName)) {
					foreach (FTLInstance element in ((FTLTypeEnum) type).Elements) {
						List<IConfigLexem>	lexems = lexemConnector.LookupLexems(element);
						if (lexems != null) {
							foreach (IConfigLexem confLexem in lexems) {
								idTable.Add(confLexem.ID);
							}
						}
					}
				}
			}
		}
		
		private void addAllEnumLexemsToIdTable(ArrayList idTable)
		{
			foreach (FTLType type in systemSymbolTree.Types) {
				if (type is FTLTypeEnum) {
					foreach (FTLInstance element in ((FTLTypeEnum) type).Elements) {
						List<IConfigLexem>	lexems = lexemConnector.LookupLexems(element);
						if (lexems != null) {
							foreach (IConfigLexem confLexem in lexems) {
								idTable.Add(confLexem.ID);
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Returns the first non-null type with an exactly matching name, or null.
		/// </summary>
		private FTLType getTypeByName(string typeName, ArrayList typeArray)
		{
			foreach (FTLType type in typeArray) {
				if (type != null) {
					if (type.Name.Equals(typeName)) {
						return type;
					}
				}
			}
			return null;
		}
		
		/// <summary>
		/// Expands an FTLTypeAny in wantedTypes, then adds each variable lexem that fits a wanted
		/// type. Scopes are scanned in order: local, project, global, system. Reference filtering
		/// follows allowRefVars and onlyRefVars. This changes the caller's wantedTypes list in
		/// place.
		/// </summary>
		private void addVariableLexemsToIdTable(ArrayList idTable, ArrayList wantedTypes, bool allowRefVars, bool onlyRefVars, bool anyMeansBasicTypes, bool preciseArrayType)
		{
			FTLType anyType = null;
			
			foreach (FTLType type in wantedTypes) {
				if (type is FTLTypeAny) {
					anyType = type;
					break;
				}
			}
			
			// Only the first FTLTypeAny found is removed; it becomes either the six basic types or
			// every system type.
			if (anyType != null) {
				wantedTypes.RemoveAt(wantedTypes.IndexOf(anyType));
				if (anyMeansBasicTypes) {
					ArrayList	typeArray = new ArrayList(systemSymbolTree.Types);
					wantedTypes.Add(getTypeByName("BOOL", typeArray));
					wantedTypes.Add(getTypeByName("DINT", typeArray));
					wantedTypes.Add(getTypeByName("DWORD", typeArray));
					wantedTypes.Add(getTypeByName("REAL", typeArray));
					wantedTypes.Add(getTypeByName("STRING", typeArray));
					wantedTypes.Add(getTypeByName("FTL_ARRAY", typeArray));
				} else {
					wantedTypes.AddRange(systemSymbolTree.Types);
				}
			}
			
			foreach (FTLVariable var in variableElement.UserVariables) {
				bool	varRef = isVarReference(var);
				if (!varRef && onlyRefVars) {
					continue;
				}
				if (varRef && !allowRefVars) {
					continue;
				}
				// A variable whose type fits several wanted types is still added once, because
				// addLexemIdIfFitting checks for duplicates.
				foreach (FTLType type in wantedTypes) {
					var lexems = lexemConnector.LookupLexems(var);
					if (lexems != null) {
						foreach (IConfigLexem confLexem in lexems) {
							addLexemIdIfFitting(idTable, type, var, confLexem.ID, preciseArrayType);
						}
					}
				}
			}
			foreach (FTLVariable var in projectVarsElement.UserVariables) {
				bool	varRef = isVarReference(var);
				if (!varRef && onlyRefVars) {
					continue;
				}
				if (varRef && !allowRefVars) {
					continue;
				}
				foreach (FTLType type in wantedTypes) {
					var lexems = lexemConnector.LookupLexems(var);
					if (lexems != null) {
						foreach (IConfigLexem confLexem in lexems) {
							addLexemIdIfFitting(idTable, type, var, confLexem.ID, preciseArrayType);
						}
					}
				}
			}
			foreach (FTLVariable var in globalVarsElement.UserVariables) {
				bool	varRef = isVarReference(var);
				if (!varRef && onlyRefVars) {
					continue;
				}
				if (varRef && !allowRefVars) {
					continue;
				}
				foreach (FTLType type in wantedTypes) {
					var lexems = lexemConnector.LookupLexems(var);
					if (lexems != null) {
						foreach (IConfigLexem confLexem in lexems) {
							addLexemIdIfFitting(idTable, type, var, confLexem.ID, preciseArrayType);
						}
					}
				}
			}
			foreach (FTLVariable var in systemSymbolTree.Variables) {
				bool	varRef = isVarReference(var);
				if (!varRef && onlyRefVars) {
					continue;
				}
				if (varRef && !allowRefVars) {
					continue;
				}
				foreach (FTLType type in wantedTypes) {
					var lexems = lexemConnector.LookupLexems(var);
					if (lexems != null) {
						foreach (IConfigLexem confLexem in lexems) {
							addLexemIdIfFitting(idTable, type, var, confLexem.ID, preciseArrayType);
						}
					}
				}
			}
		}

		/// <summary>
		/// Arrays that hold references count as reference variables too, so the reference filters
		/// apply to them.
		/// </summary>
		private bool isVarReference(FTLVariable v)
		{
			if (v.IsReference) return true;
			if (v.Type is FTLTypeArray && ((FTLTypeArray)v.Type).HoldsReferences) return true;
			
			return false;
		}

		/// <summary>
		/// Checks a lexem and, recursively, its sub-lexems against wantedTypes. Lexems under the
		/// types root never fit. When the lexem's own type fits, it is accepted if a sub-lexem
		/// fits, if it is a reference and only references are wanted, or if references are not
		/// required and it is a non-reference or references are allowed.
		/// </summary>
		private bool confTypeFitsOrHasFittingSubTypes(ArrayList wantedTypes, IConfigLexem conf, bool allowRefVars, bool onlyRefVars, bool typesForMapping)
		{
			bool	isRefVar;
			bool	subTypeFits = false;
			
			if (conf.FormatName.StartsWith(STR_ROOT_KEY_TYPES)) {
				return false;
			} else {
				foreach (IConfigLexem subConf in conf.SubLexems) {
					subTypeFits |= confTypeFitsOrHasFittingSubTypes(wantedTypes, subConf, allowRefVars, onlyRefVars, typesForMapping);
				}
				if (isFittingSubVarType(wantedTypes, conf, typesForMapping, out isRefVar)) {
					return subTypeFits || (isRefVar && onlyRefVars) || !onlyRefVars && (!isRefVar || allowRefVars);
				} else {
					// isRefVar is set even when the type does not fit, so a fitting sub-lexem
					// under a reference parent is still rejected when references are not allowed.
					return subTypeFits && (!isRefVar || allowRefVars);
				}
			}
		}

		/// <summary>
		/// Reads the lexem's parsed entity and matches its type name against wantedTypes.
		/// ReferredTypeString is used when present, and always when typesForMapping is set; in that
		/// case an empty referred type gives false.
		/// </summary>
		private bool isFittingSubVarType(ArrayList wantedTypes, IConfigLexem conf, bool typesForMapping, out bool isRefVar)
		{
			isRefVar = false;
			
			FTLParsedEntity	parsedEntity = lexemConnector.LookupParsedEntity(conf);
			if (parsedEntity == null) return false;
			
			string	entityTypeString;
			
			if (!string.IsNullOrEmpty(parsedEntity.ReferredTypeString) || typesForMapping) {
				entityTypeString = parsedEntity.ReferredTypeString;
			} else {
				entityTypeString = parsedEntity.TypeString;
			}
			if (!string.IsNullOrEmpty(entityTypeString)) {
				// When "MAPTO " appears, the entity is treated as a reference, and the first six
				// characters, the length of "MAPTO ", are cut off to leave the target type name.
				if (entityTypeString.IndexOf("MAPTO ") >= 0) {
					isRefVar = true;
					entityTypeString = entityTypeString.Substring(6, entityTypeString.Length - 6);
				}
				if (entityTypeString.Length > 0 && getTypeByName(entityTypeString, wantedTypes) != null) return true;
			}
			return false;
		}

		/// <summary>
		/// Adds lexemID once in three cases: the types are equal; typeToFit is an array and the
		/// member is an array, with matching element types when preciseArrayType is set; or the
		/// member is an array whose element type equals typeToFit. Entities that are not instances
		/// are skipped.
		/// </summary>
		private void addLexemIdIfFitting(ArrayList idTable, FTLType typeToFit, FTLEntity ent, int lexemID, bool preciseArrayType)
		{
			FTLType memberType;
			if (ent is FTLInstance) {
				memberType = ((FTLInstance) ent).Type;
			} else {
				Debug.WriteLine("No Member!!");
				return;
			}
			if (memberType.Equals(typeToFit)) {
				if (!idTable.Contains(lexemID)) {
					idTable.Add(lexemID);
				}
			} else if (typeToFit is FTLTypeArray) {
				if (preciseArrayType) {
					if (memberType is FTLTypeArray) {
						if (((FTLTypeArray) memberType).ArrayType.Equals(typeToFit)) {
							if (!idTable.Contains(lexemID)) {
								idTable.Add(lexemID);
							}
						}
					}
				} else if (memberType is FTLTypeArray) {
					if (!idTable.Contains(lexemID)) {
						idTable.Add(lexemID);
					}
				}
			} else if (memberType is FTLTypeArray) {
				if (((FTLTypeArray) memberType).ArrayType.Equals(typeToFit)) {
					if (!idTable.Contains(lexemID)) {
						idTable.Add(lexemID);
					}
				}
			}
		}
		
		/// <summary>
		/// Collects every block type that has wantedTypePrecise as an ancestor, without the type
		/// itself. For a chain C → B → A with A wanted, scanning C adds C and B, and scanning B
		/// adds B only once.
		/// </summary>
		private ArrayList findAllChildTypes(FTLType wantedTypePrecise)
		{
			ArrayList	childTypes = new ArrayList();
			
			foreach (FTLType type in systemSymbolTree.Types) {
				if (type is FTLTypeBlock) {
					FTLTypeBlock	block = (FTLTypeBlock) type;
					ArrayList	oldChildTypes = new ArrayList();
					while (block.Parent != null) {
						if (block.Parent.Equals(wantedTypePrecise)) {
							foreach (FTLTypeBlock oldChild in oldChildTypes) {
								if (!childTypes.Contains(oldChild)) {
									childTypes.Add(oldChild);
								}
							}
							if (!childTypes.Contains(block)) {
								childTypes.Add(block);
							}
							break;
						}
						oldChildTypes.Add(block);
						block = block.Parent;
					}
				}
			}
			return childTypes;
		}

		/// <summary>
		/// Searches depth-first for a lexem by ID, checking sub-lexems before the lexem itself; it
		/// returns null when none is found.
		/// </summary>
		private ConfigLexem findLexemInArrayList(ArrayList lexems, int id)
		{
			foreach (ConfigLexem confLexem in lexems) {
				if (confLexem.SubLexems.Count > 0) {
					ConfigLexem	result = findLexemInArrayList(confLexem.SubLexems, id);
					if (result != null) {
						return result;
					}
				}
				if (confLexem.ID == id) {
					return confLexem;
				}
			}
			return null;
		}
		#endregion

		#endregion
	}
}
