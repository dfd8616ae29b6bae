/*
 * Turns a XAML markup string into a bitmap. SuiteProps first filters attached properties out of
 * the markup, and XamlReader parses the result. The root element is wrapped in a Viewbox, laid out
 * at its own Width and Height, and rendered at 96 DPI. It returns null when the filtered markup is
 * blank or its root is not a FrameworkElement.
 */
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Zallevia.ToolSuite.Managers.Selection;
using Zallevia.ToolSuite.TopologyEditor.ViewModels;
using Zallevia.ToolSuite.TopologyEditor.Views;
using Zallevia.Suite.Design.AttachedProperties;
using Zallevia.ToolSuite.SDK.Messenger;
using Zallevia.Suite.Design.Extensions;

namespace Zallevia.ToolSuite.TopologyEditor.Extensions
{
	public static class ImageExtension
	{
		public static BitmapSource CreateDetailImageFromMarkup(this string iconMarkup)
		{
			string str = SuiteProps.FilterNotAvailableAttachedPropsFromXAML(iconMarkup, out MatchCollection _);
			FrameworkElement frameworkElement = null;
			if (!string.IsNullOrWhiteSpace(str))
			{
				using (MemoryStream stream = new MemoryStream(Encoding.UTF8.GetBytes(str)))
				{
					frameworkElement = XamlReader.Load(stream) as FrameworkElement;
				}
			}
			if (frameworkElement == null)
			{
				return null;
			}
			Viewbox viewbox = new Viewbox
			{
				Child = frameworkElement
			};
			// The element never joins a window, so Measure and Arrange must run by hand before
			// Render. The root's declared Width and Height set both the layout size and the bitmap
			// size: a 48 by 32 root gives a 48 by 32 pixel image.
			viewbox.Measure(new Size(frameworkElement.Width, frameworkElement.Height));
			viewbox.Arrange(new Rect(0.0, 0.0, frameworkElement.Width, frameworkElement.Height));
			RenderTargetBitmap renderTargetBitmap = new RenderTargetBitmap((int)frameworkElement.Width, (int)frameworkElement.Height, 96.0, 96.0, PixelFormats.Default);
			renderTargetBitmap.Render(viewbox);
			return renderTargetBitmap;
		}
	}
}
