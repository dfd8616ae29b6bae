using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;

namespace Zallevia.Scan.EmbeddedResources
{
    /// <summary>
    /// The small state images of the device lists, by index: 0-8 connection states, 9-14 diagnosis states,
    /// 15-16 favorite off/on. An image embedded as "Zallevia.Scan.EmbeddedResources.Image{index}.png" is used when the
    /// assembly has one; otherwise a 16x16 mark in the colour of its group is drawn.
    /// </summary>
    public static class EmbeddedResources
    {
        private static readonly Dictionary<int, Image> Cache = new Dictionary<int, Image>();

        public static Image Get(int index)
        {
            lock (Cache)
            {
                Image image;
                if (!Cache.TryGetValue(index, out image))
                    Cache[index] = image = Load(index) ?? Draw(index);
                return image;
            }
        }

        private static Image Load(int index)
        {
            Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream("Zallevia.Scan.EmbeddedResources.Image" + index + ".png");
            return stream == null ? null : Image.FromStream(stream);
        }

        private static Image Draw(int index)
        {
            Bitmap bitmap = new Bitmap(16, 16);
            using (Graphics graphics = Graphics.FromImage(bitmap))
            {
                Color color = index <= 8 ? (index % 2 == 1 ? Color.ForestGreen : Color.Gray)
                    : index <= 14 ? (index == 9 ? Color.Red : index == 10 ? Color.Orange : Color.SteelBlue)
                    : (index == 16 ? Color.Gold : Color.Transparent);
                using (SolidBrush brush = new SolidBrush(color))
                    graphics.FillEllipse(brush, 3, 3, 10, 10);
            }
            return bitmap;
        }
    }
}
