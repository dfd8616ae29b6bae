/*
 * Lets the user edit the controller's user message texts for each language and move them to and
 * from CSV files. InitSP links the language selectors to the UserMessages parameters, and the two
 * buttons start export and import through a folder dialog. Export writes each language table to
 * its own file in an Export_UserMessages subfolder; each data line holds component 100, a 1-based
 * message number and the quoted text. Import reads such files back, uses the language code in each
 * file name to pick the table, and strips the quotes. The two filter classes keep the Invalid
 * entry out of both lists and the current main language out of the translation list.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Zallevia.Common;
using Zallevia.Common.Parameter;
using Zallevia.Common.Translation;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Forms;
using Zallevia.EditorSDK.Forms.Grid;
using Zallevia.EditorSDK.PageFramework;
using Zallevia.TORNETOR.PlugInBase.Drives.Dialog;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.Classes;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.Controls;
using Button = Zallevia.EditorSDK.Forms.Button;
using CheckBox = Zallevia.EditorSDK.Forms.CheckBox;
using ComboBox = Zallevia.EditorSDK.Forms.ComboBox;
using GroupBox = Zallevia.EditorSDK.Forms.GroupBox;

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Panels
{
    /// <summary>
    /// User Message Panel implementation.
    /// </summary>
	public class UserMessagesPanel : CmxrMainPage
	{
	    /// <summary>
        /// Initializes a new instance of the <see cref="UserMessagesPanel"/> class.
        /// </summary>
		public UserMessagesPanel()
		{
			InitializeComponent();
			// This must run after InitializeComponent, because the designer code sets HelpFile to
			// null. The help file is named after the runtime type, so a derived panel gets its own
			// help file name.
			HelpInfo.HelpFile = GetType().Name;
		}


	    #region EditorSdkPage function

        /// <summary>
        /// Initializes this instance.
        /// </summary>
		protected override void InitSP()
		{
			base.InitSP();


			comboPanelMainLanguage.ValueVarLink = Params.Cmxr.UserMessages.MainLanguage;

            comboBoxTranslationLanguage.ValueVarLink = Params.Cmxr.UserMessages.TranslationLanguage;
			// The checkbox's checked state and this combo's enabled state are linked to the same
			// TranslationModeEnabled parameter, so both follow one value.
			comboBoxTranslationLanguage.EnabledVarLink = Params.Cmxr.UserMessages.TranslationModeEnabled;
			checkBoxTranslationActive.CheckedVarLink = Params.Cmxr.UserMessages.TranslationModeEnabled;
			
			// Translation keys are set here because the designer code leaves them null.
			groupBoxSettings.TranslationKey = Translations.UserMessagesCurrentlyVisibleLanguages.ID;
			comboPanelMainLanguage.LabelTranslationKey= Translations.UserMessagesMainLanguage.ID;
			checkBoxTranslationActive.TranslationKey = Translations.UserMessagesTranslationLanguage.ID;
			buttonImp.TranslationKey = Translations.ImportExportUserMessagesButtonImport.ID;
			buttonExp.TranslationKey = Translations.ImportExportUserMessagesButtonExport.ID;
			groupBoxImpExp.TranslationKey = Translations.ImportExportUserMessagesGroupBoxTitle.ID;


			// These bookmarks reuse the translation keys set just above, so they must stay after
			// them. The translation combo copies the checkbox's bookmark, so that bookmark has to
			// be set first.
			comboPanelMainLanguage.HelpInfo.Bookmark = comboPanelMainLanguage.LabelTranslationKey;
			checkBoxTranslationActive.HelpInfo.Bookmark = checkBoxTranslationActive.TranslationKey;
			comboBoxTranslationLanguage.HelpInfo.Bookmark = checkBoxTranslationActive.HelpInfo.Bookmark;
			translationTable.HelpInfo.Bookmark = translationTable.Name;

			
			// The main language list hides only the Invalid entry. The translation list also hides
			// whichever language is currently the main one.
			comboPanelMainLanguage.ComboBoxFilter = new MainLanguageComboBoxFilter();
            comboBoxTranslationLanguage.ComboBoxFilter = new TargetLanguageComboBoxFilter();
		}
	    #endregion

        /// <summary>
        /// Takes the language code from the full path that GetFiles returns: for
        /// C:\data\appltext_de.csv the Language group is de. ExplicitCapture leaves the inner
        /// alternation uncaptured. A name that ends in any other code or extension fails to match.
        /// </summary>
        readonly Regex languageExpression = new Regex(@"^.+_(?<Language>(en|de|es|it|fr))\.csv$", RegexOptions.Multiline | RegexOptions.ExplicitCapture | RegexOptions.Compiled | RegexOptions.IgnorePatternWhitespace);
        readonly Regex userMessageExpression = new Regex(@"(?<=\r\n?)(?<Componentnumber>\d+);(?<Messagenumber>\d+);(?<Messagetext>[^\r\n]+)\r\n?", RegexOptions.Multiline | RegexOptions.ExplicitCapture | RegexOptions.Compiled | RegexOptions.IgnorePatternWhitespace);
        /// <summary>
        /// Export creates this subfolder under the chosen folder, and import looks in it first.
        /// </summary>
        readonly string expImpSubDir = "Export_UserMessages";

        /// <summary>
        /// Imports the configuration.
        /// </summary>
        /// <param name="importExportDir">The import export dir.</param>
        /// <exception cref="System.IO.FileNotFoundException"> thrown if import files does not exists or have an not expected value.</exception>
        private void ImportConfiguration(string importExportDir)
        {
            // Paired with the EndInit in the finally block below, so every imported value is written
            // inside one init bracket.
            Params.Cmxr.UserMessages.Messages.GetVar().BeginInit();
            try
            {
                // Import prefers the Export_UserMessages subfolder of the chosen folder and falls
                // back to the folder itself, so the user may pick either the folder that was
                // exported to or the subfolder.
                var expDir = System.IO.Path.Combine(importExportDir, expImpSubDir);
                if (!System.IO.Directory.Exists(expDir)) expDir = importExportDir;
                var files = System.IO.Directory.GetFiles(expDir);
                // An empty folder is reported as a missing file. The click handler turns any
                // exception into the import error message.
                if (files.Length <= 0) throw new System.IO.FileNotFoundException();
                foreach (var fileName in files)
                {
                    // Every file in the folder must carry a language suffix. Any other file throws
                    // and ends the loop, but tables from files handled before it have already been
                    // changed, and EndInit still runs.
                    var match = languageExpression.Match(fileName);
                    if (match.Success)
                    {
                        var key = match.Groups["Language"].Value;
                        // The language code is the key into the Messages variable and selects that
                        // language's table of message slots.
                        var typeLanguageUserMessagesT = (CMXRC2VarsT.ITypeLanguageUserMessagesT)Params.Cmxr.UserMessages.Messages.GetVar()[key];
                        // Directory.GetFiles returns paths that begin with expDir, and
                        // Path.Combine returns its second argument unchanged when that argument is
                        // rooted. So for a rooted folder this is the file's own path, even when
                        // the file lies in the subfolder.
                        var path = System.IO.Path.Combine(importExportDir, fileName);
                        using (var reader = new System.IO.StreamReader(path))
                        {
                            // The whole file is read at once. Import and export both use the
                            // default encoding of StreamReader and StreamWriter, so they agree on
                            // it.
                            var line = reader.ReadToEnd();
                            var userMessageMatches = userMessageExpression.Matches(line);
                            foreach (Match userMessageMatch in userMessageMatches)
                            {
                                // The groups contain only digits, so Parse fails only when a
                                // number exceeds the int range. That OverflowException aborts the
                                // import.
                                var componentNumber = int.Parse(userMessageMatch.Groups["Componentnumber"].Value);
                                var messageNumber = int.Parse(userMessageMatch.Groups["Messagenumber"].Value);
                                var messageText = userMessageMatch.Groups["Messagetext"].Value;
                                // Records for other components, or with numbers outside 1 to 200,
                                // are skipped without an error. Slots that no record names keep
                                // their previous text.
                                if (componentNumber == 100 &&  messageNumber >= 1 && messageNumber < 201)
                                {
                                    // Converts the 1-based message number to a 0-based slot: message 1
                                    // goes to index 0, message 200 to index 199. Only the one pair of
                                    // quotes the export adds is stripped.
                                    typeLanguageUserMessagesT[messageNumber - 1].Value = (messageText.Length >= 2 && messageText[0] == '"' && messageText[messageText.Length - 1] == '"') ? messageText.Substring(1, messageText.Length - 2) : messageText;
                                }
                            }
                        }
                    }
                    else
                    {
                        throw new System.IO.FileNotFoundException();
                    }
                }
            }
            finally
            {
                Params.Cmxr.UserMessages.Messages.GetVar().EndInit();
            }
        }

        /// <summary>
        /// Handles the Click event of the ImportButton control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void buttonImp_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog fbDialog = new FolderBrowserDialog();
            fbDialog.Description = "Import";
            // The dialog opens at the component data directory taken from the runtime variables.
            fbDialog.SelectedPath = VariableAccess.GetVariables(ServiceProvider).Runtime.ComponentDataDirectory.Value;

            DialogResult result = fbDialog.ShowDialog(this);
            // Cancelling the dialog changes nothing and shows no message.
            if (result == DialogResult.OK)
            {
                // The bare catch reports every failure the same way, whether the folder was empty,
                // a file name did not match or a number overflowed. The return keeps the success
                // message from following.
                try
                {
                    ImportConfiguration(fbDialog.SelectedPath);
                }
                catch
                {
                    global::Zallevia.TORNETOR.PlugInBase.Drives.Dialog.MessageBox.Show(this, this.ServiceProvider, Translations.StatusMessageImportError.ID, Translations.MessageBoxTitleError.ID, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                global::Zallevia.TORNETOR.PlugInBase.Drives.Dialog.MessageBox.Show(this, this.ServiceProvider, Translations.StatusMessageImportOK.ID, Translations.MessageBoxTitleInfo.ID, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Asks before writing into an existing Export_UserMessages subfolder. No leaves the
        /// subfolder untouched; Yes lets the export rewrite the language files in it, and other
        /// files there stay.
        /// </summary>
        private void buttonExp_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog fbDialog = new FolderBrowserDialog();
            fbDialog.Description = "Export";
            fbDialog.SelectedPath = VariableAccess.GetVariables(ServiceProvider).Runtime.ComponentDataDirectory.Value;

            DialogResult result = fbDialog.ShowDialog(this);
            if (result == DialogResult.OK)
            {
                if (System.IO.Directory.Exists(System.IO.Path.Combine(fbDialog.SelectedPath, expImpSubDir)))
                {
                    var confirm = global::Zallevia.TORNETOR.PlugInBase.Drives.Dialog.MessageBox.Show(this, this.ServiceProvider, Translations.ImportExportUserMessagesConfirmOverwrite.ID, Translations.MessageBoxTitleWarning.ID, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
                    if (confirm == DialogResult.No) return;
                }
                // As with import, any exception becomes the export error message and skips the
                // success message.
                try
                {
                    ExportConfiguration(fbDialog.SelectedPath);
                }
                catch
                {
                    global::Zallevia.TORNETOR.PlugInBase.Drives.Dialog.MessageBox.Show(this, this.ServiceProvider, Translations.StatusMessageExportError.ID, Translations.MessageBoxTitleError.ID, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                global::Zallevia.TORNETOR.PlugInBase.Drives.Dialog.MessageBox.Show(this, this.ServiceProvider, Translations.StatusMessageExportOK.ID, Translations.MessageBoxTitleInfo.ID, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Writes every language table under Messages to its own CSV file in the subfolder, named
        /// appltext_ plus the variable's name. StreamWriter replaces an existing file of that name.
        /// </summary>
        private void ExportConfiguration(string path)
        {
            var dir = new System.IO.DirectoryInfo(path);
            // CreateSubdirectory also returns a subfolder that already exists, so exporting twice
            // into one folder succeeds.
            dir = dir.CreateSubdirectory(expImpSubDir);
            foreach (Variable variable in (ComplexVar)Params.Cmxr.UserMessages.Messages.GetVar())
            {
                // Children of Messages that are not language tables are passed over.
                if (variable is CMXRC2VarsT.ITypeLanguageUserMessagesT)
                {
                    var typeLanguageUserMessagesT = (CMXRC2VarsT.ITypeLanguageUserMessagesT)variable;

                    var fileName = "appltext_" + typeLanguageUserMessagesT.GetVar().Name + ".csv";

                    var fullPath = System.IO.Path.Combine(dir.FullName, fileName);
                    using (var writer = new System.IO.StreamWriter(fullPath))
                    {
                        // The first line holds only the file name. Import skips it, because its
                        // record pattern needs a line break before each record.
                        writer.WriteLine(fileName);
                        // The counter rises for every slot, empty or not, so numbers keep their
                        // positions. Slots A, empty, C are written as 100;1;"A" and 100;3;"C", and
                        // import puts C back at index 2.
                        var i = 1;
                        foreach (CMXRC2VarsT.TypeLanguageUserMessagesT.MessageT message in typeLanguageUserMessagesT)
                        {
                            if (!string.IsNullOrEmpty(message.Value))
                            {
                                // Component 100 and the surrounding quotes match what import
                                // accepts and strips. WriteLine ends each record with the platform
                                // newline, which on Windows is the carriage return and line feed
                                // the import pattern needs.
                                writer.WriteLine("100;{0};\"{1}\"", i, message.Value);
                            }
                            i++;
                        }
                        
                    }
                }
            }
        }

		#region Windows Forms designer code
        private IContainer components = null;

		/// <summary>
		/// Disposes the components container, which the two group boxes were created with, and then
		/// the base control.
		/// </summary>
		protected override void Dispose ( bool disposing )
		{
			if ( disposing && ( components != null ) ) {
				components.Dispose ( );
			}

			base.Dispose ( disposing );
		}

		#region Component Designer generated code
		
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent ( )
		{
            this.components = new Container();
            this.translationTable = new Zallevia.TORNETOR.PlugInImplementation.CMXR.Controls.TranslationTable();
            this.comboPanelMainLanguage = new ComboPanel();
            this.groupBoxSettings = new GroupBox(this.components);
            this.comboBoxTranslationLanguage = new ComboBox();
            this.checkBoxTranslationActive = new CheckBox();
            this.groupBoxImpExp = new GroupBox(this.components);
            this.buttonExp = new Button();
            this.buttonImp = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.translationTable)).BeginInit();
            // Layout stays suspended while the child controls are set up and is resumed, in
            // reverse order, at the end of this method.
            this.groupBoxSettings.SuspendLayout();
            this.groupBoxImpExp.SuspendLayout();
            this.SuspendLayout();
            // 
            // translationTable
            // 
            this.translationTable.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.translationTable.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.translationTable.Autosort = false;
            this.translationTable.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.translationTable.ColumnScaleMode = Zallevia.EditorSDK.Forms.Grid.ColScaleModes.Linear;
            this.translationTable.ContextMenuStyle = SourceGrid2.ContextMenuStyle.CellContextMenu;
            this.translationTable.GridToolTipActive = true;
            this.translationTable.HighlightSelColHeader = true;
            this.translationTable.HighlightSelRowHeader = true;
            this.translationTable.Location = new System.Drawing.Point(12, 109);
            this.translationTable.Name = "translationTable";
            this.translationTable.RowHeaderColumn.DataStyle.ToolTipText = null;
            this.translationTable.RowHeaderColumn.HeaderStyle.ToolTipText = null;
            this.translationTable.Size = new System.Drawing.Size(1325, 712);
            this.translationTable.SmallImageList = null;
            this.translationTable.SpecialKeys = SourceGrid2.GridSpecialKeys.Default;
            this.translationTable.TabIndex = 0;
            // 
            // comboPanelMainLanguage
            // 
            this.comboPanelMainLanguage.ComboBoxFilter = null;
            this.comboPanelMainLanguage.Command = null;
            this.comboPanelMainLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboPanelMainLanguage.LabelText = "Language";
            this.comboPanelMainLanguage.LabelWidth = 138;
            this.comboPanelMainLanguage.LinkedVar = null;
            this.comboPanelMainLanguage.Location = new System.Drawing.Point(10, 19);
            this.comboPanelMainLanguage.Name = "comboPanelMainLanguage";
            this.comboPanelMainLanguage.SelectedIndex = -1;
            this.comboPanelMainLanguage.SelectedItem = null;
            this.comboPanelMainLanguage.SelectedValue = null;
            this.comboPanelMainLanguage.Size = new System.Drawing.Size(371, 24);
            this.comboPanelMainLanguage.TabIndex = 2;
            // 
            // groupBoxSettings
            // 
            this.groupBoxSettings.ComponentsEnabled = true;
            this.groupBoxSettings.Controls.Add(this.comboBoxTranslationLanguage);
            this.groupBoxSettings.Controls.Add(this.checkBoxTranslationActive);
            this.groupBoxSettings.Controls.Add(this.comboPanelMainLanguage);
            this.groupBoxSettings.Location = new System.Drawing.Point(12, 17);
            this.groupBoxSettings.Name = "groupBoxSettings";
            this.groupBoxSettings.Size = new System.Drawing.Size(385, 86);
            this.groupBoxSettings.TabIndex = 3;
            this.groupBoxSettings.TabStop = false;
            this.groupBoxSettings.Text = "groupBoxSettings";
            // This stays null here; InitSP assigns the translation key.
            this.groupBoxSettings.TranslationKey = null;
            // 
            // comboBoxTranslationLanguage
            // 
            this.comboBoxTranslationLanguage.ComboBoxFilter = null;
            this.comboBoxTranslationLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxTranslationLanguage.FormattingEnabled = true;
            this.comboBoxTranslationLanguage.Location = new System.Drawing.Point(148, 50);
            this.comboBoxTranslationLanguage.Name = "comboBoxTranslationLanguage";
            this.comboBoxTranslationLanguage.Size = new System.Drawing.Size(217, 21);
            this.comboBoxTranslationLanguage.TabIndex = 5;
            // 
            // checkBoxTranslationActive
            // 
            this.checkBoxTranslationActive.CheckedVarLink = null;
            this.checkBoxTranslationActive.Location = new System.Drawing.Point(10, 48);
            this.checkBoxTranslationActive.Name = "checkBoxTranslationActive";
            this.checkBoxTranslationActive.Size = new System.Drawing.Size(132, 24);
            this.checkBoxTranslationActive.TabIndex = 4;
            this.checkBoxTranslationActive.Text = "Übersetzung";
            this.checkBoxTranslationActive.UseVisualStyleBackColor = true;
            // 
            // groupBoxImpExp
            // 
            this.groupBoxImpExp.ComponentsEnabled = true;
            this.groupBoxImpExp.Controls.Add(this.buttonExp);
            this.groupBoxImpExp.Controls.Add(this.buttonImp);
            this.groupBoxImpExp.Location = new System.Drawing.Point(413, 17);
            this.groupBoxImpExp.Name = "groupBoxImpExp";
            this.groupBoxImpExp.Size = new System.Drawing.Size(175, 85);
            this.groupBoxImpExp.TabIndex = 4;
            this.groupBoxImpExp.TabStop = false;
            this.groupBoxImpExp.Text = "groupBoxImpExp";
            this.groupBoxImpExp.TranslationKey = null;
            // 
            // buttonExp
            // 
            this.buttonExp.Command = null;
            this.buttonExp.Location = new System.Drawing.Point(6, 48);
            this.buttonExp.MouseDownCommand = null;
            this.buttonExp.MouseUpCommand = null;
            this.buttonExp.Name = "buttonExp";
            this.buttonExp.Size = new System.Drawing.Size(163, 23);
            this.buttonExp.TabIndex = 1;
            this.buttonExp.Text = "button2";
            this.buttonExp.UseVisualStyleBackColor = true;
            // The two buttons are the only controls that get event handlers here. The other
            // controls take their values from the parameter links set in InitSP.
            this.buttonExp.Click += new System.EventHandler(this.buttonExp_Click);
            // 
            // buttonImp
            // 
            this.buttonImp.Command = null;
            this.buttonImp.Location = new System.Drawing.Point(6, 20);
            this.buttonImp.MouseDownCommand = null;
            this.buttonImp.MouseUpCommand = null;
            this.buttonImp.Name = "buttonImp";
            this.buttonImp.Size = new System.Drawing.Size(163, 23);
            this.buttonImp.TabIndex = 0;
            this.buttonImp.Text = "button1";
            this.buttonImp.UseVisualStyleBackColor = true;
            this.buttonImp.Click += new System.EventHandler(this.buttonImp_Click);
            // 
            // UserMessagesPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBoxImpExp);
            this.Controls.Add(this.groupBoxSettings);
            this.Controls.Add(this.translationTable);
            this.HelpInfo.Bookmark = "";
            // This is null here; the constructor assigns the help file after this method returns.
            this.HelpInfo.HelpFile = null;
            this.Name = "UserMessagesPanel";
            this.Size = new System.Drawing.Size(1353, 833);
            ((System.ComponentModel.ISupportInitialize)(this.translationTable)).EndInit();
            this.groupBoxSettings.ResumeLayout(false);
            this.groupBoxImpExp.ResumeLayout(false);
            this.ResumeLayout(false);

        }

		#endregion
		#endregion

	    private Zallevia.TORNETOR.PlugInImplementation.CMXR.Controls.TranslationTable translationTable;
		private ComboPanel comboPanelMainLanguage;
		private GroupBox groupBoxSettings;
		private CheckBox checkBoxTranslationActive;
		private ComboBox comboBoxTranslationLanguage;
		private GroupBox groupBoxImpExp;
		private Button buttonExp;
		private Button buttonImp;
	}

    #region Filters

    /// <summary>
    /// Filter for the <see cref="UserMessagesPanel"/> class.
    /// </summary>
    public class MainLanguageComboBoxFilter : ComboBoxFilter
    {
        public override bool EnumEntryVisible(ParaEnumEntry enumEntry)
        {
            // The entry's value is cast to the language enum, so the filter expects a list built
            // from that enum.
            var valueMember = (CMXRC2VarsT.UserErrorMessageLanguageEnum)enumEntry.Value;
            return valueMember != CMXRC2VarsT.UserErrorMessageLanguageEnum.Invalid;
        }
    }

    /// <summary>
    /// Filter for  the <see cref="UserMessagesPanel"/> class.
    /// </summary>
    public class TargetLanguageComboBoxFilter : ComboBoxFilter
    {
        /// <summary>
        /// Looks the variables up through the filter's ServiceProvider on every access instead of
        /// keeping them.
        /// </summary>
        protected ICMXRC2VarsT Params
        {
            get { return VariableAccess.GetVariables(ServiceProvider); }
        }

        /// <summary>
        /// Registers MainLanguage as a dependency, because EnumEntryVisible reads it to decide
        /// which entries are visible.
        /// </summary>
        protected override void InitPsp()
        {
            base.InitPsp();
            AddVariableDependency(Params.Cmxr.UserMessages.MainLanguage);
        }

        public override bool EnumEntryVisible(ParaEnumEntry enumEntry)
        {
            var valueMember = (CMXRC2VarsT.UserErrorMessageLanguageEnum) enumEntry.Value;
            // An entry is hidden when it equals the current main language or is Invalid; every
            // other entry stays visible.
            if (Params.Cmxr.UserMessages.MainLanguage.Value == valueMember
                || valueMember == CMXRC2VarsT.UserErrorMessageLanguageEnum.Invalid) return false;
            return true;
        }
    }
    #endregion
}
