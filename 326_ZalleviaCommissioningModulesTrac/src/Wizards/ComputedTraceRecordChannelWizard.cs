using Zallevia.Commissioning.Common.UI.WPF.PopupWizard;
using Zallevia.Commissioning.Common.UI.WPF.PopupWizard.Interfaces;
using Zallevia.Commissioning.Common.UI.WPF.PopupWizard.WizardPages;
using Zallevia.Commissioning.DataModel.Interfaces;
using Zallevia.Commissioning.Modules.Trace.Interfaces;
using Zallevia.Commissioning.Modules.Trace.Interfaces.Enumerations;
using Zallevia.Commissioning.Modules.Trace.Interfaces.MetaInfos;
using Zallevia.Commissioning.Modules.Trace.MetaInfos;
using Zallevia.Commissioning.Modules.Trace.UI.WPF.Localization;
using Zallevia.Commissioning.Modules.Trace.UI.WPF.ViewModels;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.CompilerServices;
using CommonTexts = Zallevia.Commissioning.Common.UI.WPF.Localization.LocalizedTexts;

namespace Zallevia.Commissioning.Modules.Trace.UI.WPF.Wizards
{
    /// <summary>
    /// Describes a wizard to add a new ComputedTraceRecordChannel.
    /// </summary>
    public class ComputedTraceRecordChannelWizard : BaseWizard
    {
        /// <summary>
        /// <see cref="CommonColorPicker"/>.
        /// </summary>
        private readonly CommonColorPicker _commonColorPicker;
        /// <summary>
        /// The computed channel to edit.
        /// </summary>
        private readonly TraceRecordChannelViewModel _oldComputedChannel;
        /// <summary>
        /// The trace record for creating the new computed channel.
        /// </summary>
        private readonly ITraceRecord _traceRecord;

        /// <summary>
        /// The collections of all channels supported by the computed channel.
        /// </summary>
        private readonly IEnumerable<TraceRecordChannelViewModel> _traceRecordChannelViewModels;
        /// <summary>
        /// The description text.
        /// </summary>
        private string _descriptionText;
        /// <summary>
        /// Whether this wizard edits an existing channel.
        /// </summary>
        private bool _isInEdit;
        /// <summary>
        /// The name error message.
        /// </summary>
        private string _nameErrorMessage;
        /// <summary>
        /// The text property for name selection.
        /// </summary>
        private string _nameText;
        /// <summary>
        /// The step to select the bit mask.
        /// </summary>
        private WizardListViewModel _selectBitMaskStep;
        /// <summary>
        /// The step to select the computation.
        /// </summary>
        private WizardListViewModel _selectComputationStep;
        /// <summary>
        /// The step to select the source channels.
        /// </summary>
        private WizardListViewModel _selectSourceChannelsStep;
        /// <summary>
        /// The step to set the multiplication factor.
        /// </summary>
        private SetMultiplicationFactorWizardStep _setMultiplicationFactorStep;
        /// <summary>
        /// The unit text property.
        /// </summary>
        private string _unit;
        /// <summary>
        /// The minimal length of the name.
        /// </summary>
        private const int MinNameLength = 1;

        /// <summary>
        /// Creates a new instance of <see cref="ComputedTraceRecordChannelWizard"/>.
        /// </summary>
        /// <param name="traceRecord">The trace record for creating the new computed channel. (Must not be null)</param>
        /// <param name="traceRecordChannelViewModels">The collections of all channels supported by the computed channel. (May be null)</param>
        /// <param name="oldComputedChannel">The computed channel to edit. Null means a new channel shall be created.</param>
        /// <param name="colorPicker"><see cref="CommonColorPicker"/>. (Must not be null)</param>
        public ComputedTraceRecordChannelWizard(ITraceRecord traceRecord, IEnumerable<TraceRecordChannelViewModel> traceRecordChannelViewModels,
            TraceRecordChannelViewModel oldComputedChannel, CommonColorPicker colorPicker)
        {
            _traceRecord = traceRecord;
            _traceRecordChannelViewModels = traceRecordChannelViewModels;
            _oldComputedChannel = oldComputedChannel;
            _commonColorPicker = colorPicker;

            // Goes through the NameText setter, so the default name is checked and NameError is
            // set from the first moment.
            NameText = LocalizedTexts.TraceComputedChannelDefaultName;
            Unit = string.Empty;
            DescriptionText = LocalizedTexts.TraceComputedChannelWizardComputationSelectionDescriptionText;
            // Must run last, because edit mode overwrites the name, unit and description set
            // above.
            InitWizardSteps(oldComputedChannel);
        }

