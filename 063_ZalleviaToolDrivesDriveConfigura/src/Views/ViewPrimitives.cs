/*
 * WPF helpers for the drive configurator views: two attached behaviors and three one-way value
 * converters. ChildSelectionBehavior forwards a selector's selected item to a ChildWizardViewModel
 * held in the selector's DataContext. The converters turn a null check into Visibility and turn a
 * controller or motor into display text about its encoders; all of their ConvertBack methods
 * throw. ScrollSelectedIntoViewBehavior scrolls a ListView to its selected item after each
 * selection change and once after the list first becomes visible and loaded.
 */
using Zallevia.Drives.Configuration.Contract;
using Zallevia.Drives.Configuration.Domain;
using Zallevia.Tool.Drives.Configuration.Views.Primitives;
using Zallevia.Tool.Drives.DriveConfiguration.ViewModels;
using Zallevia.Tool.Drives.Localisation;
using System;
using System.Globalization;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Interactivity;
using System.Windows.Media;

namespace Zallevia.Tool.Drives.DriveConfiguration.Views
{
    public class ChildSelectionBehavior : Behavior<Selector>
    {
        protected override void OnAttached()
        {
            base.OnAttached();

            this.AssociatedObject.SelectionChanged += OnSelectionChanged;
        }

        protected override void OnDetaching()
        {
            this.AssociatedObject.SelectionChanged -= OnSelectionChanged;

            base.OnDetaching();
        }

        private void OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Spack does the forwarding; an event handler is used here only to hook it to
            // SelectionChanged.
            Spack();
        }

