/*
 * Chooses a homing illustration for the drive UI from a homing method number and a
 * linear-or-rotary flag. The flag selects one of two switch tables with the same case numbers.
 * Each matching case builds an absolute WPF pack URI from a fixed assembly prefix and a file name,
 * then wraps it in a new BitmapImage. A number with no case returns null. No state is kept between
 * calls, and each call creates a fresh image object.
 */
using System;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace Zallevia.Tool.Drives.UIBase.Helpers
{
    /// <summary>
    /// Has no fields or instance members, so callers use its static method without creating an
    /// instance.
    /// </summary>
    public class CmmtAsHomingImageHelper
    {
        /// <summary>
        /// Takes exact integers and no ranges; the flag decides between files named "Linear..." and
        /// "Rotation...". For example, (true, 17) yields Homing.LinearP17.png and (false, 17)
        /// yields Homing.RotationP17.png. (true, 3) matches no case in either table and returns
        /// null.
        /// </summary>
        public static ImageSource GetHomingMethodImage(bool linear, int homingMethod)
        {
            string prePath = "/Zallevia.Tool.Drives.UIBase;component";

            // Stays null when the switch below has no matching case, because neither switch has a
            // default branch; this null is what unlisted method numbers return.
            BitmapImage image = null;
            // Only true picks the linear table; false falls to the rotation table. Adding a method
            // number to one table without the other makes it resolve for one axis kind only.
            if (linear)
            {
                // Negative and positive values with the same magnitude are separate cases with
                // separate files. The sign sets the letter in the file name: N for negative, P for
                // positive.
                switch (homingMethod)
                {
                    // For example, -17 builds .../Resources/Homing/Homing.LinearN17.png. The URI
                    // string is already absolute, so RelativeOrAbsolute parses it as an absolute
                    // pack URI.
                    case -17:
                        // neg. edge with index evaluation
                        image = new BitmapImage(new Uri("pack://application:,,," + prePath + "/Resources/Homing/Homing.LinearN17.png", UriKind.RelativeOrAbsolute));
                        break;
                    case -1:
                        // neg. edge with index evaluation
                        image = new BitmapImage(new Uri("pack://application:,,," + prePath + "/Resources/Homing/Homing.LinearN1.png", UriKind.RelativeOrAbsolute));
                        break;
                    case -18:
                        //neg. edge without index evaluation
                        image = new BitmapImage(new Uri("pack://application:,,," + prePath + "/Resources/Homing/Homing.LinearN18.png", UriKind.RelativeOrAbsolute));
                        break;
                    case -2:
                        // neg. edge without index evaluation
                        image = new BitmapImage(new Uri("pack://application:,,," + prePath + "/Resources/Homing/Homing.LinearN2.png", UriKind.RelativeOrAbsolute));
                        break;
                    // Positive entries follow the same pattern as the negative ones. For example,
                    // 1 builds .../Homing.LinearP1.png, with the file name ending in the number
                    // with a P prefix.
                    case 1:
                        // pos. edge with index evaluation
                        image = new BitmapImage(new Uri("pack://application:,,," + prePath + "/Resources/Homing/Homing.LinearP1.png", UriKind.RelativeOrAbsolute));
                        break;
                    case 2:
                        // pos. edge without index evaluation
                        image = new BitmapImage(new Uri("pack://application:,,," + prePath + "/Resources/Homing/Homing.LinearP2.png", UriKind.RelativeOrAbsolute));
                        break;
                    case 17:
                        // pos. edge with index evaluation
                        image = new BitmapImage(new Uri("pack://application:,,," + prePath + "/Resources/Homing/Homing.LinearP17.png", UriKind.RelativeOrAbsolute));
                        break;
                    case 18:
                        //pos. edge without index evaluation
                        image = new BitmapImage(new Uri("pack://application:,,," + prePath + "/Resources/Homing/Homing.LinearP18.png", UriKind.RelativeOrAbsolute));
                        break;
                    case 23:
                        // pos. edge without index evaluation
                        image = new BitmapImage(new Uri("pack://application:,,," + prePath + "/Resources/Homing/Homing.LinearP23.png", UriKind.RelativeOrAbsolute));
                        break;
                    case -23:
                        // neg. edge without index evaluation
                        image = new BitmapImage(new Uri("pack://application:,,," + prePath + "/Resources/Homing/Homing.LinearN23.png", UriKind.RelativeOrAbsolute));
                        break;
                    case 27:
                        // pos. edge without index evaluation
                        image = new BitmapImage(new Uri("pack://application:,,," + prePath + "/Resources/Homing/Homing.LinearP27.png", UriKind.RelativeOrAbsolute));
                        break;
                    case -27:
                        // neg. edge without index evaluation
                        image = new BitmapImage(new Uri("pack://application:,,," + prePath + "/Resources/Homing/Homing.LinearN27.png", UriKind.RelativeOrAbsolute));
                        break;
                    // These cases have no negative counterpart in either table. Passing -7, -11,
                    // -33, -34 or -37 therefore returns null for both linear and rotary axes.
                    case 7:
                        image = new BitmapImage(new Uri("pack://application:,,," + prePath + "/Resources/Homing/Homing.LinearP7.png", UriKind.RelativeOrAbsolute));
                        break;
                    case 11:
                        image = new BitmapImage(new Uri("pack://application:,,," + prePath + "/Resources/Homing/Homing.LinearP11.png", UriKind.RelativeOrAbsolute));
                        break;
                    case 33:
                        image = new BitmapImage(new Uri("pack://application:,,," + prePath + "/Resources/Homing/Homing.LinearP33.png", UriKind.RelativeOrAbsolute));
                        break;
                    case 34:
                        image = new BitmapImage(new Uri("pack://application:,,," + prePath + "/Resources/Homing/Homing.LinearP34.png", UriKind.RelativeOrAbsolute));
                        break;
                    case 37:
                        image = new BitmapImage(new Uri("pack://application:,,," + prePath + "/Resources/Homing/Homing.LinearP35.png", UriKind.RelativeOrAbsolute));
                        break;

                }
            }
            else
            {
                // Mirrors the linear table case for case, using "Rotation" in the file names. Any
                // case added to or removed from one table should be matched here so both axis
                // kinds cover the same numbers.
                switch (homingMethod)
                {
                    // Uses the same sign rule as the linear table. For example, -17 here builds
                    // .../Homing.RotationN17.png.
                    case -17:
                        // neg. edge with index evaluation
                        image = new BitmapImage(new Uri("pack://application:,,," + prePath + "/Resources/Homing/Homing.RotationN17.png", UriKind.RelativeOrAbsolute));
                        break;
                    case -1:
                        // neg. edge with index evaluation
                        image = new BitmapImage(new Uri("pack://application:,,," + prePath + "/Resources/Homing/Homing.RotationN1.png", UriKind.RelativeOrAbsolute));
                        break;
                    case -18:
                        //neg. edge without index evaluation
                        image = new BitmapImage(new Uri("pack://application:,,," + prePath + "/Resources/Homing/Homing.RotationN18.png", UriKind.RelativeOrAbsolute));
                        break;
                    case -2:
                        // neg. edge without index evaluation
                        image = new BitmapImage(new Uri("pack://application:,,," + prePath + "/Resources/Homing/Homing.RotationN2.png", UriKind.RelativeOrAbsolute));
                        break;
                    case 1:
                        // pos. edge with index evaluation
                        image = new BitmapImage(new Uri("pack://application:,,," + prePath + "/Resources\\Homing\\Homing.RotationP1.png", UriKind.RelativeOrAbsolute));
                        break;
                    case 2:
                        // pos. edge without index evaluation
                        image = new BitmapImage(new Uri("pack://application:,,," + prePath + "/Resources/Homing/Homing.RotationP2.png", UriKind.RelativeOrAbsolute));
                        break;
                    case 17:
                        // pos. edge with index evaluation
                        image = new BitmapImage(new Uri("pack://application:,,," + prePath + "/Resources/Homing/Homing.RotationP17.png", UriKind.RelativeOrAbsolute));
                        break;
                    case 18:
                        //pos. edge without index evaluation
                        image = new BitmapImage(new Uri("pack://application:,,," + prePath + "/Resources/Homing/Homing.RotationP18.png", UriKind.RelativeOrAbsolute));
                        break;
                    case 23:
                        // pos. edge without index evaluation
                        image = new BitmapImage(new Uri("pack://application:,,," + prePath + "/Resources/Homing/Homing.RotationP23.png", UriKind.RelativeOrAbsolute));
                        break;
                    case -23:
                        // neg. edge without index evaluation
                        image = new BitmapImage(new Uri("pack://application:,,," + prePath + "/Resources/Homing/Homing.RotationN23.png", UriKind.RelativeOrAbsolute));
                        break;
                    case 27:
                        // pos. edge without index evaluation
                        image = new BitmapImage(new Uri("pack://application:,,," + prePath + "/Resources/Homing/Homing.RotationP27.png", UriKind.RelativeOrAbsolute));
                        break;
                    case -27:
                        // neg. edge without index evaluation
                        image = new BitmapImage(new Uri("pack://application:,,," + prePath + "/Resources/Homing/Homing.RotationN27.png", UriKind.RelativeOrAbsolute));
                        break;
                    // As in the linear table, 7, 11, 33, 34 and 37 are the only cases here without
                    // a negative twin.
                    case 7:
                        image = new BitmapImage(new Uri("pack://application:,,," + prePath + "/Resources/Homing/Homing.RotationP7.png", UriKind.RelativeOrAbsolute));
                        break;
                    case 11:
                        image = new BitmapImage(new Uri("pack://application:,,," + prePath + "/Resources/Homing/Homing.RotationP11.png", UriKind.RelativeOrAbsolute));
                        break;
                    case 33:
                        image = new BitmapImage(new Uri("pack://application:,,," + prePath + "/Resources/Homing/Homing.RotationP33.png", UriKind.RelativeOrAbsolute));
                        break;
                    case 34:
                        image = new BitmapImage(new Uri("pack://application:,,," + prePath + "/Resources/Homing/Homing.RotationP34.png", UriKind.RelativeOrAbsolute));
                        break;
                    case 37:
                        image = new BitmapImage(new Uri("pack://application:,,," + prePath + "/Resources/Homing/Homing.RotationP35.png", UriKind.RelativeOrAbsolute));
                        break;
                }
            }

            // The returned ImageSource is either a newly built BitmapImage or null. Code that
            // binds or displays it must accept a null picture for method numbers not listed above.
            return image;
        }
    }
}