        /// <summary>
        /// The text property for name selection.
        /// </summary>
        public string NameText
        {
            get => _nameText;
            set
            {
                _nameText = value;
                // A failure while checking is shown as an illegal-character error, and Apply stays
                // blocked.
                try
                {
                    // A null name skips the length check and counts as valid.
                    if (_nameText != null && _nameText.Length < MinNameLength)
                    {
                        NameError = true;
                        NameErrorMessage = LocalizedTexts.StringEmpty;
                    }
                    else
                    {
                        NameError = false;
                        NameErrorMessage = string.Empty;
                    }
                }
                catch
                {
                    NameError = true;
                    NameErrorMessage = CommonTexts.EnteredTextContainsIllegalCharactersText;
                }

                // Raised after NameError and NameErrorMessage, so the name binding updates last.
                OnPropertyChanged(nameof(NameText));
            }
        }

        /// <summary>
        /// Whether the user input for name is valid.
        /// </summary>
        public bool NameError
        {
            // The name error is kept in the base ApplySettingsBlocked flag, so setting an error
            // also blocks Apply.
            get => base.ApplySettingsBlocked;
            set
            {
                base.ApplySettingsBlocked = value;
                OnPropertyChanged(nameof(NameError));
            }
        }

        /// <summary>
        /// The name error message.
        /// </summary>
        public string NameErrorMessage
        {
            get => _nameErrorMessage;
            set
            {
                _nameErrorMessage = value;
                OnPropertyChanged(nameof(NameErrorMessage));
            }
        }

        /// <summary>
        /// The unit text property.
        /// </summary>
        public string Unit
        {
            get => _unit;
            set
            {
                _unit = value;
                OnPropertyChanged(nameof(Unit));
            }
        }

        /// <summary>
        /// The description text for the wizard page.
        /// </summary>
        public string DescriptionText
        {
            get => _descriptionText;
            set
            {
                _descriptionText = value;
                OnPropertyChanged(nameof(DescriptionText));
            }
        }

        /// <summary>
        /// The computation selected by the user.
        /// </summary>
        public Computation? SelectedComputation { get; set; }

        /// <summary>
        /// The source channel view model selected by the user.
        /// </summary>
        public TraceRecordChannelViewModel SelectedTraceRecordChannelViewModel { get; set; }

        /// <summary>
        /// The bit selected by the user.
        /// </summary>
        public int SelectedBit { get; set; }

        /// <summary>
        /// The step to select the computation.
        /// </summary>
        public WizardListViewModel SelectComputationStep
        {
            get => _selectComputationStep;
            set
            {
                _selectComputationStep = value;
                OnPropertyChanged(nameof(SelectComputationStep));
            }
        }

        /// <summary>
        /// The step to select the source channels.
        /// </summary>
        public WizardListViewModel SelectSourceChannelsStep
        {
            get => _selectSourceChannelsStep;
            set
            {
                _selectSourceChannelsStep = value;
                OnPropertyChanged(nameof(SelectSourceChannelsStep));
            }
        }

        /// <summary>
        /// The step to select the bit mask.
        /// </summary>
        public WizardListViewModel SelectBitMaskStep
        {
            get => _selectBitMaskStep;
            set
            {
                _selectBitMaskStep = value;
                OnPropertyChanged(nameof(SelectBitMaskStep));
            }
        }

        /// <summary>
        /// The step to set the multiplication factor.
        /// </summary>
        public SetMultiplicationFactorWizardStep SetMultiplicationFactorStep
        {
            get => _setMultiplicationFactorStep;
            set
            {
                _setMultiplicationFactorStep = value;
                OnPropertyChanged(nameof(SetMultiplicationFactorStep));
            }
        }

