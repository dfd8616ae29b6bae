/*
 * Turns compiler results for a teaching-language editor into visible error markers and keeps the
 * syntax-highlighting lexems and the variable proposal tree in step with the declared variables.
 * processCompileRequests checks each tab's request state and starts one compile per kind (global
 * data, project data, program). Each started compile stores an ID and increments a counter. The
 * compilingFinished callback matches the returned ID, keeps the first error per source line, and
 * posts processErrors to the control's thread. There the errors become ErrorEntry objects, the
 * data files are reparsed into symbol trees, and lexems are rebuilt only when a checksum over the
 * parsed variables changes. Defining DEBUG here keeps the Debug.WriteLine calls in this file
 * compiled in.
 */
#define DEBUG

using System;
using System.ComponentModel;
using System.Collections;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Edit;
using Syncfusion.Windows.Forms.Edit.Interfaces;
using Syncfusion.Collections;
using System.Text;
using System.IO;
using System.Diagnostics;
using System.Xml.XPath;

using Zallevia.Libraries.TeachLanguageEditor.EditorCompiler;
using Zallevia.Libraries.TeachLanguageEditor;
using Zallevia.Libraries.TeachLanguageEditor.Editor.FTLEntities;
using Zallevia.Libraries.TeachLanguageEditor.Editor.Utilities;

namespace Zallevia.Libraries.TeachLanguageEditor.Editor {
    public partial class Editor : UserControl, IEditor {

        /// <summary>
        /// Translate the error numbers into error messages
        /// </summary>
        /// <param name="errorNumber">The error number</param>
        /// <param name="parameter">The parameter of the error</param>
        /// <returns>An error message as string</returns>
        private string translateErrorNumber(int errorNumber, string parameter) {
            // Builds the message from a localised text looked up by a fixed key per compiler error
            // number. Only some codes append ": " and the trimmed parameter, and any unlisted
            // number falls back to a general message.
            string retVal;
            // A bare linefeed parameter is swapped for its translated name before trimming.
            // Otherwise Trim would reduce it to an empty string, and the message would end with
            // nothing after the colon.
            if (parameter.Equals("\n")) parameter = this.Translate("Editor_Linefeed");
            parameter = parameter.Trim();
            // Cases that append the parameter produce text such as "<Expected text>: ;" for code
            // 11 with parameter " ; ". The other cases ignore the parameter entirely.
            switch(errorNumber) {
                case 3:
                    retVal = this.Translate("Editor_Error_LineLength");
                    break;
                case 11:
                    retVal = this.Translate("Editor_Error_Expected")+": "+parameter;
                    break;
                case 12:
                    retVal = this.Translate("Editor_Error_InvalidSymbol")+": "+parameter;
                    break;
                case 13:
                    retVal = this.Translate("Editor_Error_Skipped")+": "+parameter;
                    break;
                case 42:
                    retVal = this.Translate("Editor_Error_TypeNotDefined")+": "+parameter;
                    break;
                case 43:
                    retVal = this.Translate("Editor_Error_TypesNotCompatible");
                    break;
                case 44:
                    retVal = this.Translate("Editor_Error_NoType");
                    break;
                case 45:
                    retVal = this.Translate("Editor_Error_WrongType")+": "+parameter;
                    break;
                case 46:
                    retVal = this.Translate("Editor_Error_UnexpectedProg")+": "+parameter;
                    break;
                case 47:
                    retVal = this.Translate("Editor_Error_AbstractType");
                    break;
                case 48:
                    retVal = this.Translate("Editor_Error_NoStructure");
                    break;
                case 49:
                    retVal = this.Translate("Editor_Error_NoStructureElem");
                    break;
                case 50:
                    retVal = this.Translate("Editor_Error_NoArray");
                    break;
                case 52:
                    retVal = this.Translate("Editor_Error_NoRoutine");
                    break;
                case 53:
                    retVal = this.Translate("Editor_Error_InvalidRange");
                    break;
                case 66:
                    retVal = this.Translate("Editor_Error_NotExpectedType")+": "+parameter;
                    break;
                case 71:
                    retVal = this.Translate("Editor_Error_NameNotDefined")+": "+parameter;
                    break;
                case 72:
                    retVal = this.Translate("Editor_Error_NameAlreadyDefined")+": "+parameter;
                    break;
                case 75:
                    retVal = this.Translate("Editor_Error_NoJumpTarget")+": "+parameter;
                    break;
                case 76:
                    retVal = this.Translate("Editor_Error_LabelNotDefined")+": "+parameter;
                    break;
                case 79:
                    retVal = this.Translate("Editor_Error_NameTooLong");
                    break;
                case 111:
                    retVal = this.Translate("Editor_Error_TooFewParams");
                    break;
                case 112:
                    retVal = this.Translate("Editor_Error_TooManyParams");
                    break;
                case 113:
                    retVal = this.Translate("Editor_Error_InvalidParam");
                    break;
                case 120:
                    retVal = this.Translate("Editor_Error_RecursiveCall")+": "+parameter;
                    break;
                case 131:
                    retVal = this.Translate("Editor_Error_WrongIndex");
                    break;
                case 133:
                    retVal = this.Translate("Editor_Error_NoTarget");
                    break;
                case 134:
                    retVal = this.Translate("Editor_Error_InvalidExpression");
                    break;
                case 135:
                    retVal = this.Translate("Editor_Error_InvalidJump");
                    break;
                case 136:
                    retVal = this.Translate("Editor_Error_NoConstExpr");
                    break;
                case 138:
                    retVal = this.Translate("Editor_Error_InvalidInteger");
                    break;
                case 142:
                    retVal = this.Translate("Editor_Error_ValueRange");
                    break;
                case 143:
                    retVal = this.Translate("Editor_Error_Initialization");
                    break;
                case 146:
                    retVal = this.Translate("Editor_Error_DisableStatement");
                    break;
                case 147:
                    retVal = this.Translate("Editor_Error_LongStringConst");
                    break;

                // generated error
                case 1010:
                    // Code 1010 is not sent by the compiler. compilingFinished creates it for each
                    // array definition line when a data-file error with number 4 and an empty file
                    // name arrives.
                    retVal = this.Translate("Editor_Error_ArraysOutOfMemory");
                    break;

                default:
                    // An unmapped number stays visible in the text, e.g. errorNumber 99 gives
                    // "<General text> (99)".
                    retVal = this.Translate("Editor_Error_General")+" ("+errorNumber+")";
                    break;
            }
            return retVal;
        }

