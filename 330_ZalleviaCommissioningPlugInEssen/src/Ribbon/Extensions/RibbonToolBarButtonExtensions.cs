/*
 * Attached properties let XAML give a RibbonToolBarButton its large and small icons as arbitrary
 * FrameworkElements, which are rendered to bitmaps and assigned to the button's LargeImageSource
 * or SmallImageSource. Setting an image property runs its change callback, which waits for the
 * button to be initialized if needed and then renders the element at the size held by the matching
 * size property. Each size is read only at the moment of rendering, so the value in place then
 * decides the bitmap's dimensions.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Media.Imaging;

namespace Zallevia.Commissioning.PlugInEssentials.UI.WPF.Base.Controls.Ribbon.Extensions
{
    [ExcludeFromCodeCoverage]
    public class RibbonToolBarButtonExtensions : DependencyObject
    {
        /// <summary>
        /// Both sizes default to 16 device-independent units, which at the 96 DPI used for
        /// rendering is 16 pixels.
        /// </summary>
        public static readonly DependencyProperty LargeImageSizeProperty =
            DependencyProperty.RegisterAttached("LargeImageSize", typeof(double), typeof(RibbonToolBarButtonExtensions), new PropertyMetadata(16d, LargeImageSizePropertyChangedCallback));

        public static readonly DependencyProperty SmallImageSizeProperty =
            DependencyProperty.RegisterAttached("SmallImageSize", typeof(double), typeof(RibbonToolBarButtonExtensions), new PropertyMetadata(16d, SmallImageSizePropertyChangedCallback));

        public static readonly DependencyProperty LargeImageProperty = DependencyProperty.RegisterAttached("LargeImage", typeof(FrameworkElement),
            typeof(RibbonToolBarButtonExtensions),
            new PropertyMetadata(null, OnLargeImagePropertyChanged));

        public static readonly DependencyProperty SmallImageProperty = DependencyProperty.RegisterAttached("SmallImage", typeof(FrameworkElement),
            typeof(RibbonToolBarButtonExtensions),
            new PropertyMetadata(null, OnSmallImagePropertyChanged));

        private static void LargeImageSizePropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
        }

        public static double GetLargeImageSize(UIElement element)
        {
            return (double)element.GetValue(LargeImageSizeProperty);
        }

        public static void SetLargeImageSize(UIElement element, double value)
        {
            element.SetValue(LargeImageSizeProperty, value);
        }

        private static void SmallImageSizePropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
        }

        public static double GetSmallImageSize(UIElement element)
        {
            return (double)element.GetValue(SmallImageSizeProperty);
        }

        public static void SetSmallImageSize(UIElement element, double value)
        {
            element.SetValue(SmallImageSizeProperty, value);
        }

        /// <summary>
        /// Ignores targets that are not a RibbonToolBarButton and values that are not a
        /// FrameworkElement, null included, so clearing the property leaves the previously rendered
        /// image on the button.
        /// </summary>
        private static void OnLargeImagePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is not RibbonToolBarButton button)
            {
                return;
            }

            var newValue = e.NewValue;

            if (newValue is not FrameworkElement frameworkElement)
            {
                return;
            }

            // Before initialization, attributes that follow in the same XAML element, such as the
            // size, may not be applied yet, so rendering is deferred to the Initialized event,
            // which fires after all of them are set.
            if (button.IsInitialized == false)
            {
                // The handler is declared as null first so the lambda can refer to itself and
                // unsubscribe, making it run once; if the image is set twice before
                // initialization, both handlers run in subscription order and the later image ends
                // up on the button.
                EventHandler handler = null;
                handler = (sender, args) =>
                {
                    button.Initialized -= handler;

                    SetLargeImageSource(frameworkElement, button);
                };
                button.Initialized += handler;
            }
            else
            {
                SetLargeImageSource(frameworkElement, button);
            }
        }

        private static void SetLargeImageSource(FrameworkElement frameworkElement, RibbonToolBarButton button)
        {
            // The size is read from the button itself, the same object the image property was set
            // on.
            var size = (double)button.GetValue(LargeImageSizeProperty);

            var image = RenderTargetToBitmap(frameworkElement, size);

            button.LargeImageSource = image;
        }

        public static FrameworkElement GetLargeImage(UIElement element)
        {
            return (FrameworkElement)element.GetValue(LargeImageProperty);
        }

        public static void SetLargeImage(UIElement element, FrameworkElement value)
        {
            element.SetValue(LargeImageProperty, value);
        }

        /// <summary>
        /// Mirrors the large-image callback step for step, differing only in rendering through
        /// SmallImageSize into SmallImageSource.
        /// </summary>
        private static void OnSmallImagePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is not RibbonToolBarButton button)
            {
                return;
            }

            var newValue = e.NewValue;

            if (newValue is not FrameworkElement frameworkElement)
            {
                return;
            }

            if (button.IsInitialized == false)
            {
                EventHandler handler = null;
                handler = (sender, args) =>
                {
                    button.Initialized -= handler;

                    SetSmallImageSource(frameworkElement, button);
                };
                button.Initialized += handler;
            }
            else
            {
                SetSmallImageSource(frameworkElement, button);
            }
        }

        private static void SetSmallImageSource(FrameworkElement frameworkElement, RibbonToolBarButton button)
        {
            var size = (double)button.GetValue(SmallImageSizeProperty);

            var image = RenderTargetToBitmap(frameworkElement, size);

            button.SmallImageSource = image;
        }

        public static FrameworkElement GetSmallImage(UIElement element)
        {
            return (FrameworkElement)element.GetValue(SmallImageProperty);
        }

        public static void SetSmallImage(UIElement element, FrameworkElement value)
        {
            element.SetValue(SmallImageProperty, value);
        }

        /// <summary>
        /// Renders the element off-screen: it sets the element's own Width and Height, so the
        /// passed element stays changed, then runs Measure, Arrange and UpdateLayout so it has a
        /// layout even though it is not in a visual tree.
        /// </summary>
        private static RenderTargetBitmap RenderTargetToBitmap(FrameworkElement frameworkElement, double size)
        {
            frameworkElement.Width = size;
            frameworkElement.Height = size;

            frameworkElement.Measure(new Size(size, size));
            frameworkElement.Arrange(new Rect(0, 0, size, size));
            frameworkElement.UpdateLayout();

            // The size is truncated to whole pixels, so 24.7 gives a 24 by 24 bitmap; 96 DPI maps
            // one unit to one pixel, and Pbgra32 keeps the transparency of the drawn element.
            var image = new RenderTargetBitmap((int)size,
                (int)size,
                96,
                96,
                System.Windows.Media.PixelFormats.Pbgra32);
            image.Render(frameworkElement);
            return image;
        }
    }
}