        /// <summary>
        /// Inherited method, see <see cref="BaseWizard.Apply"/>. <br/>
        /// Performs the applying of changes.
        /// </summary>
        protected override void Apply()
        {
            // Moves the text typed into the factor field into the value before it is read. Without
            // this, GetAs would return the last committed value.
            SetMultiplicationFactorStep?.Factor?.Container?.ApplyBindableValueTextToValue();
            double? factor = SetMultiplicationFactorStep?.Factor?.GetAs<double>();
            // Apply leaves the record untouched if no computation, no source or no factor is
            // present. The factor is required even for a bit mask, where it is not used.
            if (!SelectedComputation.HasValue || SelectedTraceRecordChannelViewModel == null || !factor.HasValue)
                return;

            var selectedComputation = SelectedComputation.Value;
            var sourceChannel = SelectedTraceRecordChannelViewModel.TraceRecordChannel;
            var id = _traceRecord.CreateNewTraceRecordChannelId();
            var color = _commonColorPicker.Next();
            var isVisible = true;
            var isPrimaryAxis = false;
            var isXAxis = false;
            var isCombined = false;
            uint? axisGroupId = null;
            // The edit branch runs only when the edited view model wraps a computed channel.
            // Otherwise the result is a new channel with a fresh id, the next colour and default
            // axis settings.
            if (_isInEdit && _oldComputedChannel.TraceRecordChannel is IComputedTraceRecordChannel oldComputedChannel)
            {
                // Unchanged input ends Apply here, before the colour picker is stepped back and
                // before the old channel is removed, so an untouched edit leaves the record as it
                // was.
                if (!IsChannelChanged(selectedComputation, factor.Value))
                    return;

                // Reusing the old id, colour, visibility and axis settings keeps the replacement
                // in the same place in the views that show the old channel.
                id = oldComputedChannel.ChannelId;
                color = _oldComputedChannel.TraceRecordChannel.Color;
                isVisible = _oldComputedChannel.IsVisible;
                isPrimaryAxis = _oldComputedChannel.IsPrimaryAxis;
                isXAxis = _oldComputedChannel.IsXAxis;
                isCombined = _oldComputedChannel.IsCombined;
                axisGroupId = _oldComputedChannel.AxisGroupId;
                // In edit mode the source is taken from the old channel, not from
                // SelectedTraceRecordChannelViewModel.
                sourceChannel = oldComputedChannel.SourceTraceRecordChannel;

                // Next() was called above for a colour that is not used in edit mode, so the
                // picker is stepped back by one to keep its sequence in step.
                _commonColorPicker.Back();
                // The old channel is removed before the replacement with the same id is added, so
                // both never sit in the record together.
                _traceRecord.RemoveComputedChannel(oldComputedChannel);
            }

            // Only one of bit or factor is used, depending on the computation. An unknown
            // computation gives null meta info.
            var computationMetaInfo = GetComputationMetaInfo(selectedComputation, this.SelectedBit, factor.Value);
            ComputedTraceRecordChannel newChannel = new ComputedTraceRecordChannel(
                id,
                NameText,
                sourceChannel,
                Unit,
                computationMetaInfo,
                color,
                isVisible,
                isPrimaryAxis,
                isXAxis,
                isCombined,
                axisGroupId);
            _traceRecord.AddComputedChannel(newChannel);

            if (_isInEdit)
            {
                _traceRecord.EditComputedChannel(newChannel);
            }
        }

        /// <summary>
        /// Returns the instance of the right <see cref="IComputationMetaInfo"/>-class for the selected <see cref="Computation"/>.
        /// </summary>
        /// <param name="selectedComputation">The selected computation.</param>
        /// <param name="bit">The selected bit.</param>
        /// <param name="factor">The selected factor.</param>
        /// <returns>The instance of the right <see cref="IComputationMetaInfo"/>-class for the selected <see cref="Computation"/>.</returns>
        private IComputationMetaInfo GetComputationMetaInfo(Computation selectedComputation, int bit, double factor)
        {
            switch (selectedComputation)
            {
                case Computation.BitMask:
                    return new BitMaskComputationMetaInfo(bit);
                case Computation.Multiplication:
                    return new MultiplicationComputationMetaInfo(factor);
                default:
                    return null;
            }
        }

