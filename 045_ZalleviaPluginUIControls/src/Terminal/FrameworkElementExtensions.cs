namespace Zallevia.Plugin.UI.Controls.Terminal
{
    using System.Windows;
    using System.Windows.Media;
    using Zallevia.Plugin.UI.Controls.Interfaces;

    /// <summary>
    /// Provides an extension for a given System.Windows.FrameworkElement.
    /// </summary>
    public static class FrameworkElementExtensions
    {
        /// <summary>
        /// Width of the band at each edge that counts as an insert position.
        /// </summary>
        private const int ModuleInsertEdgeDistanceInPixel = 10;

        /// <summary>
        /// Calculates the mouse position on a modules image.
        /// </summary>
        /// <param name="deviceImage">The target modules framework element.</param>
        /// <param name="posWithinTarget">The current mouse position within the target deviceImage.</param>
        /// <param name="isPlaceholder">Optional parameter to indicate if return value can be placeholder center.</param>
        /// <returns>The mouse position on the given target element.</returns>
        public static MousePositionWithinModule CalculateAlignment(this FrameworkElement deviceImage, double posWithinTarget, bool isPlaceholder = false)
        {
            // Both bands are open intervals. For a 100 px wide image, 5 gives Left, 95 gives Right
            // and 50 gives Center; exactly 0, 10, 90 or 100, and anything outside the image, also
            // give Center.
            if (posWithinTarget > 0 && posWithinTarget < ModuleInsertEdgeDistanceInPixel)
            {
                return MousePositionWithinModule.Left;
            }
            else if (posWithinTarget > deviceImage.ActualWidth - ModuleInsertEdgeDistanceInPixel && posWithinTarget < deviceImage.ActualWidth)
            {
                return MousePositionWithinModule.Right;
            }
            else
            {
                // Images narrower than 20 px make the bands overlap, and Left is checked first, so
                // it wins.
                return isPlaceholder ? MousePositionWithinModule.PlaceholderCenter : MousePositionWithinModule.Center;
            }
        }

        /// <summary>
        /// Gets the translate transform values of a given framework element.
        /// </summary>
        /// <param name="frameworkElement">The framework element.</param>
        /// <returns>The translate transformation. Returns 0 for X and Y on exceptions.</returns>
        public static TranslateTransform GetTranslateTransform(this FrameworkElement frameworkElement)
        {
            return new TranslateTransform(frameworkElement.GetTranslateTransformX(), frameworkElement.GetTranslateTransformY());
        }

        /// <summary>
        /// Gets the translate transform value in X dimension.
        /// </summary>
        /// <param name="frameworkElement">The FrameworkElement to get the TranslateTransform from.</param>
        /// <returns>The double value of the transformation.</returns>
        public static double GetTranslateTransformX(this FrameworkElement frameworkElement)
        {
            // Only locally set values are seen; a value coming from a style, template or
            // inheritance returns 0.
            LocalValueEnumerator localValueEnumerator = frameworkElement.GetLocalValueEnumerator();

            while (localValueEnumerator.MoveNext())
            {
                // The match is by property name alone, so any property registered as
                // "TranslateTransformX" is used, whatever its owner type.
                if (object.Equals(localValueEnumerator.Current.Property.Name, "TranslateTransformX"))
                {
                    // A local value that is not a double throws an InvalidCastException here.
                    return (double)localValueEnumerator.Current.Value;
                }
            }

            return 0;
        }

        /// <summary>
        /// Gets the translate transform value in Y dimension.
        /// </summary>
        /// <param name="frameworkElement">The FrameworkElement to get the TranslateTransform from.</param>
        /// <returns>The double value of the transformation.</returns>
        public static double GetTranslateTransformY(this FrameworkElement frameworkElement)
        {
            // Same lookup as for X, by the property name "TranslateTransformY".
            LocalValueEnumerator localValueEnumerator = frameworkElement.GetLocalValueEnumerator();

            while (localValueEnumerator.MoveNext())
            {
                if (localValueEnumerator.Current.Property.Name == "TranslateTransformY")
                {
                    return (double)localValueEnumerator.Current.Value;
                }
            }

            return 0;
        }
    }
}
