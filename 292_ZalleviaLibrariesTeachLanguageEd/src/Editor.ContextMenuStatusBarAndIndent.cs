/*
 * Builds the editor's right-click menu for creating or editing variable declarations and carries
 * out those edits. It also decorates items inserted from the context choice list, handles dropped
 * text, updates the status bar panels, saves altered files and auto-indents block keywords.
 * contextMenuManager_FillMenuFirst sets the shared fields clickedVar and newVarProposalText. The
 * create and edit click handlers read those fields, open EditVariableDialog, and rewrite source
 * lines through the element's control. Cursor-position recording is suspended around each
 * programmatic rewrite. The indent helpers compare the current line with earlier lines and
 * delegate the actual shifting to alignCurrentLine.
 */
using System;
using System.IO;
using System.Text;
using System.Drawing;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Threading;
using System.Text.RegularExpressions;

using Zallevia.Libraries.TeachLanguageEditor.Editor.FTLEntities;
using Zallevia.Libraries.TeachLanguageEditor.EditorCompiler;
using Syncfusion.Edit;
using Syncfusion.Windows.Forms.Edit;
using Syncfusion.Windows.Forms.Edit.Interfaces;
using Syncfusion.Windows.Forms.Edit.Implementation;
using Syncfusion.Windows.Forms.Edit.Implementation.Config;
using Syncfusion.Windows.Forms.Edit.Implementation.Parser;
using Syncfusion.Windows.Forms.Tools;

#region TT_CILL
using Zallevia.Libraries.TeachLanguageEditor.Editor.TT_CILL;
#endregion

namespace Zallevia.Libraries.TeachLanguageEditor.Editor {
	/// <summary>
	/// Class implementing the FTL program code editor component
	/// </summary>
	public partial class Editor : UserControl, IEditor {

		#region FTLSpecific

		/// <summary>
		/// Acts only when the variable tab is current, and relies on clickedVar having been set by
		/// contextMenuManager_FillMenuFirst. Scope is derived case-insensitively: "_globalvars.tid"
		/// inside project "_global.tt" gives Global, "_globalvars.tid" elsewhere gives Project, and
		/// any other file gives Local.
		/// </summary>
		private void control_ContextMenu_EditVariableClick(object sender, EventArgs e) {

			FTLEntity.Scopes scope;

			bool global = false;
			if (currentElement.Equals(variableElement)) {
				if (this.projectName.ToLower().Equals("_global.tt")&&variableElement.FileName.ToLower().Equals("_globalvars.tid")) {
					scope = FTLEntity.Scopes.Global;
				}				
				else if (variableElement.FileName.ToLower().Equals("_globalvars.tid")) {
					scope = FTLEntity.Scopes.Project;
				}	
				else {
					scope = FTLEntity.Scopes.Local;
				}
				// The variable-editor help stays shown while the dialog is open and is switched
				// back to "Editor" after it closes.
				ShowDynamicHelp(VAREDITORHELP_BOOKMARK);
				
				string[] visibilityValues = {
												this.Translate("Editor_EditVarDialog_VisibilityGLOBAL"),
												this.Translate("Editor_EditVarDialog_VisibilityPROJECT"),
												this.Translate("Editor_EditVarDialog_VisibilityLOCAL")
											};
				EditVariableDialog editVarDlg = new EditVariableDialog(this, scope, global, visibilityValues, getAvailableTypes(), getAvailableIdentifiers(),clickedVar);
				editVarDlg.StartPosition = FormStartPosition.CenterParent;
				editVarDlg.ShowDialog(this);

				if (editVarDlg.Ok) {
					// Every suspendPosRecording must be matched by resumePosRecording, so the
					// programmatic delete and insert are not recorded as cursor history.
					suspendPosRecording();

					int currentLineNumber = clickedVar.LineNumber;
					currentElement.Control.DeleteText(new Point(1,currentLineNumber),new Point(currentElement.SourceCodeLines[currentLineNumber-1].Length+1,currentLineNumber));
					currentElement.Control.InsertText(currentLineNumber,1,editVarDlg.DeclarationString);

					currentElement.Control.CurrentPosition = new Point(1,currentLineNumber);

					resumePosRecording();
				}

				// The dialog is disposed whether or not the user confirmed it.
				editVarDlg.Dispose();
				ShowDynamicHelp("Editor");
				currentElement.Control.Focus();
				currentElement.Control.Select();
			}
		}