        /// <summary>
        /// Whether the properties of the edited channel are changed to the old channel or not.
        /// </summary>
        /// <param name="selectedComputation">The selected computation.</param>
        /// <param name="factor">The selected factor.</param>
        private bool IsChannelChanged(Computation selectedComputation, double factor)
        {
            if (NameText != _oldComputedChannel.Name)
                return true;

            if (Unit != _oldComputedChannel.Unit)
                return true;

            // Reference comparison of the channel objects, while the edit setup matches the source
            // by ChannelId.
            if (SelectedTraceRecordChannelViewModel?.TraceRecordChannel !=
                (_oldComputedChannel.TraceRecordChannel as IComputedTraceRecordChannel)?.SourceTraceRecordChannel)
            {
                return true;
            }

            var computationMetaInfo = (_oldComputedChannel.TraceRecordChannel as IComputedTraceRecordChannel)?.ComputationMetaInfo;
            // A null meta info gives a null computation, which differs from any selected value and
            // counts as a change.
            if (selectedComputation != computationMetaInfo?.Computation)
            {
                return true;
            }

            if (selectedComputation == Computation.BitMask)
            {
                if (SelectedBit != (computationMetaInfo as BitMaskComputationMetaInfo)?.Bit)
                    return true;
            }
            else if (selectedComputation == Computation.Multiplication)
            {
                // Exact double comparison: any difference in the factor counts as a change and
                // rebuilds the channel.
                if (factor != (computationMetaInfo as MultiplicationComputationMetaInfo)?.Factor)
                    return true;
            }

            // Only name, unit, source, computation and bit or factor count. Colour and axis
            // settings are not compared.
            return false;
        }


        /// <summary>
        /// Inherited method, see <see cref="BaseWizard.AfterCurrentWizardViewModelChanged"/>.
        /// </summary>
        protected override void AfterCurrentWizardViewModelChanged()
        {
            if (Equals(CurrentWizardViewModel, SelectComputationStep))
            {
                DescriptionText = LocalizedTexts.TraceComputedChannelWizardComputationSelectionDescriptionText;
                return;
            }

            if (Equals(CurrentWizardViewModel, SelectSourceChannelsStep))
            {
                DescriptionText = LocalizedTexts.TraceComputedChannelWizardSourceChannelSelectionDescriptionText;
                return;
            }

            if (Equals(CurrentWizardViewModel, SelectBitMaskStep))
            {
                DescriptionText = LocalizedTexts.TraceComputedChannelWizardBitMaskSelectionDescriptionText;
                return;
            }

            if (Equals(CurrentWizardViewModel, SetMultiplicationFactorStep))
            {
                DescriptionText = LocalizedTexts.TraceComputedChannelWizardMultiplicationFactorDescriptionText;
                return;
            }
        }

