/*
 * Builds a wizard that defines a computed trace channel from an existing channel, either by
 * picking one bit of it or by multiplying it by a factor. The user picks a computation, then a
 * source channel, then a bit or a factor; the selection callbacks record each choice and refill
 * the later pages, and the bit and factor pages are swapped in and out of the visible pages to
 * match the chosen computation. When an existing computed channel is passed in, its computation
 * meta info pre-fills every page and the wizard opens on the last page. Apply adds the new channel
 * through the trace result, first removing the edited channel in edit mode.
 */
using Zallevia.Tool.CommonUIComponents;
using Zallevia.Tool.CommonUIComponents.PopupWizard;
using Zallevia.Tool.CommonUIComponents.PopupWizard.WizardPages;
using Zallevia.Tool.Drives.UIBase.Wizards.WizardPages;
using Zallevia.Tool.Drives.CommonLibBase.Interfaces;
using Zallevia.Tool.Drives.CommonLibBase.TraceData;
using Zallevia.Tool.Drives.Interfaces.Communication.Results;
using Zallevia.Tool.Drives.Localisation;
using Zallevia.Tool.Drives.UIBase.Helpers;
using Zallevia.Tool.Drives.UIBase.Helpers.Trace;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace Zallevia.Tool.Drives.UIBase.Wizards
{
  public class CustomTraceChannelWizard : DrivesBaseWizard
  {
    private readonly IMessenger _messenger;
    private readonly ITraceResult _traceResult;
    private readonly IEnumerable<ITraceChannelResultWrapper> _traceChannelWrappers;
    /// <summary>
    /// Null when creating a new channel. When set, the wizard edits this channel, and it is left
    /// out of the source channel lists so it cannot be chosen as its own source.
    /// </summary>
    private readonly ITraceChannelResultWrapper _oldComputedChannel;

    private string _channelName;
    private string _unit;
    private WizardListViewModel _selectComputationStep;
    private WizardListViewModel _selectSourceChannelsStep;
    private WizardListViewModel _selectBitMaskStep;
    private SetMultiplicationFactorWizardStep _setMultiplicationFactorStep;
    private string _descriptionText;
    /// <summary>
    /// Set only in InitWizardSteps, when a channel to edit was passed in; Apply reads it to decide
    /// whether to remove the old channel first.
    /// </summary>
    private bool _isInEdit;

    public CustomTraceChannelWizard(IMessenger messenger,
      ITraceResult traceResult,
      IEnumerable<ITraceChannelResultWrapper> traceChannelWrappers,
      ITraceChannelResultWrapper oldComputedChannel)
    {
      _messenger = messenger;
      _traceResult = traceResult;
      _traceChannelWrappers = traceChannelWrappers;
      _oldComputedChannel = oldComputedChannel;

      // These defaults are set before InitWizardSteps, which replaces the name and unit with the
      // edited channel's values in edit mode.
      ChannelName = Translation.TraceComputedChannelDefaultName;
      Unit = string.Empty;
      DescriptionText = Translation.TraceComputedChannelWizardComputationSelectionDescriptionText;

      // This must run after the fields are assigned, because the step callbacks and the edit
      // pre-fill read _traceChannelWrappers and _oldComputedChannel.
      InitWizardSteps(oldComputedChannel);
    }

    public string ChannelName
    {
      get => _channelName;
      set
      {
        _channelName = value;
        OnPropertyChanged(nameof(ChannelName));
      }
    }

    public string Unit
    {
      get => _unit;
      set
      {
        _unit = value; OnPropertyChanged(nameof(Unit));
      }
    }

    public string DescriptionText
    {
      get => _descriptionText;
      set
      {
        _descriptionText = value; OnPropertyChanged(nameof(DescriptionText));
      }
    }

    /// <summary>
    /// Stays null until a computation item is chosen or the edit pre-fill sets it; Apply does
    /// nothing while it is null.
    /// </summary>
    public Computations? SelectedComputation { get; set; }

    public ITraceChannelResultWrapper SelectedChannel { get; set; }

    /// <summary>
    /// Keeps its default 0 unless a bit is chosen or pre-filled. It is passed to
    /// AddNewComputedChannel for both computations.
    /// </summary>
    public int SelectedBit { get; set; }

    public WizardListViewModel SelectComputationStep
    {
      get => _selectComputationStep;

      set
      {
        _selectComputationStep = value;
        OnPropertyChanged(nameof(SelectComputationStep));
      }
    }

    public WizardListViewModel SelectSourceChannelsStep
    {
      get => _selectSourceChannelsStep;
      set
      {
        _selectSourceChannelsStep = value;
        OnPropertyChanged(nameof(SelectSourceChannelsStep));
      }
    }

    public WizardListViewModel SelectBitMaskStep
    {
      get => _selectBitMaskStep;
      set
      {
        _selectBitMaskStep = value;
        OnPropertyChanged(nameof(SelectBitMaskStep));
      }
    }

    public SetMultiplicationFactorWizardStep SetMultiplicationFactorStep
    {
      get => _setMultiplicationFactorStep;
      set
      {
        _setMultiplicationFactorStep = value;
        OnPropertyChanged(nameof(SetMultiplicationFactorStep));
      }
    }

    protected override void Apply()
    {
      // All three inputs are checked for both computations, so a bit mask channel is also created
      // only when the factor step's Factor is non-null. A missing input makes Apply return without
      // any message.
      if (SelectedComputation == null || SelectedChannel == null || SetMultiplicationFactorStep?.Factor == null)
      {
        return;
      }

      // In edit mode the old channel is removed before the new one is added. Its id is then passed
      // as the last argument below, or null when creating.
      if (_isInEdit && _oldComputedChannel.TraceChannelResult is IComputedTraceChannelResult)
      {
        _traceResult.RemoveComputedChannel((IComputedTraceChannelResult)_oldComputedChannel.TraceChannelResult);
      }

      _traceResult.AddNewComputedChannel(ChannelName, Unit, SelectedComputation.Value, SelectedChannel?.TraceChannelResult, SelectedBit, SetMultiplicationFactorStep.Factor.GetAs<double>(), _oldComputedChannel?.TraceChannelResult?.ChannelId);
    }

    protected override void AfterCurrentWizardViewModelChanged()
    {
      // Pages are compared with Equals against the four step fields, so a page that is not one of
      // them leaves the description unchanged.
      if (Equals(CurrentWizardViewModel, SelectComputationStep))
      {
        DescriptionText = Translation.TraceComputedChannelWizardComputationSelectionDescriptionText;
      }
      else if (Equals(CurrentWizardViewModel, SelectSourceChannelsStep))
      {
        DescriptionText = Translation.TraceComputedChannelWizardSourceChannelSelectionDescriptionText;
      }
      else if (Equals(CurrentWizardViewModel, SelectBitMaskStep))
      {
        DescriptionText = Translation.TraceComputedChannelWizardBitMaskSelectionDescriptionText;
      }
      else if (Equals(CurrentWizardViewModel, SetMultiplicationFactorStep))
      {
        DescriptionText = Translation.TraceComputedChannelWizardMultiplicationFactorDescriptionText;
      }
    }

    private void InitWizardSteps(ITraceChannelResultWrapper oldComputedChannel)
    {
      SelectComputationStep = new WizardListViewModel()
      {
        Items = GetComputationItems(),
        Title = Translation.TraceComputedChannelComputationTypeDescritpion,
      };
      SelectSourceChannelsStep = new WizardListViewModel { Title = Translation.TraceComputedChannelSelectSourceChannelsDescription };
      SelectBitMaskStep = new WizardListViewModel();
      SetMultiplicationFactorStep = new SetMultiplicationFactorWizardStep(_messenger);

      // On each choice, a computation is recorded only when the selected item's Parent is a
      // Computations value. The pages are then swapped, and the source list is rebuilt for that
      // computation, leaving out the edited channel when there is one.
      SelectComputationStep.Initialise((wizardViewModel) =>
      {
        if ((wizardViewModel as WizardListViewModel)?.SelectedItem?.Parent is Computations)
        {
          SelectedComputation = (Computations?)(wizardViewModel as WizardListViewModel)?.SelectedItem?.Parent;
          ChangeWizardPagesByType();
          // The list holds the oldComputedChannel argument, which is the same object as
          // _oldComputedChannel, so the null check on the field decides whether anything is left
          // out.
          InitSelectSourceChannelsStep(_oldComputedChannel != null ? new List<ITraceChannelResultWrapper> { oldComputedChannel } : null);
        }
      });

      SelectSourceChannelsStep.Initialise((wizardViewModel) =>
      {
        // SelectedChannel is overwritten on every selection change, so clearing the selection
        // makes it null. Both later pages are refilled only for a non-null channel, whatever the
        // computation is.
        SelectedChannel = (wizardViewModel as WizardListViewModel)?.SelectedItem?.Parent as ITraceChannelResultWrapper;
        if (SelectedChannel != null)
        {
          InitSelectBitMaskStep();
          InitSetMultiplicationFactorStep();
        }
      });

      SelectBitMaskStep.Initialise((wizardViewModel) =>
      {
        // The type test guards the unboxing on the next line; a selection whose Parent is not an
        // int leaves SelectedBit unchanged.
        if ((wizardViewModel as WizardListViewModel)?.SelectedItem?.Parent is int)
        {
          SelectedBit = ((int?)((wizardViewModel as WizardListViewModel)?.SelectedItem?.Parent)).Value;
        }
      });

      SelectBitMaskStep.OnDoubleClick += SelectBitMaskStep_OnDoubleClick;
      SetMultiplicationFactorStep.Initialise();

      // Edit pre-fill. If the channel has no computation meta info, or it is not an
      // IComputationMetaInfo, the wizard is hidden and the method returns before WizardViewModels
      // is assigned.
      if (oldComputedChannel != null)
      {
        _isInEdit = true;
        ChannelName = oldComputedChannel.Name;
        Unit = oldComputedChannel.Unit;
        if (!oldComputedChannel.TraceChannelResult.MetaInfos.ContainsKey(MetaInfoType.Computation))
        {
          ShowWizard = false;
          return;
        }

        var computationInfo = oldComputedChannel.TraceChannelResult.MetaInfos[MetaInfoType.Computation] as IComputationMetaInfo;
        if (computationInfo == null)
        {
          ShowWizard = false;
          return;
        }

        SelectComputationStep.IsInEdit = true;
        // Computation items carry the enum value as Parent, so the stored computation is matched
        // by value.
        SelectComputationStep.SelectedItem = SelectComputationStep.Items.FirstOrDefault(x => Equals(x.Parent, computationInfo.Computation));
        // The source channel is matched by parameter address rather than by reference, because the
        // meta info holds its own source channel object. If no channel matches, SelectedChannel is
        // null, and the bit page is then left without a title and without bits.
        SelectedChannel = _traceChannelWrappers.FirstOrDefault(x => Equals(x.TraceChannelResult.ParameterAddress, computationInfo.SourceChannel.ParameterAddress));
        if (computationInfo is BitMaskComputationMetaInfo bitMaskComputationInfo)
        {
          // SelectedComputation and SelectedChannel must be set before the two Init calls below.
          // InitSelectBitMaskStep sizes the bit list from the channel's value type, and
          // InitSelectSourceChannelsStep picks its filter by the computation.
          SelectedComputation = Computations.BitMaskComputation;
          SelectedBit = bitMaskComputationInfo.Bit;
          InitSelectBitMaskStep();
          SelectBitMaskStep.IsInEdit = true;
          // The cast to int holds because InitSelectBitMaskStep gives every bit item an int
          // Parent. When SelectedChannel is null the list is empty and nothing is selected.
          SelectBitMaskStep.SelectedItem = SelectBitMaskStep.Items.FirstOrDefault(x => (int)(x.Parent) == SelectedBit);
          InitSelectSourceChannelsStep(new List<ITraceChannelResultWrapper>() { oldComputedChannel });
          SelectSourceChannelsStep.IsInEdit = true;
          // Only items whose Parent is the concrete TraceChannelResultWrapper can match; any other
          // wrapper type gives a null address.
          SelectSourceChannelsStep.SelectedItem = SelectSourceChannelsStep.Items.FirstOrDefault(x => Equals((x.Parent as TraceChannelResultWrapper)?.ParameterAddress, SelectedChannel?.ParameterAddress));
        }
        else if (computationInfo is MultiplicationComputationMetaInfo multiplicationComputation)
        {
          SelectedComputation = Computations.MultiplicationComputation;
          SetMultiplicationFactorStep.IsInEdit = true;
          // The stored factor is wrapped in a parameter value typed by the source channel's data
          // type definition, so the factor page shows the saved number.
          SetMultiplicationFactorStep.Factor = new BasicParameterValueWrapper(new CommonLibBase.ParameterValueBase.BasicParameterValue<double>(
            null,
            computationInfo.SourceChannel.DataTypeDefinition,
            multiplicationComputation.Factor,
            1,
            Translation.TraceComputedMultiplicationFactorText,
            Translation.TraceComputedMultiplicationFactorText,
            null,
            string.Empty,
            true),
            new TranslationContainer());
          InitSelectSourceChannelsStep(new List<ITraceChannelResultWrapper>() { oldComputedChannel });
          SelectSourceChannelsStep.IsInEdit = true;
          SelectSourceChannelsStep.SelectedItem = SelectSourceChannelsStep.Items.FirstOrDefault(x => Equals((x.Parent as TraceChannelResultWrapper)?.ParameterAddress, SelectedChannel?.ParameterAddress));
        }
      }

      // Every page starts in this list, and its order is the navigation order. In edit mode the
      // pages are then cut down to those of the stored computation, and the wizard jumps to the
      // final page so the user can apply at once.
      WizardViewModels = new ObservableCollection<IWizardViewModel>(new List<IWizardViewModel>() { SelectComputationStep, SelectSourceChannelsStep, SelectBitMaskStep, SetMultiplicationFactorStep });
      if (oldComputedChannel != null)
      {
        ChangeWizardPagesByType();
        GoToLastElement();
        InvokeWizardViewModelsChanged();
      }
    }

    private void SelectBitMaskStep_OnDoubleClick(object sender, EventArgs e)
    {
      if (SelectBitMaskStep.SelectedItem != null)
      {
        // A double-click on a bit applies only when a bit is selected and every visible page
        // reports valid, the same as pressing apply.
        if (VisibleWizardViewModels.All(x => x.IsValid))
        {
          ApplyRelayCommand?.Execute(null);
        }
      }
    }

    private void InitSetMultiplicationFactorStep()
    {
      DescriptionText = Translation.TraceComputedChannelWizardMultiplicationFactorDescriptionText;
      // Callers run this only after checking that SelectedChannel is non-null, so the title
      // dereference cannot fail here.
      SetMultiplicationFactorStep.Title = SelectedChannel.DisplayName;
    }

    private void ChangeWizardPagesByType()
    {
      // Nothing happens until a computation is chosen and the base class has a visible page list.
      // Example: moving from bit mask to multiplication removes the bit page and appends the
      // factor page at the end.
      if (SelectedComputation != null && VisibleWizardViewModels != null)
      {
        if (Equals(SelectedComputation, Computations.BitMaskComputation))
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

        if (Equals(SelectedComputation, Computations.MultiplicationComputation))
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

        InvokeWizardViewModelsChanged();
      }
    }

    private void InitSelectBitMaskStep()
    {
      DescriptionText = Translation.TraceComputedChannelWizardBitMaskSelectionDescriptionText;
      // One item is built per bit, with the bit index as Parent. Example: a ushort channel gives
      // 16 items, indices 0 to 15. A type with no known width gives 0, so the list is empty.
      var numberOfBits = GetNumberOfBitsOfSelectedChannel();
      var bitHeaders = new List<WizardListItem>();
      for (var i = 0; i < numberOfBits; i++)
      {
        bitHeaders.Add(new WizardListItem(i, Translation.TraceComputedChannelBitText + $" {i}"));
      }

      SelectBitMaskStep.Title = SelectedChannel?.DisplayName;
      SelectBitMaskStep.Items = new ReadOnlyCollection<WizardListItem>(bitHeaders);
    }

    private void InitSelectSourceChannelsStep(IList<ITraceChannelResultWrapper> ignoreChannels = null)
    {
      DescriptionText = Translation.TraceComputedChannelWizardSourceChannelSelectionDescriptionText;
      // No branch matches a null computation, so the source list keeps its previous items.
      switch (SelectedComputation)
      {
        case Computations.BitMaskComputation:
          SelectSourceChannelsStep.Items = GetChannelsForBitMask(ignoreChannels);
          break;

        case Computations.MultiplicationComputation:
          SelectSourceChannelsStep.Items = GetChannelsForMultiplication(ignoreChannels);
          break;
      }
    }

    private IReadOnlyList<IWizardListItem> GetChannelsForBitMask(IList<ITraceChannelResultWrapper> ignoreChannels = null)
    {
      // Besides these value types, channels whose PhysicalQuantity equals their
      // PhysicalQuantityPosition are left out of the bit mask list.
      var illegalTypes = new List<Type>() { typeof(bool), typeof(float), typeof(double), typeof(string), typeof(EnumEntry) };
      return GetValidItems(illegalTypes, ignoreChannels).Where(x => !Equals((x.Parent as ITraceChannelResultWrapper)?.TraceChannelResult?.PhysicalQuantity, (x.Parent as ITraceChannelResultWrapper)?.TraceChannelResult?.PhysicalQuantityPosition)).ToList();
    }

    private IReadOnlyList<IWizardListItem> GetChannelsForMultiplication(IList<ITraceChannelResultWrapper> ignoreChannels = null)
    {
      // Unlike the bit mask list, float and double channels are allowed here.
      var illegalTypes = new List<Type>() { typeof(bool), typeof(string), typeof(EnumEntry) };
      return GetValidItems(illegalTypes, ignoreChannels);
    }

    private IReadOnlyList<IWizardListItem> GetValidItems(List<Type> illegalTypes, IList<ITraceChannelResultWrapper> ignoreChannels = null)
    {
      // Left-out channels are removed with Except, which uses each wrapper's default equality.
      // Value types are then matched exactly against the list of excluded types.
      var validItems = _traceChannelWrappers.ToList();
      if (ignoreChannels != null)
      {
        validItems = _traceChannelWrappers.Except(ignoreChannels).ToList();
      }

      return new ReadOnlyCollection<WizardListItem>(validItems
        .Where(x => !(illegalTypes.Contains(x.TraceChannelResult.ValueType)))
        .Select(x => new WizardListItem(x, x.DisplayName)).ToList());
    }

    private IReadOnlyList<IWizardListItem> GetComputationItems()
    {
      // Each item's Parent is the enum value that the computation step callback reads back.
      return new ReadOnlyCollection<WizardListItem>(new List<WizardListItem>
      {
        new WizardListItem(Computations.BitMaskComputation, Translation.TraceComputedChannelComputationBitMask), new WizardListItem(Computations.MultiplicationComputation, Translation.TraceComputedChannelComputationMultiplication),
      });
    }

    private int GetNumberOfBitsOfSelectedChannel()
    {
      // Signed and unsigned types of one width give the same count, e.g. int and uint both give
      // 32. A null channel or any other type gives 0.
      var type = SelectedChannel?.TraceChannelResult?.ValueType;
      if (type == typeof(bool))
      {
        return 1;
      }
      else if (type == typeof(byte) || type == typeof(sbyte))
      {
        return 8;
      }
      else if (type == typeof(short) || type == typeof(ushort))
      {
        return 16;
      }
      else if (type == typeof(int) || type == typeof(uint))
      {
        return 32;
      }
      else if (type == typeof(long) || type == typeof(ulong))
      {
        return 64;
      }
      else
      {
        return 0;
      }
    }
  }
}
