// The CMMX ask-user managers show it before a change resets dependent pages and keep its answer; its texts are the
// translation items AskUserDialog*.
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Zallevia.EditorSDK;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Dialogs
{
    /// <summary>The answer of the ask-user dialog: which pages are reset and whether the position table is deleted.</summary>
    public class AskUserDialogResult
    {
        public enum ResetActions
        {
            Cancel,
            ResetAllPages,
            ResetAffectedPages,
            // The CMMS-ST plug-in (194) names the answers so.
            DoNotReset = Cancel,
            ResetLimitedData = ResetAffectedPages
        }

        public AskUserDialogResult(ResetActions resetAction, bool deletePositionTable)
        {
            ResetAction = resetAction;
            DeletePositionTable = deletePositionTable;
        }

        public ResetActions ResetAction { get; private set; }

        public bool DeletePositionTable { get; private set; }
    }

    /// <summary>
    /// Asks the user, before a change resets dependent settings, whether all pages or only the affected ones (listed) are
    /// reloaded with their defaults and whether the position table is deleted; Cancel keeps the old value.
    /// </summary>
    public class AskUserDialog : CmmxBaseDialog
    {
        private readonly RadioButton radioAll = new RadioButton();
        private readonly RadioButton radioAffected = new RadioButton();
        private readonly CheckBox checkDeletePositionTable = new CheckBox();
        private readonly ListBox listAffected = new ListBox();

        public AskUserDialog(IEditorServiceProvider serviceProvider, IEnumerable<string> resetDataTranslationKeys)
            : base(serviceProvider)
        {
            Text = Translations.AskUserDialogTitle.TranslatedMsg;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = false;
            ClientSize = new Size(420, 300);

            var text = new System.Windows.Forms.Label { Text = Translations.AskUserDialogText.TranslatedMsg, Location = new Point(10, 10), Size = new Size(400, 30) };
            listAffected.Location = new Point(10, 45);
            listAffected.Size = new Size(400, 110);
            foreach (string key in resetDataTranslationKeys ?? new string[0])
            {
                listAffected.Items.Add(serviceProvider.TransTable.Translate(key));
            }
            var actions = new System.Windows.Forms.Label { Text = Translations.AskUserDialogActions.TranslatedMsg, Location = new Point(10, 162), AutoSize = true };
            radioAll.Text = Translations.AskUserDialogResetAllPages.TranslatedMsg;
            radioAll.Location = new Point(20, 182);
            radioAll.AutoSize = true;
            radioAll.Checked = true;
            radioAffected.Text = Translations.AskUserDialogResetAffectedPages.TranslatedMsg;
            radioAffected.Location = new Point(20, 204);
            radioAffected.AutoSize = true;
            checkDeletePositionTable.Text = Translations.AskUserDialogDeletePositionTable.TranslatedMsg;
            checkDeletePositionTable.Location = new Point(20, 230);
            checkDeletePositionTable.AutoSize = true;
            checkDeletePositionTable.Checked = true;
            var ok = new System.Windows.Forms.Button { Text = Translations.AskUserDialogOk.TranslatedMsg, DialogResult = DialogResult.OK, Location = new Point(250, 265) };
            var cancel = new System.Windows.Forms.Button { Text = Translations.AskUserDialogCancel.TranslatedMsg, DialogResult = DialogResult.Cancel, Location = new Point(335, 265) };
            AcceptButton = ok;
            CancelButton = cancel;
            Controls.AddRange(new Control[] { text, listAffected, actions, radioAll, radioAffected, checkDeletePositionTable, ok, cancel });
        }

        /// <summary>The answer for the dialog's closing result.</summary>
        public AskUserDialogResult GetResult(DialogResult dialogResult)
        {
            if (dialogResult != DialogResult.OK)
            {
                return new AskUserDialogResult(AskUserDialogResult.ResetActions.Cancel, false);
            }
            return new AskUserDialogResult(
                radioAll.Checked ? AskUserDialogResult.ResetActions.ResetAllPages : AskUserDialogResult.ResetActions.ResetAffectedPages,
                checkDeletePositionTable.Checked);
        }

        /// <summary>Shows the dialog with the translated names of the pages a change resets and returns the answer.</summary>
        public static AskUserDialogResult ShowDialog(IWin32Window owner, IEditorServiceProvider serviceProvider, List<string> resetDataTranslationKeys)
        {
            using (var dialog = new AskUserDialog(serviceProvider, resetDataTranslationKeys))
            {
                return dialog.GetResult(dialog.ShowDialog(owner));
            }
        }
    }
}