        /// <summary>
        /// Initially sets all needed wizard steps.
        /// </summary>
        /// <param name="oldComputedChannel">If the given channel is not null, it is the channel, that has to be edited.</param>
        private void InitWizardSteps(TraceRecordChannelViewModel oldComputedChannel)
        {
            this.SelectComputationStep = new WizardListViewModel
            {
                Items = GetComputationItems(),
                Title = LocalizedTexts.TraceComputedChannelComputationTypeDescritpion
            };

            this.SelectSourceChannelsStep = new WizardListViewModel
            {
                Title = LocalizedTexts.TraceComputedChannelSelectSourceChannelsDescription
            };

            this.SelectBitMaskStep = new WizardListViewModel();
            this.SelectBitMaskStep.OnDoubleClick += SelectBitMaskStep_OnDoubleClick1;

            this.SetMultiplicationFactorStep = new SetMultiplicationFactorWizardStep();

            SelectComputationStep.Initialize(wizardViewModel =>
            {
                if ((wizardViewModel as WizardListViewModel)?.SelectedItem?.Parent is Computation selectedComputation)
                {
                    this.SelectedComputation = selectedComputation;
                    // Runs before the source list is rebuilt, so the visible pages already match
                    // the new computation.
                    ChangeWizardPagesByType();
                    // The channel being edited is left out of the source list so it cannot become
                    // its own source. For a new channel nothing is excluded.
                    InitSelectSourceChannelsStep(oldComputedChannel == null ? null : new List<TraceRecordChannelViewModel> { oldComputedChannel });
                }
            });

            SelectSourceChannelsStep.Initialize(wizardViewModel =>
            {
                this.SelectedTraceRecordChannelViewModel = (wizardViewModel as WizardListViewModel)?.SelectedItem?.Parent as TraceRecordChannelViewModel;
                // The bit and factor pages are rebuilt only once a source is chosen, because both
                // take their title and bit count from it.
                if (this.SelectedTraceRecordChannelViewModel != null)
                {
                    InitSelectBitMaskStep();
                    InitSetMultiplicationFactorStep();
                }
            });

            SelectBitMaskStep.Initialize(wizardViewModel =>
            {
                if ((wizardViewModel as WizardListViewModel)?.SelectedItem?.Parent is int selectedBit)
                {
                    SelectedBit = selectedBit;
                }
            });
            SelectBitMaskStep.OnDoubleClick += SelectBitMaskStep_OnDoubleClick;

            SetMultiplicationFactorStep.Initialize(null);

            if (oldComputedChannel != null)
            {
                _isInEdit = true;

                NameText = oldComputedChannel.Name;
                Unit = oldComputedChannel.Unit;

                // A channel that is not computed, or that has no meta info, cannot be shown in
                // these steps. The wizard is hidden and no pages are set up.
                if (!(oldComputedChannel.TraceRecordChannel is IComputedTraceRecordChannel computedTraceRecordChannel)
                    || computedTraceRecordChannel.ComputationMetaInfo == null)
                {
                    ShowWizard = false;
                    return;
                }

                SelectComputationStep.IsInEdit = true;
                SelectComputationStep.SelectedItem = SelectComputationStep.Items.FirstOrDefault(x =>
                    Equals(x.Parent, computedTraceRecordChannel.ComputationMetaInfo.Computation));

                // The source is matched by ChannelId, so a view model found here may be a
                // different object than the one referenced by the old channel.
                this.SelectedTraceRecordChannelViewModel = _traceRecordChannelViewModels.FirstOrDefault(x =>
                    Equals(x.TraceRecordChannel.ChannelId, computedTraceRecordChannel.SourceTraceRecordChannel.ChannelId));
                InitSelectSourceChannelsStep(new List<TraceRecordChannelViewModel> { oldComputedChannel });
                SelectSourceChannelsStep.IsInEdit = true;
                SelectSourceChannelsStep.SelectedItem = SelectSourceChannelsStep.Items.FirstOrDefault(x =>
                    Equals((x.Parent as TraceRecordChannelViewModel)?.ChannelId, SelectedTraceRecordChannelViewModel?.ChannelId));

                switch (computedTraceRecordChannel.ComputationMetaInfo)
                {
                    case BitMaskComputationMetaInfo bitMaskComputationMetaInfo:
                        this.SelectedComputation = Computation.BitMask;
                        this.SelectedBit = bitMaskComputationMetaInfo.Bit;
                        InitSelectBitMaskStep();
                        SelectBitMaskStep.IsInEdit = true;
                        // The bit list has to be built first so that the old bit can be
                        // preselected. A bit outside the source's width leaves nothing selected.
                        SelectBitMaskStep.SelectedItem = SelectBitMaskStep.Items.FirstOrDefault(x => (int)x.Parent == SelectedBit);
                        break;
                    case MultiplicationComputationMetaInfo multiplicationComputationMetaInfo:
                        this.SelectedComputation = Computation.Multiplication;
                        // The factor page has no preset value here. Only its edit flag is set.
                        SetMultiplicationFactorStep.IsInEdit = true;
                        break;
                }
            }

            // All four steps are registered. Which of them are visible is decided by
            // ChangeWizardPagesByType.
            WizardViewModels = new ObservableCollection<IWizardViewModel>
            {
                SelectComputationStep,
                SelectSourceChannelsStep,
                SelectBitMaskStep,
                SetMultiplicationFactorStep
            };

            if (oldComputedChannel != null)
            {
                // In edit mode the visible pages are adjusted to the old computation and the
                // wizard opens on the last page, ready to apply.
                ChangeWizardPagesByType();
                GoToLastElement();
                InvokeWizardViewModelsChanged();
            }
        }

        private void SelectBitMaskStep_OnDoubleClick1(object sender, EventArgs e)
        {
            ApplyRelayCommand?.Execute(null);
        }

