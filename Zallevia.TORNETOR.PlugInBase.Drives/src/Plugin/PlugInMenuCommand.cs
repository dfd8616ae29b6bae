// Written for this build from its callers (the drive plug-ins' GUI managers add their entries to the online menu with
// it): the first commit holds no declaration.
using Zallevia.EditorSDK;

namespace Zallevia.TORNETOR.PlugInBase.Drives
{
    /// <summary>An entry of a plug-in's online menu: clicked, it sends its command to the plug-in's service provider.</summary>
    public class PlugInMenuCommand
    {
        public PlugInMenuCommand(Zallevia.EditorSDK.Forms.MenuCommand parent, string text)
        {
            InnerMenuCommand = new Zallevia.EditorSDK.Forms.MenuCommand(text);
            Parent = parent;
        }

        /// <summary>The menu entry itself.</summary>
        public Zallevia.EditorSDK.Forms.MenuCommand InnerMenuCommand { get; private set; }

        public Zallevia.EditorSDK.Forms.MenuCommand Parent { get; private set; }

        /// <summary>The command sent when the entry is clicked (null: the entry only holds sub-entries).</summary>
        public string Command
        {
            get { return InnerMenuCommand.Command; }
            set { InnerMenuCommand.Command = value; }
        }

        public IEditorServiceProvider ServiceProvider
        {
            get { return InnerMenuCommand.ServiceProvider; }
            set { InnerMenuCommand.ServiceProvider = value; }
        }
    }
}
