// The plug-in's resources. The images the pages show (warning, info and folder icons) are blank placeholders of their
// sizes.
using System.Drawing;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Properties
{
    /// <summary>The plug-in's images (blank placeholders).</summary>
    internal static class Resources
    {
        internal static Bitmap WarningOrange_16x16
        {
            get { return new Bitmap(16, 16); }
        }

        internal static Bitmap Info_16x16
        {
            get { return new Bitmap(16, 16); }
        }

        internal static Bitmap Folder_Open_24x24
        {
            get { return new Bitmap(24, 24); }
        }
    }
}