        /// <summary>
        /// Applies the values on double-click on the last step.
        /// </summary>
        private void SelectBitMaskStep_OnDoubleClick(object sender, EventArgs e)
        {
            // Applies only when a bit is selected and every visible page is valid.
            if (SelectBitMaskStep.SelectedItem != null && VisibleWizardViewModels.All(x => x.IsValid))
            {
                ApplyRelayCommand?.Execute(null);
            }
        }

        /// <summary>
        /// Initializes the step for setting the multiplication factor.
        /// </summary>
        private void InitSetMultiplicationFactorStep()
        {
            DescriptionText = LocalizedTexts.TraceComputedChannelWizardMultiplicationFactorDescriptionText;
            SetMultiplicationFactorStep.Title = SelectedTraceRecordChannelViewModel.DisplayName;
        }

        /// <summary>
        /// Corrects the wizard pages depending on the selected computation.
        /// </summary>
        /// <remarks>
        /// Adds or removes a wizard page depending on the selected computation type, so the User could not select a computation and then
        /// select a computation type with another wizard page.
        /// </remarks>
        private void ChangeWizardPagesByType()
        {
            // Does nothing until a computation is chosen and the visible page list exists.
            if (this.SelectedComputation.HasValue && VisibleWizardViewModels != null)
            {
                // The bit mask page and the factor page exclude each other. Only the page for the
                // selected computation stays visible.
                if (Equals(SelectedComputation, Computation.BitMask))
                {
                    if (VisibleWizardViewModels.Contains(SetMultiplicationFactorStep))
                    {
                        VisibleWizardViewModels.Remove(SetMultiplicationFactorStep);
                    }

                    if (!VisibleWizardViewModels.Contains(SelectBitMaskStep))
                    {
                        VisibleWizardViewModels.Add(SelectBitMaskStep);
                    }
                }

                if (Equals(SelectedComputation, Computation.Multiplication))
                {
                    if (VisibleWizardViewModels.Contains(SelectBitMaskStep))
                    {
                        VisibleWizardViewModels.Remove(SelectBitMaskStep);
                    }

                    if (!VisibleWizardViewModels.Contains(SetMultiplicationFactorStep))
                    {
                        VisibleWizardViewModels.Add(SetMultiplicationFactorStep);
                    }
                }

                // Raised on every call, so the page list is refreshed even when nothing was added
                // or removed.
                InvokeWizardViewModelsChanged();
            }
        }

        /// <summary>
        /// Initializes the step for selecting the bit for the bit mask computation type.
        /// </summary>
        private void InitSelectBitMaskStep()
        {
            DescriptionText = LocalizedTexts.TraceComputedChannelWizardBitMaskSelectionDescriptionText;

            // An unlisted or missing value type gives 0 bits and an empty list. For example, an
            // int source gives items "Bit 0" to "Bit 31".
            int numberOfBits = GetNumberOfBitsOfSelectedChannel();
            var items = new List<WizardListItem>();
            for (int i = 0; i < numberOfBits; i++)
            {
                items.Add(new WizardListItem(i, LocalizedTexts.TraceComputedChannelBitText + $@" {i}"));
            }
            SelectBitMaskStep.Title = SelectedTraceRecordChannelViewModel.DisplayName;
            SelectBitMaskStep.Items = new ReadOnlyCollection<WizardListItem>(items);
        }

        /// <summary>
        /// Initializes the step for selecting the source channel.
        /// </summary>
        /// <param name="ignoreChannels">The channel view models to ignore. (To exclude in edit mode)</param>
        private void InitSelectSourceChannelsStep(IList<TraceRecordChannelViewModel> ignoreChannels = null)
        {
            DescriptionText = LocalizedTexts.TraceComputedChannelWizardSourceChannelSelectionDescriptionText;

            if (SelectedComputation.HasValue)
            {
                switch (SelectedComputation.Value)
                {
                    case Computation.BitMask:
                        SelectSourceChannelsStep.Items = GetChannelsForBitMask(ignoreChannels);
                        break;
                    case Computation.Multiplication:
                        SelectSourceChannelsStep.Items = GetChannelsForMultiplication(ignoreChannels);
                        break;
                }
            }
        }

