/*
 * Adapts a single device parameter for WPF binding. Most properties read straight through to the
 * wrapped IParameter and return null, false or a default value when it is absent.
 * HandlePropertyChanged receives the parameter's change notifications and raises them again under
 * the wrapper's own property names, spreading one change to every wrapper property that depends on
 * it. Value edits arrive through the combo-box and check-box handlers and the RelayCommands built
 * in Init. The commands queue their work on one chained task, so applies and resets run one after
 * another. A re-entrancy counter stops the common-bindable-value selection logic from writing its
 * own text back into the parameter.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using Zallevia.Commissioning.Common;
using Zallevia.Commissioning.Common.Interfaces.Types;
using Zallevia.Commissioning.Common.Types;
using Zallevia.Commissioning.Common.UI.WPF;
using Zallevia.Commissioning.Common.UI.WPF.AttachedAdornerFeatures.Interfaces;
using Zallevia.Commissioning.Common.UI.WPF.Helpers;
using Zallevia.Commissioning.Common.UI.WPF.Interfaces.Controls.ListGroupingBaseControl.Headers;
using Zallevia.Commissioning.Common.ValueHandling.IssueHandling;
using Zallevia.Commissioning.DataModel.Interfaces;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters.Parameter;
using Zallevia.Commissioning.DataModel.Localization;
using Zallevia.Commissioning.DataModel.Parameters.Parameter;
using Zallevia.Commissioning.DataModel.UI.WPF.Enumerations;
using Zallevia.Commissioning.DataModel.UI.WPF.ExternalSourceResolver;
using Zallevia.Commissioning.DataModel.UI.WPF.Interfaces;
using Zallevia.ProductDefinition.Interfaces;
using Zallevia.ProductDefinition.Interfaces.Addresses;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.UnionDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ParameterDefinition.AdditionalAttributes;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.PhysicalQuantityDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.DataTypeDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.DataTypeDefinition.AdditionalDefinitions;
using Zallevia.ProductDefinition.UI.WPF.Controls;
namespace Zallevia.Commissioning.DataModel.UI.WPF.Wrappers
{
    /// <summary>
    /// View model for one IParameter. It holds a reference to the parameter and subscribes to its
    /// PropertyChanged from the Parameter setter until DisposeManaged clears it. It also keeps the
    /// UI-only state the parameter does not carry: the online flag, configured writability, the
    /// legal-possibilities override, notifications, expansion state, adorner view models and the
    /// cached warning and error snapshots used to suppress redundant notifications.
    /// </summary>
    [DebuggerDisplay("<ParameterWrapper> {Parameter.ParameterAddress}, {Name}: ObjectValue = {ObjectValue}")]
    public class ParameterWrapper : Zallevia.Commissioning.Common.UI.WPF.ViewModels.ViewModelBase, Zallevia.Commissioning.Common.UI.WPF.Interfaces.Controls.ListGroupingBaseControl.Headers.IsHeaderContentMarker, System.ComponentModel.INotifyPropertyChanged, Zallevia.ProductDefinition.Interfaces.IMergeResult, Zallevia.Commissioning.DataModel.Interfaces.ICalculable, Zallevia.Commissioning.DataModel.UI.WPF.Interfaces.IConfiguredWritableParameterWrapper, Zallevia.Commissioning.DataModel.UI.WPF.Interfaces.ParameterWrapperHandling.INotifiedParameterWrapper, Zallevia.Commissioning.DataModel.UI.WPF.Interfaces.IParameterViewerTemplateUser, Zallevia.Commissioning.DataModel.UI.WPF.Interfaces.IValueTemplateUser, Zallevia.Commissioning.DataModel.UI.WPF.Interfaces.ITemplateUserBase, Zallevia.Commissioning.DataModel.UI.WPF.Interfaces.IHasUserWritable, Zallevia.Commissioning.DataModel.UI.WPF.Interfaces.IValueFilteredItem, Zallevia.Commissioning.Common.UI.WPF.Controls.BaseFilterControl.ViewModels.IFilteredItem, Zallevia.Commissioning.DataModel.UI.WPF.Interfaces.IAdornerTemplateUser, Zallevia.Commissioning.Common.UI.WPF.Interfaces.IHaveErrorsAndWarnings, Zallevia.ProductDefinition.UI.WPF.Interfaces.INameFilteredItem, Zallevia.Commissioning.DataModel.UI.WPF.Interfaces.IUnitFilteredItem, Zallevia.ProductDefinition.UI.WPF.Interfaces.ISupportsReInitIcon, Zallevia.ProductDefinition.UI.WPF.Interfaces.ISupportsRebootIcon, Zallevia.ProductDefinition.UI.WPF.Interfaces.ISupportsStoreOnDeviceIcon, Zallevia.ProductDefinition.UI.WPF.Interfaces.IAddressFilteredItem, Zallevia.Commissioning.DataModel.UI.WPF.Interfaces.IParameterArrayGrouping, IParameterWrapperLegalPossibilitiesOverrides
    {
        // Guards _workerTask so that concurrent ExecuteTask callers each append their continuation
        // to the latest task and none is lost.
        private readonly object _workerTaskLock = new object();

        private IEnumerable<AdditionalActionWrapper> _additionalActionWrappers;

        private IEnumerable<IAttachedAdornerFeatureViewModel> _attachedFeatureViewModels;

        private IEnumerable<CommonBindableValue> _commonBindableValues;

        private bool _isConfiguredWritable = true;

        private bool _isDisabledByUser;

        private bool _isExpanded = true;
        private bool _isArrayExpanded;

        // Counter rather than flag so nested entries stay marked; while it is above zero the
        // BindableValueText setter does not write to the parameter and only re-raises its
        // notification.
        private int _isInUpdateCommonBindableValue;
        private bool _isProjectSaved;

        // When non-null this replaces the parameter's own LegalPossibilities; set only through
        // SetLegalPossibilitiesOverride, which checks the element type, and cleared by
        // ResetLegalPossibilitiesOverride.
        private IEnumerable _legalPossibilitiesOverride;

        private string _notificationHeader;

        private string _notificationText;

        private IParameter _parameter;

        // This field and the three below are snapshots taken at the end of Init and refreshed in
        // HandlePropertyChanged, so a notification is raised only when the recomputed value
        // actually differs.
        private AdornerOrderCriterion _previousAdornerOrderCriterion;

        private IEnumerable<IssueCause> _previousErrors;

        private bool _previousHasWarnings;
        private IEnumerable<IssueCause> _previousWarnings = Array.Empty<IssueCause>();

        private CommonBindableValue _selectedCommonBindableValue;

        private bool _showNotification;

        // Starts as an already-completed task so the first ExecuteTask continuation runs as soon
        // as it is scheduled.
        private Task _workerTask = Task.CompletedTask;

        // Raised after a command has applied text or reset the value, from inside the queued task
        // rather than on the thread that executed the command.
        public event EventHandler ValueChangedByUser;

        /// <summary>
        ///     Initializes a new instance of the <see cref="ParameterWrapper" /> class.
        /// </summary>
        /// <param name="parameter">The parameter to be wrapped.</param>
        /// <param name="externalSourcesResolver">The external sources resolver.</param>
        /// <exception cref="ArgumentNullException">parameter can not be null.</exception>
        /// <exception cref="ArgumentException">Is raised in case the parameter is already dispose</exception>
        public ParameterWrapper(
            IParameter parameter,
            IExternalSourcesResolver externalSourcesResolver = null)
        {
            // A disposed DisposableBase parameter is rejected; parameters not derived from
            // DisposableBase skip the disposal check.
            if (parameter == null) throw new ArgumentNullException(nameof(parameter));
            if (parameter is DisposableBase disposableBase && disposableBase.IsDisposed)
                throw new ArgumentException("parameter is disposed.");

            // The address is captured once and stays readable after DisposeManaged clears
            // Parameter.
            ParameterAddress = parameter.ParameterAddress;

            ExternalSourcesResolver = externalSourcesResolver;

            // Assigned through the setter, which subscribes HandlePropertyChanged; this must
            // precede Init because the commands' tooltip and the initial snapshots read Parameter.
            Parameter = parameter;

            Header = new ComponentAddressListGroupingControlHeader(parameter.ComponentAddress);

            Init();
        }

        /// <inheritdoc />
        public bool IsOnline
        {
            get;
            private set;
        }

        public bool ProjectIsEditedByUser => Parameter?.ProjectIsEditedByUser ?? false;

        public bool OnlineIsEditedByUser => Parameter?.OnlineIsEditedByUser ?? false;

        public bool SavedIsEditedByUser => Parameter?.SavedIsEditedByUser ?? false;

        public IExternalSourcesResolver ExternalSourcesResolver { get; }

        // Replacing the parameter unsubscribes the old instance before subscribing the new one, so
        // at most one parameter feeds this wrapper; assigning the same instance does nothing.
        public IParameter Parameter
        {
            get => _parameter;
            private set
            {
                if (_parameter == value)
                    return;

                Deregister(_parameter);
                _parameter = value;
                OnPropertyChanged(nameof(Parameter));
                Register(_parameter);
            }
        }

        public uint? MaxStringLength => Parameter?.MaxStringLength;

        // Only this overload checks for a missing parameter and returns default(TType); the other
        // conversion members below dereference Parameter directly and need it to be set.
        public virtual TType GetAs<TType>()
        {
            if (Parameter == null) return default(TType);
            return Parameter.GetAs<TType>();
        }

        public bool SetAs<TType>(TType value)
        {
            return Parameter.SetAs(value);
        }

        public virtual TType GetAsWithOffset<TType>()
        {
            return Parameter.GetAsWithOffset<TType>();
        }

        public bool SetAsWithOffset<TType>(TType value)
        {
            return Parameter.SetAsWithOffset(value);
        }

        public bool SetValueOf(ICalculable calculable)
        {
            return Parameter.SetValueOf(calculable);
        }

        public virtual Type ValueType => Parameter?.ValueType;

        /// <inheritdoc />
        public virtual SpecialTypeFormat SpecialTypeFormat => Parameter?.DataTypeDefinition?.GetSpecialTypeFormat() ?? default;

        /// <inheritdoc />
        public virtual object ObjectMinimum => Parameter?.ObjectMinimum;

        /// <inheritdoc />
        public virtual object ObjectMaximum => Parameter?.ObjectMaximum;

        /// <inheritdoc />
        public virtual object ObjectValue
        {
            get => Parameter?.ObjectValue;
            set
            {
                if (Parameter != null)
                    Parameter.ObjectValue = value;
            }
        }

        /// <inheritdoc />
        public virtual object ObjectDefault => Parameter?.ObjectDefault;

        /// <inheritdoc />
        public bool IsConfiguredWritable
        {
            // Part of the Locked rule: false locks the wrapper even when the parameter itself is
            // UI-writable.
            get => _isConfiguredWritable;
            set
            {
                // Returns early on an unchanged value; otherwise it notifies Locked and the
                // properties derived from it.
                if (value == _isConfiguredWritable)
                    return;

                _isConfiguredWritable = value;
                OnPropertyChanged(nameof(Locked));
                OnPropertyChanged(nameof(ActiveValueIsDifferent));
                OnPropertyChanged(nameof(StatusText));
                OnPropertyChanged(nameof(IsSafetyConfirmed));
                OnPropertyChanged(nameof(IsConfiguredWritable));
            }
        }

        public IParameterAddress ParameterAddress { get; }

        // The order matters: the new state is stored and pushed to the attached adorner view
        // models before the wrapper notifies IsOnline and its online-dependent properties, so
        // handlers see consistent values.
        public void InformOnlineStateChanged(bool isOnline)
        {
            IsOnline = isOnline;
            SetOnlineStateToAttachedFeatureViewModels(isOnline);
            OnPropertyChanged(nameof(IsOnline));
            OnlineStateChanged();
        }

        public void InformParameterValueTextCouldNotBeApplied(string infoText)
        {
            // The localized template receives the parameter address as its first placeholder and
            // the caller's text as the second, formatted with the current culture.
            var notificationText = string.Format(
                CultureInfo.CurrentCulture,
                Localization.Localization.LocalizedTexts.ParameterWrapperBaseParameterNotAppliedText,
                ParameterAddress,
                infoText);

            ShowToastNotification(Localization.Localization.LocalizedTexts.ParameterWrapperBaseErrorApplyingValueText, notificationText);
        }

        /// <inheritdoc />
        public void InformParameterValueCouldNotBeWritten(string infoText)
        {
            var notificationText = string.Format(
                CultureInfo.CurrentCulture,
                Localization.Localization.LocalizedTexts.ParameterWrapperBaseParameterNotWrittenText,
                ParameterAddress,
                infoText);

            ShowToastNotification(Localization.Localization.LocalizedTexts.ParameterWrapperBaseErrorWritingValueText, notificationText);
        }

        /// <inheritdoc />
        public void InformParameterApproximated(object originalValue, object approximatedValue)
        {
            // no implementation, e.g. user needs no information if the technological least significant bit, in online mode). might be overridden.
        }

        // The new view models immediately receive the current online state, since they may have
        // been created while the wrapper was already online.
        public void SetAttachedAdornerFeatureViewModel(IEnumerable<IAttachedAdornerFeatureViewModel> viewModels)
        {
            AttachedFeatureViewModels = viewModels;
            SetOnlineStateToAttachedFeatureViewModels(IsOnline);
        }

        public void InformDataModelSaved(bool isProjectSaved)
        {
            // The saved flag is set only when the data model was saved and the parameter is not
            // marked do-not-persist; a null do-not-persist value counts as false. Parameter must
            // be set here.
            IsProjectSaved = isProjectSaved && !Parameter.GetDoNotPersist().GetValueOrDefault();
        }

        public string NotificationText
        {
            get => _notificationText;
            set
            {
                _notificationText = value;
                OnPropertyChanged(nameof(NotificationText));
            }
        }

        public string NotificationHeader
        {
            get => _notificationHeader;
            set
            {
                _notificationHeader = value;
                OnPropertyChanged(nameof(NotificationHeader));
            }
        }

        public bool ShowNotification
        {
            get => _showNotification;
            private set
            {
                _showNotification = value;
                OnPropertyChanged(nameof(ShowNotification));
            }
        }

        public bool IsProjectSaved
        {
            get => _isProjectSaved;
            private set
            {
                _isProjectSaved = value;
                OnPropertyChanged(nameof(IsProjectSaved));
            }
        }

        public IEnumerable<IAttachedAdornerFeatureViewModel> AttachedFeatureViewModels
        {
            get => _attachedFeatureViewModels;
            private set
            {
                _attachedFeatureViewModels = value;
                OnPropertyChanged(nameof(AttachedFeatureViewModels));
            }
        }

        /// <inheritdoc />
        public bool MaximumIsDataTypeMaximum => Parameter?.MaximumIsDataTypeMaximum ?? false;

        /// <inheritdoc />
        public bool MinimumIsDataTypeMinimum => Parameter?.MinimumIsDataTypeMinimum ?? false;

        /// <inheritdoc />
        public RelayCommand LostFocusUpdateCommand { get; private set; }

        /// <inheritdoc />
        public RelayCommand EnterPressesCommand { get; private set; }

        /// <inheritdoc />
        public RelayCommand MinimumResetButtonCommand { get; private set; }

        /// <inheritdoc />
        public RelayCommand MaximumResetButtonCommand { get; private set; }

        /// <inheritdoc />
        public RelayCommand DefaultResetButtonCommand { get; private set; }

        public RelayCommand AdditionalMinimumResetButtonCommand { get; private set; }

        public RelayCommand AdditionalMaximumResetButtonCommand { get; private set; }

        public RelayCommand AdditionalDefaultResetButtonCommand { get; private set; }

        public RelayCommand LastSavedResetButtonCommand { get; private set; }

        public RelayCommand ActiveParameterValueResetButtonCommand { get; private set; }

        /// <inheritdoc />
        public AdornerOrderCriterion AdornerOrderCriterion
        {
            // Precedence: a missing parameter gives None, an invalid parameter gives Error even if
            // it also has warnings, and warnings alone give Warning.
            get
            {
                if (Parameter == null)
                    return AdornerOrderCriterion.None;

                if (!IsValid)
                    return AdornerOrderCriterion.Error;

                if (HasWarnings)
                    return AdornerOrderCriterion.Warning;

                return AdornerOrderCriterion.None;
            }
        }

        /// <inheritdoc />
        public bool IsDisabled => !(Parameter?.IsWritable ?? false) && !IsUserWritable && !IsOnline;

        /// <inheritdoc />
        public bool IsDisabledByUser
        {
            get => _isDisabledByUser;
            set
            {
                _isDisabledByUser = value;
                OnPropertyChanged(nameof(IsDisabledByUser));
            }
        }

        public bool HasExternalMapping => Parameter?.HasExternalMapping ?? false;

        public IEnumerable<IGrouping<string, ITechnologyTypeSpecificParameterMappingDefinition>> ExternalMappings =>
            Parameter?.ExternalMappings;

        // This and the two sibling checks are true only when the parameter is flagged as
        // configuration for external sources and the resolver reports that its keys include that
        // source type; with no resolver the result is false.
        public bool IsProfinetConfigurationParameter =>
            Parameter?.IsConfigurationForExternalSources == true &&
            ExternalSourcesResolver?.ResolveExternalSourceContainsProfinet(
                Parameter?.ConfigurationForExternalSourceKeys) == true;

        public bool IsEtherCatConfigurationParameter =>
            Parameter?.IsConfigurationForExternalSources == true &&
            ExternalSourcesResolver?.ResolveExternalSourceContainsEtherCat(
                Parameter?.ConfigurationForExternalSourceKeys) == true;

        public bool IsEthernetIpConfigurationParameter =>
            Parameter?.IsConfigurationForExternalSources == true &&
            ExternalSourcesResolver?.ResolveExternalSourceContainsEthernetIp(
                Parameter?.ConfigurationForExternalSourceKeys) == true;

        /// <inheritdoc />
        public virtual IEnumerable<IssueCause> Warnings => Parameter?.Warnings;

        /// <inheritdoc />
        public virtual bool HasWarnings => Parameter?.HasWarnings == true;

        /// <inheritdoc />
        public virtual bool IsValid => Parameter?.IsValid == true;

        /// <inheritdoc />
        public virtual IDataTypeDefinition DataTypeDefinition => Parameter?.DataTypeDefinition;

        /// <inheritdoc />
        public virtual string BindableValueText
        {
            get => Parameter?.BindableValueText;
            set
            {
                // Writes reach the parameter only when one is present and no selection update is
                // running; in every other case the text is discarded and a change notification is
                // raised on a thread-pool task so bound controls re-read the parameter's current
                // text.
                if (Parameter != null && _isInUpdateCommonBindableValue == 0)
                    Parameter.BindableValueText = value;
                else
                    Task.Run(() => OnPropertyChanged(nameof(BindableValueText)));
            }
        }

        public bool ValueIsCurrentDefaultValue
        {
            get
            {
                // When an additional default exists it is the value compared against, not the
                // regular default. Parameter must be set.
                if (AdditionalDefaultExists)
                    return Parameter.IsValueEquivalentTo(ObjectAdditionalDefault);

                return Parameter.IsValueEquivalentTo(ObjectDefault);
            }
        }

        public ValueContainerType ValueContainerType => ValueContainerType.Parameter;

        /// <inheritdoc />
        public virtual bool IsWritable => Parameter?.IsWritable == true;

        /// <inheritdoc />
        public string ValueInHexText => Parameter?.ValueInHexText;

        /// <inheritdoc />
        public string AddressString => Parameter?.ParameterAddress?.ToString();

        /// <inheritdoc />
        public virtual bool IsUserWritable => Parameter?.IsUserWritable == true;

        /// <inheritdoc />
        public bool ReInitIconVisible => (Parameter?.GetReInitGroup()?.Type == "DefaultReInit") && IsUserWritable;

        /// <inheritdoc />
        public bool RebootIconVisible => (Parameter?.GetReInitGroup()?.Type == "Reboot") && IsUserWritable;

        /// <inheritdoc />
        public bool StoreOnDeviceIconVisible => (Parameter?.GetReInitGroup()?.Type == "StoreOnDevice") && IsUserWritable;

        /// <inheritdoc />
        public bool IsSafetyParameter => Parameter?.GetAdvancedSafetyParameterDefinition() is (true, _);

        /// <inheritdoc />
        public bool HasConflict => (Parameter as IMergeResult)?.HasConflict == true;

        public bool IsOnlyInHighestPriorityDefinition => (Parameter as IMergeResult)?.IsOnlyInHighestPriorityDefinition == true;

        public bool IsNotInHighestPriorityDefinition => (Parameter as IMergeResult)?.IsNotInHighestPriorityDefinition == true;

        /// <inheritdoc />
        public virtual bool ActiveValueIsDifferent => Parameter?.ActiveValueIsDifferent == true && !Locked && IsOnline;

        /// <inheritdoc />
        public virtual bool IsSafetyConfirmed => Parameter?.ActiveValueIsDifferent == false && IsSafetyParameter &&
                                                 !Locked && IsOnline;

        /// <inheritdoc />
        public string StatusText
        {
            get
            {
                // Invalid wins over the active-value comparison, so an invalid parameter always
                // shows the error text.
                if (!IsValid)
                    return Localization.Localization.LocalizedTexts.ParameterWrapperErrorText;

                return ActiveValueIsDifferent ? Localization.Localization.LocalizedTexts.ParameterWrapperPreparedActiveValueChangedText : Localization.Localization.LocalizedTexts.ParameterWrapperActivedValueOnDeviceText;
            }
        }

        /// <inheritdoc />
        public bool IsStatusTextVisible => IsSafetyParameter && (IsOnline || !IsValid);

        public bool IsSafetyCrc => Parameter?.GetAdvancedSafetyCrcDefinition() is (true, _);

        public string GetObjectValueAsBitString()
        {
            return Parameter?.GetObjectValueAsBitString();
        }

        public string GetBindableValueShortText()
        {
            return Parameter?.GetBindableValueShortText();
        }

        // Single point where the UI event handlers write a value; derived classes can override it
        // to change how such values are stored.
        protected virtual void SetObjectValueFromCallMethodAction(object objectValue)
        {
            ObjectValue = objectValue;
        }

        /// <inheritdoc />
        public void OnEnumSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Ignores events from combo boxes whose DataContext is WPF's disconnected placeholder
            // or another item, so a recycled container cannot write into this parameter.
            if (sender is not ComboBox comboBox ||
                comboBox.DataContext == BindingOperations.DisconnectedSource ||
                comboBox.DataContext != this)
            {
                return;
            }

            // Proceeds only for enum types, or for unions whose currently selected member type is
            // an enum.
            if (DataTypeDefinition is not IEnumDataTypeDefinition && DataTypeDefinition is not IUnionDataTypeDefinition)
                return;

            if (DataTypeDefinition is IUnionDataTypeDefinition && SelectedUnionDataTypeDefinition is not IEnumDataTypeDefinition)
                return;

            if (e?.AddedItems == null || e.AddedItems.Count == 0)
                return;

            // The parameter is marked as edited by the user before the value is set.
            if (Parameter != null)
                Parameter.IsEditedByUser = true;

            // Takes the first added item. Cast throws InvalidCastException if the items are not
            // EnumEntry.
            SetObjectValueFromCallMethodAction(e.AddedItems?.Cast<EnumEntry>().FirstOrDefault());

            // Reuses the lost-focus command with no argument, which skips its combo-box branch and
            // only queues the apply and the ValueChangedByUser event.
            LostFocusUpdateCommand?.Execute(null);
        }

        /// <inheritdoc />
        public void OnBoolChecked(object sender, RoutedEventArgs e)
        {
            // The focus requirement means the handler acts only when the check box has keyboard
            // focus; a change made while it is unfocused is ignored.
            if (sender is not CheckBox checkBox ||
                checkBox.DataContext == BindingOperations.DisconnectedSource ||
                checkBox.DataContext != this ||
                !checkBox.IsFocused)
                return;

            // Acts only for bool values, or for unions whose selected member type is bool.
            if (ValueType != typeof(bool) && DataTypeDefinition is not IUnionDataTypeDefinition)
                return;

            if (DataTypeDefinition is IUnionDataTypeDefinition && SelectedUnionDataTypeDefinition.Type != typeof(bool))
                return;

            if (Parameter != null)
                Parameter.IsEditedByUser = true;

            SetObjectValueFromCallMethodAction(true);

            LostFocusUpdateCommand?.Execute(null);
        }

        /// <inheritdoc />
        public void OnBoolUnchecked(object sender, RoutedEventArgs e)
        {
            // Same guards as OnBoolChecked; the only difference is that false is written.
            if (sender is not CheckBox checkBox ||
                checkBox.DataContext == BindingOperations.DisconnectedSource ||
                checkBox.DataContext != this ||
                !checkBox.IsFocused)
                return;

            if (ValueType != typeof(bool) && DataTypeDefinition is not IUnionDataTypeDefinition)
                return;

            if (DataTypeDefinition is IUnionDataTypeDefinition && SelectedUnionDataTypeDefinition.Type != typeof(bool))
                return;

            if (Parameter != null)
                Parameter.IsEditedByUser = true;

            SetObjectValueFromCallMethodAction(false);

            LostFocusUpdateCommand?.Execute(null);
        }

        /// <inheritdoc />
        public void OnCommonBindableValueSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // An added item that belongs to this wrapper copies its text into BindableValueText; a
            // null item or one from another wrapper only re-raises the text notification so the
            // combo box shows the parameter's text again.
            var addedItem = e?.AddedItems?.Cast<CommonBindableValue>().FirstOrDefault();
            if (addedItem is not null && addedItem.Parent == this)
            {
                // Update parent bindable value text
                BindableValueText = addedItem.BindableValueText;
            }
            else
            {
                Task.Run(() => OnPropertyChanged(nameof(BindableValueText)));
            }

            if (addedItem is null)
            {
                Task.Run(() => OnPropertyChanged(nameof(BindableValueText)));
            }
            else if (addedItem.Parent == this)
            {
                // Update parent bindable value text
                BindableValueText = addedItem.BindableValueText;
            }
        }

        /// <inheritdoc />
        public void OnCommonBindableValueKeyUp(object sender, KeyEventArgs e)
        {
            // Any key other than Return, including a null event, copies the combo box's current
            // text into BindableValueText as it is typed. The cast throws if the sender is not a
            // ComboBox.
            if (e?.Key != Key.Return)
            {
                var comboBox = (ComboBox)sender;
                BindableValueText = comboBox.Text;
            }
            else
            {
                // Return only refreshes the displayed text here; the text is not applied from this
                // handler.
                Task.Run(() => OnPropertyChanged(nameof(BindableValueText)));
            }
        }

        /// <inheritdoc />
        public Color OverlayIconColor => Parameter?.OverlayIconColor ?? default;

        /// <inheritdoc />
        public string OverlayIconKey => Parameter?.OverlayIconKey;

        /// <inheritdoc />
        public string OverlayIconInfoText => Parameter?.OverlayIconInfoText;

        /// <inheritdoc />
        public bool IsUserReadable => Parameter?.IsUserReadable == true;

        public IDataTypeDefinition SelectedUnionDataTypeDefinition
        {
            get => Parameter?.SelectedUnionDataTypeDefinition;
            set
            {
                if (Parameter != null)
                    Parameter.SelectedUnionDataTypeDefinition = value;
            }
        }

        public IEnumerable<IDataTypeDefinition> UnionDataTypeDefinitions => Parameter?.UnionDataTypeDefinitions;

        /// <inheritdoc />
        public virtual bool Locked => Parameter != null && (!Parameter.IsUIWritable || !IsConfiguredWritable);

        /// <inheritdoc />
        public virtual IEnumerable<IssueCause> Errors => Parameter?.Errors;

        /// <inheritdoc />
        public string ActiveParameterValueText => Parameter?.ActiveParameterValueText;

        /// <inheritdoc />
        public string DataTypeText => Parameter?.DataTypeDefinition?.Name.DefaultValue;

        /// <inheritdoc />
        public string Name => Parameter?.Name.Value;

        /// <inheritdoc />
        public string Description
        {
            get
            {
                // When disabled, the localized live-value note is appended after a blank line.
                if (IsDisabled)
                    return Parameter?.Description.Value + "\n\n" + Localization.Localization.LocalizedTexts.ParameterWrapperIsOnlyLiveValueText;

                return Parameter?.Description.Value;
            }
        }

        public virtual object ObjectLastSavedValue => Parameter?.SavedValue;

        public object ObjectActiveParameterValue => Parameter?.ObjectActiveParameterValue;

        /// <inheritdoc />
        public virtual string MinimumText => Parameter?.MinimumText;

        /// <inheritdoc />
        public virtual string MaximumText => Parameter?.MaximumText;

        /// <inheritdoc />
        public virtual string DefaultText => Parameter?.DefaultText;

        public virtual object ObjectAdditionalMinimum => Parameter?.ObjectAdditionalMinimum;

        public virtual object ObjectAdditionalMaximum => Parameter?.ObjectAdditionalMaximum;

        public virtual object ObjectAdditionalDefault => Parameter?.ObjectAdditionalDefault;

        public virtual string AdditionalMinimumText => Parameter?.AdditionalMinimumText;

        public virtual string AdditionalMaximumText => Parameter?.AdditionalMaximumText;

        public virtual string AdditionalDefaultText => Parameter?.AdditionalDefaultText;

        // Masks the saved text with a fixed run of dots when the data type is named password and
        // saved text exists, and passes a null text through unmasked.
        public virtual string LastSavedValueText =>
            Parameter?.DataTypeDefinition.Name == (LocalizedString)"password" && Parameter?.LastSavedValueText != null
                ? "●●●●●●●●"
                : Parameter?.LastSavedValueText;

        /// <inheritdoc />
        public virtual IEnumerable LegalPossibilities => _legalPossibilitiesOverride ?? Parameter?.LegalPossibilities;

        /// <inheritdoc />
        public string ShortName => Parameter?.ShortName.HasTranslationFor(CultureInfo.CurrentUICulture) == true
            ? Parameter?.ShortName.GetValue(CultureInfo.CurrentUICulture)
            : Name;

        public bool HasCommonBindableValues => Parameter?.HasCommonBindableValues == true;

        public CommonBindableValue SelectedCommonBindableValue
        {
            get => _selectedCommonBindableValue;
            set
            {
                // Reassigning an equal value is ignored, so neither the apply nor the notification
                // repeats.
                if (Equals(_selectedCommonBindableValue, value))
                    return;

                _selectedCommonBindableValue = value;
                // A value with text pushes its ToString result into BindableValueText and applies
                // it. When this runs from UpdateSelectedCommonBindableValue the counter is raised,
                // so the setter does not write the text, but ApplyBindableValueText still runs.
                if (_selectedCommonBindableValue?.BindableValueText != null)
                {
                    BindableValueText = _selectedCommonBindableValue.ToString();
                    ApplyBindableValueText();
                }

                OnPropertyChanged(nameof(SelectedCommonBindableValue));
            }
        }

        public IEnumerable<CommonBindableValue> CommonBindableValues
        {
            get => _commonBindableValues;
            private set
            {
                // Skips an identical reference or an element-wise equal sequence, so rebuilding
                // the same values does not reset the selection or notify.
                if (Equals(value, _commonBindableValues) ||
                    value != null &&
                    _commonBindableValues != null &&
                    value.SequenceEqual(_commonBindableValues))
                    return;

                _commonBindableValues = value;
                // The selection is reconciled with the current text before the collection change
                // is announced.
                UpdateSelectedCommonBindableValue();

                OnPropertyChanged(nameof(CommonBindableValues));
            }
        }

        /// <inheritdoc />
        public IComponentAddress ComponentAddress => Parameter?.ComponentAddress;

        /// <inheritdoc />
        public IParameterArrayAddress ParameterArrayAddress => Parameter?.ParameterArrayAddress;

        public bool IsArrayHeader => false;

        public bool AdditionalDefaultExists => (Parameter as IHasAdditionalDefault)?.AdditionalDefaultExists == true;

        /// <inheritdoc />
        public IAddress Address => Parameter?.ParameterAddress;

        /// <inheritdoc />
        public bool IsEditedByUser => Parameter?.IsEditedByUser == true;

        public IEnumerable<AdditionalActionWrapper> AdditionalActionWrappers
        {
            get => _additionalActionWrappers;
            private set
            {
                _additionalActionWrappers = value;
                OnPropertyChanged(nameof(AdditionalActionWrappers));
            }
        }

        /// <inheritdoc />
        public virtual string Unit => Parameter?.Unit;

        public bool IsHeader => false;

        public IListGroupingControlHeader Header { get; }

        public bool IsExpanded
        {
            get => _isExpanded;
            set
            {
                _isExpanded = value;
                OnPropertyChanged(nameof(IsExpanded));
            }
        }

        public bool IsArrayExpanded
        {
            // show everything for elements without an array (e.g., LkLengthSoftwareLimitPis)
            get => _isArrayExpanded || ParameterArrayAddress == null;
            set
            {
                _isArrayExpanded = value;
                OnPropertyChanged(nameof(IsArrayExpanded));
            }
        }

        // The collection is copied to a local before the null check so that a concurrent
        // reassignment cannot change it between the check and the loop.
        private void SetOnlineStateToAttachedFeatureViewModels(bool isOnline)
        {
            var attachedFeatureViewModels = AttachedFeatureViewModels;
            if (attachedFeatureViewModels != null)
            {
                foreach (var attachedFeatureViewModel in attachedFeatureViewModels)
                {
                    attachedFeatureViewModel.IsOnline = isOnline;
                }
            }
        }

        /// <summary>
        ///     Executes the task in a manner that tasks are run subsequently.
        /// </summary>
        /// <param name="action">The action to be executed.</param>
        protected void ExecuteTask(Action<Task> action)
        {
            lock (_workerTaskLock)
            {
                // Each action becomes a continuation of the previous one, so queued applies and
                // resets run strictly in order. ContinueWith with default options runs even when
                // the previous task faulted, so one failing action does not block later ones. The
                // action receives the previous task as its argument. Outside a running task
                // TaskScheduler.Current is the default thread-pool scheduler.
                _workerTask = _workerTask?.ContinueWith(action, TaskScheduler.Current);
            }
        }

        /// <summary>
        ///     Shows the toast notification to the user.
        /// </summary>
        /// <param name="notificationHeader">The notification header.</param>
        /// <param name="notificationText">The notification text.</param>
        public void ShowToastNotification(string notificationHeader, string notificationText)
        {
            NotificationHeader = notificationHeader;
            NotificationText = notificationText;
            ShowNotification = true;

            // The toast is hidden on a thread-pool thread three seconds later; the caller is not
            // blocked.
            Task.Run(SleepTask);
        }

        private void SleepTask()
        {
            Thread.Sleep(3000);
            ShowNotification = false;
        }

        // Notifies every property that reads IsOnline, so bindings refresh after the online state
        // changes.
        private void OnlineStateChanged()
        {
            OnPropertyChanged(nameof(IsDisabled));
            OnPropertyChanged(nameof(Description));
            OnPropertyChanged(nameof(IsStatusTextVisible));
            OnPropertyChanged(nameof(ActiveValueIsDifferent));
            OnPropertyChanged(nameof(ActiveParameterValueText));
            OnPropertyChanged(nameof(ObjectActiveParameterValue));
            OnPropertyChanged(nameof(IsSafetyConfirmed));
        }

        /// <inheritdoc />
        public virtual TTarget GetAs<TTarget>(IPhysicalUnitDefinition targetDefinition)
        {
            return Parameter.GetAs<TTarget>(targetDefinition);
        }

        /// <inheritdoc />
        public bool SetAs<TValue>(TValue value, IPhysicalUnitDefinition valueDefinition)
        {
            return Parameter.SetAs(value, valueDefinition);
        }

        /// <inheritdoc />
        public virtual TTarget GetAsWithOffset<TTarget>(IPhysicalUnitDefinition targetDefinition)
        {
            return Parameter.GetAsWithOffset<TTarget>(targetDefinition);
        }

        /// <inheritdoc />
        public bool SetAsWithOffset<TValue>(TValue value, IPhysicalUnitDefinition valueDefinition)
        {
            return Parameter.SetAsWithOffset(value, valueDefinition);
        }

        private void UpdateSelectedCommonBindableValue()
        {
            // If there are no values, there is nothing to update
            if (CommonBindableValues?.Any() != true)
                return;

            // Only the parameter itself is able to select a common bindable value
            if (Parameter?.IsEditedByUser ?? true)
                return;

            // Handle it in the UI thread
            if (ApplicationDispatcher.Current?.CheckAccess() == false)
            {
                ApplicationDispatcher.Current?.InvokeAsync(UpdateSelectedCommonBindableValue);
                return;
            }

            // Raising the counter makes the BindableValueText writes caused by setting
            // SelectedCommonBindableValue below stay out of the parameter.
            _isInUpdateCommonBindableValue++;

            // The first common value whose text equals the current text wins; string equality is
            // exact, so "10" and "10.0" do not match.
            var selectedValue = CommonBindableValues?.FirstOrDefault(x => Equals(x.BindableValueText, BindableValueText));
            if (selectedValue == null)
            {
                // If temporary, update otherwise create new
                if (SelectedCommonBindableValue is TemporaryCommonBindableValue value)
                {
                    value.SetBindableValueText(BindableValueText);
                }
                else
                {
                    SelectedCommonBindableValue = new TemporaryCommonBindableValue(this, BindableValueText, LocalizedString.Empty);
                }

                // The counter is lowered on both exit paths so later user edits reach the
                // parameter again.
                _isInUpdateCommonBindableValue--;
                return;
            }

            // Set, and declare ready to work
            SelectedCommonBindableValue = selectedValue;

            _isInUpdateCommonBindableValue--;
        }

        public bool SetLegalPossibilitiesOverride(IEnumerable legalPossibilitiesOverride)
        {
            // Only the first element is inspected, and its runtime type must equal the parameter's
            // ValueType. The check also needs LegalPossibilities to be non-null, which includes
            // any override already set.
            var firstOrDefaultLegalPossibility = legalPossibilitiesOverride?.Cast<object>().FirstOrDefault();
            if (LegalPossibilities == null ||
                Parameter.ValueType != firstOrDefaultLegalPossibility?.GetType())
                return false;

            // For enum types the first entry must also be an EnumEntry whose Parent is this
            // parameter's enum definition; entries from another enum are rejected.
            if (DataTypeDefinition is IEnumDataTypeDefinition enumDataTypeDefinition &&
                !Equals((firstOrDefaultLegalPossibility as EnumEntry)?.Parent, enumDataTypeDefinition))
                return false;

            // On success the list replaces what LegalPossibilities returns until
            // ResetLegalPossibilitiesOverride clears it.
            _legalPossibilitiesOverride = legalPossibilitiesOverride;
            OnPropertyChanged(nameof(LegalPossibilities));
            return true;
        }

        public void ResetLegalPossibilitiesOverride()
        {
            _legalPossibilitiesOverride = null;
            OnPropertyChanged(nameof(LegalPossibilities));
        }

        private void Init()
        {
            // Common values are built first so the commands created below can reconcile selection
            // against them.
            UpdateCommonBindableValues();

            EnterPressesCommand = new RelayCommand(cp =>
            {
                // Update all common bindable value values before applying, as the comboBox probably was changed
                if (cp is ComboBox comboBox && comboBox.IsEditable && HasCommonBindableValues)
                {
                    BindableValueText = comboBox.Text;

                    UpdateSelectedCommonBindableValue();
                }

                ExecuteTask(c =>
                {
                    ApplyBindableValueText();
                    ValueChangedByUser?.Invoke(this, EventArgs.Empty);
                });
            });

            // Same sequence as EnterPressesCommand, bound to losing focus instead of pressing
            // Enter.
            LostFocusUpdateCommand = new RelayCommand(cp =>
            {
                // Update all common bindable value values before applying, as the comboBox probably was changed
                if (cp is ComboBox comboBox && comboBox.IsEditable && HasCommonBindableValues)
                {
                    BindableValueText = comboBox.Text;

                    UpdateSelectedCommonBindableValue();
                }

                ExecuteTask(c =>
                {
                    ApplyBindableValueText();
                    ValueChangedByUser?.Invoke(this, EventArgs.Empty);
                });
            });

            // Each reset command queues a single parameter operation followed by
            // ValueChangedByUser, so resets and text applies keep the order in which they were
            // triggered.
            MinimumResetButtonCommand = new RelayCommand(
                c => ExecuteTask(d =>
                    {
                        Parameter?.SetValueToMinimum(true);
                        ValueChangedByUser?.Invoke(this, EventArgs.Empty);
                    }));

            MaximumResetButtonCommand = new RelayCommand(
                c => ExecuteTask(d =>
                    {
                        Parameter?.SetValueToMaximum(true);
                        ValueChangedByUser?.Invoke(this, EventArgs.Empty);
                    }));

            DefaultResetButtonCommand = new RelayCommand(c => ExecuteTask(d =>
                {
                    Parameter?.ResetValueToDefault(true);
                    ValueChangedByUser?.Invoke(this, EventArgs.Empty);
                }));

            AdditionalMinimumResetButtonCommand = new RelayCommand(
                c => ExecuteTask(d =>
                    {
                        Parameter?.SetValueToAdditionalMinimum(true);
                        ValueChangedByUser?.Invoke(this, EventArgs.Empty);
                    }));

            AdditionalMaximumResetButtonCommand = new RelayCommand(
                c => ExecuteTask(d =>
                    {
                        Parameter?.SetValueToAdditionalMaximum(true);
                        ValueChangedByUser?.Invoke(this, EventArgs.Empty);
                    }));

            AdditionalDefaultResetButtonCommand = new RelayCommand(c => ExecuteTask(d =>
                {
                    Parameter?.ResetValueToAdditionalDefault(true);
                    ValueChangedByUser?.Invoke(this, EventArgs.Empty);
                }));

            LastSavedResetButtonCommand = new RelayCommand(c => ExecuteTask(d =>
                {
                    Parameter?.CopySavedToObjectValue(true);
                    ValueChangedByUser?.Invoke(this, EventArgs.Empty);
                }));

            ActiveParameterValueResetButtonCommand = new RelayCommand(c => ExecuteTask(d =>
                {
                    Parameter?.CopyActiveParameterValueToObjectValue(true);
                    ValueChangedByUser?.Invoke(this, EventArgs.Empty);
                }))
            {
                // The tooltip lists one "address: name" line per active-value parameter, with the
                // trailing newline trimmed; two parameters A and B give "A: nameA" and "B: nameB"
                // on separate lines. A null list makes the whole chain, and so the tooltip, null.
                ToolTipText = Parameter?.ActiveValueParameters?.Aggregate(new StringBuilder(),
                    (sb, parameter) => sb.AppendLine($"{parameter?.ParameterAddress}: {parameter?.Name}"))
                    .ToString().TrimEnd()
            };

            InitAdditionalActionWrappers();

            // The snapshots are taken after everything above so the first comparison in
            // HandlePropertyChanged is against the state at construction; missing warning or error
            // lists become empty arrays.
            _previousAdornerOrderCriterion = AdornerOrderCriterion;
            _previousHasWarnings = HasWarnings;
            _previousWarnings = Warnings?.ToArray() ?? Array.Empty<IssueCause>();
            _previousErrors = Errors?.ToArray() ?? Array.Empty<IssueCause>();
        }

        protected virtual void ApplyBindableValueText()
        {
            // Virtual so that derived wrappers can apply the text differently; the base passes
            // false to the parameter.
            Parameter?.ApplyBindableValueText(false);
        }

        private void Register(IParameter parameter)
        {
            if (parameter != null)
                parameter.PropertyChanged += HandlePropertyChanged;
        }

        private void Deregister(IParameter parameter)
        {
            if (parameter != null)
                parameter.PropertyChanged -= HandlePropertyChanged;
        }

        internal protected void HandlePropertyChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
        {
            // A null or empty property name, or a change of BindableValueText, triggers
            // recomputing warnings, errors, HasWarnings and the adorner criterion, each compared
            // with its snapshot so only real changes are announced.
            if (string.IsNullOrEmpty(propertyChangedEventArgs?.PropertyName) ||
                propertyChangedEventArgs.PropertyName.Equals(nameof(BindableValueText)))
            {
                if (!Equals(_previousHasWarnings, HasWarnings))
                {
                    OnPropertyChanged(nameof(HasWarnings));
                    _previousHasWarnings = HasWarnings;
                }

                var warnings = Warnings?.ToArray();
                // A null list from the parameter is not compared and leaves the previous snapshot
                // in place.
                if (warnings != null && !warnings.SequenceEqual(_previousWarnings))
                {
                    OnPropertyChanged(nameof(Warnings));
                    _previousWarnings = warnings;
                }

                var errors = Errors?.ToArray();
                if (errors != null && !errors.SequenceEqual(_previousErrors))
                {
                    OnPropertyChanged(nameof(Errors));
                    _previousErrors = errors;
                }

                if (!Equals(_previousAdornerOrderCriterion, AdornerOrderCriterion))
                {
                    OnPropertyChanged(nameof(AdornerOrderCriterion));
                    _previousAdornerOrderCriterion = AdornerOrderCriterion;
                }

                OnPropertyChanged(nameof(BindableValueText));
            }

            // A null or empty name is forwarded as string.Empty, which by the
            // INotifyPropertyChanged convention tells bindings that every property may have
            // changed.
            if (string.IsNullOrEmpty(propertyChangedEventArgs?.PropertyName))
                OnPropertyChanged(string.Empty);
            else
            {
                // Maps each parameter property name to the wrapper properties that read it; names
                // not listed are ignored.
                switch (propertyChangedEventArgs.PropertyName)
                {
                    case nameof(IParameter.IsWritable):
                        OnPropertyChanged(nameof(IsWritable));
                        break;
                    case nameof(IParameter.IsUserWritable):
                        // User writability feeds IsDisabled and all three re-init icon
                        // visibilities, so each is refreshed.
                        OnPropertyChanged(nameof(IsDisabled));
                        OnPropertyChanged(nameof(IsUserWritable));
                        OnPropertyChanged(nameof(ReInitIconVisible));
                        OnPropertyChanged(nameof(RebootIconVisible));
                        OnPropertyChanged(nameof(StoreOnDeviceIconVisible));
                        break;
                    case nameof(IParameter.IsUserReadable):
                        OnPropertyChanged(nameof(IsUserReadable));
                        break;
                    case nameof(IParameter.SelectedUnionDataTypeDefinition):
                        OnPropertyChanged(nameof(SelectedUnionDataTypeDefinition));
                        break;
                    case nameof(IParameter.UnionDataTypeDefinitions):
                        OnPropertyChanged(nameof(UnionDataTypeDefinitions));
                        break;
                    case nameof(IParameter.ValueType):
                        OnPropertyChanged(nameof(ValueType));
                        break;
                    case nameof(IParameter.IsUIWritable):
                        OnPropertyChanged(nameof(Locked));
                        OnPropertyChanged(nameof(ActiveValueIsDifferent));
                        OnPropertyChanged(nameof(IsSafetyConfirmed));
                        break;
                    case nameof(IParameter.ObjectValue):
                        OnPropertyChanged(nameof(ObjectValue));
                        // A new value may now match a different common value, so the selection is
                        // reconciled after the notification.
                        UpdateSelectedCommonBindableValue();
                        break;
                    case nameof(IParameter.ValueInHexText):
                        OnPropertyChanged(nameof(ValueInHexText));
                        break;
                    case nameof(IParameter.ObjectDefault):
                        OnPropertyChanged(nameof(ObjectDefault));
                        break;
                    case nameof(IParameter.ObjectMinimum):
                        OnPropertyChanged(nameof(ObjectMinimum));
                        break;
                    case nameof(IParameter.ObjectMaximum):
                        OnPropertyChanged(nameof(ObjectMaximum));
                        break;
                    case nameof(IParameter.ObjectAdditionalDefault):
                        OnPropertyChanged(nameof(ObjectAdditionalDefault));
                        break;
                    case nameof(IParameter.ObjectAdditionalMinimum):
                        OnPropertyChanged(nameof(ObjectAdditionalMinimum));
                        break;
                    case nameof(IParameter.ObjectAdditionalMaximum):
                        OnPropertyChanged(nameof(ObjectAdditionalMaximum));
                        break;
                    case nameof(IParameter.SavedValue):
                        OnPropertyChanged(nameof(ObjectLastSavedValue));
                        break;
                    case nameof(IParameter.LastSavedValueText):
                        OnPropertyChanged(nameof(LastSavedValueText));
                        break;
                    case nameof(IParameter.DefaultText):
                        OnPropertyChanged(nameof(DefaultText));
                        break;
                    case nameof(IParameter.MinimumText):
                        OnPropertyChanged(nameof(MinimumText));
                        break;
                    case nameof(IParameter.MaximumText):
                        OnPropertyChanged(nameof(MaximumText));
                        break;
                    case nameof(IParameter.AdditionalDefaultText):
                        OnPropertyChanged(nameof(AdditionalDefaultText));
                        break;
                    case nameof(IParameter.AdditionalMinimumText):
                        OnPropertyChanged(nameof(AdditionalMinimumText));
                        break;
                    case nameof(IParameter.AdditionalMaximumText):
                        OnPropertyChanged(nameof(AdditionalMaximumText));
                        break;
                    // The three Exists flags refresh only the matching additional text property.
                    case nameof(IParameter.AdditionalDefaultExists):
                        OnPropertyChanged(nameof(AdditionalDefaultText));
                        break;
                    case nameof(IParameter.AdditionalMinimumExists):
                        OnPropertyChanged(nameof(AdditionalMinimumText));
                        break;
                    case nameof(IParameter.AdditionalMaximumExists):
                        OnPropertyChanged(nameof(AdditionalMaximumText));
                        break;
                    case nameof(IParameter.LegalPossibilities):
                        OnPropertyChanged(nameof(LegalPossibilities));
                        break;
                    case nameof(IParameter.ShortName):
                        OnPropertyChanged(nameof(ShortName));
                        break;
                    case nameof(IParameter.Errors):
                        OnPropertyChanged(nameof(Errors));
                        break;
                    case nameof(IParameter.Warnings):
                        OnPropertyChanged(nameof(Warnings));
                        break;
                    case nameof(IParameter.IsValid):
                        OnPropertyChanged(nameof(IsValid));
                        OnPropertyChanged(nameof(StatusText));
                        OnPropertyChanged(nameof(IsStatusTextVisible));
                        OnPropertyChanged(nameof(AdornerOrderCriterion));
                        break;
                    case nameof(IParameter.HasWarnings):
                        OnPropertyChanged(nameof(HasWarnings));
                        break;
                    case nameof(IParameter.Name):
                        OnPropertyChanged(nameof(Name));
                        break;
                    case nameof(IParameter.Description):
                        OnPropertyChanged(nameof(Description));
                        break;
                    case nameof(IParameter.Unit):
                        OnPropertyChanged(nameof(Unit));
                        break;
                    case nameof(IParameter.IsEditedByUser):
                        OnPropertyChanged(nameof(IsEditedByUser));
                        break;
                    case nameof(IParameter.ProjectIsEditedByUser):
                        OnPropertyChanged(nameof(ProjectIsEditedByUser));
                        break;
                    case nameof(IParameter.OnlineIsEditedByUser):
                        OnPropertyChanged(nameof(OnlineIsEditedByUser));
                        break;
                    case nameof(IParameter.SavedIsEditedByUser):
                        OnPropertyChanged(nameof(SavedIsEditedByUser));
                        break;
                    case nameof(IParameter.ConflictingWarningPossibilities):
                    case nameof(IParameter.AdditionalActions):
                        // Either source list can change the action set, so all wrappers are
                        // disposed and rebuilt from both lists.
                        CleanupAdditionalActionWrappers();
                        InitAdditionalActionWrappers();
                        break;
                    case nameof(IParameter.CommonBindableValues):
                        UpdateCommonBindableValues();
                        break;
                    case nameof(IParameter.HasCommonBindableValues):
                        OnPropertyChanged(nameof(HasCommonBindableValues));
                        break;
                    case nameof(IParameter.IsConfigurationForExternalSources):
                    case nameof(IParameter.ConfigurationForExternalSourceKeys):
                        OnPropertyChanged(nameof(IsProfinetConfigurationParameter));
                        OnPropertyChanged(nameof(IsEtherCatConfigurationParameter));
                        OnPropertyChanged(nameof(IsEthernetIpConfigurationParameter));
                        break;
                    case nameof(IParameter.ActiveValueIsDifferent):
                        OnPropertyChanged(nameof(ActiveValueIsDifferent));
                        OnPropertyChanged(nameof(StatusText));
                        OnPropertyChanged(nameof(IsSafetyConfirmed));
                        break;
                    case nameof(IParameter.ActiveParameterValueText):
                        OnPropertyChanged(nameof(ActiveParameterValueText));
                        break;
                    case nameof(IParameter.ObjectActiveParameterValue):
                        OnPropertyChanged(nameof(ObjectActiveParameterValue));
                        break;
                    case nameof(IParameter.OverlayIconColor):
                        OnPropertyChanged(nameof(OverlayIconColor));
                        break;
                    case nameof(IParameter.OverlayIconKey):
                        OnPropertyChanged(nameof(OverlayIconKey));
                        break;
                    case nameof(IParameter.OverlayIconInfoText):
                        OnPropertyChanged(nameof(OverlayIconInfoText));
                        break;
                    case nameof(IParameter.HasConflict):
                        OnPropertyChanged(nameof(HasConflict));
                        break;
                    case nameof(IParameter.IsOnlyInHighestPriorityDefinition):
                        OnPropertyChanged(nameof(IsOnlyInHighestPriorityDefinition));
                        break;
                    case nameof(IParameter.IsNotInHighestPriorityDefinition):
                        OnPropertyChanged(nameof(IsNotInHighestPriorityDefinition));
                        break;
                    default:
                        break;
                }
            }
        }

        private void UpdateCommonBindableValues()
        {
            // Parameter and its values could also be empty.
            if (Parameter?.CommonBindableValues?.Any() != true)
                return;

            // Only the second and third tuple items are used. Select is deferred, so each
            // enumeration of CommonBindableValues creates fresh CommonBindableValue instances from
            // the parameter's current tuples.
            CommonBindableValues = Parameter?.CommonBindableValues
                .Select(x => new CommonBindableValue(this, x.Item2, x.Item3));
        }

        private void CleanupAdditionalActionWrappers()
        {
            // Each wrapper is disposed before the collection is dropped; null entries are skipped.
            if (AdditionalActionWrappers != null)
            {
                foreach (var item in AdditionalActionWrappers)
                {
                    item?.Dispose();
                }
            }

            AdditionalActionWrappers = null;
        }

        private void InitAdditionalActionWrappers()
        {
            var actions = new List<AdditionalActionWrapper>();
            if (Parameter?.ConflictingWarningPossibilities != null)
            {
                // Conflicting-warning entries become actions only when their third item has an
                // Execute delegate; every additional action is wrapped.
                actions.AddRange(Parameter.ConflictingWarningPossibilities.Where(x => x.Item3.Execute != null).Select(x => new AdditionalActionWrapper(x.Item3)));
            }

            if (Parameter?.AdditionalActions != null)
            {
                actions.AddRange(Parameter.AdditionalActions.Select(x => new AdditionalActionWrapper(x.Item2)));
            }

            // Always assigns a list, possibly empty, so after this call the property is non-null
            // until the next cleanup.
            AdditionalActionWrappers = actions;
        }

        protected override void DisposeManaged()
        {
            // The action wrappers are disposed and the commands cleared, with change notices only
            // for the Enter and lost-focus commands.
            CleanupAdditionalActionWrappers();
            DefaultResetButtonCommand = default;
            EnterPressesCommand = default;
            OnPropertyChanged(nameof(EnterPressesCommand));
            LastSavedResetButtonCommand = default;
            LostFocusUpdateCommand = default;
            OnPropertyChanged(nameof(LostFocusUpdateCommand));
            MaximumResetButtonCommand = default;
            MinimumResetButtonCommand = default;
            AdditionalMaximumResetButtonCommand = default;
            AdditionalMinimumResetButtonCommand = default;
            AdditionalDefaultResetButtonCommand = default;
            ActiveParameterValueResetButtonCommand = default;
            // Clearing Parameter unsubscribes HandlePropertyChanged. Afterwards most read-only
            // properties return null or false, but members that dereference Parameter directly,
            // such as SetAs, would throw.
            Parameter = default;
        }
    }
}
