/*
 * Represents one executable command entry, possibly with child commands, built from display texts,
 * an enabled flag, optional enabled and disabled icons and a command string. Execute forwards that
 * command string with the caller's event arguments to the editor service provider, which does the
 * actual work. The Icon property picks one of the two icons based on Enabled, and both image
 * properties render that icon into a new transparent bitmap on every read. Enabled and the texts
 * are fixed after construction; only ToolTip and the contents of Children can change later.
 */
using System.Drawing;
using System.Collections.Generic;
using Zallevia.EditorSDK;

namespace Zallevia.Scan
{
    public class Command
    {
        private readonly IEditorServiceProvider serviceProvider;
        /// <summary>
        /// These stay null unless one of the icon constructors passes them; a null icon leaves the
        /// rendered images blank.
        /// </summary>
        private readonly Icon enabledIcon = null;
        private readonly Icon disabledIcon = null;

        /// <summary>
        /// This always starts as an empty list, and the setter is private, so children are added to
        /// this list rather than replacing it.
        /// </summary>
        public List<Command> Children
        {
            get;
            private set;
        }

        public ServiceProviderCommands.CommandParameterScanInfoVariableList ScanInformationVarListParam
        {
            get;
            private set;
        }

        /// <summary>
        /// Each read allocates a new bitmap, which the caller then owns.
        /// </summary>
        public Image Image16x16 { get { return BitmapFromIcon(Icon, new Size(16, 16)); } }
        public Image Image32x32 { get { return BitmapFromIcon(Icon, new Size(32, 32)); } }
        /// <summary>
        /// Both icons are null when built through the first constructor, so the image properties
        /// then return a transparent bitmap.
        /// </summary>
        public Icon Icon { get { return this.Enabled ? enabledIcon : disabledIcon; } }
        public string LongText { get; private set; }
        public string Text { get; private set; }
        public bool Enabled { get; private set; }
        public string CommandToExecute { get; private set; }
        public string ToolTip { get; set; }

        public Command(ServiceProviderCommands.CommandParameterScanInfoVariableList scanInformationVars, IEditorServiceProvider serviceProvider, string commandToExecute, bool enabled, string longText, string text)
            : this(scanInformationVars, serviceProvider, commandToExecute, enabled, longText, text, string.Empty, null, null)
        {
        }

        public Command(ServiceProviderCommands.CommandParameterScanInfoVariableList scanInformationVars, IEditorServiceProvider serviceProvider, string commandToExecute, bool enabled, string longText, string text, Icon enabledIcon, Icon disabledIcon)
            : this(scanInformationVars, serviceProvider, commandToExecute, enabled, longText, text, string.Empty, enabledIcon, disabledIcon)
        {
        }

        public Command(ServiceProviderCommands.CommandParameterScanInfoVariableList scanInformationVars, IEditorServiceProvider serviceProvider, string commandToExecute, bool enabled, string longText, string text, string tooltip, Icon enabledIcon, Icon disabledIcon)
        {
            this.serviceProvider = serviceProvider;
            this.enabledIcon = enabledIcon;
            this.disabledIcon = disabledIcon;

            Enabled = enabled;
            LongText = longText;
            Text = text;
            this.ToolTip = tooltip;

            ScanInformationVarListParam = scanInformationVars;

            CommandToExecute = commandToExecute;
            Children = new List<Command>();
        }

        /// <summary>
        /// Clears the bitmap to transparent first, then stretches the icon over the full size; for
        /// example, a 32x32 icon drawn into 16x16 is scaled down.
        /// </summary>
        private Bitmap BitmapFromIcon(Icon source, Size size)
        {
            Bitmap bmp = new Bitmap(size.Width, size.Height);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.Clear(Color.Transparent);
                if (source != null)
                    g.DrawIcon(source, new Rectangle(0, 0, size.Width, size.Height));
            }
            return bmp;
        }

        /// <summary>
        /// The argument type is the SDK's CommandEventArgs, not the one in this namespace, and
        /// ScanInformationVarListParam is not passed along.
        /// </summary>
        public void Execute(Zallevia.EditorSDK.CommandEventArgs eventArgs)
        {
            serviceProvider.SendCommand(CommandToExecute, eventArgs);
        }
    }
}
