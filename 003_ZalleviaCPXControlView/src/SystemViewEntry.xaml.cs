/*
 * Code-behind for a WPF control that shows a module's image, plus two multi-value converters that
 * turn a ModuleInstance into display text. The control follows DataContext changes, moving its
 * ChannelChanged subscription from the old view model's module to the new one. It refreshes the
 * image at once and again on each channel change. DiagnosisConverter builds multi-line text: the
 * module-level error first, then input and then output channel diagnoses. OutputsDefaultConverter
 * joins the ForceOChannels values with dots.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

using Zallevia.CPX;
using Zallevia.CPX.Control.Model;
using Zallevia.CPX.Control;
using Zallevia.CPX.Control.ViewModel;
using Zallevia.CPX.IniParser;
using System.Globalization;

namespace Zallevia.CPX.Control.View
{
    /// <summary>
    /// Interaktionslogik für SystemViewEntry.xaml
    /// </summary>
    public partial class SystemViewEntry : UserControl
    {
        public SystemViewEntry()
        {
            InitializeComponent();
            // Subscribing here means the first DataContext assignment already loads the image.
            this.DataContextChanged += new DependencyPropertyChangedEventHandler(SystemViewEntry_DataContextChanged);
        }

        void SystemViewEntry_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            SystemViewEntryViewModel oldVm = e.OldValue as SystemViewEntryViewModel;
            if (oldVm != null)
            {
                // Detaching from the previous module stops a rebound control from reacting to that
                // module's channel changes.
                oldVm.Module.ChannelChanged -= new EventHandler(module_ChannelChanged);
            }

            SystemViewEntryViewModel vm = this.DataContext as SystemViewEntryViewModel;
            if (vm == null)
            {
                return;
            }

            // The handler is added on every DataContext change and removed from the earlier
            // module above; it always reads the current DataContext.
            vm.Module.ChannelChanged += new EventHandler(module_ChannelChanged);
            // The handler is called directly so the image matches the new module at once instead
            // of waiting for its first channel change; sender and null args are not read.
            module_ChannelChanged(this, null);


        }

        void module_ChannelChanged(object sender, EventArgs e)
        {
            // Uses the current DataContext rather than sender, so it always shows the module that
            // is bound now.
            SystemViewEntryViewModel vm = this.DataContext as SystemViewEntryViewModel;
            if (vm == null)
            {
                return;
            }

            moduleImage.Source = ImageManager.GetImageFromModule(vm.Module);
        }
    }

    /// <summary>
    /// Converter for ModulePropertyDiagnosis
    /// </summary>
    public class DiagnosisConverter : IMultiValueConverter
    {
        /// <summary>
        /// Method from interface IMultiValueConverter. Change the parameters to get the new string for the combination
        /// of the objects in the IMultiValue which describes the possible diagnosis error of a module
        /// </summary>
        /// <param name="values">The second value is the module the diagnosis belongs to</param>
        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Only values[1] is read here; if it is not a ModuleInstance, for example while
            // bindings are still unset, the text is empty.
            ModuleInstance module = values[1] as ModuleInstance;

            if (module == null)
            {
                return "";
            }
            StringBuilder sb = new StringBuilder();


            // An ErrorNumber of 0 means no module diagnosis; numbers below 127 are labelled
            // Warning and 127 or above Error, so 130 with no matching code gives "Unknown (Error
            // #130)".
            if (module.Diagnosis.ErrorNumber != 0)
            {
                CPXIniError moduleError = module.IniParser.ErrorCodes.FirstOrDefault(x => x.Id == module.Diagnosis.ErrorNumber);
                // The cast to object gives both branches of the conditional a common type; {0}
                // then uses Messages' ToString.
                sb.Append(String.Format("{0} ({1} #{2})", moduleError != null ? (object)moduleError.Messages : "Unknown", module.Diagnosis.ErrorNumber < 127 ? "Warning" : "Error", module.Diagnosis.ErrorNumber));
            }


            // Input channels are listed before output channels.
            AddChannelDiagnosis(sb, module.ChannelSettings.ForceIChannels, module.IniParser.ErrorCodes, true);
            AddChannelDiagnosis(sb, module.ChannelSettings.ForceOChannels, module.IniParser.ErrorCodes, false);

            return sb.ToString();
        }

        private void AddChannelDiagnosis(StringBuilder sb, IEnumerable<IOChannel> channels, List<CPXIniError> errorCodes, bool isInputChannel)
        {
            foreach (IOChannel channel in channels)
            {
                if (channel.Diagnosis != 0)
                {
                    // The newline only separates entries, so without a module error the text has
                    // no leading line break.
                    if (sb.Length > 0)
                    {
                        sb.Append("\n");
                    }
                    CPXIniError error = null;
                    // When several codes share an id, the first one in the list is used.
                    if (errorCodes.Any(x => x.Id == channel.Diagnosis))
                    {
                        error = errorCodes.First(x => x.Id == channel.Diagnosis);
                    }
                    // For example, input channel 3 with diagnosis 5 and no matching code gives
                    // "I3: Unknown (Warning #5)".
                    sb.Append(String.Format("{0}{1}: {2} ({3} #{4})", isInputChannel ? "I" : "O", channel.ChannelNumber, error != null ? error.Messages.ToString() : "Unknown", channel.Diagnosis < 127 ? "Warning" : "Error", channel.Diagnosis));
                }
            }
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            // The binding is one-way; writing back is not supported.
            throw new NotSupportedException();
        }
    }

    public class OutputsDefaultConverter : IMultiValueConverter
    {
        #region IMultiValueConverter Members


        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            // Unlike DiagnosisConverter, this one reads the module from values[0].
            ModuleInstance module = values[0] as ModuleInstance;
            if (module == null)
            {
                return "";
            }
            // Output values 1, 0 and 255 give "1.0.255"; with no output channels the result is an
            // empty string.
            return String.Join<UInt64>(".", module.ChannelSettings.ForceOChannels.Select(x => x.Value));
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
        #endregion
    }
}