		/// <summary>
		/// Scope is chosen exactly as in the edit handler when the variable tab is current. From
		/// the program tab the dialog starts with Local scope and global set to true.
		/// </summary>
		private void control_ContextMenu_CreateVariableClick(object sender, EventArgs e) {

			FTLEntity.Scopes scope;

			bool global = false;
			if (currentElement.Equals(variableElement)) {
				if (this.projectName.ToLower().Equals("_global.tt")&&variableElement.FileName.ToLower().Equals("_globalvars.tid")) {
					scope = FTLEntity.Scopes.Global;
				}				
				else if (variableElement.FileName.ToLower().Equals("_globalvars.tid")) {
					scope = FTLEntity.Scopes.Project;
				}	
				else {
					scope = FTLEntity.Scopes.Local;
				}
			}
			else {
				scope = FTLEntity.Scopes.Local;
				global = true;
			}
			ShowDynamicHelp(VAREDITORHELP_BOOKMARK);
			
			string[] visibilityValues = {
											this.Translate("Editor_EditVarDialog_VisibilityGLOBAL"),
											this.Translate("Editor_EditVarDialog_VisibilityPROJECT"),
											this.Translate("Editor_EditVarDialog_VisibilityLOCAL")
										};

			string propVarName;
			// An empty proposal means no usable word preceded the cursor when the menu was built,
			// so a fresh unused name is generated from newVarNameProposalString.
			if (this.newVarProposalText.Length == 0) {
				propVarName = GetNextUnusedVariableNameWithSuffix(this.newVarNameProposalString,null);
			}
			else {
				propVarName = newVarProposalText;
			}


			EditVariableDialog editVarDlg;
			ArrayList availableTypes = new ArrayList();
			ArrayList constraintTypes = new ArrayList();
			bool parameterCheck;
			bool arrayCheck;
			bool usrArrayCheck;

			// Fills constraintTypes with the types the cursor context accepts. An empty list means
			// any available type may be chosen.
			this.determineContextChoiceFilter(availableTypes, constraintTypes, out parameterCheck, out arrayCheck, out usrArrayCheck);
			if (constraintTypes.Count>0) {
				// If FTL_ARRAY is the only constraint, every available type is added so an array
				// of any element type can be declared. Otherwise the first FTL_ARRAY entry, if
				// present, is removed from the offered types.
				if ( (constraintTypes != null) && (constraintTypes.Count == 1) && (((FTLType)constraintTypes[0]).Name.Equals("FTL_ARRAY"))) {
					constraintTypes.AddRange(getAvailableTypes());
				}
				else {
					FTLType _array = null;
					foreach (FTLType x in constraintTypes) {
						if (x.Name.Equals("FTL_ARRAY")) {
							_array = x;
							break;
						}
					}
					if (_array!=null) {
						constraintTypes.RemoveAt(constraintTypes.IndexOf(_array as FTLType));
					}
				}
				editVarDlg = new EditVariableDialog(this, scope, global, visibilityValues, constraintTypes, getAvailableIdentifiers(), propVarName);
			}
			else {
				editVarDlg = new EditVariableDialog(this, scope, global, visibilityValues, getAvailableTypes(), getAvailableIdentifiers(), propVarName);
			}
			editVarDlg.StartPosition = FormStartPosition.CenterParent;
			editVarDlg.ShowDialog(this);

			if (editVarDlg.Ok) {
				suspendPosRecording();
				int currentLineNumber;
				string currentLineText;
				// From the program tab, the declaration goes into the variable, project or global
				// element according to the chosen scope, and then the variable name is written
				// into the program line.
				if (currentElement.Equals(programElement)) {

					if (editVarDlg.Scope == FTLEntity.Scopes.Local) {
						// The declaration is appended behind the last character of the variable
						// tab. A "\n" is prepended only when that last line holds non-blank text.
						// For example, after "x : INT;" a line break is added, but an empty last
						// line receives the declaration directly.
						Point posBehindLastCharInVarEditor = variableElement.PositionBehindLastCharacter();
						string insertedLineBreak = string.Empty;
						if (variableElement.SourceCodeLines[posBehindLastCharInVarEditor.Y-1].Trim().Length>0) {
							insertedLineBreak = "\n";
						}


						variableElement.Control.InsertText(posBehindLastCharInVarEditor.Y,posBehindLastCharInVarEditor.X,insertedLineBreak+editVarDlg.DeclarationString);

						variableElement.Control.CurrentPosition = new Point(1,posBehindLastCharInVarEditor.Y+1);
						variableElement.ParsingRequired = true;
					}
					else if (editVarDlg.Scope == FTLEntity.Scopes.Project || this.projectName.ToLower().Equals("_global.tt")) {
						this.insertVariableDeklarationInInvisibleElement(this.projectVarsElement,editVarDlg.DeclarationString);
						this.projectVarsElement.CompilingRequest=EditorTabElement.RequestState.CompileNew;
						this.programElement.CompilingRequest=EditorTabElement.RequestState.CompileNew;
						this.projectVarsElement.ParsingRequired = true;
					}
					else if (editVarDlg.Scope == FTLEntity.Scopes.Global) {
						this.insertVariableDeklarationInInvisibleElement(this.globalVarsElement,editVarDlg.DeclarationString);
						this.globalVarsElement.CompilingRequest=EditorTabElement.RequestState.CompileNew;
						this.programElement.CompilingRequest=EditorTabElement.RequestState.CompileNew;
						this.globalVarsElement.ParsingRequired = true;
					}

					currentLineNumber = currentElement.Control.CurrentLine;
					currentLineText = currentElement.SourceCodeLines[currentLineNumber-1];
				
					// Without a proposal, if the word at the cursor is real text other than ")" or
					// ",", the line is rebuilt as its text with trailing whitespace trimmed plus
					// the new name, and the cursor is put at the line end. Otherwise the name is
					// inserted at the cursor.
					if (this.newVarProposalText.Length == 0) {
						string currentWord = currentElement.Control.GetCurrentWord();
						if ( !currentWord.Equals(")") && !currentWord.Equals(",") && (currentWord.Trim().Length>0)) {
							currentElement.Control.DeleteText(new Point(1,currentLineNumber),new Point(currentElement.SourceCodeLines[currentLineNumber-1].Length+1,currentLineNumber));
							currentElement.Control.InsertText(currentLineNumber,1,currentLineText.TrimEnd(new char[]{}) + editVarDlg.VariableName);
							currentElement.Control.CurrentPosition = new Point(currentElement.SourceCodeLines[currentLineNumber-1].Length+1,currentLineNumber);
						}
						else {
							currentElement.Control.InsertText(currentElement.Control.CurrentLine,currentElement.Control.CurrentColumn,editVarDlg.VariableName);
						}
					}
					else if (!this.newVarProposalText.Equals(editVarDlg.VariableName)) {
						string startString = currentLineText;
						string suffixString = string.Empty;
						if (currentElement.Control.GetCurrentWord().Trim().Length>0) {
							try {
								int wordStartColumn = currentElement.Control.GetCurrentWordColumn();
								if (wordStartColumn>0) {
									startString = currentLineText.Substring(0,wordStartColumn-1);
									suffixString = currentLineText.Substring(wordStartColumn-1,currentLineText.Length-wordStartColumn+1);
								}
								currentLineText = startString + suffixString.Replace(this.newVarProposalText,editVarDlg.VariableName);

								
								currentElement.Control.DeleteText(new Point(1,currentLineNumber),new Point(currentElement.SourceCodeLines[currentLineNumber-1].Length+1,currentLineNumber));
								currentElement.Control.InsertText(currentLineNumber,1,currentLineText);
								currentElement.Control.CurrentPosition = new Point(currentElement.SourceCodeLines[currentLineNumber-1].Length+1,currentLineNumber);
							}
							catch {
								Debug.WriteLine("String operation failed when creating variable!");
								currentElement.Control.InsertText(currentLineNumber,currentElement.Control.CurrentColumn,editVarDlg.VariableName);
							}
						}
						else {
							currentElement.Control.InsertText(currentLineNumber,currentElement.Control.CurrentColumn,editVarDlg.VariableName);
						}
					}
				}
				else {
					// On a variable tab, the cursor line is replaced by the declaration and the
					// cursor moves to the end of the surrounding block.
					currentLineNumber = currentElement.Control.CurrentLine;
					currentElement.Control.DeleteText(new Point(1,currentLineNumber),new Point(currentElement.SourceCodeLines[currentLineNumber-1].Length+1,currentLineNumber));
					currentElement.Control.InsertText(currentLineNumber,1,editVarDlg.DeclarationString);

					currentElement.Control.CurrentPosition = this.GetBlockEndPosition();
				}
				resumePosRecording();
			}

			editVarDlg.Dispose();
			ShowDynamicHelp("Editor");
			currentElement.Control.Focus();
			currentElement.Control.Select();
		}
		