        private void Spack()
        {
            // A cleared selection (null item) is not forwarded to the view model.
            if (this.AssociatedObject.SelectedItem == null)
                return;

            // When the DataContext is not a ChildWizardViewModel the cast yields null and nothing
            // is forwarded.
            var selectableItems = this.AssociatedObject.DataContext as Zallevia.Tool.Drives.DriveConfiguration.ViewModels.ChildWizardViewModel;

            selectableItems?.SelectionChanged(this.AssociatedObject.SelectedItem);
        }
    }

    public class NullToCollapsedConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Only null collapses; any other value, including an empty string or false, yields
            // Visible.
            return value == null ? Visibility.Collapsed : Visibility.Visible;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }

    public class ServoDriveToSupportedEncodersConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            string result = string.Empty;

            if (value is not Zallevia.Drives.Configuration.Domain.Controller controller)
            {
                return null;
            }

            // The translated incremental line is appended before any checks, so every controller
            // gets it as the first line.
            result += $"{Translation.DriveConfiguratorIncrementalRelativeText}\n";

            // BiSS-C lines depend on a case-sensitive substring match of "CMMT-ST" in the family
            // name, unlike the other encoder kinds, which use a support flag.
            if (controller.Family.Contains("CMMT-ST"))
            {
                // The single-turn and multi-turn flags are shared by BiSS-C, EnDat and Hiperface;
                // for example, an EnDat controller with both flags set gets two EnDat lines.
                if (controller.SupportsSingleTurnEncoder)
                {
                    result += $"BiSS-C, Single turn\n";
                }

                if (controller.SupportsMultiTurnEncoder)
                {
                    result += $"BiSS-C, Multi turn\n";
                }
            }

            if (controller.SupportsEnDatEncoder)
            {
                if (controller.SupportsSingleTurnEncoder)
                {
                    result += $"EnDat, Single turn\n";
                }

                if (controller.SupportsMultiTurnEncoder)
                {
                    result += $"EnDat, Multi turn\n";
                }
            }

            if (controller.SupportsResolverEncoder)
            {
                result += $"Resolver\n";
            }

            if (controller.SupportsHiperfaceEncoder)
            {
                if (controller.SupportsSingleTurnEncoder)
                {
                    result += $"Hiperface, Single turn\n";
                }

                if (controller.SupportsMultiTurnEncoder)
                {
                    result += $"Hiperface, Multi turn\n";
                }
            }

            // Every appended line ends with "\n" and the first one is always added, so this branch
            // applies only when the result holds nothing beyond that first newline.
            if (result.Length < 2)
            {
                return "--";
            }

            // The trailing newline of the last line is returned as part of the text; for example,
            // EnDat with both turn flags plus resolver yields four lines: incremental, EnDat
            // single, EnDat multi, Resolver.
            return result;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }

    public class MotorToEncoderStringConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Stays null unless some encoder check below matches, which the final return maps to
            // "--".
            string result = null;

            if (value is not Zallevia.Drives.Configuration.Domain.Motor motor)
            {
                return null;
            }

            // handle stepper drive
           
            if (motor.MotorType is MotorType.Stepper)
            {
                if (!motor.HasEncoder)
                {
                    return Translation.NotAvailable;
                }
                else
                {
                    return Translation.Available;
                }
            }
          


            // The checks below each overwrite result, so only the last match survives, in the
            // order EnDat single, EnDat multi, Resolver, Hiperface single, Hiperface multi; for
            // example, EnDat with both turn flags true gives "EnDat, multi turn", and a null flag
            // counts as false.
            if (motor.HasEnDatEncoder != null)
            {
                if (motor.HasEnDatEncoder.Value)
                {
                    if (motor.HasSingleTurnEncoder != null)
                    {
                        if (motor.HasSingleTurnEncoder.Value)
                        {
                            result = "EnDat, single turn";
                        }
                    }

                    if (motor.HasMultiTurnEncoder != null)
                    {
                        if (motor.HasMultiTurnEncoder.Value)
                        {
                            result = "EnDat, multi turn";
                        }
                    }
                }

            }

            if (motor.HasResolverEncoder != null)
            {
                if (motor.HasResolverEncoder.Value)
                {
                    result = "Resolver";
                }
            }

            if (motor.HasHiperfaceEncoder != null)
            {
                if (motor.HasHiperfaceEncoder.Value)
                {
                    if (motor.HasSingleTurnEncoder != null)
                    {
                        if (motor.HasSingleTurnEncoder.Value)
                        {
                            result = "Hiperface, single turn";
                        }
                    }

                    if (motor.HasMultiTurnEncoder != null)
                    {
                        if (motor.HasMultiTurnEncoder.Value)
                        {
                            result = "Hiperface, multi turn";
                        }
                    }
                }

            }

            return result ?? "--";
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }

    public class ScrollSelectedIntoViewBehavior : Behavior<ListView>
    {
        protected override void OnAttached()
        {
            base.OnAttached();

            this.AssociatedObject.IsVisibleChanged += ScrollToSelection;

            this.AssociatedObject.SelectionChanged += AssociatedObjectOnSelectionChanged;
        }

        /// <summary>
        /// The scroll is queued with BeginInvoke so it runs after the current selection processing;
        /// UpdateLayout runs first so that item containers exist before ScrollIntoView.
        /// </summary>
        private void AssociatedObjectOnSelectionChanged(object sender, SelectionChangedEventArgs selectionChangedEventArgs)
        {
            if (sender is ListView listView)
                if (AssociatedObject.SelectedItem != null)
                {
                    AssociatedObject.Dispatcher.BeginInvoke((Action)(() =>
                    {
                        AssociatedObject.UpdateLayout();

                        // Checked again because the selection may have been cleared before the
                        // queued action ran.
                        if (AssociatedObject.SelectedItem != null)
                        {
                            if (AssociatedObject?.Items.Count > 0)
                            {
                                try
                                {
                                    AssociatedObject.ScrollIntoView(AssociatedObject.SelectedItem);
                                }
                                catch (ArgumentOutOfRangeException)
                                {
                                }
                                catch (Exception)
                                {
                                }
                            }
                        }
                    }));
                }
        }

        /// <summary>
        /// Both handlers are removed here; the visibility handler may already have removed itself
        /// after its first run.
        /// </summary>
        protected override void OnDetaching()
        {
            base.OnDetaching();

            this.AssociatedObject.SelectionChanged -= AssociatedObjectOnSelectionChanged;
            this.AssociatedObject.IsVisibleChanged -= ScrollToSelection;
        }

        private void ScrollToSelection(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Only a change to visible starts the scroll; becoming hidden is ignored.
            if (!Equals(e.NewValue, true))
                return;

            // Now we wait for data to finish initializing, then jump to selected item -- Avoid ItemsView empty error
            bool isLoaded = false;
            // Runs synchronously because the event is raised on the UI thread; a detached behavior
            // (null AssociatedObject) counts as loaded so the polling below stops.
            this.Dispatcher.Invoke(() => { isLoaded = AssociatedObject?.IsLoaded ?? true; });

            // A pool thread polls every 10 ms through the dispatcher until the list reports
            // IsLoaded, then does the scroll on the UI thread.
            Task.Run(() =>
            {
                while (!isLoaded) /* handle multiple IsVisible changes */
                {
                    Task.Delay(10).Wait();
                    this.Dispatcher.Invoke(() => { isLoaded = AssociatedObject?.IsLoaded ?? true; });
                }

                // ensure we are on a UI thread later
                this.Dispatcher.Invoke(() =>
                {
                    var o = AssociatedObject?.SelectedItem;

                    if (o != null)
                    {
                        if (AssociatedObject?.Items.Count > 0)
                        {
                            try
                            {
                                AssociatedObject.ScrollIntoView(o);
                            }
                            catch (ArgumentOutOfRangeException)
                            {
                                // ignore -- begin invoke might not guarantee execution -- might react on async/multithread to release the resources
                            }
                            catch (Exception)
                            {
                                // ignore -- begin invoke might not guarantee execution -- might react on async/multithread
                            }
                        }

                    }

                    // The handler removes itself after its first completed run, so later
                    // visibility changes no longer scroll; selection changes still do.
                    if (AssociatedObject != null)
                        AssociatedObject.IsVisibleChanged -= ScrollToSelection;
                });
            });
        }

        /// <summary>
        /// Search for an element of a certain type in the visual tree.
        /// </summary>
        /// <typeparam name="T">The type of element to find.</typeparam>
        /// <param name="parent">The parent element.</param>
        private T GetVisualChild<T>(DependencyObject parent) where T : Visual
        {
            T child = default(T);

            var numVisuals = VisualTreeHelper.GetChildrenCount(parent);

            for (int i = 0; i < numVisuals; i++)
            {
                Visual v = (Visual)VisualTreeHelper.GetChild(parent, i);
                child = v as T;
                if (child == null)
                {
                    child = GetVisualChild<T>(v);
                }
                if (child != null)
                {
                    break;
                }
            }
            return child;
        }
    }
}
