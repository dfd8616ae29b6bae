/*
 * Attached properties that let XAML supply a RibbonToolBarButton's large and small images as
 * arbitrary visual elements, which are rendered into square bitmaps and assigned to the button's
 * LargeImageSource or SmallImageSource. Setting LargeImage or SmallImage runs a change callback
 * that waits until the button is initialized, then reads the matching size property and passes
 * both to the shared rendering helper. The size properties have no callback of their own and are
 * read only at render time, so changing a size afterwards does not redraw an image already set.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace Zallevia.Commissioning.Common.UI.WPF.Controls.Ribbon.Extensions 
{
  /// <summary>
  /// This helper class implements several attached properties for the RibbonToolBarButton control type, e.g. LargeImageSize, etc.
  /// </summary>
  /// <remarks>
  /// Limited to test coverage, because it is only used in xaml markups.
  /// </remarks>
  [ExcludeFromCodeCoverage]
  public class RibbonToolBarButtonExtensions : DependencyObject
  {
    /// <summary>
    /// The default of 16 serves as both width and height of the rendered image and, truncated to an
    /// integer, as its pixel dimensions.
    /// </summary>
    public static readonly DependencyProperty LargeImageSizeProperty =
        DependencyProperty.RegisterAttached("LargeImageSize", typeof(double), typeof(RibbonToolBarButtonExtensions), new PropertyMetadata(16.0));

    public static readonly DependencyProperty SmallImageSizeProperty =
        DependencyProperty.RegisterAttached("SmallImageSize", typeof(double), typeof(RibbonToolBarButtonExtensions), new PropertyMetadata(16.0));

    /// <summary>
    /// The callback ignores targets that are not RibbonToolBarButton and values that are not
    /// FrameworkElement, so clearing this to null leaves the previous bitmap on the button.
    /// </summary>
    public static readonly DependencyProperty LargeImageProperty =
        DependencyProperty.RegisterAttached("LargeImage", typeof(FrameworkElement), typeof(RibbonToolBarButtonExtensions), new PropertyMetadata(null, OnLargeImagePropertyChanged));

    public static readonly DependencyProperty SmallImageProperty =
        DependencyProperty.RegisterAttached("SmallImage", typeof(FrameworkElement), typeof(RibbonToolBarButtonExtensions), new PropertyMetadata(null, OnSmallImagePropertyChanged));

    public static double GetLargeImageSize(UIElement element)
    {
      return (double)element.GetValue(LargeImageSizeProperty);
    }

    public static void SetLargeImageSize(UIElement element, double value)
    {
      element.SetValue(LargeImageSizeProperty, value);
    }

    public static double GetSmallImageSize(UIElement element)
    {
      return (double)element.GetValue(SmallImageSizeProperty);
    }

    public static void SetSmallImageSize(UIElement element, double value)
    {
      element.SetValue(SmallImageSizeProperty, value);
    }

    private static void OnLargeImagePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
      if (!(d is RibbonToolBarButton button))
      {
        return;
      }

      object newValue = e.NewValue;
      if (!(newValue is FrameworkElement frameworkElement))
      {
        return;
      }

      // Rendering waits for Initialized so that attribute values set later in the same markup,
      // such as LargeImageSize, are in place first. The handler detaches itself so it runs once;
      // setting the image twice before initialization queues two renders in subscription order,
      // and the last one wins.
      if (!button.IsInitialized)
      {
        EventHandler onInitialized = null;
        onInitialized = (sender, args) =>
        {
          button.Initialized -= onInitialized;
          SetLargeImageSource(frameworkElement, button);
        };
        button.Initialized += onInitialized;
      }
      else
      {
        SetLargeImageSource(frameworkElement, button);
      }
    }

    private static void SetLargeImageSource(FrameworkElement frameworkElement, RibbonToolBarButton button)
    {
      double size = (double)button.GetValue(LargeImageSizeProperty);
      RenderTargetBitmap bitmap = RenderTargetToBitmap(frameworkElement, size);

      button.LargeImageSource = bitmap;
    }

    public static FrameworkElement GetLargeImage(UIElement element)
    {
      return (FrameworkElement)element.GetValue(LargeImageProperty);
    }

    public static void SetLargeImage(UIElement element, FrameworkElement value)
    {
      element.SetValue(LargeImageProperty, value);
    }

    private static void OnSmallImagePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
      if (!(d is RibbonToolBarButton button))
      {
        return;
      }

      object newValue = e.NewValue;
      if (!(newValue is FrameworkElement frameworkElement))
      {
        return;
      }

      // Same deferral as for the large image, using SmallImageSize instead.
      if (!button.IsInitialized)
      {
        EventHandler onInitialized = null;
        onInitialized = (sender, args) =>
        {
          button.Initialized -= onInitialized;
          SetSmallImageSource(frameworkElement, button);
        };
        button.Initialized += onInitialized;
      }
      else
      {
        SetSmallImageSource(frameworkElement, button);
      }
    }

    private static void SetSmallImageSource(FrameworkElement frameworkElement, RibbonToolBarButton button)
    {
      double size = (double)button.GetValue(SmallImageSizeProperty);
      RenderTargetBitmap bitmap = RenderTargetToBitmap(frameworkElement, size);

      button.SmallImageSource = bitmap;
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
    /// The element is forced to size by size, then measured and arranged at the origin so it can be
    /// rendered without being part of any visual tree; the passed element itself is modified.
    /// </summary>
    private static RenderTargetBitmap RenderTargetToBitmap(FrameworkElement frameworkElement, double size)
    {
      frameworkElement.Width = size;
      frameworkElement.Height = size;

      frameworkElement.Measure(new Size(size, size));
      frameworkElement.Arrange(new Rect(0, 0, size, size));
      frameworkElement.UpdateLayout();

      // At 96 DPI one pixel equals one layout unit, but the cast truncates: a size of 24.7 lays
      // the element out at 24.7 yet yields a 24 by 24 pixel bitmap.
      var bitmap = new RenderTargetBitmap((int)size, (int)size, 96, 96, PixelFormats.Pbgra32);
      bitmap.Render(frameworkElement);

      return bitmap;
    }
  }
}