        /// <summary>
        /// Get channels for bit mask computation.
        /// </summary>
        /// <param name="ignoreChannels">The channel view models to ignore. (To exclude in edit mode)</param>
        /// <returns>The channels for bit mask computation.</returns>
        private IReadOnlyList<IWizardListItem> GetChannelsForBitMask(IList<TraceRecordChannelViewModel> ignoreChannels = null)
        {
            // Bit extraction needs an integer source, so bool, floating point and string channels
            // are left out.
            var illegalTypes = new List<Type> { typeof(bool), typeof(float), typeof(double), typeof(string) };

            return GetValidItems(illegalTypes, ignoreChannels).ToList();
        }

        /// <summary>
        /// Get channels for multiplication computation.
        /// </summary>
        /// <param name="ignoreChannels">The channel view models to ignore. (To exclude in edit mode)</param>
        /// <returns>The channels for multiplication computation.</returns>
        private IReadOnlyList<IWizardListItem> GetChannelsForMultiplication(IList<TraceRecordChannelViewModel> ignoreChannels = null)
        {
            // Numeric sources, floating point included, can be scaled. Bool and string channels
            // are left out.
            var illegalTypes = new List<Type> { typeof(bool), typeof(string) };

            return GetValidItems(illegalTypes, ignoreChannels);
        }

        /// <summary>
        /// Gets the channels, that are valid for a <see cref="ComputedTraceRecordChannel"/>.
        /// </summary>
        /// <param name="illegalTypes">The illegal types for the channels.</param>
        /// <param name="ignoreChannels">The channel view models to ignore. (To exclude in edit mode)</param>
        /// <returns>The channels, that are valid for a <see cref="ComputedTraceRecordChannel"/>.</returns>
        private IReadOnlyList<IWizardListItem> GetValidItems(List<Type> illegalTypes, IList<TraceRecordChannelViewModel> ignoreChannels = null)
        {
            // Requires _traceRecordChannelViewModels to be non-null, because it is enumerated
            // here.
            List<TraceRecordChannelViewModel> traceRecordChannelViewModels = _traceRecordChannelViewModels.ToList();
            if (ignoreChannels != null)
            {
                // Except compares by equality and drops duplicates, so each view model appears at
                // most once in the result.
                traceRecordChannelViewModels = _traceRecordChannelViewModels.Except(ignoreChannels).ToList();
            }
            return new ReadOnlyCollection<WizardListItem>(
                traceRecordChannelViewModels
                    .Where(x => !illegalTypes.Contains(x.TraceRecordChannel.ValueType))
                    .Select(x => new WizardListItem(x, x.DisplayName))
                    .ToList());
        }

        /// <summary>
        /// Returns a list of <see cref="WizardListItem"/> of all possible <see cref="Computation"/>.
        /// </summary>
        private IReadOnlyList<IWizardListItem> GetComputationItems()
        {
            return new ReadOnlyCollection<WizardListItem>(new List<WizardListItem>
            {
                new WizardListItem(Computation.BitMask, LocalizedTexts.TraceComputedChannelComputationBitMask),
                new WizardListItem(Computation.Multiplication, LocalizedTexts.TraceComputedChannelComputationMultiplication)
            });
        }

        /// <summary>
        /// Returns the number of bits of the selected source channel.
        /// </summary>
        /// <returns>The number of bits of the selected source channel.</returns>
        private int GetNumberOfBitsOfSelectedChannel()
        {
            var valueType = SelectedTraceRecordChannelViewModel?.TraceRecordChannel?.ValueType;
            // A bool source gives 1, but bool sources are already excluded from the bit mask
            // source list.
            if (valueType == typeof(bool))
            {
                return 1;
            }

            if (valueType == typeof(byte) || valueType == typeof(sbyte))
            {
                return 8;
            }
            if (valueType == typeof(short) || valueType == typeof(ushort))
            {
                return 16;
            }
            if (valueType == typeof(int) || valueType == typeof(uint))
            {
                return 32;
            }
            if (valueType == typeof(long) || valueType == typeof(ulong))
            {
                return 64;
            }

            // Types without a known bit width, such as floating point or string, give 0.
            return 0;
        }

        /// <summary>
        /// Inherited method, see <see cref="BaseWizard.OnPropertyChanged"/>.
        /// </summary>
        protected override void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);
            if (propertyName == nameof(ApplySettingsBlocked))
            {
                // ApplySettingsBlocked and NameError share one value, so a change to the base flag
                // is also raised as a NameError change for bindings.
                OnPropertyChanged(nameof(NameError));
            }
        }
    }
}
