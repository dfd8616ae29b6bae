/*
 * Code-behind that loads its XAML when the DataContext changes and, if the new context is a
 * TraceViewModel, passes it the TraceViewDataGridStyle resource whenever that resource is found.
 */
using System.Windows;
using System.Windows.Controls;
using Zallevia.CPX.Control.ViewModel;

namespace Zallevia.CPX.Control.View
{
	/// <summary>
	/// Interaction logic for TraceView.xaml
	/// </summary>
	public partial class TraceView : UserControl
	{
		public TraceView()
		{
			DataContextChanged += OnDataContextChanged;
		}


		private void OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs dependencyPropertyChangedEventArgs)
		{
			InitializeComponent();
			TraceViewModel svm = DataContext as TraceViewModel;

			if (svm == null)
			{
				return;
			}

			object styleResource = TryFindResource("TraceViewDataGridStyle");
			if (styleResource != null)
			{
				svm.DataGridStyle = (Style)styleResource;
			}
		}
	}
}
