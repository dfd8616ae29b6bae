/*
 * User control that loads application resources before building its XAML, then assigns itself a
 * new translation container through a dependency property so bindings can reach it.
 */
using Zallevia.Theme;
using Zallevia.Tool.Drives.Localisation;
using System.Windows;
using System.Windows.Controls;

namespace Zallevia.Tool.Drives.UIBase.Controls
{
	/// <summary>
	/// Interaction logic for NoConfiguration.xaml
	/// </summary>
	public partial class NoConfiguration : UserControl
	{
		#region public properties

		public ITranslationContainer TranslationContainer
		{
			get { return (ITranslationContainer)GetValue(TranslationContainerProperty); }
			set { SetValue(TranslationContainerProperty, value); }
		}
		public static readonly DependencyProperty TranslationContainerProperty = DependencyProperty.Register("TranslationContainer",
																												   typeof(ITranslationContainer), typeof(NoConfiguration), new PropertyMetadata(null));

		#endregion

		public NoConfiguration()
		{
			// Runs before InitializeComponent so these resources are already in place when the
			// XAML is built.
			ApplicationResourceManager.LoadApplicationResources(this);
			InitializeComponent();
			// Set after InitializeComponent, replacing the null default given in the property
			// metadata.
			TranslationContainer = new TranslationContainer();
		}
	}
}
