/*
 * Loads the homing diagrams and puts them into picture boxes. GetHomingMethodImage picks an
 * embedded bitmap from two inputs, whether the axis is linear or rotary and which homing method is
 * set, and decodes it into a new Image. It returns null when the method has no diagram.
 * ReplaceImage then installs that image and disposes the one the box held before. Used together,
 * they keep one live bitmap per box, since each lookup allocates a new Image that the box then
 * owns.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;
using Zallevia.EditorSDK.Forms;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Managers
{
    /// <summary>
    /// Stateless helper: both members are static and use only their arguments and the executing
    /// assembly's embedded resources.
    /// </summary>
    public class CmmxBaseImageManager
    {
        /// <summary>
        /// The box takes ownership of the image, and the previous one is disposed here, so an image
        /// passed in must not be shared with another control or kept elsewhere. Passing null frees
        /// the old bitmap and leaves the box empty.
        /// </summary>
        public static void ReplaceImage(IndexedPictureBox box, Image image)
        {
            if (box.Image != null)
            {
                box.Image.Dispose();
                // The reference is dropped right after disposal, so the box never points at a
                // freed bitmap, even when the new image is null.
                box.Image = null;
            }
            box.Image = image;
        }

        /// <summary>
        /// Both switches cover the same eleven methods and differ only in the file-name prefix,
        /// Linear or Rotation. For example, axisLinear false with ZeroPulsePositive loads the
        /// resource ending in RotationP34.bmp. Each call decodes a new Image that the caller must
        /// dispose, typically by handing it to ReplaceImage.
        /// </summary>
        public static Image GetHomingMethodImage(bool axisLinear, CMMXBaseVarsT.AxisHomingMethodEnum homingMethod)
        {
            // Manifest resource names are dot-separated and matched exactly, case included, so
            // this prefix plus a file name must equal an embedded resource name. On a mismatch the
            // stream is null and the image load throws instead of returning null.
            const string HOMING_IMAGE_FILE_PATH = "Zallevia.TORNETOR.PlugInImplementation.CmmxBase.EmbeddedResources.Homing.";

            if (axisLinear)
            {
                switch (homingMethod)
                {
                    // The resource stream is not disposed in any branch. An Image created by
                    // FromStream may keep reading its stream, so closing the stream early can
                    // break later drawing.
                    case CMMXBaseVarsT.AxisHomingMethodEnum.BlockNegative:
                        //  block - negative
                        return Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream(HOMING_IMAGE_FILE_PATH + "LinearN17.bmp"));

                    case CMMXBaseVarsT.AxisHomingMethodEnum.BlockPositive:
                        //  block - positive
                        return Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream(HOMING_IMAGE_FILE_PATH + "LinearN18.bmp"));

                    case CMMXBaseVarsT.AxisHomingMethodEnum.BlockWithZeroPulseNegative:
                        //  block with zero pulse negative
                        return Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream(HOMING_IMAGE_FILE_PATH + "LinearN1.bmp"));

                    case CMMXBaseVarsT.AxisHomingMethodEnum.BlockWithZeroPulsePositive:
                        //  block with zero pulse positive
                        return Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream(HOMING_IMAGE_FILE_PATH + "LinearN2.bmp"));

                    case CMMXBaseVarsT.AxisHomingMethodEnum.LimitSwitchNegative:
                        //  limit switch - negative
                        return Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream(HOMING_IMAGE_FILE_PATH + "LinearP17.bmp"));

                    case CMMXBaseVarsT.AxisHomingMethodEnum.LimitSwitchPositive:
                        //  limit switch - positive
                        return Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream(HOMING_IMAGE_FILE_PATH + "LinearP18.bmp"));

                    case CMMXBaseVarsT.AxisHomingMethodEnum.LimitSwitchWithZeroPulseNegative:
                        //  limit switch with zero pulse negative
                        return Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream(HOMING_IMAGE_FILE_PATH + "LinearP1.bmp"));

                    case CMMXBaseVarsT.AxisHomingMethodEnum.LimitSwitchWithZeroPulsePositive:
                        //  limit switch with zero pulse positive
                        return Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream(HOMING_IMAGE_FILE_PATH + "LinearP2.bmp"));

                    case CMMXBaseVarsT.AxisHomingMethodEnum.ZeroPulseNegative:
                        //  zero pulse negative
                        return Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream(HOMING_IMAGE_FILE_PATH + "LinearP33.bmp"));

                    case CMMXBaseVarsT.AxisHomingMethodEnum.ZeroPulsePositive:
                        //  zero pulse positive
                        return Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream(HOMING_IMAGE_FILE_PATH + "LinearP34.bmp"));

                    case CMMXBaseVarsT.AxisHomingMethodEnum.ActualPosition:
                        //  actual position
                        return Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream(HOMING_IMAGE_FILE_PATH + "LinearP35.bmp"));

                    // A method without a linear diagram leaves the switch and reaches the null
                    // return at the end, rather than throwing.
                    default:
                        break;
                }
            }
            else
            {
                // Rotary axes use the same method-to-file-number mapping as the linear branch,
                // only with the Rotation prefix. Adding a case in one branch but not the other
                // leaves that method without an image for the other axis kind.
                switch (homingMethod)
                {
                    case CMMXBaseVarsT.AxisHomingMethodEnum.BlockNegative:
                        //  block - negative
                        return Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream(HOMING_IMAGE_FILE_PATH + "RotationN17.bmp"));

                    case CMMXBaseVarsT.AxisHomingMethodEnum.BlockPositive:
                        //  block - positive
                        return Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream(HOMING_IMAGE_FILE_PATH + "RotationN18.bmp"));

                    case CMMXBaseVarsT.AxisHomingMethodEnum.BlockWithZeroPulseNegative:
                        //  block with zero pulse negative
                        return Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream(HOMING_IMAGE_FILE_PATH + "RotationN1.bmp"));

                    case CMMXBaseVarsT.AxisHomingMethodEnum.BlockWithZeroPulsePositive:
                        //  block with zero pulse positive
                        return Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream(HOMING_IMAGE_FILE_PATH + "RotationN2.bmp"));

                    case CMMXBaseVarsT.AxisHomingMethodEnum.LimitSwitchNegative:
                        //  limit switch - negative
                        return Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream(HOMING_IMAGE_FILE_PATH + "RotationP17.bmp"));

                    case CMMXBaseVarsT.AxisHomingMethodEnum.LimitSwitchPositive:
                        //  limit switch - positive
                        return Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream(HOMING_IMAGE_FILE_PATH + "RotationP18.bmp"));

                    case CMMXBaseVarsT.AxisHomingMethodEnum.LimitSwitchWithZeroPulseNegative:
                        //  limit switch with zero pulse negative
                        return Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream(HOMING_IMAGE_FILE_PATH + "RotationP1.bmp"));

                    case CMMXBaseVarsT.AxisHomingMethodEnum.LimitSwitchWithZeroPulsePositive:
                        //  limit switch with zero pulse positive
                        return Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream(HOMING_IMAGE_FILE_PATH + "RotationP2.bmp"));

                    case CMMXBaseVarsT.AxisHomingMethodEnum.ZeroPulseNegative:
                        //  zero pulse negative
                        return Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream(HOMING_IMAGE_FILE_PATH + "RotationP33.bmp"));

                    case CMMXBaseVarsT.AxisHomingMethodEnum.ZeroPulsePositive:
                        //  zero pulse positive
                        return Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream(HOMING_IMAGE_FILE_PATH + "RotationP34.bmp"));

                    case CMMXBaseVarsT.AxisHomingMethodEnum.ActualPosition:
                        //  actual position
                        return Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream(HOMING_IMAGE_FILE_PATH + "RotationP35.bmp"));

                    default:
                        // A method without a rotary diagram also falls through to the null return.
                        break;
                }
            }
            // Null tells the caller that no diagram exists; passed on to ReplaceImage, it clears
            // the box.
            return null;
        }
    }
}
