using System;
using System.Windows.Forms;
using System.IO;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Resources;
using System.Reflection;

using Crownwood.DotNetMagic.Controls;
using Syncfusion.Windows.Forms.Edit;
using Syncfusion.Windows.Forms.Edit.Interfaces;
using Syncfusion.Windows.Forms.Tools;

using Zallevia.Libraries.TeachLanguageEditor.Editor.FTLEntities;
using Zallevia.Libraries.TeachLanguageEditor.Editor.FTLParser;
using Zallevia.Libraries.TeachLanguageEditor.Editor.Utilities;

namespace Zallevia.Libraries.TeachLanguageEditor.Editor
{
  public partial class Editor : System.Windows.Forms.UserControl, IEditor
  {
    #region TEIL 1: INTERFACE-FUNKTIONEN
    #region öffentliche Methoden "Load/Close-File(s)", "UpdateLanguage", "Copy/PasteEditorContent", "JumpToNextError", "DetermineReservedIdentifiers", "SetPathInformation"
    /// <summary>
    /// Öffnet die Datei varFile im Variablen-Editor.
    /// Falls ein Editierfenster bereits geöffnet ist, werden alle bisher geöffneten Dateien ohne Nachfrage geschlossen.
    /// Existiert die Datei nicht, wird eine FileLoadException ausgelöst.
    /// </summary>
    /// <param name="varFile">Gibt die Datei an, deren Inhalt im Editor angezeigt wird.</param>
    public void LoadVariableFile(FileInfo varFile)
    {
      // Open files are closed without asking, so unsaved changes in them are not kept.
      if (editorOpened)
        CloseAllFiles(true);

      // get names
      projectName = varFile.Directory.Name;
      string variableFilePath = varFile.FullName;

      // check if all files exist
      if (!varFile.Exists)
      {
        // The check comes after CloseAllFiles, so a missing file still leaves the editor closed.
        throw new System.IO.FileLoadException(varFile.Name + " does not exist!"); 
      }

      variableElement.ProjectName = projectName;
      variableElement.FileName = varFile.Name;
      
      // variableElement MUST be used.
      variableElement.Used = true;

      // open TabPages for variables and types
      editorTabControl.TabPages.AddRange(new Crownwood.DotNetMagic.Controls.TabPage[] { variableElement.TabPage });
      proposalControl.TabPages.AddRange(new Crownwood.DotNetMagic.Controls.TabPage[] { typeProposalPage });
      editorTabControl.BoldSelectedPage = true;
      editorTabControl.DragOutside = false;
      editorTabControl.AllowDragReorder = false;

      // what kind of file should be loaded?
      if (projectName.ToLower().Equals("_global.tt"))
      {
        editorState = EditorState.GLOBALVARIABLES;
        variableElement.TranslationKey = STR_GLOBAL_VARS;
        // Both modes take the title from the matching global or project element's key. This gives
        // the same text as variableElement.TranslationKey, which was set on the line above.
        variableElement.TabPage.Title = Translate(globalVarsElement.TranslationKey);
        variableElement.VariableScope = FTLEntity.Scopes.Global;
        globalVarsElement.SourceCode = string.Empty;
        projectVarsElement.SourceCode = string.Empty;
      }
      else
      {        
        editorState = EditorState.PROJECTVARIABLES;
        variableElement.TranslationKey = STR_PROJECT_VARS;
        variableElement.TabPage.Title = Translate(projectVarsElement.TranslationKey);
        variableElement.VariableScope = FTLEntity.Scopes.Project;        

        // The global variable file sits in a fixed place below projectsRootPath, so
        // SetPathInformation must be called before this.
        string globalVariableFilePath = Path.Combine(projectsRootPath, "_global.tt\\_globalvars.tid");

        // globale Datei vorhanden? dann lese
        FileInfo globalFileInfo = new FileInfo(globalVariableFilePath);

        string globalVariableString;
        if (globalFileInfo.Exists)
        {
          using (StreamReader streamReader = new StreamReader(globalVariableFilePath, Encoding.Default))
          {
            globalVariableString = streamReader.ReadToEnd();
          }
          // Double spaces become tabs and CRLF becomes LF, the same as for the variable file
          // below, so both texts are handled the same way.
          globalVarsElement.SourceCode = globalVariableString.Replace("  ", "\t").Replace("\r\n", "\n");
          globalVarsElement.Used = true;
        }
        else
        {
          globalVarsElement.SourceCode = string.Empty;
        }
        projectVarsElement.VariableScope = FTLEntity.Scopes.Project;
        projectVarsElement.SourceCode = string.Empty;
      }

      // Lexikontexte setzen (Neue Texte müssen hier unterstützt werden)
      routineProposalPage.Title = Translate("Editor_Proposal_Routines");
      typeProposalPage.Title = Translate("Editor_Proposal_Types");
      variableProposalPage.Title = Translate("Editor_Proposal_Variables");
      newVarNameProposalString = Translate("Editor_New_VarName_Proposal");

      // Recording of position changes stays off from here until resumePosRecording, so that
      // loading text and setting the cursor do not fill the cursor history.
      suspendPosRecording();

      // Variablen-Datei lesen
      using (StreamReader streamReader = new StreamReader(variableFilePath, Encoding.Default))
      {
        variableElement.Control.Text = streamReader.ReadToEnd().Replace("  ", "\t").Replace("\r\n", "\n");
      }

      // textChanged runs once by hand, so the newly set text goes through the same handling as a
      // user edit.
      textChanged(variableElement);

      // Compiler-Zähler setzen
      globalCompileCounter = 0;
      projectCompileCounter = 0;
      programCompileCounter = 0;
      secureCompileCounter = 0;

      // Editor als geöffnet markieren
      editorOpened = true;

      // Lexeme markieren
      initializeLexemHighlighting();
      refreshVariableEditorLexems();

      fillTypeProposalTree();

      // Routinen-Ansicht anzeigen
      proposalControl.SelectedTab = routineProposalPage;

      // UndoInfo löschen (way of "clearing" edit control)
      variableElement.Control.ResetUndoInfo();
      // set cursor to first position in file
      variableElement.Control.CurrentPosition = new Point(1, 1);
      // clear cursor position history
      variableElement.ResetLastCursorPositionList();

      // UndoInfo löschen 
      variableElement.Control.ResetUndoInfo();
      // Cursorposition aus Datei setzen
      if (cursorPositionTable.Contains(variableFilePath))
      {
        Point cursorPos = (Point)cursorPositionTable[variableFilePath];
        // GoTo scrolls to the line first. CurrentPosition then sets the exact column.
        variableElement.Control.GoTo(cursorPos.Y, 10);
        variableElement.Control.CurrentPosition = cursorPos;
      }
      else // oder ersten zulässigen Wert setzen.
      {
        variableElement.Control.CurrentPosition = new Point(1, 1);
      }
      variableElement.ResetLastCursorPositionList();
      // Variable als aktuelle Datei setzen
      editorTabControl.SelectedTab = variableElement.TabPage;
      variableElement.StateMachine.SetStateToOpened();

      // Statusleiste aktualisieren
      showStatusBarContent = true;
      // This relies on currentElement having been set to the variable element by the tab change
      // above.
      setStatusBarCurrentFile(currentElement);
      setStatusBarCursorPosition(currentElement.Control);
      setStatusBarInsertMode(currentElement.Control);

      // Komponenten sichtbar machen
      editorTabControl.Visible = true;
      proposalControl.Visible = true;
      variableElement.Control.Visible = true;
      variableElement.Control.Focus();
      variableElement.Control.Select();

      // System.ttu-Fehler?
      if (systemTTUError)
      {
          MessageBox.Show(Translate("System_TTU_Exception"), Translate("MessageBox_Warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
      }      

      resumePosRecording();

      // Variablenkompilierung anstossen
      variableElement.ParsingRequired = false; // deaktiviert -> sonst wird nochmal compiliert
      // The global file is only read for errors, not compiled. The variable file is compiled
      // again.
      globalVarsElement.CompilingRequest = EditorTabElement.RequestState.ReadErrorsWithoutCompile;
      globalVarsElement.ParsingRequired = true;
      processGlobalCompileRequest(false);
      variableElement.CompilingRequest = EditorTabElement.RequestState.CompileNew;
      variableElement.ParsingRequired = true;
      processVariableCompileRequest(false);
      variableElement.RefreshLexemsRequired = true;

      // Timer für automatische Überprüfung starten
      compileTimer.Start();
    }

    /// <summary>
    /// Aktualisiert die Länderkennung des Editors und dessen Inhalte.
    /// </summary>
    /// <param name="twoLetterISOLanguageName">Gibt den zweistelligen ISO-638-Code für die aktuell einzustellende Landessprache an.</param>
    public void UpdateLanguage(string twoLetterISOLanguageName)
    {
      // update language settings
      translationTable.SetLanguage(twoLetterISOLanguageName);
      editorToolbar.UpdateLanguage();

      // update status bar
      if (currentElement != null)
      {
        setStatusBarCursorPosition(currentElement.Control);
        setStatusBarInsertMode(currentElement.Control);
      }

      // update elements
      programElement.Control.UpdateLanguage();
      variableElement.Control.UpdateLanguage();
      programElement.TabPage.Title = Translate(programElement.TranslationKey);
      variableElement.TabPage.Title = Translate(variableElement.TranslationKey);
      routineProposalPage.Title = Translate("Editor_Proposal_Routines");
      typeProposalPage.Title = Translate("Editor_Proposal_Types");
      variableProposalPage.Title = Translate("Editor_Proposal_Variables");
      newVarNameProposalString = Translate("Editor_New_VarName_Proposal");
      fillRoutineProposalTree();

      // update editor content
      globalVarsElement.ParsingRequired = true;
      projectVarsElement.ParsingRequired = true;
      variableElement.ParsingRequired = true;
      parseAllVariablesIfRequired();      
      refreshVariableEditorLexems();
      refreshProgramEditorLexems();

      // update ERROR list to new language
      markErrors(currentElement);      
    }

    /// <summary>
    /// Gibt den Variablen- und den Programm-Editorinhalt zurück.
    /// Hilfsfunktion, um z.B. einen externen Editor zu füllen.
    /// </summary>
    public void CopyEditorContent(out string variablesString, out string programString)
    {
      // Both outputs stay null when nothing is open. In variable mode the program text stays null.
      variablesString = null;
      programString = null;

      if (editorOpened)
      {
        if (editorState == EditorState.GLOBALVARIABLES ||
            editorState == EditorState.PROJECTVARIABLES)
        {
          variablesString = variableElement.SourceCode;
        }
        else if (editorState == EditorState.PROGRAM)
        {
          variablesString = variableElement.SourceCode;
          programString = programElement.SourceCode;
        }
      }
    }

    /// <summary>
    /// Nimmt den Variablen- und den Programm-Editorinhalt und kopiert ihn in das Editorfenster.
    /// </summary>
    public void PasteEditorContent(string variablesString, string programString)
    {
      if (editorOpened)
      {
        if (editorState == EditorState.GLOBALVARIABLES ||
            editorState == EditorState.PROJECTVARIABLES)
        {
          // A null argument leaves that editor unchanged, so a caller can replace just one part.
          if (variablesString != null)
          {
            variableElement.Control.Text = variablesString;
          }
        }
        else if (editorState == EditorState.PROGRAM)
        {
          if (variablesString != null)
          {
            variableElement.Control.Text = variablesString;
          }
          if (programString != null)
          {
            programElement.Control.Text = programString;
          }
        }
      }
    }

    /// <summary>
    /// Liefert alle reservierten Bezeichner: die Namen der Systemelemente (Member, Routinen, Typen)
    /// sowie die Schlüsselwörter und Operatoren der Sprachkonfiguration.
    /// </summary>
    public string[] DetermineReservedIdentifiers()
    {
      // The list can hold duplicates, because a name can come from several sources.
      ArrayList reservedIdentifiers = new ArrayList(1024);

      if (systemSymbolTree != null)
      {
        GetEntityNames(systemSymbolTree.Members, ref reservedIdentifiers);
        GetEntityNames(systemSymbolTree.Routines, ref reservedIdentifiers);
        GetEntityNames(systemSymbolTree.Types, ref reservedIdentifiers);
      }

      #region Schlüsselwörter und Operatoren aus der Sprachkonfiguration

              try
              {
                System.Xml.XmlDocument reader = new System.Xml.XmlDocument();
                reader.XmlResolver = null;
                // Keywords and operators are read from the embedded Syncfusion language
                // configuration. A resource that is missing or broken throws, and that case is
                // caught below, so only the system names are returned.
                reader.Load(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream(System.Reflection.Assembly.GetExecutingAssembly().GetName().Name.ToString() + ".EmbeddedResources.ZalleviaTeachLanguage.xml"));

                System.Xml.XmlNamespaceManager manager = new System.Xml.XmlNamespaceManager(reader.NameTable);
                manager.AddNamespace("x", "http://www.syncfusion.com/SyncfusionEdit");

                System.Xml.XmlNode languageNode = reader.SelectSingleNode("/x:ArrayOfConfigLanguage/x:ConfigLanguage/x:lexems", manager);

                if (languageNode != null)
                {
                  // "//" searches the whole document, not only below languageNode. languageNode
                  // only has to exist for this to run.
                  System.Xml.XmlNodeList lexemNodeList = languageNode.SelectNodes("//x:lexem", manager);

                  foreach (System.Xml.XmlNode node in lexemNodeList)
                  {
                    // Only lexems of type keyword or "Operator" count. Their BeginBlock and
                    // EndBlock texts are the reserved words.
                    if (node.Attributes[STR_ROOT_KEY_TYPES] == null || (node.Attributes[STR_ROOT_KEY_TYPES].Value != STR_KEY_KEYWORD && node.Attributes[STR_ROOT_KEY_TYPES].Value != "Operator"))
                      continue;

                    if (node.Attributes["BeginBlock"] != null)
                    {
                      reservedIdentifiers.Add(node.Attributes["BeginBlock"].Value);
                    }

                    if (node.Attributes["EndBlock"] != null)
                    {
                      reservedIdentifiers.Add(node.Attributes["EndBlock"].Value);
                    }
                  }
                }
              }
              catch (Exception) { }
      #endregion
      return (string[])reservedIdentifiers.ToArray(typeof(string));
    }
    #endregion

    #region interne Methoden "")
    /// <summary>
    /// Ist der gewünschte Variablenname gültig?
    /// </summary>
    /// <param name="variableName"></param>
    /// <returns></returns>
    internal bool IsValidVariableName(string variableName)
    {
      return FTLLexer.IsValidVariableName(variableName);
    }

    /// <summary>
    /// Fragt nach der aktuell eingestellten Achsenzahl ab.
    /// </summary>
    internal int[] GetAxesCount()
    {
      return new int[] {mainAxesCount, wristAxesCount, auxiliaryAxesCount};
    }

    /// <summary>
    /// Durchsucht alle Variablentabellen, ob der gewünschte Var.-Name durch einen
    /// anzuhängenden numerischen Suffix eindeutig machbar wird.
    /// </summary>
    /// <param name="variableName">Den gewünschten Variablenname</param>
    /// <param name="allowedEditedVarName">Ein Variablenname, der nicht als belegt gilt</param>
    internal string GetNextUnusedVariableNameWithSuffix(string variableName, string allowedEditedVarName)
    {
      var sameNames = new ArrayList();
      var variableNames = getAllVariableNames();

      foreach (string name in variableNames)
      {
        // The prefix match collects more than exact suffix candidates (for "Pos" it also takes
        // "Position"). That does no harm, because only names of the form variableName + number are
        // looked up afterwards. The match is case-sensitive.
        if (name.StartsWith(variableName))
        {
          sameNames.Add(name);
        }
      }

      // The name being edited must not count as taken. Renaming "Pos3" with the base "Pos" can
      // then return "Pos3" again if that is the lowest free suffix.
      if (allowedEditedVarName != null && allowedEditedVarName.Length > 0 && sameNames.Contains(allowedEditedVarName))
      {
        sameNames.Remove(allowedEditedVarName);
      }

      int newSuffix = 0;
      // The loop always ends, because sameNames is finite. The first free suffix wins: with "Pos0"
      // and "Pos1" taken, "Pos" gives "Pos2". If nothing clashes, "Pos" gives "Pos0", so the
      // result always carries a numeric suffix.
      while (sameNames.Contains(variableName + newSuffix))
      {
        newSuffix++;
      }

      return (variableName + newSuffix);
    }

    /// <summary>
    /// Setzt die Pfade fur das Projekt- und Bibliotheksverzeichnis.
    /// </summary>
    /// <param name="projectsPath">Projektverzeichnis</param>
    /// <param name="libPath">Bibliotheksverzeichnis</param>
    internal void SetPathInformation(string projectsPath, string libPath)
    {
      projectsRootPath = projectsPath;
      libraryPath = libPath;
    }    

    /// <summary>
    /// Verschiebt den Cursor innerhalb des aktuellen Editors zur nächsten oder vorherigen Fehlerzeile.
    /// </summary>
    internal void JumpToNextError()
    {
      // int.MaxValue and 0 mark "not found". Lines start at 1, so a real error line can never be
      // 0.
      int nextLine = int.MaxValue;
      int lastLine = 0;

      foreach (ErrorEntry entry in currentElement.Errors)
      {
        if (entry.Line > currentElement.Control.CurrentLine && entry.Line < nextLine)
        {
          nextLine = entry.Line;
        }
        if (entry.Line < currentElement.Control.CurrentLine && entry.Line > lastLine)
        {
          lastLine = entry.Line;
        }
      }

      // nächste Zeile wurde gefunden
      if (nextLine != currentElement.Control.CurrentLine && nextLine != int.MaxValue)
      {
        currentElement.Control.GoTo(nextLine);
        currentElement.Control.SelectionCancel();
      }
      // sonst vorherige Zeile wurde gefunden
      else if (lastLine != currentElement.Control.CurrentLine && lastLine != 0)
      {
        currentElement.Control.GoTo(lastLine);        
        currentElement.Control.SelectionCancel();
      }
    }
    #endregion
    #region Übersetzung: Translate
    /// <summary>
    /// Liefert den entsprechenden Text in der aktuell ausgewählten Landessprache.
    /// </summary>
    /// <param name="translationKey">der Wert für welcher Text übersetzt werden soll</param>
    /// <returns>den Text in der aktuell ausgewählten Landessprache</returns>
    public string Translate(string translationKey)
    {
      if (translationTable != null)
      {
        return translationTable.Translate(translationKey);
      }

      // With no translation table, the key itself is shown as the text.
      return translationKey;
    }
    #endregion
    #endregion
    #region TEIL 2: VORBEREITUNGEN

    /// <summary>
    /// Läd und parsed die ttu Dateien, initialisiert das Syntax-Highlighting.
    /// </summary>
    private void initialize()
    {
      // The system symbol tree has to exist before highlighting is set up and before the proposal
      // lists are filled.
      parseSystemTTU();
      initializeLexemHighlighting();
    }

    /// <summary>
    /// Parsed die system.ttu Datei aus dem Bibliotheks-Verzeichnis.
    /// </summary>
    private void parseSystemTTU()
    {
      System.IO.FileStream systemFile;
      FTLSystemParser parser;

      try
      {
        systemFile = new FileStream(Path.Combine(libraryPath, "system.ttu"), FileMode.Open, FileAccess.Read);
        // The error flag is cleared only after the file opened, so a file that is missing or
        // locked keeps the flag set through the catch below.
        systemTTUError = false;

        // parse file content -> Parser ready to use
        parser = new FTLSystemParser(systemFile);
        parser.Parse();
        // close file
        systemFile.Close();

        // check if errors occured in the system.ttu file
        if (parser.Context.Errors.Count > 0)
        {
          string errorString = string.Empty;
          foreach (ErrorEntry entry in parser.Context.Errors)
          {
            errorString += entry.Line + "/" + entry.StartColumn + ": " + entry.Message + "\n";
          }

            System.Diagnostics.Debug.WriteLine("System.ttu corrupt:\n" + errorString);
          
            MessageBox.Show(Translate("System_Library_Errors"), Translate("MessageBox_Warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
        // The symbol tree is kept even if system.ttu has errors. It is lost only if an exception
        // is thrown.
        systemSymbolTree = parser.Context.SymbolTree;
      }
      catch (Exception ex)
      {
          System.Diagnostics.Debug.WriteLine("Error parsing system.ttu!\n" + ex.Message);
        // If parsing fails, systemSymbolTree keeps its earlier value, which may be null. The
        // warning is shown later, when a variable file is loaded.
        systemTTUError = true;
      }
    }

    /// <summary>
    /// Konfiguriert eine Vorschlags-Ansicht.
    /// </summary>
    /// <param name="tree">Die zu konfigurierende TreeView.</param>
    private void configureProposalTree(TreeViewAdv tree)
    {
      // labels cannot be edited
      tree.LabelEdit = false;
      // drag and drop disabled
      tree.AllowDrop = false;
      // kein grauer Rand beim dragging
      tree.ShowDragNodeCue = false;
      // remove the ugly dotted line around any selected node
      tree.KeepDottedSelection = false;

      tree.DoubleClick += new EventHandler(proposalTree_DoubleClick);
      tree.MouseDown += new MouseEventHandler(proposalTree_MouseDown);
      tree.MouseUp += new MouseEventHandler(proposalTree_MouseUp);
      tree.MouseMove += new MouseEventHandler(proposalTree_MouseMove);
      tree.MouseLeave += new EventHandler(tree_MouseLeave);
    }
    #endregion
    #region TEIL 3: HILFSFUNKTIONEN

    /// <summary>
    /// Konvertiert die Cursorposition um Tabulatorzeichen auf physische 2-Leerzeichen-Breite zu erhalten.
    /// </summary>
    private static int charPosToColumn(int currCharPos, string lineText)
    {
      int calcLocation;

      // For a position past the end of the line, the line is counted with every tab widened, and
      // the position is moved right by the extra width. Example: line "\t\tX" (length 3) at
      // position 5 gives a diff of 2, so column 7.
      if (currCharPos > lineText.Length)
      {
        string tempTabText = lineText.Replace("\t", "  ");
        int diffLength = tempTabText.Length - lineText.Length;
        calcLocation = currCharPos + diffLength;
      }
      else
      {
        // For a position inside the line, every tab before the cursor counts as two columns.
        // Example: line "\tA", position 3 gives "\tA" → "  A", length 3, plus 1, so column 4.
        // currCharPos must be at least 1, otherwise Substring throws.
        calcLocation = lineText.Substring(0, currCharPos - 1).Replace("\t", "  ").Length + 1;
      }

      return calcLocation;
    }

    /// <summary>
    /// Konvertiert die Cursorposition um Tabulatorzeichen wieder umzurechnen auf die ursprüngliche Position.
    /// </summary>
    private static int columnToCharPos(int currColumn, string lineText)
    {
      int curColumn = currColumn;

      // Only tabs that start before display column currColumn are counted, and each one takes one
      // column off the result. Example: "\tA" at column 4 gives 3.
      int displayPos = 0;
      for (int i = 0; i < lineText.Length; i++)
      {
        if (displayPos >= currColumn - 1)
          break;
        if (lineText[i] == '\t')
          curColumn -= 1;
        displayPos += (lineText[i] == '\t') ? 2 : 1;
      }

      // The result is kept at 1 or more, because editor positions start at 1.
      if (curColumn < 1) curColumn = 1;

      return curColumn;
    }
    #endregion
    #region TEIL 4: BEHELFSFUNKTIONEN

    /// <summary>
    /// Setzt das Flag zum Unterdrücken der Aufzeichnung von Positionsänderungen.
    /// </summary>
    private void suspendPosRecording()
    {
      dontRecordPosChange = true;
    }

    /// <summary>
    /// Setzt das Flag zum Unterdrücken der Aufzeichnung von Positionsänderungen zurück.
    /// </summary>
    private void resumePosRecording()
    {
      dontRecordPosChange = false;
    }

    /// <summary>
    /// Hängt die Variablen-Deklaration unterhalb des invisible Editors an.
    /// </summary>
    private void insertVariableDeklarationInInvisibleElement(EditorTabElement elem, string deklarationString)
    {
      // erst mal Position bestimmen, und prüfen, ob am Anfang ein Zeilenumbruch gehört
      Point position = elem.PositionBehindLastCharacter();
      string ump = string.Empty;

      // A line break is added only when the last line already has text, so that the declaration
      // starts on a line of its own.
      if (elem.SourceCodeLines[position.Y - 1].Trim().Length > 0)
      {
        ump = "\n";
      }

      elem.SourceCode = elem.SourceCode + ump + deklarationString;

      // file gleich speichern
      saveFile(elem);
    }

    /// <summary>
    /// Erzeugt und liefert eine ArrayList mit den in der Tabelle der standardmäßig verfüg-
    /// baren Typen erfassten Typ-Objekten.
    /// </summary>
    private ArrayList getAvailableTypes()
    {
      ArrayList typeColl = new ArrayList();
        
      foreach (FTLType type in systemSymbolTree.Types)
      {
        // skip types without variable declaration and abstract types
        if (type.ContainsAttribute("no_var") ||
            (type is FTLTypeBlock && ((FTLTypeBlock)type).IsAbstract))
        {
          continue;
        }

        typeColl.Add(type);
      }

      return typeColl;
    }

    /// <summary>
    /// Liefert eine Liste vom type String. Darin sind alle definierten Variablennamen zurückgeliefert.
    /// </summary>
    private ArrayList getAllVariableNames()
    {
      ArrayList variableNames = new ArrayList();

      // user variables
      foreach (FTLVariable variableObject in variableElement.UserVariables)
      {
        variableNames.Add(variableObject.Name);
      }

      // project variables
      foreach (FTLVariable variableObject in projectVarsElement.UserVariables)
      {
        variableNames.Add(variableObject.Name);
      }

      // global variables
      foreach (FTLVariable variableObject in globalVarsElement.UserVariables)
      {
        variableNames.Add(variableObject.Name);
      }

      // system variables
      foreach (FTLVariable variableObject in systemSymbolTree.Variables)
      {
        variableNames.Add(variableObject.Name);
      }

      return variableNames;
    }

    /// <summary>
    /// Legt für jedes Identifier-Format (= Variablen, Routinen, Typen usw.) der Language von elem die entsprechende Farbinformation fest.
    /// </summary>
    private void setIdentifierFormats(EditorTabElement elem)
    {
        setFormat(elem, STR_KEY_VARIABLE_LOCAL, new Font("Courier New", 10, FontStyle.Regular), formatVarsColor);
        setFormat(elem, STR_KEY_VARIABLE_LOCAL_OVERRIDING, new Font("Courier New", 10, FontStyle.Regular), formatVarsColorOverriding);
        setFormat(elem, STR_KEY_VARIABLE_BLOCK, new Font("Courier New", 10, FontStyle.Regular), formatVarsColor);
        setFormat(elem, STR_KEY_VARIABLE_PROJECT, new Font("Courier New", 10, FontStyle.Regular), formatVarsColor);
        setFormat(elem, STR_KEY_VARIABLE_PROJECT_OVERRIDING, new Font("Courier New", 10, FontStyle.Regular), formatVarsColorOverriding);
        setFormat(elem, STR_KEY_VARIABLE_GLOBAL, new Font("Courier New", 10, FontStyle.Regular), formatVarsColor);
        setFormat(elem, STR_KEY_VARIABLE_GLOBAL_OVERRIDING, new Font("Courier New", 10, FontStyle.Regular), formatVarsColorOverriding);
        setFormat(elem, STR_KEY_VARIABLE_SYSTEM, new Font("Courier New", 10, FontStyle.Regular), formatVarsColor);
        setFormat(elem, STR_KEY_VARIABLE_SYSTEM_OVERRIDING, new Font("Courier New", 10, FontStyle.Regular), formatVarsColorOverriding);

        setFormat(elem, STR_KEY_ROUTINE_BLOCK, new Font("Courier New", 10, FontStyle.Regular), formatRoutinesColor);
        setFormat(elem, STR_KEY_ROUTINE_GLOBAL, new Font("Courier New", 10, FontStyle.Regular), formatRoutinesColor);
        setFormat(elem, STR_KEY_ROUTINE_SYSTEM, new Font("Courier New", 10, FontStyle.Regular), formatRoutinesColor);

        setFormat(elem, STR_KEY_TYPE_BLOCK, new Font("Courier New", 10, FontStyle.Regular), formatTypesColor);
        setFormat(elem, STR_KEY_TYPE_GLOBAL, new Font("Courier New", 10, FontStyle.Regular), formatTypesColor);
        setFormat(elem, STR_KEY_TYPE_SYSTEM, new Font("Courier New", 10, FontStyle.Regular), formatTypesColor);

        setFormat(elem, STR_KEY_ENUM_BLOCK, new Font("Courier New", 10, FontStyle.Regular), formatEnumsColor);
        setFormat(elem, STR_KEY_ENUM_SYSTEM, new Font("Courier New", 10, FontStyle.Regular), formatEnumsColor);

        setFormat(elem, STR_KEY_CONSTANT_BLOCK, new Font("Courier New", 10, FontStyle.Regular), formatConstantsColor);
        setFormat(elem, STR_KEY_CONSTANT_GLOBAL, new Font("Courier New", 10, FontStyle.Regular), formatConstantsColor);
        setFormat(elem, STR_KEY_CONSTANT_SYSTEM, new Font("Courier New", 10, FontStyle.Regular), formatConstantsColor);

        setFormat(elem, "StandardType", new Font("Courier New", 10, FontStyle.Regular), formatStandardTypesColor);

        setFormat(elem, "Label", new Font("Courier New", 10, FontStyle.Regular), formatLabelsColor);
        setFormat(elem, STR_KEY_LABEL_OVERRIDING, new Font("Courier New", 10, FontStyle.Regular), formatVarsColorOverriding);

        setFormat(elem, STR_KEY_CALLABLE_PROJECT, new Font("Courier New", 10, FontStyle.Regular), formatLabelsColor);
        setFormat(elem, STR_KEY_CALLABLE_PROJECT_OVERRIDING, new Font("Courier New", 10, FontStyle.Regular), formatVarsColorOverriding);
        setFormat(elem, STR_KEY_CALLABLE_GLOBAL, new Font("Courier New", 10, FontStyle.Regular), formatLabelsColor);
        setFormat(elem, STR_KEY_CALLABLE_GLOBAL_OVERRIDING, new Font("Courier New", 10, FontStyle.Regular), formatVarsColorOverriding);

        setFormat(elem, STR_KEY_SCOPE, new Font("Courier New", 10, FontStyle.Regular), formatScopeLexems);
    }

    /// <summary>
    /// Legt für jedes Sprach-Format (= Schlüsselwörter, Strings, Zahlen, Operatoren, Kommentare) der Language von elem die entsprechende Farbinformation fest.
    /// </summary>
    private void setLanguageFormats(EditorTabElement elem)
    {
        setFormat(elem, STR_KEY_KEYWORD, new Font("Courier New", 10, FontStyle.Bold), formatKeyWordColor);
        setFormat(elem, "String", new Font("Courier New", 10, FontStyle.Regular), formatStringColor);
        setFormat(elem, "Number", new Font("Courier New", 10, FontStyle.Regular), formatNumberColor);
        setFormat(elem, "Operator", new Font("Courier New", 10, FontStyle.Regular), formatOperatorColor);
        setFormat(elem, "Comment", new Font("Courier New", 10, FontStyle.Bold | FontStyle.Italic), formatCommentColor);
    }

    /// <summary>
    /// Fügt dem ContextChoice-Controller von elem die Bilder hinzu und speichert deren Indizes in elem.ImageTable.
    /// </summary>
    private void addContextChoiceImages(EditorTabElement elem)
    {
      elem.ImageTable.Add(STR_IMAGE_VARIABLE_LOCAL, elem.Control.ContextChoiceController.AddImage(STR_IMAGE_VARIABLE_LOCAL, (Image)imageTable[STR_IMAGE_VARIABLE_LOCAL], Color.White));
      elem.ImageTable.Add(STR_IMAGE_VARIABLE_BLOCK, elem.Control.ContextChoiceController.AddImage(STR_IMAGE_VARIABLE_BLOCK, (Image)imageTable[STR_IMAGE_VARIABLE_BLOCK], Color.White));
      elem.ImageTable.Add(STR_IMAGE_VARIABLE_PROJECT, elem.Control.ContextChoiceController.AddImage(STR_IMAGE_VARIABLE_PROJECT, (Image)imageTable[STR_IMAGE_VARIABLE_PROJECT], Color.White));
      elem.ImageTable.Add(STR_IMAGE_VARIABLE_GLOBAL, elem.Control.ContextChoiceController.AddImage(STR_IMAGE_VARIABLE_GLOBAL, (Image)imageTable[STR_IMAGE_VARIABLE_GLOBAL], Color.White));
      elem.ImageTable.Add(STR_IMAGE_VARIABLE_SYSTEM, elem.Control.ContextChoiceController.AddImage(STR_IMAGE_VARIABLE_SYSTEM, (Image)imageTable[STR_IMAGE_VARIABLE_SYSTEM], Color.White));

      elem.ImageTable.Add(STR_IMAGE_ROUTINE_BLOCK, elem.Control.ContextChoiceController.AddImage(STR_IMAGE_ROUTINE_BLOCK, (Image)imageTable[STR_IMAGE_ROUTINE_BLOCK], Color.White));
      elem.ImageTable.Add(STR_IMAGE_ROUTINE_GLOBAL, elem.Control.ContextChoiceController.AddImage(STR_IMAGE_ROUTINE_GLOBAL, (Image)imageTable[STR_IMAGE_ROUTINE_GLOBAL], Color.White));
      elem.ImageTable.Add(STR_IMAGE_ROUTINE_SYSTEM, elem.Control.ContextChoiceController.AddImage(STR_IMAGE_ROUTINE_SYSTEM, (Image)imageTable[STR_IMAGE_ROUTINE_SYSTEM], Color.White));

      elem.ImageTable.Add(STR_IMAGE_TYPE_BLOCK, elem.Control.ContextChoiceController.AddImage(STR_IMAGE_TYPE_BLOCK, (Image)imageTable[STR_IMAGE_TYPE_BLOCK], Color.White));
      elem.ImageTable.Add(STR_IMAGE_TYPE_GLOBAL, elem.Control.ContextChoiceController.AddImage(STR_IMAGE_TYPE_GLOBAL, (Image)imageTable[STR_IMAGE_TYPE_GLOBAL], Color.White));
      elem.ImageTable.Add(STR_IMAGE_TYPE_SYSTEM, elem.Control.ContextChoiceController.AddImage(STR_IMAGE_TYPE_SYSTEM, (Image)imageTable[STR_IMAGE_TYPE_SYSTEM], Color.White));

      elem.ImageTable.Add(STR_IMAGE_ENUM_BLOCK, elem.Control.ContextChoiceController.AddImage(STR_IMAGE_ENUM_BLOCK, (Image)imageTable[STR_IMAGE_ENUM_BLOCK], Color.White));
      elem.ImageTable.Add(STR_IMAGE_ENUM_SYSTEM, elem.Control.ContextChoiceController.AddImage(STR_IMAGE_ENUM_SYSTEM, (Image)imageTable[STR_IMAGE_ENUM_SYSTEM], Color.White));

      // The block and global constant images are swapped here on purpose. Each key keeps the other
      // key's image.
      elem.ImageTable.Add(STR_IMAGE_CONSTANT_BLOCK, elem.Control.ContextChoiceController.AddImage(STR_IMAGE_CONSTANT_BLOCK, (Image)imageTable[STR_IMAGE_CONSTANT_GLOBAL], Color.White));
      elem.ImageTable.Add(STR_IMAGE_CONSTANT_GLOBAL, elem.Control.ContextChoiceController.AddImage(STR_IMAGE_CONSTANT_GLOBAL, (Image)imageTable[STR_IMAGE_CONSTANT_BLOCK], Color.White));
      elem.ImageTable.Add(STR_IMAGE_CONSTANT_SYSTEM, elem.Control.ContextChoiceController.AddImage(STR_IMAGE_CONSTANT_SYSTEM, (Image)imageTable[STR_IMAGE_CONSTANT_SYSTEM], Color.White));

      elem.ImageTable.Add(STR_IMAGE_LABEL, elem.Control.ContextChoiceController.AddImage(STR_IMAGE_LABEL, (Image)imageTable[STR_IMAGE_LABEL], Color.White));
      elem.ImageTable.Add(STR_IMAGE_CALLABLE_PROJECT, elem.Control.ContextChoiceController.AddImage(STR_IMAGE_CALLABLE_PROJECT, (Image)imageTable[STR_IMAGE_CALLABLE_PROJECT], Color.White));
      elem.ImageTable.Add(STR_IMAGE_CALLABLE_GLOBAL, elem.Control.ContextChoiceController.AddImage(STR_IMAGE_CALLABLE_GLOBAL, (Image)imageTable[STR_IMAGE_CALLABLE_GLOBAL], Color.White));
    }

    /// <summary>
    /// Legt für eine formatKey einen Aussehenseintrag in die Hashtabelle formatTable von elem.Control.Language fest.
    /// </summary>
    /// <param name="elem">Die Definition des Control-Elements.</param>
    /// <param name="formatKey">Der Schlüsselname im Syntax-Highlighting-Editor-Konfigurationsfile für das zu färbende Attribut.</param>
    /// <param name="font">Font</param>
    /// <param name="frontCol">Vordergrundfarbe</param>
    private void setFormat(EditorTabElement elem, string formatKey, Font font, Color frontCol)
    {
      ISnippetFormat format = ((IFormatManager)elem.Control.Language)[formatKey];

      // Format noch nicht vorhanden? dann anlegen
      if (format.Name.Equals("Default"))
      {
        format = ((IFormatManager)elem.Control.Language).Add(formatKey);
      }

      format.Font = font;
      format.FontColor = frontCol;
      ((IBackgroundFormat)format).BackColor = formatBackColor;

      // Hashtable-style Add throws if formatKey is already in FormatTable, so each element can
      // only be set up once.
      elem.FormatTable.Add(formatKey, format);
    }
    #endregion
  }
}
