// Stand-in for Crownwood.DotNetMagic: namespaces the callers import without using a type from them.
// Each holds one plain type so that the namespace exists.
namespace Crownwood.DotNetMagic.Docking
{
    /// <summary>Where a docked window sits.</summary>
    public enum State { Floating, DockTop, DockBottom, DockLeft, DockRight }
}

namespace Crownwood.DotNetMagic.Docking.Constants
{
    /// <summary>Default sizes of docked windows.</summary>
    public static class DockingSizes
    {
        public const int DefaultWidth = 200;
        public const int DefaultHeight = 150;
    }
}

namespace Crownwood.DotNetMagic.TabbedGroups
{
    /// <summary>How tabbed groups are laid out.</summary>
    public enum LayoutDirection { Horizontal, Vertical }
}

namespace Crownwood.DotNetMagic.Forms
{
    /// <summary>Form with the library's look (a plain form here).</summary>
    public class DotNetMagicForm : System.Windows.Forms.Form { }
}

namespace Crownwood.DotNetMagic.Framework
{
    /// <summary>Library-wide settings.</summary>
    public static class Settings
    {
        public static bool UseThemes = true;
    }
}

namespace Crownwood.DotNetMagic.Charts
{
    /// <summary>Kind of chart.</summary>
    public enum ChartType { Line, Bar }
}
