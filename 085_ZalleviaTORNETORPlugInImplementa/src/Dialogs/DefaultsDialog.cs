// The profile list's "Defaults" context menu opens it with the plug-in's service provider. The dialog holds the
// DefaultsControl; it edits a
// copy of the defaults (Plugin.Defaults.Temporary) and takes it into the defaults in use (Plugin.Defaults.Current) on OK.
using System.Drawing;
using System.Windows.Forms;
using Zallevia.EditorSDK;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Dialogs
{
    /// <summary>The defaults of velocity, acceleration and jerk that new profile entries take.</summary>
    public class DefaultsDialog : CmmxBaseDialog
    {
        private readonly DefaultsControl defaultsControl = new DefaultsControl();

        public DefaultsDialog(IEditorServiceProvider serviceProvider)
            : base(serviceProvider)
        {
            Text = Translations.DefaultsGroup.TranslatedMsg;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(420, 150);

            CMMXBaseVarsT.TypePluginT.DefaultsT.ICurrentT current = Params.Cmmx.Axis.Plugin.Defaults.Current;
            CMMXBaseVarsT.TypePluginT.DefaultsT.ITemporaryT temporary = Params.Cmmx.Axis.Plugin.Defaults.Temporary;
            temporary.Velocity.Value = current.Velocity.Value;
            temporary.Acceleration.Value = current.Acceleration.Value;
            temporary.Jerk.Percentage.Value = current.Jerk.Percentage.Value;

            defaultsControl.Location = new Point(10, 10);
            defaultsControl.DefaultVelocityValueVar = temporary.Velocity.FullName;
            defaultsControl.DefaultAccelerationValueVar = temporary.Acceleration.FullName;
            defaultsControl.DefaultJerkValueVar = temporary.Jerk.Percentage.FullName;
            Controls.Add(defaultsControl);

            var ok = new System.Windows.Forms.Button { Text = Translations.AskUserDialogOk.TranslatedMsg, DialogResult = DialogResult.OK, Location = new Point(240, 118), Size = new Size(80, 24) };
            var cancel = new System.Windows.Forms.Button { Text = Translations.AskUserDialogCancel.TranslatedMsg, DialogResult = DialogResult.Cancel, Location = new Point(330, 118), Size = new Size(80, 24) };
            Controls.Add(ok);
            Controls.Add(cancel);
            AcceptButton = ok;
            CancelButton = cancel;
            defaultsControl.ServiceProvider = serviceProvider;
        }

        /// <summary>Takes the edited defaults into the defaults in use.</summary>
        public void Apply()
        {
            CMMXBaseVarsT.TypePluginT.DefaultsT.ICurrentT current = Params.Cmmx.Axis.Plugin.Defaults.Current;
            CMMXBaseVarsT.TypePluginT.DefaultsT.ITemporaryT temporary = Params.Cmmx.Axis.Plugin.Defaults.Temporary;
            current.Velocity.Value = temporary.Velocity.Value;
            current.Acceleration.Value = temporary.Acceleration.Value;
            current.Jerk.Percentage.Value = temporary.Jerk.Percentage.Value;
        }

        /// <summary>Shows the dialog; OK takes the edited defaults.</summary>
        public static DialogResult ShowDialog(IEditorServiceProvider serviceProvider)
        {
            using (var dialog = new DefaultsDialog(serviceProvider))
            {
                DialogResult result = dialog.ShowDialog();
                if (result == DialogResult.OK) dialog.Apply();
                return result;
            }
        }
    }
}
