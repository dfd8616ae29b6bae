using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Zallevia.Commissioning.Common.UI.WPF.Helpers;
using Zallevia.Commissioning.PlugInEssentials.Interfaces.Base.CustomEventArgs;
using Zallevia.Commissioning.PlugInEssentials.Interfaces.DataModel;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.CustomDialogs.Base;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.CustomDialogs.ParametersComparisonDialog.Enumerations;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Localization;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.Base.Controls.AdditionalConnectingInformationControl;
using Zallevia.SuiteUI.Contract.Dialog;

namespace Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.CustomDialogs.ParametersComparisonDialog.ViewModels
{
    /// <summary>
    /// The parameters compare dialog view model
    /// </summary>
    public class ParametersComparisonDialogViewModel : DialogViewModelBase
    {
        private AdditionalConnectingInformationControlViewModel _additionalConnectingInformationViewModel;
        private bool _hasParameterThatAreNotPresentInFirmware;
        private bool _isLoading;
        private ObservableCollection<IParameterComparisonEntry> _differencesBetweenProjectAndOnline;
        private ObservableCollection<IParameterComparisonEntry> _parameterThatAreNotPartOfFirmware;
        private bool _showHeaders;

        /// <summary>
        /// Initializes a new instance of the <see cref="ParametersComparisonDialogViewModel"/> class.
        /// </summary>
        public ParametersComparisonDialogViewModel()
        {
            // All three commands turn off identify before finishing, so the device stops
            // identifying whichever way the dialog is left.
            ReadCommand = new RelayCommand(d =>
            {
                if (AdditionalConnectingInformationViewModel != null)
                {
                    AdditionalConnectingInformationViewModel.IdentifyEnabled = false;
                }
                // The result value travels in the ObjectEventArgs; the base dialog forwards it
                // through Finished only if not already closed.
                InvokeFinished(new ObjectEventArgs(ParametersComparisonDialogResultValue.Read));
            });

            WriteCommand = new RelayCommand(d =>
            {
                if (AdditionalConnectingInformationViewModel != null)
                {
                    AdditionalConnectingInformationViewModel.IdentifyEnabled = false;
                }
                InvokeFinished(new ObjectEventArgs(ParametersComparisonDialogResultValue.Write));
            });

            CancelCommand = new RelayCommand(d =>
            {
                if (AdditionalConnectingInformationViewModel != null)
                {
                    AdditionalConnectingInformationViewModel.IdentifyEnabled = false;
                }
                // Cancel reports Abort, not a separate cancel value.
                InvokeFinished(new ObjectEventArgs(ParametersComparisonDialogResultValue.Abort));
            });
        }

