/*
 * User control that draws a block-diagram arrow whose style comes from the ArrowType dependency
 * property, which defaults to SmallFilled.
 */
using System.Windows;
using System.Windows.Controls;
using Zallevia.Theme;

namespace Zallevia.Commissioning.Common.UI.WPF.Controls.BlockDiagramBase
{
	public partial class BlockDiagramArrowControl : UserControl
	{
		public BlockDiagramArrowControl()
		{
			// Application resources are loaded before InitializeComponent, so they are in place
			// when the XAML is parsed.
			ApplicationResourceManager.LoadApplicationResources(this);
			InitializeComponent();
		}

		#region Dependency Properties

		public static readonly DependencyProperty ArrowTypeProperty = DependencyProperty.Register("ArrowType", typeof(ArrowType), typeof(BlockDiagramArrowControl), new PropertyMetadata(ArrowType.SmallFilled));

		public ArrowType ArrowType
		{
			get { return (ArrowType)GetValue(ArrowTypeProperty); }
			set { SetValue(ArrowTypeProperty, value); }
		}

		#endregion
	}
}