        /// <summary>
        /// Processes all pending compile requests of the tabs
        /// </summary>
        /// <param name="modified">has anything changed in the project</param>
        private void processCompileRequests(bool modified) {
            // Each request handler reads only its own tab's CompilingRequest. The two refresh
            // calls come last, so lexem changes flagged during this pass are applied once at the
            // end.
            processGlobalCompileRequest(modified);
            processProjectCompileRequest(modified);
            processVariableCompileRequest(modified);
            processProgramCompileRequest(modified);
            refreshProgramEditorLexemsIfRequired();
            refreshVariableEditorLexemsIfRequired();
        }

        #region Compile Requests

        private void processGlobalCompileRequest(bool modified) {
            // CompileNew starts a real compile. ReadErrorsWithoutCompile only fetches the errors
            // the compiler already holds for the data file.
            if(this.globalVarsElement.CompilingRequest == EditorTabElement.RequestState.CompileNew) {
                this.compileGlobalVariables(modified);
            } else
            if(this.globalVarsElement.CompilingRequest == EditorTabElement.RequestState.ReadErrorsWithoutCompile) {
                // The errors are read and shown synchronously, without waiting for a
                // compilingFinished callback.
                this.updateGlobalErrors();
            }
        }

        private void processProjectCompileRequest(bool modified) {
            if(this.projectVarsElement.CompilingRequest == EditorTabElement.RequestState.CompileNew) {
                this.compileProjectVariables(modified);
            } else
            if(this.projectVarsElement.CompilingRequest == EditorTabElement.RequestState.ReadErrorsWithoutCompile) {
                this.updateProjectGlobalErrors();
            }
        }

        private void processVariableCompileRequest(bool modified) {
            // Only CompileNew is handled for the variable tab. Any other request state is left
            // untouched here.
            if(this.variableElement.CompilingRequest == EditorTabElement.RequestState.CompileNew) {
                this.compileLocalVariables(modified);
            }
        }

        private void processProgramCompileRequest(bool modified) {
            // Like the variable tab, the program tab acts only on CompileNew.
            if(this.programElement.CompilingRequest == EditorTabElement.RequestState.CompileNew) {
                this.compileProgram(modified);
            }
        }

        #endregion
        #region Compile Functions

        private void compileGlobalVariables(bool modified) {
            // The counter check allows at most one outstanding global compile. The counter is
            // decremented only when compilingFinished sees the matching ID.
            if(this.editorOpened && this.compiler != null && globalCompileCounter < 1) {
                try {
                    // The returned ID is how compilingFinished tells which compile finished and
                    // which counter to decrement.
                    this.globalCompileID =
                        this.compiler.CompileGlobalDataFile("_global", CompilerPriority.Normal, modified);
                    this.globalCompileCounter++;
                }
                catch {
                    // The exception is swallowed, and the counter is not incremented, so a later
                    // request can start a new compile.
                    Debug.WriteLine("Compilation of systemSymbolTree variables failed!");
                }
            }
            // The request is cleared even when no compile was started (editor closed, no compiler,
            // or one already running). Such a request is dropped rather than retried.
            this.globalVarsElement.CompilingRequest = EditorTabElement.RequestState.None;
        }

        private void compileProjectVariables(bool modified) {
            if(this.editorOpened && this.compiler != null && this.projectCompileCounter < 1) {
                try {
                    // projectName ends in ".tt", as the comparisons in this class show. Dropping
                    // the last three characters gives the bare project name the compiler expects.
                    this.projectCompileID = this.compiler.CompileGlobalDataFile(
                        this.projectName.Substring(0, this.projectName.Length - 3),
                        CompilerPriority.Normal, modified
                    );
                    this.projectCompileCounter++;
                }
                catch {
                    Debug.WriteLine("Compilation of project variables failed!");
                }
            }
            this.projectVarsElement.CompilingRequest = EditorTabElement.RequestState.None;
        }