        /// <summary>
        /// Gets the additional connecting information view model.
        /// </summary>
        /// <value>
        /// The additional connecting information view model.
        /// </value>
        public AdditionalConnectingInformationControlViewModel AdditionalConnectingInformationViewModel
        {
            get => _additionalConnectingInformationViewModel;
            private set
            {
                _additionalConnectingInformationViewModel = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Gets a value indicating whether this instance is loading.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is loading; otherwise, <c>false</c>.
        /// </value>
        public bool IsLoading
        {
            get => _isLoading;
            private set
            {
                _isLoading = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Gets the write command.
        /// </summary>
        /// <value>
        /// The write command.
        /// </value>
        public RelayCommand WriteCommand { get; }

        /// <summary>
        /// Gets the read command.
        /// </summary>
        /// <value>
        /// The read command.
        /// </value>
        public RelayCommand ReadCommand { get; }

        /// <summary>
        /// Gets the cancel command.
        /// </summary>
        /// <value>
        /// The cancel command.
        /// </value>
        public RelayCommand CancelCommand { get; }

        #region DialogViewModelBase

        /// <summary>
        /// Gets the icon.
        /// </summary>
        /// <value>
        /// The icon.
        /// </value>
        public override DialogIcon Icon => DialogIcon.Question;

        /// <summary>
        /// Gets the dialog style.
        /// </summary>
        /// <value>
        /// The dialog style.
        /// </value>
        public override DialogStyle DialogStyle => DialogStyle.Default;

        /// <summary>
        /// Gets the title.
        /// </summary>
        /// <value>
        /// The title.
        /// </value>
        public override string Title => LocalizedTexts.CompareDialogTitle;

        /// <summary>
        /// Gets the text.
        /// </summary>
        /// <value>
        /// The text.
        /// </value>
        public string Text => HasParameterThatAreNotPresentInFirmware
            ? LocalizedTexts.CompareDialogTextWithMissingParameters
            : LocalizedTexts.CompareDialogText;
        #endregion

        /// <summary>
        ///     Gets or sets a value indicating whether this instance has parameter that are not present in firmware.
        /// </summary>
        /// <value>
        ///     <c>true</c> if this instance has parameter that are not present in firmware; otherwise, <c>false</c>.
        /// </value>
        public bool HasParameterThatAreNotPresentInFirmware
        {
            get => _hasParameterThatAreNotPresentInFirmware;
            private set
            {
                _hasParameterThatAreNotPresentInFirmware = value;
                OnPropertyChanged();

                // Ensure title and text are udpated
                OnPropertyChanged(nameof(Title));
                // Text depends on HasParameterThatAreNotPresentInFirmware, so it must be raised
                // here to refresh the binding.
                OnPropertyChanged(nameof(Text));

                // Renew conditions
                WriteCommand?.InvalidateCanExecuteAsync();

                // The command state is refreshed because it may depend on missing parameters.
                ReadCommand?.InvalidateCanExecuteAsync();
            }
        }

        /// <summary>
        ///     between project and online
        /// </summary>
        /// <value>
        ///     Der zwischen Projektierung und Online-Gerät unterschiedliche Parameter.
        /// </value>
        public ObservableCollection<IParameterComparisonEntry> DifferencesBetweenProjectAndOnline
        {
            get => _differencesBetweenProjectAndOnline;
            private set
            {
                _differencesBetweenProjectAndOnline = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        ///     Gets or sets the parameter that are not part of firmware.
        /// </summary>
        /// <value>
        ///     The parameter that are not part of firmware.
        /// </value>
        public ObservableCollection<IParameterComparisonEntry> ParameterThatAreNotPartOfFirmware
        {
            get => _parameterThatAreNotPartOfFirmware;
            private set
            {
                _parameterThatAreNotPartOfFirmware = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        ///     Gets a value indicating whether [show headers].
        /// </summary>
        /// <value>
        ///     <c>true</c> if [show headers]; otherwise, <c>false</c>.
        /// </value>
        public bool ShowHeaders
        {
            get => _showHeaders;
            private set
            {
                _showHeaders = value;
                OnPropertyChanged();
            }
        }

        protected override void DisposeManaged()
        {
            base.DisposeManaged();

            // The child view model is created in InitializeData and owned by this view model.
            AdditionalConnectingInformationViewModel?.Dispose();
        }

        /// <summary>
        /// Initializes the data.
        /// </summary>
        /// <param name="parameterComparisonEntries">The parameter comparison entries.</param>
        /// <param name="deviceName">Name of the device.</param>
        /// <param name="deviceType">Type of the device.</param>
        /// <param name="ipAddress">The ip address.</param>
        /// <param name="productKey">The product key.</param>
        /// <param name="firmwareVersion">The firmware version.</param>
        /// <param name="versionInfo">The version information.</param>
        /// <param name="setIdentifyStateAction">The action which sets the identify state.</param>
        public void InitializeData(
            IEnumerable<IParameterComparisonEntry> parameterComparisonEntries,
            string deviceName,
            string deviceType,
            string ipAddress,
            string productKey,
            string firmwareVersion,
            Version versionInfo,
            Action<bool> setIdentifyStateAction)
        {
            // Setup device parameter information
            AdditionalConnectingInformationViewModel = new AdditionalConnectingInformationControlViewModel(
                deviceName,
                deviceType,
                ipAddress,
                productKey,
                firmwareVersion,
                versionInfo,
                setIdentifyStateAction);

            // With null entries only the device information is set; the lists, headers and loading
            // flag stay unchanged.
            if (parameterComparisonEntries == null)
            {
                return;
            }

            IsLoading = true;

            // Materialized once so the several queries below do not enumerate the source
            // repeatedly.
            parameterComparisonEntries = parameterComparisonEntries.ToList();

            // Determine headers
            var headerTexts = parameterComparisonEntries.Select(x => x.Header?.Text).Distinct().ToList();

            // Headers are shown only when entries come from more than one header text; null header
            // texts count as one distinct value. For example, texts A, A, B give two distinct
            // values and headers are shown.
            if (headerTexts.Count > 1)
            {
                ShowHeaders = true;
            }

            // With no entries the count is zero and ShowHeaders keeps its previous value.
            if (headerTexts.Count == 1)
            {
                ShowHeaders = false;
            }


            // Cleared first so bindings drop the old lists before the new data is set.
            DifferencesBetweenProjectAndOnline = null;
            ParameterThatAreNotPartOfFirmware = null;


            var entriesWithMissingParameters =
                parameterComparisonEntries.Where(x => x.IsNotInHighestPriorityDefinition).ToList();
            // Setting this before filling the lists updates Text and the command states first.
            HasParameterThatAreNotPresentInFirmware = entriesWithMissingParameters.Any();

            // This list holds the entries that are present in firmware; missing ones are listed separately.
            DifferencesBetweenProjectAndOnline = new ObservableCollection<IParameterComparisonEntry>(
                parameterComparisonEntries.Where(x => !x.IsNotInHighestPriorityDefinition));

            if (HasParameterThatAreNotPresentInFirmware)
            {
                // Left null when no entry is missing, so the view can hide that section.
                ParameterThatAreNotPartOfFirmware = new ObservableCollection<IParameterComparisonEntry>(entriesWithMissingParameters);
            }

            // IsLoading is reset only on the normal path; an exception above leaves it true.
            IsLoading = false;
        }
    }
}
