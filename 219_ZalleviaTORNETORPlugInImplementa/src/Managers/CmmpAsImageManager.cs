using System.Drawing;
using System.Reflection;
using Zallevia.EditorSDK.Forms;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs
{
    /// <summary>The pictures of the plug-in's pages (the homing methods' pictures lie in its embedded resources).</summary>
    public class CmmpAsImageManager
    {
        private const string HomingImagePath = "Zallevia.TORNETOR.PlugInImplementation.CmmpAs.EmbeddedResources.Homing.";

        /// <summary>Shows the image in the picture box (the image shown before is released).</summary>
        public static void ReplaceImage(IndexedPictureBox box, Image image)
        {
            if (box.Image != null)
            {
                box.Image.Dispose();
                box.Image = null;
            }
            box.Image = image;
        }

        /// <summary>
        /// The picture of a homing method of a linear or rotating axis (Homing.Linear&lt;method&gt;.bmp or
        /// Homing.Rotation&lt;method&gt;.bmp); a blank picture where the plug-in holds none.
        /// </summary>
        public static Image GetHomingMethodImage(bool axisLinear, CMMPASVarsT.AxisHomingMethodEnum homingMethod)
        {
            string name = HomingImagePath + (axisLinear ? "Linear" : "Rotation") + homingMethod + ".bmp";
            var stream = Assembly.GetExecutingAssembly().GetManifestResourceStream(name);
            return stream != null ? Image.FromStream(stream) : new Bitmap(1, 1);
        }
    }
}