		/// <summary>
		/// Collects identifier items from local, project, global and system variables plus the
		/// elements of system enum types, then sorts them. The first occurrence of a name gets an
		/// empty path. Later variables with the same name are qualified with the project prefix,
		/// "_global" or "_system". Local names go through Hashtable.Add, so a duplicate local name
		/// throws. System names are never added to the table. Sorting uses IdentifierBoxItem's
		/// default comparison.
		/// </summary>
		private ArrayList getAvailableIdentifiers() {
			ArrayList availableIdentifiers = new ArrayList();
			
			// The prefix is the lowercased project name without its last three characters, e.g.
			// "Demo.tt" becomes "demo". This assumes the name has at least three characters.
			string projectPrefix = projectName.ToLower().Substring(0,projectName.Length-3);
			Hashtable availableIdentifiersTable = new Hashtable();

			FTLVariable thisVar;
			
			foreach (FTLVariable aVar in variableElement.UserVariables) {
				thisVar = aVar;
				availableIdentifiersTable.Add(thisVar.Name,null);
				availableIdentifiers.Add(createIdentifierBoxItem(thisVar,string.Empty));
			}
			foreach (FTLVariable aVar in projectVarsElement.UserVariables) {
				thisVar = aVar;
				if (availableIdentifiersTable.ContainsKey(thisVar.Name)) {
					availableIdentifiers.Add(createIdentifierBoxItem(thisVar,projectPrefix));						
				}
				else {
					availableIdentifiersTable.Add(thisVar.Name,null);	
					availableIdentifiers.Add(createIdentifierBoxItem(thisVar,string.Empty));	
				}
			}
			foreach (FTLVariable aVar in globalVarsElement.UserVariables) {
				thisVar = aVar;
				if (availableIdentifiersTable.ContainsKey(thisVar.Name)) {
					availableIdentifiers.Add(createIdentifierBoxItem(thisVar,"_global"));						
				}
				else {
					availableIdentifiersTable.Add(thisVar.Name,null);	
					availableIdentifiers.Add(createIdentifierBoxItem(thisVar,string.Empty));	
				}
			}
			foreach (FTLVariable aVar in systemSymbolTree.Variables) {
				thisVar = aVar;
				// System variables whose "hide" attribute equals one of these three values are
				// left out of the list.
				if (thisVar.ContainsAttribute("hide")&&
				    (thisVar.GetAttributeValue("hide").Equals("_system.booleanTrue")
				     ||thisVar.GetAttributeValue("hide").Equals("TRUE")
				     ||thisVar.GetAttributeValue("hide").Equals("_system.gRcHideDebugUtils"))) {
					continue;
				}
				if (availableIdentifiersTable.ContainsKey(thisVar.Name)) {
					availableIdentifiers.Add(createIdentifierBoxItem(thisVar,"_system"));						
				}
				else {
					availableIdentifiers.Add(createIdentifierBoxItem(thisVar,string.Empty));	
				}
			}
			
			// Enum types are taken from the top level and from the directly nested types of block
			// types. Deeper nesting is not searched.
			foreach (FTLType type in systemSymbolTree.Types) {
				if (type is FTLTypeEnum) {
					availableIdentifiers.AddRange(createEnumIdentifierBoxItems((FTLTypeEnum)type));
				}
				else if (type is FTLTypeBlock) {
					foreach (FTLType subType in ((FTLTypeBlock)type).Types) {
						if (subType is FTLTypeEnum) {
							availableIdentifiers.AddRange(createEnumIdentifierBoxItems((FTLTypeEnum)subType));
						}
					}
				}
				
			}
			availableIdentifiers.Sort();
			return availableIdentifiers;
		}

