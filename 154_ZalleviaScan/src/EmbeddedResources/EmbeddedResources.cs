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

        /// <summary>The coloured state circles of the device graphic (names of both list generations).</summary>
        public enum Circles
        {
            grey, yellow, red, blue, turquoise, brightgreen,
            Grey, GreyUnknown, Green, Yellow, Red, Transparent
        }

        /// <summary>The favourite mark of the device graphic.</summary>
        public enum Favorite
        {
            favorite, favorite_empty
        }

        private static readonly Dictionary<string, Image> NamedCache = new Dictionary<string, Image>();

        /// <summary>The circle image: embedded "Zallevia.Scan.EmbeddedResources.&lt;name&gt;.png" when present, else a drawn circle.</summary>
        public static Image Get(Circles circle)
        {
            Color color;
            switch (circle)
            {
                case Circles.yellow: case Circles.Yellow: color = Color.Gold; break;
                case Circles.red: case Circles.Red: color = Color.Red; break;
                case Circles.blue: color = Color.RoyalBlue; break;
                case Circles.turquoise: color = Color.Turquoise; break;
                case Circles.brightgreen: color = Color.LimeGreen; break;
                case Circles.Green: color = Color.ForestGreen; break;
                case Circles.Transparent: color = Color.Transparent; break;
                case Circles.GreyUnknown: color = Color.Silver; break;
                default: color = Color.Gray; break;
            }
            return GetNamed(circle.ToString(), color, false);
        }

        public static Image Get(Favorite favorite)
        {
            return GetNamed(favorite.ToString(), Color.Gold, favorite == Favorite.favorite_empty);
        }

        private static Image GetNamed(string name, Color color, bool outline)
        {
            lock (NamedCache)
            {
                Image image;
                if (NamedCache.TryGetValue(name, out image))
                    return image;
                Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream("Zallevia.Scan.EmbeddedResources." + name + ".png");
                if (stream != null)
                    image = Image.FromStream(stream);
                else
                {
                    Bitmap bitmap = new Bitmap(16, 16);
                    using (Graphics graphics = Graphics.FromImage(bitmap))
                    {
                        if (outline)
                            using (Pen pen = new Pen(color, 1.5f))
                                graphics.DrawEllipse(pen, 3, 3, 10, 10);
                        else
                            using (SolidBrush brush = new SolidBrush(color))
                                graphics.FillEllipse(brush, 3, 3, 10, 10);
                    }
                    image = bitmap;
                }
                NamedCache[name] = image;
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
