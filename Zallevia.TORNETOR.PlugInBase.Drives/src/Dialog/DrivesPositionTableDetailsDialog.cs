// The drive plug-ins' position and profile entry dialogs derive from it and override its navigation and commit
// steps.
using System;
using System.Drawing;
using System.Windows.Forms;
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInBase.Drives.Dialog
{
    /// <summary>
    /// The details of one entry of a position table in a dialog: the entry is copied into edit variables (JumpToPosition),
    /// Previous/Next move through the table, OK writes the edit variables back (CommitItemChanges), Goto moves the drive
    /// to the entry. ActualPositionTableIndex is the entry shown (1-based for the position list).
    /// </summary>
    public class DrivesPositionTableDetailsDialog : BaseDialog
    {
        private readonly Button buttonPrevious = new Button();
        private readonly Button buttonNext = new Button();
        private readonly Button buttonGoto = new Button();
        private readonly Button buttonOk = new Button();
        private readonly Button buttonCancel = new Button();
        private readonly ToolTip toolTip = new ToolTip();
        private int actualPositionTableIndex = -1;

        public DrivesPositionTableDetailsDialog()
        {
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = false;
            ShowInTaskbar = false;
            buttonPrevious.Text = "<";
            buttonNext.Text = ">";
            buttonGoto.Text = "Go to";
            buttonOk.Text = "OK";
            buttonCancel.Text = "Cancel";
            buttonPrevious.Click += (sender, e) => { PreviousPositionItem(); UpdateButtons(); };
            buttonNext.Click += (sender, e) => { NextPositionItem(); UpdateButtons(); };
            buttonGoto.Click += (sender, e) => OnGotoButton();
            buttonOk.Click += (sender, e) => { if (!IsDataValid()) return; CommitItemChanges(); DialogResult = DialogResult.OK; };
            buttonCancel.DialogResult = DialogResult.Cancel;
            CancelButton = buttonCancel;
            Controls.AddRange(new Control[] { buttonPrevious, buttonNext, buttonGoto, buttonOk, buttonCancel });
        }

        /// <summary>The entry shown; setting it shows that entry (JumpToPosition) and updates title and buttons.</summary>
        public int ActualPositionTableIndex
        {
            get { return actualPositionTableIndex; }
            set
            {
                if (!IsPositionIndexValid(value)) return;
                actualPositionTableIndex = value;
                JumpToPosition(value);
                UpdateDialogTitle();
                UpdateButtons();
            }
        }

        /// <summary>The full name of the table (array variable) the entries belong to.</summary>
        public string PositionListVariableName { get; set; }

        /// <summary>The full names of the edit variables the dialog shows.</summary>
        public string[] DisplayedVariables { get; set; }

        /// <summary>The full name of the variable holding the entry's positioning type.</summary>
        public string PositionTypeValueVar { get; set; }

        public bool ShowPositionType { get; set; }

        /// <summary>Whether the positioning type is shown (as ShowPositionType).</summary>
        public bool PositionTypeVisible
        {
            get { return ShowPositionType; }
            set { ShowPositionType = value; }
        }

        /// <summary>Holds the table's change events while an entry is copied into it (until EndInitContentActualVariable).</summary>
        protected void BeginInitContentActualVariable()
        {
            Variable table = ServiceProvider != null && PositionListVariableName != null ? ServiceProvider.GlobalVariables.TryGetVariable(PositionListVariableName) : null;
            if (table != null) table.BeginInit();
        }

        protected void EndInitContentActualVariable()
        {
            Variable table = ServiceProvider != null && PositionListVariableName != null ? ServiceProvider.GlobalVariables.TryGetVariable(PositionListVariableName) : null;
            if (table != null) table.EndInit();
        }

        public bool GotoButtonEnabled
        {
            get { return buttonGoto.Enabled; }
            set { buttonGoto.Enabled = value; }
        }

        public bool GotoButtonVisible
        {
            get { return buttonGoto.Visible; }
            set { buttonGoto.Visible = value; }
        }

        /// <summary>0: the go-to image, 1: the stop image (while the drive moves).</summary>
        public int GotoButtonImageIndex
        {
            get { return buttonGoto.Text == "Stop" ? 1 : 0; }
            set { buttonGoto.Text = value == 1 ? "Stop" : "Go to"; }
        }

        public void SetNextButtonToolTip(string translationKey)
        {
            toolTip.SetToolTip(buttonNext, Translate(translationKey));
        }

        public void SetPreviousButtonToolTip(string translationKey)
        {
            toolTip.SetToolTip(buttonPrevious, Translate(translationKey));
        }

        /// <summary>Places the buttons below the dialog's controls.</summary>
        public void PositionAndSizeButtons()
        {
            int bottom = 0;
            foreach (Control control in Controls)
            {
                if (control is Button || !control.Visible) continue;
                bottom = Math.Max(bottom, control.Bottom);
            }
            int y = bottom + 8;
            int x = 8;
            foreach (Button button in new[] { buttonPrevious, buttonNext, buttonGoto })
            {
                button.SetBounds(x, y, button == buttonGoto ? 75 : 30, 23);
                x = button.Right + 6;
            }
            int width = Math.Max(ClientSize.Width, x + 170);
            buttonCancel.SetBounds(width - 83, y, 75, 23);
            buttonOk.SetBounds(width - 164, y, 75, 23);
            ClientSize = new Size(width, y + 31);
        }

        /// <summary>Copies the members of one complex variable into another one of the same type (by member name).</summary>
        protected void CopyVariable(string sourceName, string targetName)
        {
            var source = ServiceProvider.GlobalVariables.TryGetVariable(sourceName);
            var target = ServiceProvider.GlobalVariables.TryGetVariable(targetName);
            if (source == null || target == null) return;
            Copy(source, target);
        }

        private static void Copy(Variable source, Variable target)
        {
            var sourceComplex = source as ComplexVar;
            var targetComplex = target as ComplexVar;
            if (sourceComplex != null && targetComplex != null)
            {
                foreach (Variable member in sourceComplex)
                {
                    Variable other = targetComplex.TryGetVariable(member.Name);
                    if (other != null) Copy(member, other);
                }
            }
            else if (sourceComplex == null && targetComplex == null && !Equals(target.Value, source.Value))
            {
                target.Value = source.Value;
            }
        }

        protected virtual void NextPositionItem()
        {
            ActualPositionTableIndex++;
        }

        protected virtual void PreviousPositionItem()
        {
            ActualPositionTableIndex--;
        }

        /// <summary>Writes the edit variables back into the table.</summary>
        protected virtual void CommitItemChanges()
        {
        }

        /// <summary>Copies the entry into the edit variables.</summary>
        protected virtual void JumpToPosition(int pos)
        {
        }

        protected virtual void OnGotoButton()
        {
        }

        /// <summary>An edit variable of the entry was changed (its full name): the entry takes it as its own value.</summary>
        protected virtual void ApplyDefaults(string sourceVariable)
        {
        }

        /// <summary>Whether the entry shown may be taken over (OK).</summary>
        protected virtual bool IsDataValid()
        {
            return true;
        }

        /// <summary>Stops the drive moving to the entry.</summary>
        protected virtual void StopPositioning()
        {
        }

        protected virtual void UpdateDialogTitle()
        {
        }

        protected virtual bool IsFirstPosition()
        {
            return ActualPositionTableIndex <= 1;
        }

        protected virtual bool IsLastPosition()
        {
            return ActualPositionTableIndex >= TableCount();
        }

        protected virtual bool IsPositionIndexValid(int index)
        {
            return index >= 1 && index <= TableCount();
        }

        private int TableCount()
        {
            var table = ServiceProvider != null ? ServiceProvider.GlobalVariables.TryGetVariable(PositionListVariableName) as ComplexVar : null;
            return table != null ? table.Count : 0;
        }

        private void UpdateButtons()
        {
            buttonPrevious.Enabled = !IsFirstPosition();
            buttonNext.Enabled = !IsLastPosition();
        }

        private string Translate(string key)
        {
            return ServiceProvider != null ? ServiceProvider.TransTable.Translate(key) : key;
        }
    }
}