		/// <summary>
		/// The path argument is the qualifier shown before the name. An empty string means no
		/// qualifier.
		/// </summary>
		private IdentifierBoxItem createIdentifierBoxItem(FTLVariable var, string path) {
			return new IdentifierBoxItem(path,var.Name,var.Type,var.Scope,var.IsReference,true);
		}
		/// <summary>
		/// Each enum element becomes an unqualified item carrying the enum type and the enum's
		/// scope.
		/// </summary>
		private IdentifierBoxItem[] createEnumIdentifierBoxItems(FTLTypeEnum type) {
			ArrayList enumBoxItems = new ArrayList(type.Elements.Count);
			foreach (FTLInstance var in type.Elements) {


				enumBoxItems.Add(new IdentifierBoxItem("",var.Name,type,type.Scope,false,false));
			}
			return (IdentifierBoxItem[])enumBoxItems.ToArray(typeof(IdentifierBoxItem));
		}

		private Point GetBlockEndPosition() {
			int i = currentElement.Control.CurrentLine;
			string line = currentElement.Control.CurrentLineText;
			while (line!=""){
				if (i==currentElement.Control.Lines.Length) {
					return  new Point(line.Length+1,i);
				}
				i++;
				line = currentElement.Control.GetLineText(i);
			}
			return new Point(1,i);
		}

		private void control_ContextMenu_NextErrorClick(object sender, EventArgs e) {
			JumpToNextError();
		}
		
