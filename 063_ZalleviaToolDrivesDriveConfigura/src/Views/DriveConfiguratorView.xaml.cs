/*
 * Code-behind that moves a wizard anchor element to the part the user is configuring. The
 * constructor maps view model property names to pairs of left and right anchor elements declared
 * in the XAML. On each DataContext change a handler is moved to the new view model's
 * PropertyChanged. When CurrentPart becomes non-null, reflection finds which other property holds
 * the same part object, and its anchor pair supplies the right element if the part is configured
 * or the left one otherwise. Clicking a part's content control sets CurrentPart and so starts that
 * chain.
 */
using Zallevia.Tool.Drives.Configuration.Views.Primitives;
using Zallevia.Tool.Drives.DriveConfiguration.Converter;
using Zallevia.Tool.Drives.DriveConfiguration.Validation;
using Zallevia.Tool.Drives.DriveConfiguration.ViewModels;
using Zallevia.Tool.Drives.Drives.Configuration.Selectors;
using Zallevia.Tool.Drives.Localisation;
using Zallevia.Tool.Drives.Theming.Controls;
using Zallevia.Theme;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.Interfaces.Logic.DriveComponents;
using Zallevia.Drives.Configuration.Domain;
using Zallevia.Drives.Configuration.Contract;
using System.Windows.Controls.Primitives;
using System.Windows.Interactivity;

namespace Zallevia.Tool.Drives.DriveConfiguration.Views
{
    public partial class DriveConfiguratorView : UserControl
    {
        /// <summary>
        /// Registered as a dependency property so that XAML can bind to the element the wizard
        /// currently points at.
        /// </summary>
        public static readonly DependencyProperty CurrentWizardAnchorProperty =
            DependencyProperty.Register("CurrentWizardAnchor", typeof(FrameworkElement), typeof(DriveConfiguratorView));

        public DriveConfiguratorView()
        {
            // Resources are loaded before InitializeComponent so that they are available while the
            // XAML is parsed.
            ApplicationResourceManager.LoadApplicationResources(this);
            InitializeComponent();
            
            // Keys must equal DriveConfiguratorViewModel property names exactly, because the
            // handler looks them up by PropertyInfo.Name; Item1 is the left anchor and Item2 the
            // right one, and the named elements exist only after InitializeComponent.
            this.Anchors = new Dictionary<string, Tuple<FrameworkElement, FrameworkElement>>()
            {
                {"ServoDrivePart", Tuple.Create<FrameworkElement, FrameworkElement>(ServoDriveLeftAnchor, ServoDriveRightAnchor)},
                {"MotorPart", Tuple.Create<FrameworkElement, FrameworkElement>(MotorLeftAnchor, MotorRightAnchor)},
                {"AxisInternalGearPart", Tuple.Create<FrameworkElement, FrameworkElement>(AxisInternalGearLeftAnchor, AxisInternalGearRightAnchor)},
                {"AxisExternalGearPart", Tuple.Create<FrameworkElement, FrameworkElement>(AxisExternalGearLeftAnchor, AxisExternalGearRightAnchor)},
                {"GearPart", Tuple.Create<FrameworkElement, FrameworkElement>(GearLeftAnchor, GearRightAnchor)},
                {"AxisMountingKitPart", Tuple.Create<FrameworkElement, FrameworkElement>(AxisMountingKitLeftAnchor, AxisMountingKitRightAnchor) },
                {"MountingKitPart", Tuple.Create<FrameworkElement, FrameworkElement>(MountingKitLeftAnchor, MountingKitRightAnchor) },
                {"AxisPart", Tuple.Create<FrameworkElement, FrameworkElement>(AxisLeftAnchor, AxisRightAnchor)}
            };

            this.DataContextChanged += DriveConfiguratorView_DataContextChanged;
        }

        /// <summary>
        /// Each DataContext change removes the handler from the previous view model and adds one
        /// to the new view model.
        /// </summary>
        private void DriveConfiguratorView_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // A handler is detached only if one was stored, and only when the old value raises
            // PropertyChanged.
            if (e.OldValue is INotifyPropertyChanged oldViewModel && this.viewModelPropertyChangedHandler != null)
            {
                oldViewModel.PropertyChanged -= this.viewModelPropertyChangedHandler;
                this.viewModelPropertyChangedHandler = null;
            }

            if (this.DataContext is INotifyPropertyChanged currentViewModel)
            {
                // The handler reads this.DataContext when it runs rather than the captured view
                // model, so it needs the DataContext to be a DriveConfiguratorViewModel at that
                // moment.
                this.viewModelPropertyChangedHandler = (o, args) =>
                {
                    if (args.PropertyName == nameof(DriveConfiguratorViewModel.CurrentPart) && (this.DataContext as DriveConfiguratorViewModel)?.CurrentPart != null)
                    {
                        // Calls the getter of every public property of DriveConfiguratorViewModel
                        // on the DataContext and keeps those whose value is the very same object
                        // as CurrentPart (reference comparison on object); the query is lazy and
                        // runs inside Single below.
                        var properties = typeof(DriveConfiguratorViewModel).GetProperties().Where(p => typeof(DriveConfiguratorViewModel).InvokeMember(p.Name, BindingFlags.GetProperty, null, this.DataContext, new object[] { }) == (this.DataContext as DriveConfiguratorViewModel).CurrentPart);

                        var isConfigured = (this.DataContext as DriveConfiguratorViewModel).CurrentPart.IsConfigured;
                        // CurrentPart always matches itself and is excluded, so Single needs
                        // exactly one other property holding the part and throws otherwise; for
                        // example, if MotorPart holds it, the key "MotorPart" gives the
                        // MotorLeftAnchor and MotorRightAnchor pair, and a name missing from
                        // Anchors throws KeyNotFoundException.
                        var anchor = Anchors[properties.Single(p => !p.Name.Equals(nameof(DriveConfiguratorViewModel.CurrentPart))).Name];

                        // A configured part points at the right anchor (Item2), an unconfigured
                        // one at the left (Item1).
                        this.CurrentWizardAnchor = isConfigured ? anchor.Item2 : anchor.Item1;
                    }
                };
                currentViewModel.PropertyChanged += this.viewModelPropertyChangedHandler;
            }
        }

        /// <summary>
        /// Kept so the same delegate instance can be removed from the old view model.
        /// </summary>
        private PropertyChangedEventHandler viewModelPropertyChangedHandler;

        private Dictionary<string, Tuple<FrameworkElement, FrameworkElement>> Anchors { get; set; }

        public FrameworkElement CurrentWizardAnchor
        {
            get { return (FrameworkElement)GetValue(CurrentWizardAnchorProperty); }
            set { SetValue(CurrentWizardAnchorProperty, value); }
        }
        private void ContentControl_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (this.DataContext is DriveConfiguratorViewModel viewModel)
            {
                // Content that is not a PartViewModelBase sets CurrentPart to null, which the
                // PropertyChanged handler skips because it requires a non-null part.
                viewModel.CurrentPart = (sender as ContentControl)?.Content as PartViewModelBase;
            }

        }
    }
}
