using Zallevia.Tool.Drives.Interfaces.ToolService;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using System.Runtime.CompilerServices;
using System.Windows;

namespace Zallevia.Tool.Drives.Interfaces.Messenger
{
    /// <summary>
    /// Load state of the XML data.
    /// </summary>
    public enum XmlState
    {
        NotLoaded,
        Loaded,
        Error,
        // States the data model (062) reports a device file in.
        Undefined,
        NotSelected,
        NotImplemented,
        NotParsable,
        Present,
        Ok,
    }

    public enum CsvState
    {
        NotLoaded,
        Loaded,
        Error,
        // States the data model (062) reports a translation table in.
        Undefined,
        NotParsable,
        Present,
    }

    /// <summary>
    /// Answers a user can give in a yes/no/abort prompt.
    /// </summary>
    public enum ButtonState
    {
        No,
        Yes,
        Abort,
        // The logic (066) names the abort answer of the stay-offline dialog Disconnect
        Disconnect = Abort,
        // The UI's dialogs (067) name the answers by what they do: Yes reads the device into the project,
        // No writes the project to the device, Abort stays offline or cancels
        DeviceToProject = Yes,
        ProjectToDevice = No,
        StayOffline = Abort,
        Cancel = Abort,
    }

    /// <summary>
    /// Buttons offered when the configuration is empty.
    /// </summary>
    public enum EmptyConfigurationButtons
    {
        Connect,
        Detect,
        Abort,
        // The logic (066) names the first two answers by their place: Left reads the device, Middle detects
        Left = Connect,
        Middle = Detect,
        // The UI (067) answers Cancel when the user stays offline and FirstSetup when the first setup wizard is to start
        Cancel = Abort,
        FirstSetup,
    }

    /// <summary>
    /// Choices offered when the sub device EEPROM contents differ.
    /// </summary>
    public enum SubDevicesEepromComparisonButtons
    {
        WriteToDevice,
        Offline,
        ReadFromDevice,
        // The logic (066) names the first answer (write to the device) First
        First = WriteToDevice,
        // The UI (067) answers UserProject when the dialog closes without a choice: the project is kept and
        // the device stays offline
        UserProject = Offline,
    }

    public enum ComparisonSettings
    {
        None,
        WriteToDeviceButtonEnabled,
        // The answers the comparison dialog offers, combined by the logic (066) as flags
        Yes = 2,
        No = 4,
    }


}
