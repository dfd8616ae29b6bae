using System;

using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase.Drives.Manager;
using Zallevia.Common.Parameter;

using System.Linq;
using Zallevia.EditorSDK.Forms;
using Zallevia.Common.Translation;
using Zallevia.TORNETOR.PlugInBase.Drives.UI;
using Zallevia.TORNETOR.PlugInBase.Drives.Calculations;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Calculators;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Util;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Managers
{
  /// <summary>
  /// The logic of cmmotBase.
  /// </summary>
  public class CmmoBaseLogic : DrivesLogic
  {
    #region public static methods

    /// <summary>The type code beginning of the EHMD rotary gripper modules (axis design and motor description).</summary>
    public const string Ehmd = "EHMD";

    /// <summary>The type code beginning of the EHMD modules with a gear (GE).</summary>
    public const string EhmdGe = "EHMD-GE";

    /// <summary>Whether the bus protocol runs the FHPP profile (the field buses; digital I/O and IO-Link don't).</summary>
    public static bool IsFhppProfileActive( CMMOBaseVarsT.BusProtocolsEnum busProtocol )
    {
      switch ( busProtocol )
      {
        case CMMOBaseVarsT.BusProtocolsEnum.CO:
        case CMMOBaseVarsT.BusProtocolsEnum.PB:
        case CMMOBaseVarsT.BusProtocolsEnum.PN:
        case CMMOBaseVarsT.BusProtocolsEnum.EC:
        case CMMOBaseVarsT.BusProtocolsEnum.EP:
          return true;
        default:
          return false;
      }
    }

    /// <summary>
    /// Whether the FHPP profile runs (the EMCA's form): on CANopen when the CANopen profile is FHPP or FHPP+ or the
    /// control interface is FHPP+, on EtherCAT when its profile is FHPP or FHPP+, on PROFINET, PROFIBUS and EtherNet/IP
    /// always; the other protocols as the protocol alone tells.
    /// </summary>
    public static bool IsFhppProfileActive( CMMOBaseVarsT.BusProtocolsEnum busProtocol, CMMOBaseVarsT.CanOpenProfilesEnum canOpenProfile, CMMOBaseVarsT.ControlInterfacesEnum controlInterface )
    {
      bool fhppProfile = canOpenProfile == CMMOBaseVarsT.CanOpenProfilesEnum.FHPP || canOpenProfile == CMMOBaseVarsT.CanOpenProfilesEnum.FhppPlus;
      switch ( busProtocol )
      {
        case CMMOBaseVarsT.BusProtocolsEnum.CANopen:
        case CMMOBaseVarsT.BusProtocolsEnum.CO:
          return fhppProfile || controlInterface == CMMOBaseVarsT.ControlInterfacesEnum.FHPPPlus;
        case CMMOBaseVarsT.BusProtocolsEnum.EtherCAT:
        case CMMOBaseVarsT.BusProtocolsEnum.EC:
          return fhppProfile;
        case CMMOBaseVarsT.BusProtocolsEnum.Profinet:
        case CMMOBaseVarsT.BusProtocolsEnum.Profibus:
        case CMMOBaseVarsT.BusProtocolsEnum.EthernetIP:
          return true;
        default:
          return IsFhppProfileActive( busProtocol );
      }
    }

    /// <summary>
    /// Whether the firmware knows the newer homing methods (block with current limit): the firmware generation that
    /// brought Modbus, every major version but 1 and 1.x from minor version 3 on, on every bus protocol.
    /// </summary>
    public static bool FirmwareSupportsNewHomingMethods( CMMOBaseVarsT.BusProtocolsEnum busProtocol, Version firmware )
    {
      return firmware.Major != 1 || firmware.Minor > 2;
    }

    /// <summary>
    /// Whether a workspace length (mm) can be chosen in X for the EXCM size: from 50 up to 2000 for size 40, up to 1500
    /// for the others (the limits UpdateStrokeLimits gives the configuration wizard).
    /// </summary>
    public static bool IsValidWorkspaceXEntry(CMMOBaseVarsT.ExcmSizesEnum size, CMMOBaseVarsT.WorkspaceXItemsEnum entry)
    {
      return IsValidWorkspaceLength(size, (int)entry);
    }

    /// <summary>As IsValidWorkspaceXEntry, in Y.</summary>
    public static bool IsValidWorkspaceYEntry(CMMOBaseVarsT.ExcmSizesEnum size, CMMOBaseVarsT.WorkspaceYItemsEnum entry)
    {
      return IsValidWorkspaceLength(size, (int)entry);
    }

    private static bool IsValidWorkspaceLength(CMMOBaseVarsT.ExcmSizesEnum size, int length)
    {
      int maximum = size == CMMOBaseVarsT.ExcmSizesEnum.Entry40 ? 2000 : 1500;
      return length >= 50 && length <= maximum;
    }

    /// <summary>
    /// Validate if the chosen homing method target and input switch configuration are valid.
    /// </summary>
    /// <param name="input1Type">Input switch 1 configuration.</param>
    /// <param name="input2Type">Input switch 2 configuration.</param>
    /// <param name="homingTarget">Chosen target.</param>
    /// <returns>Flag showing if the configuration is valid.</returns>
    public static bool IsValidHomingMethod(
      CMMOBaseVarsT.AxisOptionsInputTypesEnum input1Type,
      CMMOBaseVarsT.AxisOptionsInputTypesEnum input2Type,
      CMMOBaseVarsT.HomingMethodTargetsEnum homingTarget )
    {
      // True when either input is a negative limit switch, input 1 is a positive limit switch, or
      // input 2 is a positive limit switch; the negated conjunction is De Morgan for the first
      // three cases.
      bool isLimitSwitchConfiguration =
        !( ( input1Type != CMMOBaseVarsT.AxisOptionsInputTypesEnum.LimitSwitchNegative ) &&
          ( input2Type != CMMOBaseVarsT.AxisOptionsInputTypesEnum.LimitSwitchNegative ) &&
          ( input1Type != CMMOBaseVarsT.AxisOptionsInputTypesEnum.LimitSwitchPositive ) )
        || ( input2Type == CMMOBaseVarsT.AxisOptionsInputTypesEnum.LimitSwitchPositive );
      // A homing switch on either input is enough for the switch-based targets.
      bool isHomingSwitchConfiguration =
        ( input1Type == CMMOBaseVarsT.AxisOptionsInputTypesEnum.HomingSwitch )
        || ( input2Type == CMMOBaseVarsT.AxisOptionsInputTypesEnum.HomingSwitch );

      // Targets that need no switch, such as block or index-only homing, fall to the default case
      // and are always accepted here.
      switch ( homingTarget )
      {
        case CMMOBaseVarsT.HomingMethodTargetsEnum.LimitSwitchIndex:
        case CMMOBaseVarsT.HomingMethodTargetsEnum.LimitSwitchWithoutIndex:
          return isLimitSwitchConfiguration;
        case CMMOBaseVarsT.HomingMethodTargetsEnum.HomingSwitchIndex:
        case CMMOBaseVarsT.HomingMethodTargetsEnum.HomingSwitchWithoutIndex:
          return isHomingSwitchConfiguration;
        default:
          return true;
      }
    }

    /// <summary>
    /// Validate if the chosen homing method target and motor operation mode are valid.
    /// </summary>
    /// <param name="motorOperationMode">Motor operation mode configuration.</param>
    /// <param name="homingTarget">Chosen target.</param>
    /// <returns>Flag showing if the configuration is valid.</returns>
    public static bool IsValidHomingMethod(
      CMMOBaseVarsT.MotorOperationModesEnum motorOperationMode,
      CMMOBaseVarsT.HomingMethodTargetsEnum homingTarget )
    {
      // Only the Operated mode restricts targets; every other mode accepts all targets.
      if ( motorOperationMode == CMMOBaseVarsT.MotorOperationModesEnum.Operated )
      {
        switch ( homingTarget )
        {
          // In Operated mode the index-based targets and block homing are rejected; the variants
          // without index stay allowed.
          case CMMOBaseVarsT.HomingMethodTargetsEnum.HomingSwitchIndex:
            return false;
          case CMMOBaseVarsT.HomingMethodTargetsEnum.LimitSwitchIndex:
            return false;
          case CMMOBaseVarsT.HomingMethodTargetsEnum.Block:
            return false;
        }
      }

      return true;
    }

    /// <summary>
    /// Gets the description of the homing method depending on the chosen target type and direction.
    /// </summary>
    /// <param name="tar">Chosen target.</param>
    /// <param name="dir">Chosen direction.</param>
    /// <param name="translations">translations</param>
    /// <returns>String containing the description of the homing method.</returns>
    public static string GetCurrentHomingMethodDescription(
      CMMOBaseVarsT.HomingMethodTargetsEnum tar,
      CMMOBaseVarsT.HomingMethodDirectionsEnum dir,
      CMMOBaseTranslationTable translations )
    {
      // The converter is disposable, so it is scoped to this lookup only.
      using (ConvertToHomingMethod method = new ConvertToHomingMethod())
      {
        CMMOBaseVarsT.HomingMethodTargetsEnum homingTarget = tar;
        CMMOBaseVarsT.HomingMethodDirectionsEnum homingDirection = dir;
        // Target and direction together map to one homing method, whose translated text is
        // returned.
        HomingMethod homingMethod = method.GetHomingMethod( homingTarget, homingDirection );
        return homingMethod.GetDescriptionText( translations );
      }
    }

    /// <summary>
    /// Gets the description of the axis input enum entry for a specific configuration id.
    /// </summary>
    /// <param name="configurationId">independent from CDivers firmware ID</param>
    /// <param name="translationTable">Current language objects</param>
    /// <returns>Returns the description of the enum entry</returns>
    public static string GetAxisInputDescription( int configurationId, CMMOBaseTranslationTable translationTable )
    {
      // A throwaway variable instance is built only to reach its enum entry table; the "T" name is
      // not used beyond this lookup.
      string enumType = ( (Variable)new CMMOBaseVarsT.AxisOptionsInputSelectedTypeT( "T", new VariantFactory() ) ).EnumEntries.GetTranslatedText( configurationId, translationTable );
      return ( enumType );
    }

    /// <summary>
    /// Returns the switch configuration for the specified input and input special values.
    /// </summary>
    /// <param name="inputType">Axis input type</param>
    /// <param name="inputTypeSpecial">Axis input type special</param>
    /// <returns>Switch configuration</returns>
    public static CMMOBaseVarsT.AxisOptionsInputSelectedTypeEnum GetAxisInputSwitchConfiguration( CMMOBaseVarsT.AxisOptionsInputTypesEnum inputType, CMMOBaseVarsT.AxisOptionsInputTypesSpecialEnum inputTypeSpecial )
    {
      // Ids of all entries matching both type and special value are summed, so an unmatched pair
      // yields 0 and several matches combine their ids.
      int id = 0;
      var switchConfigurations = SwitchConfiguration.SwitchConfigurations;
      foreach ( var item in switchConfigurations )
      {
        if ( item.AxisOptionInputType == inputType && item.AxisOptionInputTypeSpecial == inputTypeSpecial )
        {
          id += item.Id;
        }
      }

      // The summed id is cast directly; a sum that names no enum member still produces a value of
      // the enum type.
      return ( CMMOBaseVarsT.AxisOptionsInputSelectedTypeEnum )id;
    }

    #endregion
  }
}
