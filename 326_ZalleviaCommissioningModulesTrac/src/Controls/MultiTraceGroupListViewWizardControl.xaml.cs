/*
 * A grouped list control, built on ListGroupingBaseControl, that adds three bindable dependency
 * properties: an active flag, one selected item and a collection of selected items. The
 * constructor loads the application resources, builds the markup and then gives the control its
 * own selection collection. Each time the base class registers a new internal ListCollectionView,
 * the control calls SelectFirstInVisual, so that call runs against the newly registered view.
 */
using System.Collections;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using Zallevia.Commissioning.Common.UI.WPF.Controls.ListGroupingBaseControl;
using Zallevia.Theme;

namespace Zallevia.Commissioning.Modules.Trace.UI.WPF.Controls
{
    public partial class MultiTraceGroupListViewWizardControl : ListGroupingBaseControl
    {
        /// <summary>
        /// IsActive defaults to false until a binding or caller sets it.
        /// </summary>
        public static readonly DependencyProperty IsActiveProperty = DependencyProperty.Register("IsActive",
            typeof (bool), typeof (MultiTraceGroupListViewWizardControl), new PropertyMetadata(false));

        public static readonly DependencyProperty SelectedItemProperty = DependencyProperty.Register("SelectedItem",
            typeof(object), typeof(MultiTraceGroupListViewWizardControl), new PropertyMetadata(null));

        public static readonly DependencyProperty SelectedItemsProperty = DependencyProperty.Register("SelectedItems",
           typeof(IEnumerable), typeof(MultiTraceGroupListViewWizardControl), new PropertyMetadata(null));

        public MultiTraceGroupListViewWizardControl()
        {
            // The resources are loaded before InitializeComponent, so they are already present
            // when the markup is built.
            ApplicationResourceManager.LoadApplicationResources(this);
            InitializeComponent();
            // The registered default is null, so this line makes SelectedItems start as an empty
            // observable collection that belongs to this instance.
            SelectedItems = new System.Collections.ObjectModel.ObservableCollection<object>();
        }

        public bool IsActive
        {
            get { return (bool) GetValue(IsActiveProperty); }
            set { SetValue(IsActiveProperty, value); }
        }

        public object SelectedItem
        {
            get { return GetValue(SelectedItemProperty); }
            set { SetValue(SelectedItemProperty, value); }
        }

        public IEnumerable SelectedItems
        {
            get { return (IEnumerable)GetValue(SelectedItemsProperty);} 
            set { SetValue(SelectedItemsProperty, value);} 
        }

        protected override void RegisterInternalListCollectionView(System.Windows.Data.ListCollectionView internalListCollectionView)
        {
            base.RegisterInternalListCollectionView(internalListCollectionView);
            // The base registration runs first, so SelectFirstInVisual runs with the new view
            // already in place.
            SelectFirstInVisual();
        }
    }
}