		//FTLSpecific
		private void contextMenuManager_FillMenuFirst(object sender, EventArgs e) {
			
			// Offers "next error" whenever errors are marked. Variable items are offered only when
			// nothing is selected and the click lies right of the text draw offset and within the
			// control's height. On variable tabs, variables are re-parsed first so declaration
			// line numbers match the text.
			if (currentElement.HasMarkedErrors) {
				currentElement.Control.ContextMenuManager.AddMenuItem(this.Translate("Editor_ContextMenu_NextError"),new EventHandler(this.control_ContextMenu_NextErrorClick));
			}
			if (currentElement.Control!=null && currentElement.Control.Selection==null){
				if (!this.currentElement.Equals(programElement)) {
					currentElement.ParsingRequired = true;
					this.parseAllVariablesIfRequired();
				}
				
				clickedVar = null;
				TORNETOREditControl _editBox = currentElement.Control;
				if (!(_editBox==null)){
					if ((this.currentMouseClickPosition.X > _editBox.TextDrawOffset) && (this.currentMouseClickPosition.Y > 0 )  && (this.currentMouseClickPosition.Y <  _editBox.ClientRectangle.Height)){
						
						ArrayList availableTypes = new ArrayList();
						ArrayList constraintTypes = new ArrayList();
						bool parameterCheck;
						bool arrayCheck;
						bool usrArrayCheck;
						
						this.determineContextChoiceFilter(availableTypes, constraintTypes, out parameterCheck, out arrayCheck, out usrArrayCheck);
						// No variable item is offered where the context expects an enum value.
						if (constraintTypes!= null && constraintTypes.Count>0) {
							if (constraintTypes[0] is FTLTypeEnum) return;
						}

						// The declaration on the cursor line is looked up among parsed variables
						// first and among faulty ones second. The cursor line is used, not the
						// mouse position.
						if (!this.currentElement.Equals(programElement)) {
							foreach (FTLVariable aVar in currentElement.UserVariables) {
								FTLVariable var = aVar;
								if (var.LineNumber == _editBox.CurrentPosition.Y) {
									clickedVar = var;
									break;
								}
							}
							if (clickedVar == null) {
								foreach (FTLVariable aFaultyVar in currentElement.FaultyVariables) {
									FTLVariable var = aFaultyVar;
									if (var.LineNumber == _editBox.CurrentPosition.Y) {
										clickedVar = var;
										break;
									}
								}
							}
						}

						if (clickedVar == null){
							// A preceding non-whitespace lexem formatted as "Text" becomes the
							// proposal. If its name is invalid, no create item is added, but the
							// proposal stays stored.
							ILexem lex = getPreviousLexemExcludingWhitespace(_editBox.CurrentLineInstance, _editBox.CurrentPosition.X);
							if (lex != null && lex.Text.Trim().Length>0 && lex.Config.Format.Name.Equals("Text"))  {
								this.newVarProposalText = lex.Text;
								if (IsValidVariableName(this.newVarProposalText)) {
									currentElement.Control.ContextMenuManager.AddMenuItem(this.Translate("Editor_ContextMenu_CreateVariable")+": "+this.newVarProposalText,new EventHandler(this.control_ContextMenu_CreateVariableClick));
								}
							}
							else {
								this.newVarProposalText = string.Empty;
								currentElement.Control.ContextMenuManager.AddMenuItem(this.Translate("Editor_ContextMenu_CreateVariable"),new EventHandler(this.control_ContextMenu_CreateVariableClick));
							}
							
						}
						else{
							currentElement.Control.ContextMenuManager.AddMenuItem(this.Translate("Editor_ContextMenu_EditVariable")+": "+clickedVar.Name,new EventHandler(this.control_ContextMenu_EditVariableClick));
						}
					}
				}
			}
		}

