/*
 * Maps string group keys to parameter group definition objects for the CmmtAs logic module, and
 * supplies the tree factory that the inherited ParameterGroupManager exposes. The constructor
 * hands the logic object to the base class and fixes the tree factory once. CreateSpecific is the
 * overridden hook: each call builds a fresh definition from the inherited Messenger and Logic, a
 * numeric group id, the key itself, a localized title and, for some groups, a fixed list of
 * parameter addresses. Any key it does not recognise yields null rather than an exception.
 */
using Zallevia.Drives.Configuration.Contract;
using Zallevia.Tool.CmmtAs.CommonLib.Provider;
using Zallevia.Tool.CmmtAs.DeviceDescription;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.Interfaces.Messenger;
using Zallevia.Tool.Drives.LocalisationBase;
using Zallevia.Tool.Drives.LogicBase.Attributes;
using Zallevia.Tool.Drives.LogicBase.Messenger;
using Zallevia.Tool.Drives.LogicBase.ParameterGroupDefinitions;
using Zallevia.Tool.Drives.LogicBase.ParameterManipulator;
using Zallevia.Tool.Drives.Localisation;

namespace Zallevia.Tool.CmmtAs.Logic.ParameterGroupDefinitions
{
  [EssentialForLogicModuleAddressStrings()]
  public class CmmtAsParameterGroupManager : ParameterGroupManager
  {
    /// <summary>
    /// The logic object is passed straight to the base constructor; the Logic and Messenger members
    /// used later in CreateSpecific are inherited, not declared in this class.
    /// </summary>
    public CmmtAsParameterGroupManager(
      ILogic logic
      ) : base(logic)
    {
      // A get-only auto property can be assigned only in a constructor, so each manager gets its
      // own CmmtAsParameterGroupTreeFactory and keeps it for its whole lifetime.
      ParameterGroupTreeFactory = new CmmtAsParameterGroupTreeFactory();
    }

    /// <summary>
    /// Overrides the base property with a read-only auto property; there is no setter, so nothing
    /// outside the constructor can replace the factory.
    /// </summary>
    public override ParameterGroupTreeFactory ParameterGroupTreeFactory { get; }

