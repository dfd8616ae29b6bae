// The CMMP-AS plug-in's fieldbus, safety and diagnosis pages place these controls in their designers, in the drives
// base's namespace they name. Kept with the CMMP-AS draft, their only user;
// the NumericUpDown of the CMMX and CMMO bases (085, 163) stand in plug-ins the CMMP-AS does not reference.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls
{
    /// <summary>A message panel of a page: the drive base's message control under the name the pages give it.</summary>
    public class MessagePanel : MessageUserControl
    {
        /// <summary>The variable the designer links the panel to (none on the pages that place it).</summary>
        [DefaultValue(null)]
        public string LinkedVar { get; set; }

        /// <summary>The command the designer links the panel to (none on the pages that place it).</summary>
        [DefaultValue(null)]
        public string Command { get; set; }
    }

    /// <summary>
    /// One switch of a DIP switch block: shows a boolean variable of the device (up: on) and is enabled while another
    /// boolean variable (the online state) is set.
    /// </summary>
    public class DipSwitchUserControl : BaseUserControl
    {
        private BoolVar switchedOnVarLink;
        private BoolVar enabledVarLink;
        private int switchWidth = 12;

        public DipSwitchUserControl()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint, true);
            Size = new Size(switchWidth + 4, 2 * switchWidth + 4);
        }

        /// <summary>The variable the designer links the switch to (none on the pages that place it).</summary>
        [DefaultValue(null)]
        public string LinkedVar { get; set; }

        /// <summary>The command the designer links the switch to (none on the pages that place it).</summary>
        [DefaultValue(null)]
        public string Command { get; set; }

        /// <summary>Width of the switch's lever in pixels.</summary>
        public int SwitchWidth
        {
            get { return switchWidth; }
            set { switchWidth = value; Invalidate(); }
        }

        /// <summary>Whether the switch is on (the linked variable's value; off when none is linked).</summary>
        public bool SwitchedOn
        {
            get { return switchedOnVarLink != null && switchedOnVarLink.Value; }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public BoolVar SwitchedOnVarLink
        {
            get { return switchedOnVarLink; }
            set
            {
                if (switchedOnVarLink != null) switchedOnVarLink.ValueChanged -= LinkedValueChanged;
                switchedOnVarLink = value;
                if (switchedOnVarLink != null) switchedOnVarLink.ValueChanged += LinkedValueChanged;
                Invalidate();
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public BoolVar EnabledVarLink
        {
            get { return enabledVarLink; }
            set
            {
                if (enabledVarLink != null) enabledVarLink.ValueChanged -= LinkedValueChanged;
                enabledVarLink = value;
                if (enabledVarLink != null) enabledVarLink.ValueChanged += LinkedValueChanged;
                UpdateEnabled();
            }
        }

        private void LinkedValueChanged(object sender, EventArgs e)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(UpdateEnabled));
                return;
            }
            UpdateEnabled();
        }

        private void UpdateEnabled()
        {
            Enabled = enabledVarLink == null || enabledVarLink.Value;
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var frame = new Rectangle(1, 1, Math.Min(switchWidth + 2, Width - 3), Height - 3);
            e.Graphics.FillRectangle(Enabled ? Brushes.White : SystemBrushes.Control, frame);
            e.Graphics.DrawRectangle(Pens.Black, frame);
            int half = frame.Height / 2;
            var lever = new Rectangle(frame.X + 2, SwitchedOn ? frame.Y + 2 : frame.Y + half, frame.Width - 3, half - 2);
            e.Graphics.FillRectangle(Enabled ? Brushes.DimGray : Brushes.DarkGray, lever);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                SwitchedOnVarLink = null;
                EnabledVarLink = null;
            }
            base.Dispose(disposing);
        }
    }

    /// <summary>A numeric up-down box of an editor page: it gets the plug-in's service provider like the editor controls.</summary>
    public class NumericUpDown : System.Windows.Forms.NumericUpDown
    {
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IEditorServiceProvider ServiceProvider { get; set; }
    }
}
