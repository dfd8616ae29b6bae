/*
 * Keeps two lists of selectable FTL systems, tool systems and reference systems, in step with the
 * systems declared in a controller's global variables file, and checks each system row in the
 * parameter arrays against them. On open, the selectable enums are rebuilt from the saved in-use
 * lists, validators are attached to every row, command and change handlers are registered, and
 * then the file is parsed. Parsing fills two name-to-comment dictionaries that the validators
 * share by reference, merges new names into the selectable enums, revalidates the rows and
 * refreshes their comments. Editing a row array rewrites its saved in-use list and removes
 * selectable entries that are neither declared nor used.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using Zallevia.Common.Parameter;
using Zallevia.Common.Translation;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.Classes;

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Managers
{
    /// <summary>
    /// A class handling CMXR FTL specific systems handling
    /// </summary>
    internal class FtlSystemsManager : ManagerBase
    {
        #region Constants

        private const string GlobalVariablesPath = @"controller_data\application\control\teachcontrol\_global.tt\_globalvars.tid";

        #endregion

        #region Private fields

        /// <summary>
        /// Matches one declaration per line: an identifier, a colon, one of the three reference
        /// system types, and an optional trailing // comment. IgnorePatternWhitespace drops the
        /// layout whitespace and line breaks in the pattern, Multiline ties ^ and $ to each line,
        /// and ExplicitCapture keeps only SystemName and Comment as groups. The lazy .*? lets the
        /// optional group take the first // on the line, so for "Base : REFSYSDATA // table"
        /// SystemName is Base and Comment is table.
        /// </summary>
        private static readonly Regex ReferenceSystemExpression = new Regex(
            @"^\s*
                (?<SystemName>[A-Za-z_]\w*)\s*:\s*(REFSYSVAR|REFSYS3P|REFSYSDATA).*?
                (//\s*(?<Comment>.*))?$"
            , RegexOptions.Multiline | RegexOptions.ExplicitCapture | RegexOptions.Compiled | RegexOptions.IgnorePatternWhitespace);

        /// <summary>
        /// Same line layout as ReferenceSystemExpression, but only for the TCPTOOL type.
        /// </summary>
        private static readonly Regex ToolSystemExpression = new Regex(
            @"^\s*
                (?<SystemName>[A-Za-z_]\w*)\s*:\s*TCPTOOL.*?
                (//\s*(?<Comment>.*))?$"
            , RegexOptions.Multiline | RegexOptions.ExplicitCapture | RegexOptions.Compiled | RegexOptions.IgnorePatternWhitespace);

        /// <summary>
        /// Reference system names declared in the file, each mapped to its trailing comment or to
        /// an empty string. Every reference row validator receives this instance, so it is cleared
        /// and refilled in place rather than replaced.
        /// </summary>
        private readonly Dictionary<string, string> referenceSystemsAvailable = new Dictionary<string, string>(64);

        /// <summary>
        /// Tool system counterpart of referenceSystemsAvailable, shared in the same way with the
        /// tool row validators.
        /// </summary>
        private readonly Dictionary<string, string> toolSystemsAvailable = new Dictionary<string, string>(64);

        #endregion

        #region Properties

        private IEditorServiceProvider ServiceProvider
        {
            get { return Plugin.DataManager; }
        }

        public ICMXRC2VarsT Params
        {
            get { return VariableAccess.GetVariables(ServiceProvider); }
        }

        #endregion

        #region General

        /// <summary>
        /// Start all actions which are necessary after the open of the parameter description file.
        /// </summary>
        protected override void AfterOpen()
        {
            // The selectable enums are rebuilt from the saved in-use lists before the rows receive
            // their entries, so numbers already stored in rows resolve to the same names. The file
            // is parsed only at the end, once the validators and handlers are in place.
            base.AfterOpen();

            //make tool system array column selectable
            ReadSavedSelectableSystems(
                Params.Runtime.FtlSystems.ToolSystemsSelectable,
                Params.Cmxr.FtlSystems.ToolsInUse);
            //make reference system array column selectable
            ReadSavedSelectableSystems(
                Params.Runtime.FtlSystems.ReferenceSystemsSelectable,
                Params.Cmxr.FtlSystems.ReferenceSystemsInUse);

            //reinit tool system array combobox with current selectable variable
            foreach (CMXRC2VarsT.ITypeFtlSystemT ftlSystem in Params.Cmxr.FtlSystems.Tools)
            {
                // Each row's enum takes the entries of the selectable variable, so every row
                // offers the same names and numbers.
                ftlSystem.SystemId.EnumEntries = Params.Runtime.FtlSystems.ToolSystemsSelectable.EnumEntries;
            }
            //reinit reference systems array combobox with current selectable variable
            foreach (CMXRC2VarsT.ITypeFtlSystemT ftlSystem in Params.Cmxr.FtlSystems.ReferenceSystems)
            {
                ftlSystem.SystemId.EnumEntries = Params.Runtime.FtlSystems.ReferenceSystemsSelectable.EnumEntries;
            }

            //add validation to tool system array
            foreach (CMXRC2VarsT.ITypeFtlSystemT ftlSystem in Params.Cmxr.FtlSystems.Tools)
            {
                // Each validator is given the dictionary itself, so later runs of
                // DetermineFtlSystems change what it accepts without creating new validators.
                ftlSystem.SystemId.AddValidator(
                    new FtlSystemValidator(
                        toolSystemsAvailable,
                        Params.Runtime.FtlSystems.ToolSystemsSelectable.EnumEntries,
                        ((TranslationItem)TranslationAccess.GetTranslations(ServiceProvider).ValidationMessageInvalidToolSystem).ID));
            }
            //add validation to reference systems array
            foreach (CMXRC2VarsT.ITypeFtlSystemT ftlSystem in Params.Cmxr.FtlSystems.ReferenceSystems)
            {
                ftlSystem.SystemId.AddValidator(
                    new FtlSystemValidator(
                        referenceSystemsAvailable,
                        Params.Runtime.FtlSystems.ReferenceSystemsSelectable.EnumEntries,
                        ((TranslationItem)TranslationAccess.GetTranslations(ServiceProvider).ValidationMessageInvalidReferenceSystem).ID));
            }

            //register command handler
            ServiceProvider.RegCommandHandler("AfterUpload", UpdateFtlSystems_Command);
            // Both commands run the same handler, which re-reads the file and repeats the whole
            // determination.
            ServiceProvider.RegCommandHandler("UpdateFtlSystems", UpdateFtlSystems_Command);

            //react on user interaction
            Params.Cmxr.FtlSystems.Tools.GetVar().ValueChanged += ToolSystems_ValueChanged;
            // Each array change reruns the save, clean-up and comment steps for that array only.
            Params.Cmxr.FtlSystems.ReferenceSystems.GetVar().ValueChanged += ReferenceSystems_ValueChanged;

            //determine available systems
            DetermineFtlSystems();
        }

        /// <summary>
        /// Start all actions which are necessary before the close of the parameter description file.
        /// </summary>
        protected override void BeforeClose()
        {
            // Uses the same delegates as AfterOpen, so exactly those registrations are removed.
            ServiceProvider.UnregCommandHandler("AfterUpload", UpdateFtlSystems_Command);
            ServiceProvider.UnregCommandHandler("UpdateFtlSystems", UpdateFtlSystems_Command);

            Params.Cmxr.FtlSystems.Tools.GetVar().ValueChanged -= ToolSystems_ValueChanged;
            Params.Cmxr.FtlSystems.ReferenceSystems.GetVar().ValueChanged -= ReferenceSystems_ValueChanged;

            base.BeforeClose();
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Clears the target's enum, adds the empty entry with number 0 as the none choice, then
        /// adds every saved name and number pair. Keeping the saved numbers means a system keeps
        /// its number even when the file no longer declares it, so rows that use it still resolve
        /// to its name and the validator can flag them.
        /// </summary>
        private static void ReadSavedSelectableSystems(Variable target, IEnumerable source)
        {
            // Events are held back while the entries are rebuilt and resumed once at the end.
            target.SuspendValueChangedEvent();

            target.ClearEnumEntries();
            target.AddToEnumEntries(string.Empty, 0);

            foreach (CMXRC2VarsT.ITypeFtlSystemInformationPairT systemPair in source)
                target.AddToEnumEntries(systemPair.Name.Value, systemPair.Number.Value);

            target.ResumeValueChangedEvent(true);
        }

        /// <summary>
        /// Runs after a change to the tool array: save and clean up first, then refresh the
        /// comments from the remaining entries.
        /// </summary>
        private void ToolSystems_ValueChanged(object sender, EventArgs e)
        {
            CleanAndSaveSelectableSystems(Params.Cmxr.FtlSystems.Tools.GetVar(),
                                          Params.Cmxr.FtlSystems.ToolsInUse.GetVar(),
                                          Params.Runtime.FtlSystems.ToolSystemsSelectable,
                                          toolSystemsAvailable);
            UpdateComments(Params.Cmxr.FtlSystems.Tools,
                           toolSystemsAvailable,
                           Params.Runtime.FtlSystems.ToolSystemsSelectable.EnumEntries);
        }

        /// <summary>
        /// Reference system counterpart of ToolSystems_ValueChanged.
        /// </summary>
        private void ReferenceSystems_ValueChanged(object sender, EventArgs e)
        {
            CleanAndSaveSelectableSystems(Params.Cmxr.FtlSystems.ReferenceSystems.GetVar(),
                                          Params.Cmxr.FtlSystems.ReferenceSystemsInUse.GetVar(),
                                          Params.Runtime.FtlSystems.ReferenceSystemsSelectable,
                                          referenceSystemsAvailable);
            UpdateComments(Params.Cmxr.FtlSystems.ReferenceSystems,
                           referenceSystemsAvailable,
                           Params.Runtime.FtlSystems.ReferenceSystemsSelectable.EnumEntries);
        }

        private void UpdateAllComments()
        {
            UpdateComments(Params.Cmxr.FtlSystems.Tools,
                           toolSystemsAvailable,
                           Params.Runtime.FtlSystems.ToolSystemsSelectable.EnumEntries);
            UpdateComments(Params.Cmxr.FtlSystems.ReferenceSystems,
                           referenceSystemsAvailable,
                           Params.Runtime.FtlSystems.ReferenceSystemsSelectable.EnumEntries);
        }

        /// <summary>
        /// Sets each row's comment to the text after // in that system's declaration. Rows with no
        /// system, or with a name the file no longer declares, get an empty comment. Example: a row
        /// with number 2 whose entry text is Base, with the dictionary holding Base mapped to
        /// table, gets the comment table.
        /// </summary>
        private static void UpdateComments(IEnumerable systemsArray, IDictionary<string, string> systemsAvailable, ParaEnum systemsSelectable)
        {
            foreach (CMXRC2VarsT.ITypeFtlSystemT ftlSystem in systemsArray)
            {
                string comment = string.Empty;

                if (ftlSystem.SystemId.Value != CMXRC2VarsT.FtlSystemIdEnum.FtlSystemNothing)
                {
                    string ftlSystemName = systemsSelectable.GetText((int)ftlSystem.SystemId.Value);
                    if (systemsAvailable.ContainsKey(ftlSystemName))
                        comment = systemsAvailable[ftlSystemName];
                }
                ftlSystem.Comment.Value = comment;
            }
        }

        /// <summary>
        /// Order matters here. The in-use numbers and their names are read from the entries before
        /// any entry is removed, and the clean-up then keeps every entry that was found in use.
        /// </summary>
        private static void CleanAndSaveSelectableSystems(ArrayVar ftlSystemArray, ArrayVar systemSaveArray,
                                                          SimpleVar selectableSystems, IDictionary<string, string> systemsAvailable)
        {
            Dictionary<int, string> systemsInUse = FindSystemsInUse(ftlSystemArray, selectableSystems.EnumEntries);

            //save systems inside program
            SaveSystemsInUse(systemsInUse, systemSaveArray);

            //Clean selectable systems
            CleanSelectableSystems(selectableSystems, systemsAvailable, systemsInUse);
        }

        /// <summary>
        /// Collects each distinct nonzero number used by the rows, together with its entry text,
        /// and counts duplicate rows once. Example: rows with numbers 2, 0, 2 and 5 give {2: Base,
        /// 5: Tcp1} when those are the entry texts.
        /// </summary>
        private static Dictionary<int, string> FindSystemsInUse(IEnumerable ftlSystemArray, ParaEnum selectableSystems)
        {
            var systemsInUse = new Dictionary<int, string>();
            foreach (CMXRC2VarsT.ITypeFtlSystemT ftlSystem in ftlSystemArray)
            {
                //skip none entry
                if ((int)ftlSystem.SystemId.Value == 0) continue;
                if (!systemsInUse.ContainsKey((int)ftlSystem.SystemId.Value))
                    systemsInUse.Add((int)ftlSystem.SystemId.Value, selectableSystems.GetText((int)ftlSystem.SystemId.Value));
            }
            return systemsInUse;
        }

        /// <summary>
        /// Replaces the saved list completely with one name and number pair per system in use.
        /// ReadSavedSelectableSystems reads this list back on the next open.
        /// </summary>
        private static void SaveSystemsInUse(Dictionary<int, string> systemsInUse, ArrayVar systemSaveArray)
        {
            systemSaveArray.BeginInit();
            systemSaveArray.Clear();
            foreach (KeyValuePair<int, string> systemInUse in systemsInUse)
            {
                var systemToSave = (CMXRC2VarsT.ITypeFtlSystemInformationPairT)systemSaveArray.AddNew();
                systemToSave.Number.Value = systemInUse.Key;
                systemToSave.Name.Value = systemInUse.Value;
            }
            systemSaveArray.EndInit();
        }

        /// <summary>
        /// An entry is dropped only when its name is neither declared in the file nor used by a
        /// row, and the none entry with number 0 is always kept. Removals are gathered first and
        /// applied in a second loop, so the entry list is not changed while it is being enumerated.
        /// </summary>
        private static void CleanSelectableSystems(SimpleVar systemsSelectable, IDictionary<string, string> systemsAvailable,
                                                   Dictionary<int, string> systemsInUse)
        {
            var systemsToRemove = new List<ParaEnumEntry>();
            foreach (ParaEnumEntry enumEntry in systemsSelectable.EnumEntries)
            {
                if (enumEntry.Value == 0) continue;
                if (!systemsAvailable.ContainsKey(enumEntry.Text) && !systemsInUse.ContainsKey(enumEntry.Value))
                    systemsToRemove.Add(enumEntry);
            }

            systemsSelectable.BeginInit();

            //remove systems
            foreach (ParaEnumEntry systemToRemove in systemsToRemove)
            {
                systemsSelectable.EnumEntries.Remove(systemToRemove);
            }

            systemsSelectable.EndInit();
        }

        /// <summary>
        /// The command name and arguments are ignored.
        /// </summary>
        private void UpdateFtlSystems_Command(string command, CommandEventArgs e)
        {
            DetermineFtlSystems();
        }

        /// <summary>
        /// Both dictionaries are refilled before either enum is updated, and the rows are
        /// revalidated after the enums gain any new names, so a row whose system reappears in the
        /// file becomes valid again. Validation clears the comments of invalid rows, and
        /// UpdateAllComments then sets the comments of all rows from the fresh dictionaries.
        /// </summary>
        private void DetermineFtlSystems()
        {
            // GlobalVariablesPath is relative to the component data directory. Encoding.Default
            // reads the file with the platform's default encoding.
            string fullCurrentControllerDataFilePath = Path.Combine(Params.Runtime.ComponentDataDirectory.Value, GlobalVariablesPath);
            // A missing file is read as empty, so no systems are found.
            string currentFileContent = File.Exists(fullCurrentControllerDataFilePath)
                ? File.ReadAllText(fullCurrentControllerDataFilePath, System.Text.Encoding.Default)
                : string.Empty;

            // Each search clears its dictionary first, so names removed from the file drop out of
            // it.
            SearchSystemEntries(toolSystemsAvailable, currentFileContent, ToolSystemExpression);
            SearchSystemEntries(referenceSystemsAvailable, currentFileContent, ReferenceSystemExpression);

            // This step only adds entries and never removes them, so systems dropped from the file
            // stay selectable until CleanSelectableSystems removes those that no row uses.
            UpdateSelectableSystems(Params.Runtime.FtlSystems.ToolSystemsSelectable, toolSystemsAvailable);
            UpdateSelectableSystems(Params.Runtime.FtlSystems.ReferenceSystemsSelectable, referenceSystemsAvailable);

            //validate
            foreach (CMXRC2VarsT.ITypeFtlSystemT ftlSystem in Params.Cmxr.FtlSystems.Tools)
            {
                ftlSystem.SystemId.Validate();
            }
            foreach (CMXRC2VarsT.ITypeFtlSystemT ftlSystem in Params.Cmxr.FtlSystems.ReferenceSystems)
            {
                ftlSystem.SystemId.Validate();
            }

            UpdateAllComments();
        }

        /// <summary>
        /// Gives each newly declared name the lowest free number, then sorts all entries by text.
        /// Existing entries keep their numbers, so the values stored in rows stay tied to the same
        /// names.
        /// </summary>
        private static void UpdateSelectableSystems(SimpleVar selectableSystems, IDictionary<string, string> availableSystems)
        {
            // Starts at 1 because 0 belongs to the empty none entry, and it is not reset between
            // names, so each search resumes after the last number handed out. Example: with
            // entries none=0, Tcp1=1 and Tcp3=3 and new names A then B, A gets 2 and B gets 4.
            int lastSelectedId = 1;

            selectableSystems.BeginInit();

            //Add discovered systems to selectable array, with a valid number
            foreach (string systemName in availableSystems.Keys)
            {
                if (!selectableSystems.EnumEntries.Contains(systemName))
                {
                    //if entry does not already exist
                    while (selectableSystems.EnumEntries.Contains(lastSelectedId))
                        lastSelectedId++;
                    selectableSystems.EnumEntries.Add(systemName, lastSelectedId++);
                }
            }

            //Resort list
            var mergedEntries = new List<ParaEnumEntry>();
            // The entries are copied out, sorted with FtlSystemComparer and added back. Each entry
            // keeps its number and only the display order changes, with the empty none entry
            // sorting first.
            foreach (ParaEnumEntry enumEntry in selectableSystems.EnumEntries)
                mergedEntries.Add(enumEntry);
            mergedEntries.Sort(new FtlSystemComparer());

            selectableSystems.EnumEntries.Clear();
            foreach (ParaEnumEntry enumEntry in mergedEntries)
                selectableSystems.EnumEntries.Add(enumEntry);

            selectableSystems.EndInit();
        }

        /// <summary>
        /// Rebuilds systemsAvailable from every regex match in the file text. The first declaration
        /// of a name wins and later duplicates are skipped, and a declaration without a // comment
        /// maps to an empty string.
        /// </summary>
        private static void SearchSystemEntries(IDictionary<string, string> systemsAvailable, string fileContent, Regex expression)
        {
            systemsAvailable.Clear();
            MatchCollection matches = expression.Matches(fileContent);
            foreach (Match match in matches)
            {
                string systemName = match.Groups["SystemName"].Value;
                if (systemsAvailable.ContainsKey(systemName)) continue;

                string comment = match.Groups["Comment"].Success ? match.Groups["Comment"].Value : string.Empty;
                systemsAvailable.Add(systemName, comment);
            }
        }

        #endregion
    }

    /// <summary>
    /// FTL system comparer
    /// </summary>
    internal class FtlSystemComparer : IComparer<ParaEnumEntry>
    {
        #region IComparer<ParaEnumEntry> Members

        /// <summary>
        /// Orders entries by text alone using culture-sensitive string.Compare, so the numbers play
        /// no part in the order.
        /// </summary>
        public int Compare(ParaEnumEntry x, ParaEnumEntry y)
        {
            return string.Compare(x.Text, y.Text);
        }

        #endregion
    }

    /// <summary>
    /// FTL system validator
    /// </summary>
    internal class FtlSystemValidator : ValidatorBase
    {
        #region Private fields

        /// <summary>
        /// The same dictionary instance that the manager clears and refills, so this validator
        /// judges against the most recently parsed file.
        /// </summary>
        private readonly Dictionary<string, string> systemsAvailable;

        private readonly ParaEnum systemsSelectable;

        private readonly string validationMessage;

        #endregion

        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        public FtlSystemValidator(Dictionary<string, string> systemsAvailable, ParaEnum systemsSelectable, string validationMessage)
        {
            this.systemsAvailable = systemsAvailable;
            this.systemsSelectable = systemsSelectable;
            this.validationMessage = validationMessage;
        }

        #endregion

        /// <summary>
        /// Recalculating as soon as the validator is linked gives the row a result before any value
        /// changes.
        /// </summary>
        protected override void OnLinkSet(Variable oldLink, Variable newLink)
        {
            base.OnLinkSet(oldLink, newLink);
            Recalc();
        }

        /// <summary>
        /// A row with no system is valid. Otherwise the row's number is turned into a name through
        /// the selectable entries, and the row is valid only if the file declares that name. An
        /// invalid row also has its parent row's comment cleared.
        /// </summary>
        public override void Recalc()
        {
            // Link must be a system id variable whose parent is an FTL system row; the casts here
            // and below fail otherwise.
            var toolSystemIdVar = (CMXRC2VarsT.TypeFtlSystemIdT)Link;
            
            if (toolSystemIdVar.Value == CMXRC2VarsT.FtlSystemIdEnum.FtlSystemNothing)
            {
                Value = true;
                SetMessage(string.Empty);
                return;
            }

            string systemName = systemsSelectable.GetText((int)toolSystemIdVar.Value);
            if (systemsAvailable.ContainsKey(systemName))
            {
                Value = true;
                SetMessage(string.Empty);
            }
            else
            {
                Value = false;
                SetMessage(validationMessage);

                CMXRC2VarsT.ITypeFtlSystemT ftlSystem = (CMXRC2VarsT.ITypeFtlSystemT)(Variable)toolSystemIdVar.Parent;
                ftlSystem.Comment.Value = string.Empty;
            }
        }
    }
}
