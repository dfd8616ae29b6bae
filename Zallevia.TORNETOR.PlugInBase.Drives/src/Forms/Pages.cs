// The drive plug-ins' GUI managers show these pages for their tree nodes and output tabs and hand them their
// configuration; the validators check them.
using System.Windows.Forms;

namespace Zallevia.TORNETOR.PlugInBase.Drives.Forms
{
    /// <summary>What a parameter page is created with (the page's constructor takes it).</summary>
    public class DrivesMainPageConfiguration
    {
    }

    /// <summary>What an output page is created with (the page's constructor takes it).</summary>
    public class DrivesOutputTabPageConfiguration
    {
    }

    /// <summary>An output page (online page) of a drive plug-in.</summary>
    public class DrivesOutputTabPage : Zallevia.EditorSDK.Forms.UserControl
    {
        public virtual bool IsValid()
        {
            return true;
        }
    }

    /// <summary>Decides whether the pages of a plug-in are valid (the GUI manager asks it for each page).</summary>
    public interface IPageValidator
    {
        bool IsMainPageValid(DrivesMainPage mainPage);

        bool IsOutputPageValid(DrivesOutputTabPage outputPage);
    }

    /// <summary>A command of the plug-in's online menu; InnerMenuCommand is the menu item.</summary>
    public class PlugInMenuCommand
    {
        public PlugInMenuCommand(ToolStripItem innerMenuCommand, string command)
        {
            InnerMenuCommand = innerMenuCommand as ToolStripMenuItem;
            Item = innerMenuCommand;
            Command = command;
        }

        public ToolStripMenuItem InnerMenuCommand { get; private set; }

        internal ToolStripItem Item { get; private set; }

        /// <summary>The command the item sends to the plug-in's service provider.</summary>
        public string Command { get; private set; }
    }

    /// <summary>An output page of the plug-in: the control shown and the tab page it lies on.</summary>
    public class PlugInTabPage
    {
        public PlugInTabPage(string name, TabPage innerTabPage, Control page)
        {
            Name = name;
            InnerTabPage = innerTabPage;
            Page = page;
        }

        public string Name { get; private set; }

        public TabPage InnerTabPage { get; private set; }

        public Control Page { get; private set; }

        /// <summary>The online menu item that shows and hides the page (null if none).</summary>
        public PlugInMenuCommand MenuCommand { get; internal set; }
    }
}