        private void compileLocalVariables(bool modified) {
            if(this.editorOpened && this.compiler != null) {
                // Open files are saved first, because only names, not text, are passed to the
                // compiler.
                this.SaveAllOpenFiles();
                // What the variable tab compiles depends on the current editor state: the global
                // data file, the project data file, or the whole program that uses these local
                // variables.
                if(this.editorState == EditorState.GLOBALVARIABLES) {
                    try {
                        if(this.globalCompileCounter < 1) {
                            // This branch compiles the data file named after the project, without
                            // ".tt". It records the result under the global ID and counter, so
                            // compilingFinished routes it through the global branch.
                            this.globalCompileID =
                                this.compiler.CompileGlobalDataFile(
                                    this.projectName.Substring(0, this.projectName.Length - 3),
                                    CompilerPriority.Normal, modified
                                );
                            this.globalCompileCounter++;
                        }
                    }
                    catch {
                        Debug.WriteLine("Compilation of systemSymbolTree variables failed!");
                    }
                } else
                if(this.editorState == EditorState.PROJECTVARIABLES) {
                    try {
                        if(this.projectCompileCounter < 1) {
                            // Same compile call as the global branch, but booked under the project
                            // ID and counter.
                            this.projectCompileID =
                                this.compiler.CompileGlobalDataFile(
                                    this.projectName.Substring(0, this.projectName.Length - 3),
                                    CompilerPriority.Normal, modified
                                );
                            this.projectCompileCounter++;
                        }
                    }
                    catch {
                        Debug.WriteLine("Compilation of project variables failed!");
                    }
                } else {

                    try {
                        if(this.programCompileCounter < 1) {
                            // For a program's local variables, the program itself is compiled. Its
                            // name is the variable file name minus its last four characters.
                            this.programCompileID =
                                this.compiler.CompileProgram(
                                    this.projectName.Substring(0, this.projectName.Length - 3),
                                    this.variableElement.FileName.Substring(0, this.variableElement.FileName.Length - 4),
                                    CompilerPriority.Normal, modified
                                );
                            this.programCompileCounter++;
                        }
                    }
                    catch {
                        Debug.WriteLine("Compilation of local variables failed!");
                    }
                }
            }
            // The request is cleared whether or not a compile started.
            this.variableElement.CompilingRequest = EditorTabElement.RequestState.None;
            // Setting ParsingRequired makes the next parseAllVariablesIfRequired reparse the
            // variable tab from its editor text.
            this.variableElement.ParsingRequired = true;
        }

        private void compileProgram(bool modified) {
            // Unlike compileLocalVariables, a program compile starts only in PROGRAM state and
            // when no program compile is outstanding.
            if(this.editorOpened && this.compiler != null && this.programCompileCounter < 1
                && this.editorState == EditorState.PROGRAM) {

                this.SaveAllOpenFiles();
                try {
                    this.programCompileID =
                        this.compiler.CompileProgram(
                            this.projectName.Substring(0, this.projectName.Length - 3),
                            this.programElement.FileName.Substring(0, this.programElement.FileName.Length - 4),
                            CompilerPriority.Normal, modified
                        );
                    this.programCompileCounter++;
                }
                catch {
                    Debug.WriteLine("Compilation of program failed!");
                }
            }
            // Cleared unconditionally, so a blocked request is not kept for later.
            this.programElement.CompilingRequest = EditorTabElement.RequestState.None;
        }

