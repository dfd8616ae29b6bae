using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using Zallevia.CustomWindow.TabViewModels;

namespace Zallevia.CustomWindow
{
    /// <summary>
    /// Tab bar of a tool window: shows the tabs of <see cref="ToolTabSource"/>.
    /// </summary>
    public class ZalleviaTabBar : TabControl
    {
        public static readonly DependencyProperty ToolTabSourceProperty = DependencyProperty.Register(
            nameof(ToolTabSource), typeof(IEnumerable<ITabViewModel>), typeof(ZalleviaTabBar),
            new PropertyMetadata(null, (d, e) => ((ZalleviaTabBar)d).ItemsSource = (IEnumerable)e.NewValue));

        public ZalleviaTabBar()
        {
            ToolTabSource = new ObservableCollection<ITabViewModel>();
            DisplayMemberPath = nameof(ITabViewModel.Title);
        }

        public IEnumerable<ITabViewModel> ToolTabSource
        {
            get => (IEnumerable<ITabViewModel>)GetValue(ToolTabSourceProperty);
            set => SetValue(ToolTabSourceProperty, value);
        }
    }
}
