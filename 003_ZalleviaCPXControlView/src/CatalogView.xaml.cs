/*
 * Lists catalog modules by group and lets the user drag them out, double-click them, or switch
 * between three item sizes. Setting Catalog fills the filter combo box with the group names and
 * selects the first one. The selection handler then puts that group's list into CurrentList, which
 * the markup binds to through the view's own DataContext. A mouse-down on the list starts a drag
 * of the selected module. The three size buttons behave as one exclusive choice that animates
 * ItemSize and switches the two detail visibilities.
 */
using Zallevia.CPX.Control;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media.Animation;

namespace Zallevia.CPX.Control.View
{
    /// <summary>
    /// Interaction logic for CatalogView.xaml
    /// </summary>
    public partial class CatalogView : UserControl
    {
        /// <summary>
        /// Raised with the selected ModuleInstance, and only when a module is selected at the time
        /// of the double-click.
        /// </summary>
        public event ModuleEventHandler ModuleDoubleClicked;

        public CatalogView()
        {
            // The view is set as its own DataContext before InitializeComponent, so bindings in
            // the markup resolve against CurrentList, ItemSize and the detail visibilities.
            this.DataContext = this;
            InitializeComponent();
            // Medium is the starting size. This matches the registered defaults: ItemSize 50,
            // Details1 collapsed, Details2 visible.
            btnSizeM.IsChecked = true;
            // The handler is registered with handledEventsToo set to true, so it still runs when
            // the list box has already marked the mouse-down as handled.
            moduleList.AddHandler(MouseDownEvent, new MouseButtonEventHandler(ListBox_MouseDown), true);
        }

        private Catalog _Catalog;

        public Catalog Catalog
        {
            get
            {
                return _Catalog;
            }
            // The value must not be null, because its ModulLists are read straight away. Clearing
            // the items and then setting SelectedIndex to 0 makes the selection handler load the
            // first group into CurrentList.
            set
            {
                _Catalog = value;
                comboBoxFilter.Items.Clear();

                foreach (KeyValuePair<String, List<ModuleInstance>> kv in _Catalog.ModulLists)
                    comboBoxFilter.Items.Add(kv.Key);

                comboBoxFilter.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Clearing the items fires this with no selection, so the cast yields null; that case is
        /// skipped and the list is taken once an item is selected again after the items are
        /// refilled.
        /// </summary>
        private void comboBoxFilter_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (comboBoxFilter.SelectedItem == null)
                return;
            // The selected item is always one of the ModulLists keys added in the Catalog setter,
            // so this lookup matches a list that exists.
            CurrentList = this.Catalog.ModulLists[(String)comboBoxFilter.SelectedItem];
        }

      
        private void moduleList_MouseDown(object sender, MouseButtonEventArgs e)
        {
            setDragObject();
        }

        private void ListBox_MouseDown(object sender, MouseButtonEventArgs e)
        {
            setDragObject();
        }

        /// <summary>
        /// DragDrop.DoDragDrop does not return until the drag ends. The data is stored under the
        /// ModuleInstance type, so a drop target must ask for that same format. When nothing is
        /// selected, no drag starts.
        /// </summary>
        private void setDragObject()
        {
            var item = moduleList.SelectedItem as ModuleInstance;
            if (item != null)
            {
                DataObject dataObject = new DataObject(typeof(ModuleInstance), item);
                DragDrop.DoDragDrop(moduleList, dataObject, DragDropEffects.All);
            }
        }

        
        #region DependecyProperties

        /// <summary>
        /// The default is null, so the list stays empty until a Catalog is assigned.
        /// </summary>
        public static readonly DependencyProperty CurrentListProperty =
            DependencyProperty.Register("CurrentList", typeof(List<ModuleInstance>), typeof(CatalogView),
              new UIPropertyMetadata(null));
        public List<ModuleInstance> CurrentList
        {
            get { return (List<ModuleInstance>)GetValue(CurrentListProperty); }
            set { SetValue(CurrentListProperty, value); }
        }

        /// <summary>
        /// The value is in device-independent units. The size buttons animate it to 22, 50 or 90.
        /// </summary>
        public static readonly DependencyProperty ItemSizeProperty =
            DependencyProperty.Register("ItemSize", typeof(double), typeof(CatalogView),
              new UIPropertyMetadata((double) 50));
        public double ItemSize
        {
            get { return (double)GetValue(ItemSizeProperty); }
            set { SetValue(ItemSizeProperty, value); }
        }

        /// <summary>
        /// This is visible only at the large size.
        /// </summary>
        public static readonly DependencyProperty Details1VisibilityProperty =
            DependencyProperty.Register("Details1Visibility", typeof(Visibility), typeof(CatalogView),
              new UIPropertyMetadata(Visibility.Collapsed));
        public Visibility Details1Visibility
        {
            get { return (Visibility)GetValue(Details1VisibilityProperty); }
            set { SetValue(Details1VisibilityProperty, value); }
        }

        /// <summary>
        /// This is visible at the medium and large sizes, and collapsed at the small size.
        /// </summary>
        public static readonly DependencyProperty Details2VisibilityProperty =
            DependencyProperty.Register("Details2Visibility", typeof(Visibility), typeof(CatalogView),
              new UIPropertyMetadata(Visibility.Visible));
        public Visibility Details2Visibility
        {
            get { return (Visibility)GetValue(Details2VisibilityProperty); }
            set { SetValue(Details2VisibilityProperty, value); }
        }

        #endregion

        /// <summary>
        /// Checking the small button unchecks the other two and hides both details. It then
        /// animates ItemSize to 22 over 700 ms. The animation holds its end value, so a later local
        /// set of ItemSize is hidden behind it.
        /// </summary>
        private void btnSizeS_Checked(object sender, RoutedEventArgs e)
        {
            btnSizeM.IsChecked = false;
            btnSizeL.IsChecked = false;
            Details1Visibility = Visibility.Collapsed;
            Details2Visibility = Visibility.Collapsed;
            DoubleAnimation anim = new DoubleAnimation(22, new Duration(TimeSpan.FromMilliseconds(700)));
            this.BeginAnimation(ItemSizeProperty, anim);
        }

        /// <summary>
        /// Checking the medium button unchecks the other two, shows only the second details, and
        /// animates ItemSize to 50 over 700 ms.
        /// </summary>
        private void btnSizeM_Checked(object sender, RoutedEventArgs e)
        {
            btnSizeS.IsChecked = false;
            btnSizeL.IsChecked = false;
            Details1Visibility = Visibility.Collapsed;
            Details2Visibility = Visibility.Visible;
            DoubleAnimation anim = new DoubleAnimation(50, new Duration(TimeSpan.FromMilliseconds(700)));
            this.BeginAnimation(ItemSizeProperty, anim);
        }

        /// <summary>
        /// Checking the large button unchecks the other two, shows both details, and animates
        /// ItemSize to 90 over 700 ms.
        /// </summary>
        private void btnSizeL_Checked(object sender, RoutedEventArgs e)
        {
            btnSizeS.IsChecked = false;
            btnSizeM.IsChecked = false;
            Details1Visibility = Visibility.Visible;
            Details2Visibility = Visibility.Visible;
            DoubleAnimation anim = new DoubleAnimation(90, new Duration(TimeSpan.FromMilliseconds(700)));
            this.BeginAnimation(ItemSizeProperty, anim);
        }

        private void moduleList_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            if (ModuleDoubleClicked != null)
                if (moduleList.SelectedItem != null)
                    ModuleDoubleClicked(moduleList.SelectedItem as ModuleInstance);
        }
    }
}