        /// <summary>
        /// Callback function when the compiling is finished
        /// </summary>
        /// <param name="args">Information about compile success and errors</param>
        private void compilingFinished(CompilationEventArgs args) {
            // The lock serialises completion callbacks on this instance. Each call replaces the
            // shared unique error lists that processErrors later reads.
            lock(this) {
                // Errors are matched by "project/file" keys compared case-insensitively, e.g.
                // "Demo.tt/Main.tip". Errors for other files that the compile touched are ignored.
                string compiledProgram = this.programElement.ProjectName + "/" + this.programElement.FileName;
                string compiledVariables = this.variableElement.ProjectName + "/" + this.variableElement.FileName;
                // New lists replace the previous results. processErrors turns whatever these lists
                // hold into visible entries.
                this.uniqueProgramErrorList = new ArrayList();
                this.uniqueVariableErrorList = new ArrayList();

                // These per-call lists hold line numbers already taken, so only the first error
                // reported for each source line is kept.
                ArrayList programLineNumberList = new ArrayList();
                ArrayList variableLineNumberList = new ArrayList();

                bool correctID = false;

                // The matched ID decrements the counter of the kind that started the compile,
                // which frees that kind for the next compile request.
                if(this.globalCompileID == args.CompilationID) {
                    this.globalCompileCounter--;
                    correctID = true;
                } else if(this.projectCompileID == args.CompilationID) {
                    this.projectCompileCounter--;
                    correctID = true;
                } else if(this.programCompileID == args.CompilationID) {
                    this.programCompileCounter--;
                    correctID = true;
                } else {
                    // An unknown ID changes no counter, skips the result handling, and posts no
                    // view update.
                    Debug.WriteLine("Compiling returnd wrong compilationID: "+args.CompilationID);
                }

                if(correctID) {
                    switch(args.Result) {
                        case CompilationEventArgs.CompilationResult.GlobalDataFileError:
                            // Data-file results apply only while a variable-type tab is shown for
                            // the same project. args.ProjectName arrives without ".tt", so the
                            // suffix is appended before comparing.
                            if((this.editorState == EditorState.GLOBALVARIABLES
                                || this.editorState == EditorState.PROJECTVARIABLES) &&
                                (args.ProjectName.ToLower()+".tt").Equals(this.variableElement.ProjectName.ToLower())) {

                                foreach(EditorCompilerError error in args.DataFileErrors) {
                                    if(!variableLineNumberList.Contains(error.Line)) {
                                        uniqueVariableErrorList.Add(error);
                                        variableLineNumberList.Add(error.Line);
                                    }
                                }
                                // The old entries are cleared now, and the collected errors are
                                // added back later in processErrors.
                                this.variableElement.Errors.Clear();
                            }
                            break;
                        case CompilationEventArgs.CompilationResult.GlobalDataFileSuccess:
                            if((this.editorState == EditorState.GLOBALVARIABLES
                                || this.editorState == EditorState.PROJECTVARIABLES) &&
                                (args.ProjectName.ToLower()+".tt").Equals(this.variableElement.ProjectName.ToLower())) {

                                // A data file without errors only clears the old variable
                                // entries. No new entries are collected in this branch.
                                this.variableElement.Errors.Clear();
                            }
                            break;
                        case CompilationEventArgs.CompilationResult.ProgramError:
                            // Program errors apply only when both the project ("x" becomes "x.tt")
                            // and the program ("y" becomes "y.tip") match the open program tab.
                            if(this.editorState == EditorState.PROGRAM &&
                                (args.ProjectName.ToLower()+".tt").Equals(this.programElement.ProjectName.ToLower()) &&
                                (args.ProgramName.ToLower()+".tip").Equals(this.programElement.FileName.ToLower())) {

                                // Both tabs are cleared because a program compile reports errors
                                // for the program and for its variable file.
                                this.variableElement.Errors.Clear();
                                this.programElement.Errors.Clear();
                                if(args.DataFileErrors.Length > 0) {
                                    foreach(EditorCompilerError error in args.DataFileErrors) {
                                        // Only data-file errors whose file name equals the open
                                        // variable file's "project/file" key are kept.
                                        if((error.FileName.ToLower()).Equals(compiledVariables.ToLower())) {
                                            if(!variableLineNumberList.Contains(error.Line)) {
                                                uniqueVariableErrorList.Add(error);
                                                variableLineNumberList.Add(error.Line);
                                            }
                                        }
                                    }
                                }
                                if(args.ProgramErrors.Length > 0) {
                                    foreach(EditorCompilerError error in args.ProgramErrors) {
                                        // Program errors are filtered the same way against the
                                        // open program's "project/file" key.
                                        if((error.FileName.ToLower()).Equals(compiledProgram.ToLower())) {
                                            if(!programLineNumberList.Contains(error.Line)) {
                                                uniqueProgramErrorList.Add(error);
                                                programLineNumberList.Add(error.Line);
                                            }
                                        }
                                    }
                                }
                            }
                            break;
                        case CompilationEventArgs.CompilationResult.ProgramSuccess:
                            if(this.editorState == EditorState.PROGRAM &&
                                (args.ProjectName.ToLower()+".tt").Equals(this.programElement.ProjectName.ToLower()) &&
                                (args.ProgramName.ToLower()+".tip").Equals(this.programElement.FileName.ToLower())) {

                                // A successful program compile clears the markers in both tabs,
                                // and nothing new is collected.
                                this.variableElement.Errors.Clear();
                                this.programElement.Errors.Clear();
                            }
                            break;
                        case CompilationEventArgs.CompilationResult.InternalError:
                            // An internal error shows no markers. It only clears the pending
                            // request of the tab that matches the current state and project.
                            Debug.WriteLine("CompilationResult.InternalError: "+args.ErrorMessage);
                            if(this.editorState == EditorState.PROGRAM &&
                                (args.ProjectName.ToLower()+".tt").Equals(this.programElement.ProjectName.ToLower())) {

                                this.variableElement.CompilingRequest =
                                    EditorTabElement.RequestState.None;
                                this.programElement.CompilingRequest =
                                    EditorTabElement.RequestState.None;
                            } else if(this.editorState == EditorState.GLOBALVARIABLES &&
                                (args.ProjectName.ToLower()+".tt").Equals(this.variableElement.ProjectName.ToLower())) {

                                this.globalVarsElement.CompilingRequest =
                                    EditorTabElement.RequestState.None;
                            } else if(this.editorState == EditorState.PROJECTVARIABLES &&
                                (args.ProjectName.ToLower()+".tt").Equals(this.variableElement.ProjectName.ToLower())) {

                                this.projectVarsElement.CompilingRequest =
                                    EditorTabElement.RequestState.None;
                            }
                            break;
                    }

                    // This pass runs for every result kind whose data-file errors are not null,
                    // after the switch. It expands a file-less error number 4 into entries in the
                    // variable file.
                    if(args.DataFileErrors != null) {
                        foreach(EditorCompilerError error in args.DataFileErrors) {
                            if(error.FileName.Length == 0) {
                                if(error.Number == 4) {
                                    // special case: array out of memory
                                    int[] arrayDefinitionLines = findArrayDefinitionLines();
                                    foreach(int line in arrayDefinitionLines) {
                                        // A code-1010 error is placed at column 1 of each array
                                        // definition line. It carries over the original parameter
                                        // and is deduplicated by line like the other errors.
                                        EditorCompilerError err = new EditorCompilerError(
                                            1010,
                                            variableElement.FileName,
                                            error.Parameter,
                                            line,
                                            1
                                        );
                                        if(!variableLineNumberList.Contains(err.Line)) {
                                            uniqueVariableErrorList.Add(err);
                                            variableLineNumberList.Add(err.Line);
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // processErrors touches editor controls, so it is queued on the control's
                    // thread when this callback runs on another thread.
                    if(InvokeRequired) BeginInvoke(new MethodInvoker(processErrors));
                }
            }
        }

        /// <summary>
        /// Updates visible compiled errors in _global.tt
        /// </summary>
        private void updateGlobalErrors() {
            // Reads the compiler's stored errors for the global data file without compiling, and
            // rebuilds that tab's markers from them.
            if(this.editorOpened && this.compiler != null) {
                this.uniqueGlobalVariableErrorList = new ArrayList();

                // update global errors
                ArrayList globalLineNumberList = new ArrayList();

                // The global data file is always looked up by the fixed name "_global". A null
                // result leaves the unique list empty, so all markers are removed.
                EditorCompilerError[] errors = this.compiler.GetGlobalDataFileErrors("_global");
                if(errors != null) {
                    foreach(EditorCompilerError error in errors) {
                        // Only the first error per line is kept, as in compilingFinished.
                        if(!globalLineNumberList.Contains(error.Line)) {
                            this.uniqueGlobalVariableErrorList.Add(error);
                            globalLineNumberList.Add(error.Line);
                        }
                    }
                }

                // The entries are replaced synchronously here, unlike the program and variable
                // tabs, which are filled in processErrors.
                this.globalVarsElement.Errors.Clear();

                // The tab's source lines supply the column range of each marker.
                string[] lines = this.globalVarsElement.SourceCodeLines;
                foreach(object obj in this.uniqueGlobalVariableErrorList) {
                    EditorCompilerError err = (EditorCompilerError)obj;
                    ErrorEntry entry = this.createSpecificErrorEntry(lines, err);
                    this.globalVarsElement.Errors.Add(entry);
                }
            }
            // The request is cleared even when the editor is closed or no compiler exists.
            this.globalVarsElement.CompilingRequest = EditorTabElement.RequestState.None;
            // Reparsing afterwards lets parseVariableStream split the variables using the error
            // lines just stored.
            this.parseAllVariablesIfRequired();
        }

        /// <summary>
        /// Updates visible compiled errors in project.tt
        /// </summary>
        private void updateProjectGlobalErrors() {
            // Works like updateGlobalErrors, but for the project's own data file.
            if(this.editorOpened && this.compiler != null) {
                this.uniqueProjectVariableErrorList = new ArrayList();

                // update project global errors
                ArrayList projectGlobalLineNumberList = new ArrayList();

                EditorCompilerError[] errors =
                    this.compiler.GetGlobalDataFileErrors(this.projectName.Substring(0, this.projectName.Length - 3));
                if(errors != null) {
                    foreach(EditorCompilerError error in errors) {
                        if(!projectGlobalLineNumberList.Contains(error.Line)) {
                            this.uniqueProjectVariableErrorList.Add(error);
                            projectGlobalLineNumberList.Add(error.Line);
                        }
                    }
                }

                // Old project markers are dropped before the deduplicated errors are added back.
                this.projectVarsElement.Errors.Clear();

                string[] lines = this.projectVarsElement.SourceCodeLines;
                foreach(object obj in this.uniqueProjectVariableErrorList) {
                    EditorCompilerError err = (EditorCompilerError)obj;
                    ErrorEntry entry = this.createSpecificErrorEntry(lines, err);
                    this.projectVarsElement.Errors.Add(entry);
                }
            }
            // The request is cleared regardless of whether the errors were read.
            this.projectVarsElement.CompilingRequest = EditorTabElement.RequestState.None;
            // The reparse uses the new error lines to separate valid from faulty project
            // variables.
            this.parseAllVariablesIfRequired();
        }

        /// <summary>
        /// Update the view with compile results, parses variables and updates visible lexems
        /// </summary>
        private void processErrors() {
            // Runs on the control's thread after compilingFinished. It adds the collected errors,
            // reparses the data files, refreshes lexems, and only then displays the markers.
            if(this.editorOpened) {
                // Each error's line in the program text gives its marker's start and end columns.
                string[] lines = this.programElement.SourceCodeLines;
                foreach(object obj in this.uniqueProgramErrorList) {
                    EditorCompilerError err = (EditorCompilerError)obj;
                    ErrorEntry entry = this.createSpecificErrorEntry(lines, err);
                    this.programElement.Errors.Add(entry);
                }

                lines = this.variableElement.SourceCodeLines;
                foreach(object obj in this.uniqueVariableErrorList) {
                    EditorCompilerError err = (EditorCompilerError)obj;
                    ErrorEntry entry = this.createSpecificErrorEntry(lines, err);
                    this.variableElement.Errors.Add(entry);
                }

                // Parsing happens after the error entries are added, because parseVariableStream
                // treats variables on error lines as faulty.
                this.parseAllVariablesIfRequired();

                // This check runs after parseAllVariablesIfRequired, because that call overwrites
                // the program's refresh flag. The OR keeps a refresh that updateLabels requests.
                if(this.editorState == EditorState.PROGRAM && this.programElement.TextChanged) {
                    this.programElement.RefreshLexemsRequired =
                        this.updateLabels() || this.programElement.RefreshLexemsRequired;
                }

                this.refreshProgramEditorLexemsIfRequired();
                this.refreshVariableEditorLexemsIfRequired();

                // Markers are displayed last, once lexems and error lists are current.
                this.displayErrors(this.programElement);
                this.displayErrors(this.variableElement);
            }
        }

        /// <summary>
        /// Creates an ErrorEntry from an EditorCompilerError
        /// </summary>
        /// <param name="lineTexts">The lines of the program as strings</param>
        /// <param name="err">The actual compile error</param>
        /// <returns>An ErrorEntry containing the information of the compile error</returns>
        private ErrorEntry createSpecificErrorEntry(string[] lineTexts, EditorCompilerError err) {
            // Marks from the first non-blank character to the end of the trimmed line, using
            // 1-based columns. A missing or out-of-range line gives the range 1 to 1.
            string line = String.Empty;
            int startCol = 0;
            if(err.Line-1 >= 0 && err.Line-1 < lineTexts.Length) {
                line = lineTexts[err.Line-1];
                if(line.Length > 0) {
                    char actChar;
                    // ignore whitespaces
                    do {
                        // startCol ends one past the index of the first non-blank character, which
                        // makes it that character's 1-based column. For example, "  x := 1" reads
                        // ' ', ' ', 'x' and stops with startCol 3.
                        actChar = line[startCol++];
                    } while(startCol < line.Length && (actChar == '\t' || actChar == ' '));

                }
            }

            // Zero remains only for an empty or missing line, and 1 is the smallest valid column.
            if(startCol == 0) {
                startCol = 1;
            }

            // For "  x := 1" (length 8) the end column is 9, one past the last character. A blank
            // line gives 1.
            int endCol = line.TrimEnd().Length + 1;

            ErrorEntry newEntry = new ErrorEntry();
            newEntry.StartColumn = startCol;
            newEntry.EndColumn = endCol;
            newEntry.Line = err.Line;
            // The message is translated here, while ErrorNo and Parameter are kept raw alongside
            // it.
            newEntry.Message = this.translateErrorNumber(err.Number, err.Parameter);
            newEntry.Error = ErrorState.SyntaxError;
            newEntry.ErrorNo = err.Number;
            newEntry.Parameter = err.Parameter;
            newEntry.FileName = err.FileName;

            return newEntry;
        }

        /// <summary>
        /// Parses all data files that were not parsed before
        /// </summary>
        private void parseAllVariablesIfRequired() {
            // Reparses each data-file tab whose ParsingRequired flag is set, then combines the
            // refresh flags.
            if(this.editorOpened) {
                // When the open project is the global file itself, the global tab is not parsed a
                // second time.
                if(!this.projectName.ToLower().Equals("_global.tt")) {
                    if(this.globalVarsElement.ParsingRequired) {
                        // The global and project tabs are parsed from their stored source text,
                        // because their editors are not shown.
                        this.parseInvisibleElement(this.globalVarsElement);
                        this.globalVarsElement.ParsingRequired = false;
                    }
                }
                if(this.projectVarsElement.ParsingRequired) {
                    this.parseInvisibleElement(this.projectVarsElement);
                    this.projectVarsElement.ParsingRequired = false;
                }
                if(this.variableElement.ParsingRequired) {
                    // The variable tab is parsed from its live editor control.
                    this.parseElement(this.variableElement);
                    this.variableElement.ParsingRequired = false;
                }

                // Variable lexems depend on the global and project symbols, so a change in either
                // also marks the variable tab.
                this.variableElement.RefreshLexemsRequired |=
                    (this.globalVarsElement.RefreshLexemsRequired || this.projectVarsElement.RefreshLexemsRequired);
                // The program flag is overwritten, not combined, with the variable flag. The
                // global and project flags are then reset because their change has been carried
                // over.
                this.programElement.RefreshLexemsRequired = this.variableElement.RefreshLexemsRequired;
                this.globalVarsElement.RefreshLexemsRequired = this.projectVarsElement.RefreshLexemsRequired = false;
            }
        }

        /// <summary>
        /// Updates Lexemes if set and required
        /// </summary>
        private void refreshProgramEditorLexemsIfRequired() {
            if(this.programElement.RefreshLexemsRequired) {
                this.refreshProgramEditorLexems(); // Refreshes Lexemes
            }
        }

        /// <summary>
        /// Updates program lexemes
        /// </summary>
        private void refreshProgramEditorLexems() {
            if(this.editorOpened) {
                // The sub-lexems of the language config are replaced wholesale with the current
                // set from lexemManager. ParentConfig is set so each added lexem belongs to this
                // config.
                IConfigLexem langP = (IConfigLexem)this.programElement.Control.Language;
                // Remove pseudo lexems
                langP.SubLexems.Clear();

                // Add new pseudo lexems
                foreach(Syncfusion.Windows.Forms.Edit.Implementation.Config.ConfigLexem cl in
                    lexemManager.GetProgramEditorLexems(false)) {
                    langP.SubLexems.Add(cl);
                    cl.ParentConfig = langP;
                }
                // Position recording is suspended while the selection is cancelled and the
                // language caches are reset. The editor then re-highlights without recording these
                // steps as user moves.
                this.suspendPosRecording();
                this.programElement.Control.SelectionCancel();
                this.programElement.Control.Language.ResetCaches();
                this.programElement.Control.SelectionCancel();
                this.resumePosRecording();

                // The flag is cleared only when the editor is open. Otherwise the refresh stays
                // pending.
                this.programElement.RefreshLexemsRequired = false; // task complete
            }
        }

        /// <summary>
        /// Updates Lexemes if set and required
        /// </summary>
        private void refreshVariableEditorLexemsIfRequired() {
            if(this.variableElement.RefreshLexemsRequired) {
                this.refreshVariableEditorLexems(); // Refreshes Lexemes
            }
        }

        /// <summary>
        /// Updates variable lexemes and variableProposalTree
        /// </summary>
        private void refreshVariableEditorLexems() {
            // Remove pseudo lexems
            if(this.editorOpened) {
                // Same lexem replacement as for the program editor, but it also rebuilds the
                // variable proposal tree.
                IConfigLexem langV = (IConfigLexem)this.variableElement.Control.Language;
                langV.SubLexems.Clear();

                // Add new pseudo lexems
                foreach(Syncfusion.Windows.Forms.Edit.Implementation.Config.ConfigLexem cl in
                    lexemManager.GetVariableEditorLexems(false)) {
                    langV.SubLexems.Add(cl);
                    cl.ParentConfig = langV;
                }

                // The paths of expanded nodes are captured before the tree is refilled and
                // reapplied after, so the user's expansion survives the rebuild.
                ArrayList expandedNodes = GetExpandedNodePaths(this.variableProposalTree.Nodes);

                this.fillVariableProposalTree();

                ExpandProposalNodesByPath(expandedNodes);

                this.suspendPosRecording();
                this.variableElement.Control.SelectionCancel();
                this.variableElement.Control.Language.ResetCaches();
                this.variableElement.Control.SelectionCancel();
                this.resumePosRecording();

                this.variableElement.RefreshLexemsRequired = false; // task complete
            }
        }

        #endregion

        #region Parser Functions

        /// <summary>
        /// Parse a file, collect all variables in a systemSymbolTree and compare it with the lexems of the active file
        /// </summary>
        /// <param name="elem">The tab page of the file, which has to be examined</param>
        private void parseElement(EditorTabElement elem) {
            // TextChanged is reset before parsing, marking the editor text as examined.
            elem.TextChanged = false;

            // extract all variables from editor
            MemoryStream ms = new MemoryStream(elem.Control.Text.Length*2);
            // The stream is rewound after SaveToStream so the parser reads from the start. The
            // initial capacity of twice the text length is only a size hint.
            elem.Control.SaveToStream(ms); ms.Position = 0;
            this.parseVariableStream(ms, elem);
        }

        /// <summary>
        /// Parses a TabElement whose editor is invisible.
        /// </summary>
        /// <param name="elem">The invisible tabelement</param>
        private void parseInvisibleElement(EditorTabElement elem) {
            // Tabs not in use are skipped, and their flags and variables stay as they were.
            if(elem.Used) {
                elem.TextChanged = false;
                // The source text is encoded with Encoding.Default into the byte stream the parser
                // reads.
                byte[] bArray = Encoding.Default.GetBytes(elem.SourceCode);

                MemoryStream ms = new MemoryStream(bArray);
                ms.Position = 0;
                this.parseVariableStream(ms, elem);
            }
        }

        /// <summary>
        /// Parse a variable stream and compare it with the lexems of the active file
        /// </summary>
        /// <param name="ms">MemoryStream with varialbe source code</param>
        /// <param name="elem">The tab page of the file, which has to be examined</param>
        private void parseVariableStream(MemoryStream ms, EditorTabElement elem) {

            // parse and build systemSymbolTree
            Zallevia.Libraries.TeachLanguageEditor.Editor.FTLParser.FTLVariableParser parser = new Zallevia.Libraries.TeachLanguageEditor.Editor.FTLParser.FTLVariableParser(ms);
            // The parser gets the tab's scope and a copy of the known system types, so names of
            // those types resolve during parsing.
            parser.Scope = elem.VariableScope;
            parser.PresetTypes(new ArrayList(this.systemSymbolTree.Types));
            parser.Parse();

            // put variables with syntax errors in _faulty systemSymbolTree

            ArrayList lineNumbers = new ArrayList();
            // Lines already holding an error entry are collected. This is why errors must be added
            // before parsing.
            foreach(ErrorEntry error in elem.Errors) {
                if(!lineNumbers.Contains(error.Line)) lineNumbers.Add(error.Line);
            }

            // Two trees in the tab's scope: one for variables on error-free lines and one for
            // variables on error lines or ones the parser flagged as faulty.
            FTLTypeBlock varSystemSymbolTree = new FTLTypeBlock(
                elem.VariableScope.ToString(),
                null,
                Zallevia.Libraries.TeachLanguageEditor.Editor.FTLEntities.FTLEntity.Scopes.System,
                (short)1,
                null,
                new List<Zallevia.Libraries.TeachLanguageEditor.Editor.FTLEntities.FTLType>(),
                new List<Zallevia.Libraries.TeachLanguageEditor.Editor.FTLEntities.FTLInstance>(),
                new Dictionary<Zallevia.Libraries.TeachLanguageEditor.Editor.FTLEntities.FTLInstance, Object>(),
                new List<Zallevia.Libraries.TeachLanguageEditor.Editor.FTLEntities.FTLRoutine>());
            FTLTypeBlock errVarSystemSymbolTree = new FTLTypeBlock(
                elem.VariableScope.ToString(),
                null,
                Zallevia.Libraries.TeachLanguageEditor.Editor.FTLEntities.FTLEntity.Scopes.System,
                (short)1,
                null,
                new List<Zallevia.Libraries.TeachLanguageEditor.Editor.FTLEntities.FTLType>(),
                new List<Zallevia.Libraries.TeachLanguageEditor.Editor.FTLEntities.FTLInstance>(),
                new Dictionary<Zallevia.Libraries.TeachLanguageEditor.Editor.FTLEntities.FTLInstance, Object>(),
                new List<Zallevia.Libraries.TeachLanguageEditor.Editor.FTLEntities.FTLRoutine>());

            // The checksum is a sum of GetChecksum over every variable with a known type,
            // including those on error lines. Only a different sum triggers the rebuild below.
            int checkSum = 0;
            foreach(
                Zallevia.Libraries.TeachLanguageEditor.Editor.FTLEntities.FTLVariable var in parser.Context.SymbolTree.Variables) {
                // Variables of unknown type are left out of both trees and the checksum.
                if(!(var.Type is Zallevia.Libraries.TeachLanguageEditor.Editor.FTLEntities.FTLTypeUnknown)) {
                    checkSum += var.GetChecksum();
                    if(!lineNumbers.Contains(var.LineNumber)) {
                        varSystemSymbolTree.AddMember(var);
                    } else {
                        errVarSystemSymbolTree.AddMember(var);
                    }
                }
            }

            foreach(
                Zallevia.Libraries.TeachLanguageEditor.Editor.FTLEntities.FTLVariable var in parser.Context.SymbolTree.FaultyVariables) {

                // The parser's faulty variables go straight to the error tree and add nothing to
                // the checksum.
                errVarSystemSymbolTree.AddMember(var);
            }

            // update line numbers
            ArrayList uVars = new ArrayList(elem.UserVariables);
            // Stored variables equal to a freshly parsed one take over its new line number. This
            // keeps positions current even when the checksum is unchanged.
            foreach(
                Zallevia.Libraries.TeachLanguageEditor.Editor.FTLEntities.FTLVariable var in varSystemSymbolTree.Variables) {

                int idx = uVars.IndexOf(var);
                if(idx >= 0) {
                    ((Zallevia.Libraries.TeachLanguageEditor.Editor.FTLEntities.FTLVariable)uVars[idx]).LineNumber = var.LineNumber;
                }
            }

            ArrayList faultyVars = new ArrayList(elem.FaultyVariables);
            foreach(
                Zallevia.Libraries.TeachLanguageEditor.Editor.FTLEntities.FTLVariable var in errVarSystemSymbolTree.Variables) {

                // Faulty variables get the same line-number update from the error tree.
                int idx = faultyVars.IndexOf(var);
                if(idx >= 0) {
                    ((Zallevia.Libraries.TeachLanguageEditor.Editor.FTLEntities.FTLVariable)faultyVars[idx]).LineNumber = var.LineNumber;
                }
            }

            // check whether systemSymbolTree has changed
            if(checkSum != elem.LastCheckSum) {

                // Lexems for both the variable and the program editors are rebuilt from the valid
                // variables only.
                this.extractAndConnectVarElementLexems(
                    elem,
                    varSystemSymbolTree,
                    LexemManager.Element.VarElement);
                this.extractAndConnectVarElementLexems(
                    elem,
                    varSystemSymbolTree,
                    LexemManager.Element.ProgElement);

                // The stored valid and faulty variable lists are replaced by the new trees'
                // contents.
                elem.UserVariables.Clear();
                foreach(
                    Zallevia.Libraries.TeachLanguageEditor.Editor.FTLEntities.FTLVariable var in varSystemSymbolTree.Variables) {

                    elem.UserVariables.Add(var);
                }

                elem.FaultyVariables.Clear();
                foreach(
                    Zallevia.Libraries.TeachLanguageEditor.Editor.FTLEntities.FTLVariable var in errVarSystemSymbolTree.Variables) {

                    elem.FaultyVariables.Add(var);
                }

                // Storing the sum makes an unchanged reparse skip this rebuild the next time.
                elem.LastCheckSum = checkSum;
                elem.RefreshLexemsRequired = true;
            } else {
                // With no change, the flag is reset. parseAllVariablesIfRequired then propagates
                // only changes from this parse.
                elem.RefreshLexemsRequired = false;
            }
        }

        #endregion
    }
}