		//FTLSpecific
		private void control_ContextChoiceSelectedTextInsert(Syncfusion.Windows.Forms.Edit.Interfaces.IContextChoiceController sender, Syncfusion.Windows.Forms.Edit.ContextChoiceTextInsertEventArgs e){

			// Extends the text inserted from the context choice list according to the lexem's
			// format category. For routines it appends "(", and then ")" as well when the first
			// recorded signature key contains "()" after position 0. Otherwise it asks for the
			// parameter prompt to reopen, but only on the program tab. Without recorded prompts
			// only "(" is added.
			IConfigLexem insertedLexem = this.lexemConnector.FindLexemByID(e.SelectedItem.ExternalID);
			if (insertedLexem != null ) {
				if (insertedLexem.FormatName.StartsWith(STR_ROOT_KEY_ROUTINES)) {
					e.AppendedText = "(";
					if (!this.routinePrompts.Contains(insertedLexem.ID)) {
						return;
					}
					DictionaryEntry[] promptStrings = (DictionaryEntry[])this.routinePrompts[insertedLexem.ID];
					if (promptStrings.Length > 0 ) {
						DictionaryEntry firstRoutineSignature = promptStrings[0];
						if (((string)firstRoutineSignature.Key).IndexOf("()") > 0) {
							e.AppendedText += ")";
						}
						else {
							if (currentElement.Equals(programElement)) {
								this.requestReopenContextPrompt = true;
							}
						}
					}
				}
				else if (insertedLexem.FormatName.StartsWith(STR_ROOT_KEY_CALLABLES)) {
					e.AppendedText = "()";
				}
				else if (insertedLexem.FormatName.StartsWith(STR_ROOT_KEY_VARIABLES) ||insertedLexem.FormatName.StartsWith(STR_ROOT_KEY_CONSTANTS)) {
					// For non-local variables and constants, a prefix is set when some language
					// lexem opens a block with the entity's name but is not one of the entity's
					// own lexems. The prefix is "_system." for system scope. Global scope gets
					// "_global." except in project "_global.tt" outside program state. Project
					// scope gets the project name without its last three characters plus ".", but
					// only when the program element is used.
					FTLEntity program = this.lexemConnector.LookupEntity(insertedLexem);
					if (program != null) {
						string prefixString;
						if (!program.Scope.Equals(FTLEntity.Scopes.Local)) {
							prefixString = string.Empty;
							foreach (ConfigLexem lexem in currentElement.Control.Language.Lexems) {
								if (lexem.BeginBlock.Equals(program.Name)&&!this.lexemConnector.LookupLexems(program).Contains(lexem)) {
									if (program.Scope.Equals(FTLEntity.Scopes.System)) {
										prefixString = "_system."	;
									}
									else if (program.Scope.Equals(FTLEntity.Scopes.Global) && (!projectName.Equals("_global.tt")||editorState == EditorState.PROGRAM)) {
										prefixString = "_global."	;
									}
									else if (program.Scope.Equals(FTLEntity.Scopes.Project) && this.programElement.Used) {
										prefixString = this.projectName.Substring(0,this.projectName.Length-3) + "."	;
									}
									e.PrefixText = prefixString;
									break;
								}
							}
						}
						FTLType type = null;
						if (program is FTLInstance) {
							type = ((FTLInstance)program).Type;
						}
						// Any appended text is replaced here, and one "[]" is added per array
						// dimension unless the mapping targets the array itself. For example, a
						// two-dimensional array gets "[][]".
						e.AppendedText = string.Empty;
						if (type!=null && type is FTLTypeArray && !this.mappingOnArrayItself) {
							for (int i=0;i<((FTLTypeArray)type).Dimensions.Count;i++) {
								e.AppendedText += "[]";
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Closes any open prompt or choice list. Only for a drop location with positive
		/// coordinates, it moves the cursor there and opens the parameter prompt when the dropped
		/// text ends with "(" after trailing whitespace is trimmed.
		/// </summary>
		private void control_DragDrop(object sender, System.Windows.Forms.DragEventArgs e) {
			if (currentElement.Control.ContextPromptVisible) {
				currentElement.Control.CloseContextPrompt();
			}
			if (currentElement.Control.ContextChoiceController.IsVisible) {
				currentElement.Control.CloseContextChoice();
			}
			if (currentElement.Control.DropCursorLocation.X>0 && currentElement.Control.DropCursorLocation.Y>0) {
				currentElement.Control.Focus();
				currentElement.Control.Select();
				currentElement.Control.CurrentPosition = new Point(currentElement.Control.DropCursorLocation.X,currentElement.Control.DropCursorLocation.Y);
				IDataObject paste = e.Data;
				if (paste!=null && paste.GetDataPresent(DataFormats.Text,true)){
					string returnString = ((string)(paste.GetData(DataFormats.Text))).TrimEnd(new char[]{});
					if (returnString.EndsWith(@"(")) {
						openContextPrompt();
					}
				}
			}
		}
		
		#region EventHandlers
		//FTLSpecific
		private void control_BeforeTextChangingContextMenuCommands(object sender,System.EventArgs e){
			// Error marks on the current element are cleared before a context menu command changes
			// text.
			unmarkErrors(currentElement);
		}
		/// <summary>
		/// Focus given to a tab page is passed on to its edit control.
		/// </summary>
		private void localVarsTabPage_GotFocus(object sender, System.EventArgs e) {
			
			variableElement.Control.Focus();
		}
		private void programTabPage_GotFocus(object sender, System.EventArgs e) {
			programElement.Control.Focus();
		}
		#endregion

		#endregion
		#region States and GUI

		/// <summary>
		/// When showStatusBarContent is false, the status bar panels are emptied instead of filled.
		/// </summary>
		private void setStatusBarInsertMode(TORNETOREditControl control) {
			if (this.showStatusBarContent) {
				if (control.InsertMode) {
					this.statusBarInsertModePanel.Text = this.Translate("Editor_StatusBar_Insert");
				}
				else {
					this.statusBarInsertModePanel.Text = this.Translate("Editor_StatusBar_Overwrite");
				}
			}
			else {
				this.statusBarInsertModePanel.Text = string.Empty;
			}
		}
		/// <summary>
		/// Updates only for the current element's control. The column is computed by
		/// charPosToColumn from the character position and line text, so it can differ from the
		/// character index shown last.
		/// </summary>
		private void setStatusBarCursorPosition(TORNETOREditControl control) {
			if (this.showStatusBarContent) {
				if (currentElement.Control.Equals(control)) {
					int charPosition	= control.CurrentColumn; 
					string lineText		= control.CurrentLineText;
					int column			= charPosToColumn(charPosition,lineText);
					this.statusBarCursorPosPanel.Text = this.Translate("Editor_StatusBar_Line")+" "+control.CurrentLine+" - "+this.Translate("Editor_StatusBar_Column")+" "+column+" - "+this.Translate("Editor_StatusBar_Char")+" "+charPosition;
				}
			}
			else {
				this.statusBarCursorPosPanel.Text = string.Empty;
			}
		}
		private void setStatusBarCurrentFile(EditorTabElement elem) {
			if (this.showStatusBarContent) {
				this.statusBarFileNamePanel.Text = elem.ProjectName + "\\" + elem.FileName;
			}
			else {
				this.statusBarFileNamePanel.Text = string.Empty;
			}
		}

		/// <summary>
		/// In PROGRAM state, both the program and variable tabs record their cursor and are saved
		/// if altered. In project or global variable state only the variable tab is handled, and in
		/// any other state nothing happens. Cursor positions are recorded even when nothing is
		/// saved.
		/// </summary>
		public void SaveAllOpenFiles() {
			if (this.editorState == EditorState.PROGRAM) {
				recordCursorPosition(programElement);
				if (programElement.StateMachine.EditorFileState == EditorStateMachine.FileState.OPENED_ALTERED) {
					saveFile(programElement);
				}

				recordCursorPosition(variableElement);
				if (variableElement.StateMachine.EditorFileState == EditorStateMachine.FileState.OPENED_ALTERED) {
					saveFile(variableElement);
				}
			}
			else if (this.editorState == EditorState.PROJECTVARIABLES ||this.editorState == EditorState.GLOBALVARIABLES) {
				
				recordCursorPosition(variableElement);
				if (variableElement.StateMachine.EditorFileState == EditorStateMachine.FileState.OPENED_ALTERED) {
					saveFile(variableElement);
				}
			}
		}

		/// <summary>
		/// The key is the full path projectsRootPath/ProjectName/FileName. An existing entry is
		/// overwritten.
		/// </summary>
		private void recordCursorPosition(EditorTabElement elem) {
			string fileKeyString = System.IO.Path.Combine(projectsRootPath,System.IO.Path.Combine(elem.ProjectName,elem.FileName));
			if (cursorPositionTable.Contains(fileKeyString)) {
				cursorPositionTable[fileKeyString] = elem.Control.CurrentPosition;
			}
			else {
				cursorPositionTable.Add(fileKeyString,elem.Control.CurrentPosition);
			}
		}
		/// <summary>
		/// Makes up to five attempts, sleeping 30 ms after an IOException or
		/// UnauthorizedAccessException. Other exceptions propagate. The file is overwritten using
		/// the system default encoding, with tabs turned into two spaces and "\n" into "\r\n". The
		/// state machine is marked saved only after a successful write, and false is returned after
		/// five failures.
		/// </summary>
		private bool saveFile(EditorTabElement elem) {
			string fileKeyString = System.IO.Path.Combine(projectsRootPath,System.IO.Path.Combine(elem.ProjectName,elem.FileName));

			bool saved = false;
			int tries = 0;

			while (tries < 5) {
				try {
					using (StreamWriter theFile = new StreamWriter(fileKeyString,false,System.Text.Encoding.Default)) {
					theFile.Write(elem.SourceCode.Replace("\t","  ").Replace("\n","\r\n"));
					theFile.Flush();
					theFile.Close();
					}
					elem.StateMachine.SetSaved();
					
					saved=true;
					break;
				}
				catch (System.IO.IOException e) {
					Debug.WriteLine("File could not be written - try "+(tries+1)+": "+e.Message);
					Thread.Sleep(30);
				}
				catch (System.UnauthorizedAccessException e) {
					Debug.WriteLine("File could not be written - try "+(tries+1)+": "+e.Message);
					Thread.Sleep(30);
				}
				tries++;
			}
			return saved;
		}

		/// <summary>
		/// Pulls the current line back to the indentation of the construct it closes, using two
		/// checks. First, if the top stack entry at column 1 was opened by WHILE or LOOP and the
		/// trimmed, uppercased line is END_WHILE or END_LOOP, the line is aligned to the opening
		/// line.
		/// </summary>
		private void autoUnindentAfterKeyWord() {
			TORNETOREditControl _editBox = this.currentElement.Control;
			EditorTabElement _elem = this.determineEditorTabElement(_editBox);
			string currentLineText = _editBox.CurrentLineText;
			
			if (currentLineText.Length>0) {
				int numberOfInsertedSpaces;
				int oldSelectionLength;
				string line = currentLineText.Trim().ToUpper();
				ConfigStack definingStack = _editBox.CurrentLineInstance.GetStackByColumn(1);
				
				if (definingStack != null && definingStack.Count>0) {
					
					IStackData stackdata = definingStack.Pop();
					if (stackdata != null && stackdata.Lexem != null ) {
						
						switch (stackdata.Lexem.Text)
						{
							case @"WHILE":if (line.Equals("END_WHILE")) {
								this.alignCurrentLine(_editBox,_elem.SourceCodeLines[stackdata.Location.Line-1],out numberOfInsertedSpaces,out oldSelectionLength);
							}break;
							case @"LOOP":if (line.Equals("END_LOOP")) {
								this.alignCurrentLine(_editBox,_elem.SourceCodeLines[stackdata.Location.Line-1],out numberOfInsertedSpaces,out oldSelectionLength);
							}break;
						}
					}
				}



				// Second, the code scans upward counting END_IF lines to skip nested blocks, and
				// IF lines containing GOTO are ignored. At the first unmatched IF, an ELSE, ELSIF
				// or END_IF line, alone or followed by a space or tab, is aligned to that IF, and
				// the scan stops either way. For example, with "IF a", "  IF b", "  END_IF" and
				// current line "END_IF", it aligns to "IF a". Earlier lines are compared
				// case-sensitively.
				if (_editBox.CurrentLine>1) {	
					bool ifblockfound = false;
					int endIfBlockNumber = 0;
					for (int i = (_editBox.CurrentLine-1); i>0; i--) {
						string prevLine = _elem.SourceCodeLines[i-1];
						string prevLineShortened = prevLine.Trim();
						
						
						if (prevLineShortened.Equals("END_IF")) {
							ifblockfound = true;
							endIfBlockNumber += 1;
						}
						else if (prevLineShortened.StartsWith("IF")) {
							
							//checking for simple IF-GOTO pattern
							bool useReg = false;
							Match mGote = this.ifGotoExpr.Match(prevLine);
							if (mGote.Success) {
								useReg = true;
							}
							
							ILexemLine tst = (ILexemLine)_editBox.GetLine(i);
							foreach(ILexem lex in tst.LineLexems){							
								
								if (lex.Text.Equals("GOTO")) {
									useReg = true;
									break;
								}
							}
							
							if (!useReg) {
								if (!ifblockfound) {
									if (line.Equals(@"ELSE") || line.StartsWith(@"ELSE ") || line.StartsWith(@"ELSE	")
									    || line.Equals(@"END_IF") || line.StartsWith(@"END_IF ")|| line.StartsWith(@"END_IF	")
									    || line.Equals(@"ELSIF") || line.StartsWith(@"ELSIF ") || line.StartsWith(@"ELSIF	")
									   ) {
										this.alignCurrentLine(_editBox,prevLine,out numberOfInsertedSpaces,out oldSelectionLength);
									}
									break;
								}
								else {
									if ( (endIfBlockNumber -= 1) == 0) {
										ifblockfound = false;
									}
								}
							}
						}
					}
				}
			}
		}

		private void autoIndentAfterKeyWord() {

			TORNETOREditControl _editBox = this.currentElement.Control;
			int index = _editBox.CurrentLine-1;
			string precString = string.Empty;
			if (index>0) {
				precString = this.currentElement.SourceCodeLines[index-1];
			}
			int numberOfInsertedSpaces;
			int oldSelectionLength;
			
			this.alignCurrentLine(_editBox,precString,out numberOfInsertedSpaces,out oldSelectionLength);

			string cleanprecString = precString.TrimStart(new char[]{});

			if (cleanprecString.StartsWith("IF ") || cleanprecString.StartsWith("IF	")
			    || cleanprecString.Equals("ELSE") || cleanprecString.StartsWith("ELSE ") || cleanprecString.StartsWith("ELSE	")
			    || cleanprecString.Equals("ELSIF") || cleanprecString.StartsWith("ELSIF ") || cleanprecString.StartsWith("ELSIF	")
			    || cleanprecString.Equals("WHILE") || cleanprecString.StartsWith("WHILE ")|| cleanprecString.StartsWith("WHILE	")
			    || cleanprecString.Equals("LOOP") || cleanprecString.StartsWith("LOOP ")|| cleanprecString.StartsWith("LOOP	")
			   ) {

				if (_editBox.CurrentLineText.TrimStart(new char[]{}).StartsWith("ELSIF")
				    || _editBox.CurrentLineText.TrimStart(new char[]{}).StartsWith("ELSE")
				    ||_editBox.CurrentLineText.TrimStart(new char[]{}).StartsWith("END_IF") 
				    ||_editBox.CurrentLineText.TrimStart(new char[]{}).StartsWith("END_WHILE") 
				    ||_editBox.CurrentLineText.TrimStart(new char[]{}).StartsWith("END_LOOP")
				   ) {
				}
				else if ( !(cleanprecString.IndexOf("GOTO") > 0) ) {
					_editBox.AddLeadingTabsToSelection();
				}
			}
		}

		#endregion


	}

}