    /// <summary>
    /// Builds a new definition on every call, so two calls with the same key return two distinct
    /// objects. Groups can share the same ParameterGroupEnum id and title, and only the key tells
    /// them apart. An unknown key returns null.
    /// </summary>
    protected override IParameterGroupDefinition CreateSpecific(string groupKey)
    {
      // A C# switch on a string compares ordinally and is case-sensitive, so a key differing only
      // in letter case matches no label. A null key also matches none and drops to the final
      // return. Every label must be a distinct constant, or the file will not compile.
      switch (groupKey)
      {
        case CmmtAsParameterGroupKeys.AnalogueIo:
          // Shows the short form used by groups without an address list: the enum value is cast to
          // uint as the group id, and the key is passed back unchanged. The title is taken from
          // the Translation resources.
          return new ParameterGroupDefinition(Messenger, Logic, (uint)ParameterGroupEnum.AnalogueIO, groupKey, Translation.ParameterGroupEnumToTitleAnalogIOText, null);
        case CmmtAsParameterGroupKeys.Autotuning:
          return new ParameterGroupDefinition(Messenger, Logic, (uint)ParameterGroupEnum.AutoTuning, groupKey, Translation.ParameterGroupEnumToTitleAutoTuningText, null);
        // Axis passes an explicit array of seven parameter addresses after the null argument. The
        // array literal is created anew on every call.
        case CmmtAsParameterGroupKeys.Axis:
          return new ParameterGroupDefinition(
            Messenger,
            Logic,
            (uint)ParameterGroupEnum.Axis,
            groupKey,
            Translation.ParameterGroupEnumToTitleAxisText, null, new[]
            {
              ParameterAddresses.P1_1170_0_0,
              ParameterAddresses.P1_11593_0_0,
              ParameterAddresses.P1_11593_0_1,
              ParameterAddresses.P1_11594_0_0,
              ParameterAddresses.P1_11594_0_1,
              ParameterAddresses.P1_1194_0_0,
              ParameterAddresses.P1_1195_0_0,
            });
        case CmmtAsParameterGroupKeys.AxisString:
          return new ParameterGroupDefinition(Messenger, Logic, (uint)ParameterGroupEnum.AxisString, groupKey, Translation.ParameterGroupEnumToTitleAxisStringText, null);
        case CmmtAsParameterGroupKeys.ClosedLoop:
          // A one-element array still uses the address-list overload; Common below shows the
          // five-argument form that passes neither null nor addresses.
          return new ParameterGroupDefinition(Messenger, Logic, (uint)ParameterGroupEnum.ClosedLoop, groupKey, Translation.ParameterGroupEnumToTitleClosedLoopText, null, new[]
          {
            ParameterAddresses.P0_11618_0_0,
          });
        // Uses the five-argument overload, so no null and no address list are passed.
        case CmmtAsParameterGroupKeys.Common:
          return new ParameterGroupDefinition(
            Messenger,
            Logic,
            (uint)ParameterGroupEnum.Common,
            groupKey,
            Translation.ParameterGroupEnumToTitleCommonText
            );
        case CmmtAsParameterGroupKeys.EncoderInterface:
          return new ParameterGroupDefinition(
            Messenger,
            Logic,
            (uint)ParameterGroupEnum.EncoderInterface,
            groupKey,
            Translation.ParameterGroupEnumToTitleEncoderInterfaceText
            );
        // EtherCat, ProfiNet and EtherNetIp produce definitions with the same
        // FieldbusConfiguration id, the same Fieldbus title and the same ten addresses in the same
        // order. Only groupKey differs between them. Each case has its own array literal, so
        // editing the list in one case leaves the other two unchanged.
        case CmmtAsParameterGroupKeys.EtherCatFieldbus:
          return new ParameterGroupDefinition(
            Messenger,
            Logic,
            (uint)ParameterGroupEnum.FieldbusConfiguration,
            groupKey,
            Translation.ParameterGroupEnumToTitleFieldbusText, null, new[]
            {
              ParameterAddresses.P1_4660_0_0,
              ParameterAddresses.P0_12004_1_0,
              ParameterAddresses.P0_12005_1_0,
              ParameterAddresses.P0_12006_1_0,
              ParameterAddresses.P0_12007_1_0,
              ParameterAddresses.P0_12007_1_1,
              ParameterAddresses.P0_12007_1_2,
              ParameterAddresses.P0_12007_1_3,
              ParameterAddresses.P0_12007_1_4,
              ParameterAddresses.P0_12007_1_5
            });
        // Identical to the EtherCat case except for the key passed through.
        case CmmtAsParameterGroupKeys.ProfiNetFieldbus:
          return new ParameterGroupDefinition(
            Messenger,
            Logic,
            (uint)ParameterGroupEnum.FieldbusConfiguration,
            groupKey,
            Translation.ParameterGroupEnumToTitleFieldbusText, null, new[]
            {
              ParameterAddresses.P1_4660_0_0,
              ParameterAddresses.P0_12004_1_0,
              ParameterAddresses.P0_12005_1_0,
              ParameterAddresses.P0_12006_1_0,
              ParameterAddresses.P0_12007_1_0,
              ParameterAddresses.P0_12007_1_1,
              ParameterAddresses.P0_12007_1_2,
              ParameterAddresses.P0_12007_1_3,
              ParameterAddresses.P0_12007_1_4,
              ParameterAddresses.P0_12007_1_5
            });
        // Identical to the EtherCat and ProfiNet cases except for the key passed through.
        case CmmtAsParameterGroupKeys.EtherNetIpFieldbus:
          return new ParameterGroupDefinition(
            Messenger,
            Logic,
            (uint)ParameterGroupEnum.FieldbusConfiguration,
            groupKey,
            Translation.ParameterGroupEnumToTitleFieldbusText, null, new[]
            {
              ParameterAddresses.P1_4660_0_0,
              ParameterAddresses.P0_12004_1_0,
              ParameterAddresses.P0_12005_1_0,
              ParameterAddresses.P0_12006_1_0,
              ParameterAddresses.P0_12007_1_0,
              ParameterAddresses.P0_12007_1_1,
              ParameterAddresses.P0_12007_1_2,
              ParameterAddresses.P0_12007_1_3,
              ParameterAddresses.P0_12007_1_4,
              ParameterAddresses.P0_12007_1_5
            });
        // Device settings are filed under the MiscSettings id with a single listed address.
        case CmmtAsParameterGroupKeys.DeviceSettings:
          return new ParameterGroupDefinition(
            Messenger,
            Logic,
            (uint)ParameterGroupEnum.MiscSettings,
            groupKey,
            Translation.ParameterGroupEnumToTitleDevicesSettingsText, null, new[]
            {
              ParameterAddresses.P0_4814_0_0,
            });
        // Digital I/O lists three addresses, in the order given here.
        case CmmtAsParameterGroupKeys.DigitalIo:
          return new ParameterGroupDefinition(
            Messenger,
            Logic,
            (uint)ParameterGroupEnum.DigitalIO,
            groupKey,
            Translation.ParameterGroupEnumToTitleDigitalIOText, null, new[]
            {
              ParameterAddresses.P1_101200_0_0,
              ParameterAddresses.P1_101100_0_0,
              ParameterAddresses.P1_101101_0_0
            });
        // The only case that returns a specialised subclass instead of a plain
        // ParameterGroupDefinition. It receives neither a group id nor groupKey, so any id and key
        // the object reports come from that class itself.
        case CmmtAsParameterGroupKeys.DriveConfiguration:
          return new CmmtAsDriveConfigurationParameterGroupDefinition(
            Messenger,
            Logic,
            Translation.ParameterGroupEnumToTitleDriveConfigurationText
            );
        case CmmtAsParameterGroupKeys.FeedForwardControl:
          return new ParameterGroupDefinition(
            Messenger,
            Logic,
            (uint)ParameterGroupEnum.FeedForwardControl,
            groupKey,
            Translation.ParameterGroupEnumToTitleFeedForwardControlText
            );
        case CmmtAsParameterGroupKeys.Gearbox:
          return new ParameterGroupDefinition(
            Messenger,
            Logic,
            (uint)ParameterGroupEnum.Gearbox,
            groupKey,
            Translation.ParameterGroupEnumToTitleGearboxText
            );
        case CmmtAsParameterGroupKeys.JogMode:
          return new ParameterGroupDefinition(
            Messenger,
            Logic,
            (uint)ParameterGroupEnum.JogMode,
            groupKey,
            Translation.ParameterGroupEnumToTitleJogModeText
            );
        // Monitoring functions carry the longest list after the fieldbus groups: nine addresses,
        // mixing P1 and P0 entries.
        case CmmtAsParameterGroupKeys.MonitoringFunctions:
          return new ParameterGroupDefinition(
            Messenger,
            Logic,
            (uint)ParameterGroupEnum.MonitoringFunctions,
            groupKey,
            Translation.ParameterGroupEnumToTitleMonitoringFunctionsText, null, new[]
            {
              ParameterAddresses.P1_4622_0_0,
              ParameterAddresses.P1_4624_0_0,
              ParameterAddresses.P1_4669_0_0,
              ParameterAddresses.P1_4661_0_0,
              ParameterAddresses.P1_4671_0_0,
              ParameterAddresses.P0_487_0_0,
              ParameterAddresses.P1_6325_0_0,
              ParameterAddresses.P1_6321_0_0,
              ParameterAddresses.P0_6515_0_0
            });
        case CmmtAsParameterGroupKeys.CamController:
          return new ParameterGroupDefinition(
            Messenger,
            Logic,
            (uint)ParameterGroupEnum.CamController,
            groupKey,
            Translation.ParameterGroupEnumToTitleCamControllerText
            );
        // CamSwitch0 and CamSwitch1 share the CamSwitch id and differ only in key, title and the
        // trailing integer, 0 here and 1 below. That integer follows two null arguments.
        case CmmtAsParameterGroupKeys.CamSwitch0:
          return new ParameterGroupDefinition(
            Messenger,
            Logic,
            (uint)ParameterGroupEnum.CamSwitch,
            groupKey,
            Translation.ParameterGroupEnumToTitleCamSwitch0Text,
            null, null, 0);
        case CmmtAsParameterGroupKeys.CamSwitch1:
          return new ParameterGroupDefinition(
            Messenger,
            Logic,
            (uint)ParameterGroupEnum.CamSwitch,
            groupKey,
            Translation.ParameterGroupEnumToTitleCamSwitch1Text,
            null, null, 1);
        case CmmtAsParameterGroupKeys.TouchProbeMain:
          return new ParameterGroupDefinition(
            Messenger,
            Logic,
            (uint)ParameterGroupEnum.CamController,
            groupKey,
            Translation.ParameterGroupEnumToTitleTouchProbeMainText
            );
        // The touch probe pair follows the same pattern as the cam switches: one TouchProbe id,
        // with the trailing integer 0 for this case and 1 for the next.
        case CmmtAsParameterGroupKeys.TouchProbe0:
          return new ParameterGroupDefinition(
            Messenger,
            Logic,
            (uint)ParameterGroupEnum.TouchProbe,
            groupKey,
            Translation.ParameterGroupEnumToTitleTouchProbe0Text,
            null, null, 0);
        case CmmtAsParameterGroupKeys.TouchProbe1:
          return new ParameterGroupDefinition(
            Messenger,
            Logic,
            (uint)ParameterGroupEnum.TouchProbe,
            groupKey,
            Translation.ParameterGroupEnumToTitleTouchProbe1Text,
            null, null, 1);
        // The ProfiNet and EtherNetIp extended process data groups share both the
        // ExtendedProcessData id and the title, so only the key distinguishes the two definitions.
        case CmmtAsParameterGroupKeys.ProfiNetExtendedProcessData:
          return new ParameterGroupDefinition(
            Messenger,
            Logic,
            (uint)ParameterGroupEnum.ExtendedProcessData,
            groupKey,
            Translation.ParameterGroupEnumToTitleExtendedProcessDataText);
        case CmmtAsParameterGroupKeys.EtherNetIpExtendedProcessData:
          return new ParameterGroupDefinition(
            Messenger,
            Logic,
            (uint)ParameterGroupEnum.ExtendedProcessData,
            groupKey,
            Translation.ParameterGroupEnumToTitleExtendedProcessDataText);
        case CmmtAsParameterGroupKeys.MasterSlave:
          return new ParameterGroupDefinition(
            Messenger,
            Logic,
            (uint)ParameterGroupEnum.MasterSlave,
            groupKey,
            Translation.ParameterGroupEnumToTitleFlyingSawText);
        case CmmtAsParameterGroupKeys.ConfigureTrace:
          return new ParameterGroupDefinition(
            Messenger,
            Logic,
            (uint)ParameterGroupEnum.Trace,
            groupKey,
            Translation.ParameterGroupEnumToTitleTraceText);
        case CmmtAsParameterGroupKeys.VibrationCompensation:
          return new ParameterGroupDefinition(
            Messenger,
            Logic,
            (uint)ParameterGroupEnum.PositionController,
            groupKey,
            Translation.ParameterGroupEnumToTitleVibrationCompensationText);
        // The Motor group is filed under the MotorSettings id.
        case CmmtAsParameterGroupKeys.Motor:
          return new ParameterGroupDefinition(
            Messenger,
            Logic,
            (uint)ParameterGroupEnum.MotorSettings,
            groupKey,
            Translation.ParameterGroupEnumToTitleMotorText);
        // The record table group is filed under the MotionProfile id.
        case CmmtAsParameterGroupKeys.RecordTable:
          return new ParameterGroupDefinition(
            Messenger,
            Logic,
            (uint)ParameterGroupEnum.MotionProfile,
            groupKey,
            Translation.ParameterGroupEnumToTitleRecordTableText);
      }

      // Reached for every key not listed above, including null, so a caller must handle a null
      // result instead of expecting an exception.
      return null;
    }
  }
}
