using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.Common.UI.WPF;
using Zallevia.Commissioning.Common.UI.WPF.Helpers;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages.Base;
using Zallevia.Plugin.IOLink.Interfaces.Messenger;
using Zallevia.Plugin.IOLink.Interfaces.Messenger.MessageArgs;
using Zallevia.Plugin.IOLink.Localization;
using Zallevia.Plugin.IOLink.Logic.Communication.Smi;

namespace Zallevia.Plugin.IOLink.UI.Pages.ViewModels;

/// <summary>
/// Console page of the diagnosis workspace: reads and writes a device variable by its index and sub-index and writes
/// the process data outputs, the bytes given in the chosen numeral system. Each answer of the online logic becomes an
/// output item.
/// </summary>
public class ConsolePageViewModel : DataPageViewModelBase
{
    private int _index;
    private int _subIndex;
    private string _dataText = string.Empty;
    private InputType _selectedInputType;

    public ConsolePageViewModel()
    {
        InputTypes =
        [
            new InputType { LocalizedNumeralSystemName = LocalizedTexts.NumeralSystemHexText, NumeralSystem = NumeralSystem.Hex },
            new InputType { LocalizedNumeralSystemName = LocalizedTexts.NumeralSystemDecText, NumeralSystem = NumeralSystem.Dec }
        ];
        _selectedInputType = InputTypes[0];
        ReadCommand = new RelayCommand(o => Read(), () => IsOnline);
        WriteCommand = new RelayCommand(o => Write(), () => IsOnline);
        WriteProcessDataCommand = new RelayCommand(o => WriteProcessData(), () => IsOnline);
    }

    public RelayCommand ReadCommand { get; }

    public RelayCommand WriteCommand { get; }

    public RelayCommand WriteProcessDataCommand { get; }

    public IReadOnlyList<InputType> InputTypes { get; }

    /// <summary>
    /// The numeral system the data bytes are typed in.
    /// </summary>
    public InputType SelectedInputType
    {
        get => _selectedInputType;
        set
        {
            if (Equals(value, _selectedInputType))
                return;
            _selectedInputType = value;
            OnPropertyChanged(nameof(SelectedInputType));
        }
    }

    public int Index
    {
        get => _index;
        set
        {
            if (value == _index)
                return;
            _index = value;
            OnPropertyChanged(nameof(Index));
        }
    }

    public int SubIndex
    {
        get => _subIndex;
        set
        {
            if (value == _subIndex)
                return;
            _subIndex = value;
            OnPropertyChanged(nameof(SubIndex));
        }
    }

    /// <summary>
    /// The bytes to write, separated by spaces.
    /// </summary>
    public string DataText
    {
        get => _dataText;
        set
        {
            if (value == _dataText)
                return;
            _dataText = value;
            OnPropertyChanged(nameof(DataText));
            OnPropertyChanged(nameof(IsDataTextValid));
        }
    }

    public bool IsDataTextValid => TryParseData(out _);

    /// <summary>
    /// The answers of the device, the newest last.
    /// </summary>
    public ObservableCollection<OutputItem> OutputItems { get; } = [];

    public bool ShowDeviceStateInfoBox => !IsOnline;

    protected override void OnlineStateChanged(bool onlineState)
    {
        base.OnlineStateChanged(onlineState);
        OnPropertyChanged(nameof(ShowDeviceStateInfoBox));
        ReadCommand.InvalidateCanExecuteAsync();
        WriteCommand.InvalidateCanExecuteAsync();
        WriteProcessDataCommand.InvalidateCanExecuteAsync();
    }

    private void Read()
    {
        Messenger?.SendRequest(MessageTypes.OnlineFeatures.ReadParameterRequest, this,
            new RequestMessageWithDataArgs<object, ParameterRequestData>(AddOutputItem, LoggingLevel.Debug, "Console read",
                new ParameterRequestData(Index, SubIndex)));
    }

    private void Write()
    {
        if (!TryParseData(out var data))
            return;

        Messenger?.SendRequest(MessageTypes.OnlineFeatures.WriteParameterRequest, this,
            new RequestMessageWithDataArgs<object, WriteParameterRequestData>(AddOutputItem, LoggingLevel.Debug, "Console write",
                new WriteParameterRequestData(Index, SubIndex, data)));
    }

    private void WriteProcessData()
    {
        if (!TryParseData(out var data))
            return;

        Messenger?.SendRequest(MessageTypes.OnlineFeatures.WriteProcessDataRequest, this,
            new RequestMessageWithDataArgs<object, byte[]>(AddOutputItem, LoggingLevel.Debug, "Console process data write", data));
    }

    /// <summary>
    /// Reads the data text as bytes in the selected numeral system, e.g. "0A FF" in Hex or "10 255" in Dec.
    /// </summary>
    private bool TryParseData(out byte[] data)
    {
        var hex = SelectedInputType?.NumeralSystem == NumeralSystem.Hex;
        var texts = (DataText ?? string.Empty).Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
        data = new byte[texts.Length];
        for (var i = 0; i < texts.Length; i++)
        {
            if (!byte.TryParse(texts[i], hex ? NumberStyles.HexNumber : NumberStyles.Integer, CultureInfo.InvariantCulture, out data[i]))
                return false;
        }

        return true;
    }

    private void AddOutputItem(object answer)
    {
        if (answer is SmiCommunicationResult result)
        {
            ApplicationDispatcher.Current.Invoke(() => OutputItems.Add(new OutputItem(DateTime.Now, result)));
        }
    }
}
