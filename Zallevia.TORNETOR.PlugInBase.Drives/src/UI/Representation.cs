// The drive plug-ins' position tables derive from it.
using System;

namespace Zallevia.TORNETOR.PlugInBase.Drives.Forms
{
    /// <summary>A position table: the records of a drive as rows of a table.</summary>
    public class PositionTable : Zallevia.TORNETOR.PlugInBase.Drives.Forms.DrivesTable
    {
        /// <summary>The button beside the selected row that starts positioning to its record (null until shown).</summary>
        protected System.Windows.Forms.Button btnPositioning;

        private bool positioningButtonEnable;
        private bool positioningButtonActive;
        private Zallevia.EditorSDK.Data.BoolVar positioningButtonEnabledVar;

        public PositionTable()
        {
            Selection.SelectionChange += (sender, e) => UpdatePositioning();
            VScrollPositionChanged += (sender, e) => OnUpdateButtonPosition();
        }

        /// <summary>The positioning button was clicked (while enabled).</summary>
        public event EventHandler PositioningClick;

        /// <summary>The selection changed: the page decides whether positioning is possible (PositioningButtonEnable).</summary>
        public event EventHandler UpdatePositioningButton;

        /// <summary>Whether the table shows the positioning button beside the selected row.</summary>
        public bool ShowPositioningButton
        {
            get { return btnPositioning != null; }
            set
            {
                if (value && btnPositioning == null)
                {
                    btnPositioning = new System.Windows.Forms.Button { Text = ">", Size = new System.Drawing.Size(24, 20), Visible = false };
                    btnPositioning.Click += (sender, e) => OnPositioningClick();
                    if (Parent != null) Parent.Controls.Add(btnPositioning);
                    UpdateButtonEnabled();
                }
                else if (!value && btnPositioning != null)
                {
                    btnPositioning.Dispose();
                    btnPositioning = null;
                }
            }
        }

        /// <summary>Whether positioning to the selected record is possible now.</summary>
        public bool PositioningButtonEnable
        {
            get { return positioningButtonEnable; }
            set { positioningButtonEnable = value; UpdateButtonEnabled(); }
        }

        /// <summary>Whether a positioning runs (the button then sends PositioningButtonCommandActive).</summary>
        public bool PositioningButtonActive
        {
            get { return positioningButtonActive; }
            set { positioningButtonActive = value; if (btnPositioning != null) btnPositioning.Text = value ? "||" : ">"; }
        }

        /// <summary>The command a click sends while a positioning runs (none if null).</summary>
        public string PositioningButtonCommandActive { get; set; }

        /// <summary>The command a click sends while no positioning runs (none if null).</summary>
        public string PositioningButtonCommandInactive { get; set; }

        /// <summary>A variable that also has to be set for the button to be enabled (none if null).</summary>
        public Zallevia.EditorSDK.Data.BoolVar PositioningButtonEnabledVar
        {
            get { return positioningButtonEnabledVar; }
            set
            {
                if (positioningButtonEnabledVar != null) positioningButtonEnabledVar.ValueChanged -= EnabledVarValueChanged;
                positioningButtonEnabledVar = value;
                if (positioningButtonEnabledVar != null) positioningButtonEnabledVar.ValueChanged += EnabledVarValueChanged;
                UpdateButtonEnabled();
            }
        }

        /// <summary>Clicks the positioning button (as the user does): sends its command and raises PositioningClick.</summary>
        public void OnPositioningClick()
        {
            if (btnPositioning != null && !btnPositioning.Enabled) return;
            string command = positioningButtonActive ? PositioningButtonCommandActive : PositioningButtonCommandInactive;
            if (!string.IsNullOrEmpty(command) && ServiceProvider != null) ServiceProvider.SendCommand(command, Zallevia.EditorSDK.CommandEventArgs.Empty);
            EventHandler handler = PositioningClick;
            if (handler != null) handler(this, EventArgs.Empty);
        }

        /// <summary>Inserts a cell (replacing the one there).</summary>
        public void InsertCell(int row, int column, SourceGrid2.Cells.ICellVirtual cell)
        {
            SetCell(row, column, cell);
        }

        /// <summary>Removes the cell at the position.</summary>
        public void RemoveCell(int row, int column)
        {
            SetCell(row, column, null);
        }

        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            if (btnPositioning != null && Parent != null && btnPositioning.Parent != Parent) Parent.Controls.Add(btnPositioning);
        }

        private void UpdatePositioning()
        {
            EventHandler handler = UpdatePositioningButton;
            if (handler != null) handler(this, EventArgs.Empty);
            OnUpdateButtonPosition();
        }

        private void EnabledVarValueChanged(object sender, EventArgs e)
        {
            UpdateButtonEnabled();
        }

        private void UpdateButtonEnabled()
        {
            if (btnPositioning == null) return;
            btnPositioning.Enabled = positioningButtonEnable && (positioningButtonEnabledVar == null || positioningButtonEnabledVar.Value);
        }

        /// <summary>Places the buttons beside the selected row (the positioning button and, where there is one, the homing button).</summary>
        protected virtual void OnUpdateButtonPosition()
        {
        }

        /// <summary>Places the homing button for the record of the index (none in the base).</summary>
        protected virtual void OnUpdateHomingButton(int recordIndex)
        {
        }
    }
}
