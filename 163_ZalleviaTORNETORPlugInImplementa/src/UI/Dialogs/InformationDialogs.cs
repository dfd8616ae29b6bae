// The comm manager, the ask-user manager and the record table helper open these dialogs.
namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Dialogs
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;
    using Zallevia.EditorSDK;
    using Zallevia.TORNETOR.PlugInBase.Drives.Dialog;
    using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.InterfaceObjects;
    using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Util;

    /// <summary>A dialog of a text and OK/Cancel buttons (the base of the CMMO message dialogs below).</summary>
    public class CmmoBaseMessageDialog : BaseDialog
    {
        private readonly Label text = new Label { Dock = DockStyle.Fill, Padding = new Padding(8) };
        private readonly FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };

        public CmmoBaseMessageDialog(string caption, string message, bool withCancel)
        {
            Text = caption;
            Size = new Size(460, 220);
            StartPosition = FormStartPosition.CenterParent;
            text.Text = message;
            var ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
            if (withCancel)
            {
                var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
                buttons.Controls.Add(cancel);
                CancelButton = cancel;
            }
            buttons.Controls.Add(ok);
            AcceptButton = ok;
            Controls.Add(text);
            Controls.Add(buttons);
        }

        /// <summary>Further content below the text.</summary>
        protected FlowLayoutPanel Buttons
        {
            get { return buttons; }
        }
    }

    /// <summary>A communication error the transfer could not recover from; shown without stopping the caller.</summary>
    public static class FatalCommunicationErrorDialog
    {
        public static void ShowDialogAsync(IWin32Window owner, IEditorServiceProvider serviceProvider, string message)
        {
            var control = owner as Control;
            MethodInvoker show = () =>
            {
                using (var dialog = new CmmoBaseMessageDialog("Communication error", message, false))
                {
                    dialog.ServiceProvider = serviceProvider;
                    dialog.ShowDialog(owner);
                }
            };
            if (control != null && control.IsHandleCreated) control.BeginInvoke(show);
            else show.BeginInvoke(null, null);
        }
    }

    /// <summary>Tells that the project differs from the device and is downloaded before the motion starts.</summary>
    public static class AutomaticDownloadWarningDialog
    {
        /// <summary>OK: download and go on; Cancel: no motion.</summary>
        public static DialogResult ShowDialog(IWin32Window owner, IEditorServiceProvider serviceProvider)
        {
            using (var dialog = new CmmoBaseMessageDialog("Download", "The project data differ from the device's. They are downloaded before the motion starts.", true))
            {
                dialog.ServiceProvider = serviceProvider;
                return dialog.ShowDialog(owner);
            }
        }
    }

    /// <summary>
    /// Asks which pages a change resets: the affected ones (listed) or all, and whether the position table is deleted.
    /// </summary>
    public class AskUserDialog : CmmoBaseMessageDialog
    {
        private readonly RadioButton resetAffected = new RadioButton { Text = "Reset the pages listed", Checked = true, AutoSize = true };
        private readonly RadioButton resetAll = new RadioButton { Text = "Reset all pages", AutoSize = true };
        private readonly CheckBox deletePositionTable = new CheckBox { Text = "Delete the position table", AutoSize = true };

        public AskUserDialog(string pages)
            : base("Reset", pages, true)
        {
            Height = 300;
            var options = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 80, FlowDirection = FlowDirection.TopDown };
            options.Controls.AddRange(new Control[] { resetAffected, resetAll, deletePositionTable });
            Controls.Add(options);
        }

        public static AskUserDialogResult ShowDialog(IWin32Window owner, IEditorServiceProvider serviceProvider, List<string> resetDataTranslationKeys)
        {
            var pages = new List<string>();
            foreach (string key in resetDataTranslationKeys) pages.Add(serviceProvider.TransTable.Translate(key));
            using (var dialog = new AskUserDialog(string.Join(Environment.NewLine, pages.ToArray())))
            {
                dialog.ServiceProvider = serviceProvider;
                if (dialog.ShowDialog(owner) != DialogResult.OK)
                {
                    return new AskUserDialogResult(AskUserDialogResult.ResetActions.Cancel, false);
                }
                return new AskUserDialogResult(dialog.resetAll.Checked ? AskUserDialogResult.ResetActions.ResetAllPages : AskUserDialogResult.ResetActions.ResetAffectedPages,
                                               dialog.deletePositionTable.Checked);
            }
        }
    }

    /// <summary>The values of one record of the record table (RecordIndex), to read and edit.</summary>
    public class RecordDetailsDialog : BaseDialog
    {
        private static readonly string[] Members = { "Type", "TargetX", "TargetY", "Velocity", "Acceleration", "Jerk", "Comment" };
        private readonly TableLayoutPanel table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 1, AutoScroll = true };

        public RecordDetailsDialog()
        {
            Text = "Record";
            Size = new Size(420, 320);
            StartPosition = FormStartPosition.CenterParent;
            var close = new Button { Text = "Close", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
            Controls.Add(table);
            Controls.Add(close);
            AcceptButton = close;
        }

        /// <summary>The record shown (its index in the record table).</summary>
        public int RecordIndex { get; set; }

        protected override void InitSP()
        {
            base.InitSP();
            Text = "Record " + (RecordIndex + 1);
            var record = ParamsAccessor.GetParams(ServiceProvider).CmmoBase.Data.Controller.RecordTable.List[RecordIndex].GetVar();
            foreach (string member in Members)
            {
                var panel = new Zallevia.EditorSDK.Forms.ValuePanel { Width = 380, LabelText = member, LabelWidth = 120 };
                panel.ServiceProvider = ServiceProvider;
                panel.ValueVarLink = record[member];
                table.Controls.Add(panel);
            }
        }

        protected override void CleanupSP()
        {
            foreach (Control control in table.Controls)
            {
                var panel = control as Zallevia.EditorSDK.Forms.ValuePanel;
                if (panel != null) panel.ValueVarLink = null;
            }
            table.Controls.Clear();
            base.CleanupSP();
        }
    }
}
