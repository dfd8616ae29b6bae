/*
 * Declares, inside the partial CMXRC2VarsT class, the enumerations that give the plugin's settings
 * their integer codes and the interfaces through which grouped setting values are read. Each
 * interface exposes its fields as typed variable objects (StringVar, IntVar, DoubleVar, BoolVar,
 * LongVar or nested interface types) and a GetVar method returning the matching Type...T object.
 * Most enum integers are written out explicitly, so the stored value of an entry comes from the
 * number written here, not from its position.
 */
using System;
using System.Collections;

using Zallevia.EditorSDK.Data;
using Zallevia.Common;
using Zallevia.TORNETOR.PlugInBase;

using Zallevia.TORNETOR.PlugInBase.Core;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.VarRemanence;


namespace Zallevia.TORNETOR.PlugInImplementation.CMXR
{
  public partial class CMXRC2VarsT : DrivesVarsT, ICMXRC2VarsT
  {
    /// <summary>
    /// Codes start at 0 with en, so default(LanguageEnum) is en. The numbering differs from
    /// UserErrorMessageLanguageEnum below: it is 2 here but 5 there. Converting between the two
    /// must therefore go by name, not by casting the integer.
    /// </summary>
    public enum LanguageEnum
    {
      en = 0,
      de = 1,
      it = 2,
      zh = 3,
      fr = 4,
      es = 5,
     };

    /// <summary>
    /// Each entry's value equals the number in its name, so Entry250 is 250. The value 0 is kept
    /// for InvalidEnumEntry, so an unset value can be told apart from a real size.
    /// </summary>
    public enum zMaxSizeEnum
    {
      InvalidEnumEntry = 0,
      Entry100 = 100,
      Entry200 = 200,
      Entry250 = 250,
      Entry500 = 500,
      Entry800 = 800,
     };

    /// <summary>
    /// Real entries start at 1, with 0 reserved for Invalid, and there is no zh entry, unlike
    /// LanguageEnum.
    /// </summary>
    public enum UserErrorMessageLanguageEnum
    {
      Invalid = 0,
      en = 1,
      de = 2,
      fr = 3,
      es = 4,
      it = 5,
     };

    /// <summary>
    /// Holds only two markers: 0 for an invalid entry and -1 for an empty name. ProjectNamesEnum
    /// below uses the same pair of values.
    /// </summary>
    public enum ProgramNamesEnum
    {
      InvalidEnumEntry = 0,
      ProgramNameEmpty = -1
     };

    public enum ProjectNamesEnum
    {
      InvalidEnumEntry = 0,
      ProjectNameEmpty = -1
     };

    public enum NameListEntryTypeEnum
    {
      Input = 0,
      Output = 1,
      InputFixed = 2,
      OutputFixed = 3,
     };

    /// <summary>
    /// None (-1) and InvalidEnumEntry (0) are separate values, so a default-initialised field reads
    /// as InvalidEnumEntry, not None. Card entries run from 1 to 14.
    /// </summary>
    public enum OptionCardTypeEnum
    {
      InvalidEnumEntry = 0,
      None = -1,
      D8E8ANP2 = 1,
      D16E = 2,
      D14A2 = 3,
      D6E8APN2 = 4,
      FPBSV0 = 5,
      A4E4AV = 6,
      A4E4AA = 7,
      A4EV = 8,
      A4AV = 9,
      C2G2 = 10,
      C2G1 = 11,
      E4ETP1 = 12,
      E6ETP2 = 13,
      FPBV0 = 14,
     };

    public enum LatchEdgeEnum
    {
      Deactivated = 0,
      Raising = 1,
      Falling = 2,
     };

    public enum TemperatureOperatingModeEnum
    {
      InvalidEnumEntry = 0,
      InternalReference = 1,
      ExternalReference = 2,
      Microvolt = 3,
     };

    public enum TemperatureSensorTypeEnum
    {
      InvalidEnumEntry = 0,
      J = 1,
      K = 2,
      L = 3,
     };

    /// <summary>
    /// There is no invalid entry and expt45 is 0, so a default-initialised value is expt45.
    /// </summary>
    public enum TripodSizeEnum
    {
      expt45 = 0,
      expt70 = 1,
      expt95 = 2,
      expt120 = 3,
      Userdefined = 4,
     };

    /// <summary>
    /// Here invalid is the last value (2) rather than 0, so default(KinematicSizeExchEnum) is
    /// exch40, not invalid. KinematicSizeExctEnum follows the same layout, with invalid at 3.
    /// </summary>
    public enum KinematicSizeExchEnum
    {
      exch40 = 0,
      exch60 = 1,
      invalid = 2,
     };

    public enum KinematicSizeExctEnum
    {
      exct15 = 0,
      exct30 = 1,
      exct100 = 2,
      invalid = 3,
     };

    public enum PeripheralDeviceTypeEnum
    {
      CyclicIO = 0,
      Acyclic = 1,
     };

    public enum PeripheralIOCountEnum
    {
      InvalidEnumEntry = 0,
      Entry0I16Q = 10016,
      Entry0I32Q = 10032,
      Entry16I0Q = 11600,
      Entry16I16Q = 11616,
      Entry16I32Q = 11632,
      Entry32I0Q = 13200,
      Entry32I16Q = 13216,
      Entry32I32Q = 13232,
     };

    /// <summary>
    /// No values are given, so Profibus is 0 and Io is 1. Inserting an entry before Io would shift
    /// Io's stored value.
    /// </summary>
    public enum OperatingModeEnum
    {
      Profibus,
      Io
     };

    public enum ProfibusInterfaceEnum
    {
      Entry12Bytes = 0,
      Entry32Bytes = 1,
      Entry64Bytes = 2,
     };

    /// <summary>
    /// GetVar returns a TypeSubPluginDataT. The seven motion values from EndPointPositive to Jerk
    /// all share ITypePluginValueT, so each carries increments, a text value and a unit.
    /// </summary>
    public interface ITypeSubPluginDataT
    {
      StringVar Name { get; }
      StringVar Id { get; }
      IntVar BusId { get; }
      DoubleVar D2DFactor { get; }
      BoolVar JointSignPositive { get; }
      TypeSubPluginDataT.JointTypeT JointType { get; }
      ITypePluginValueT EndPointPositive { get; }
      ITypePluginValueT EndPointNegative { get; }
      ITypePluginValueT VelocityMin { get; }
      ITypePluginValueT VelocityMax { get; }
      ITypePluginValueT Acceleration { get; }
      ITypePluginValueT Deceleration { get; }
      ITypePluginValueT Jerk { get; }

      TypeSubPluginDataT GetVar();
    }

    public interface ITypePluginValueT
    {
      LongVar Increments { get; }
      StringVar Value { get; }
      StringVar Unit { get; }

      TypePluginValueT GetVar();
    }

    public interface ITypeGearRatioT
    {
      BoolVar ValidDummy { get; }
      IntVar Numerator { get; }
      IntVar Denominator { get; }
      StringVar ReadableFactor { get; }

      TypeGearRatioT GetVar();
    }

    public interface ITypeGearRatioSimpleT
    {
      IntVar Numerator { get; }
      IntVar Denominator { get; }

      TypeGearRatioSimpleT GetVar();
    }

    /// <summary>
    /// Groups three limit entries, each with Min, Max and Value, under one shared Unit string.
    /// </summary>
    public interface ITypeHandlingLimitsT
    {
      ITypeHandlingLimitsEntryT Default { get; }
      ITypeHandlingLimitsEntryT Repositioning { get; }
      ITypeHandlingLimitsEntryT Jogging { get; }
      StringVar Unit { get; }

      TypeHandlingLimitsT GetVar();
    }

    public interface ITypeHandlingLimitsEntryT
    {
      DoubleVar Min { get; }
      DoubleVar Max { get; }
      DoubleVar Value { get; }

      TypeHandlingLimitsEntryT GetVar();
    }

    public interface ITypeDeviceListEntryT
    {
      BoolVar DisplayEnable { get; }
      TypePeripheralDeviceTypeT Type { get; }
      StringVar DeviceName { get; }
      IntVar CANID { get; }
      BoolVar Activated { get; }
      StringVar SdoList { get; }
      IntVar SdoListCount { get; }
      TypeDeviceListEntryT.ISdoListEntryT SdoListEntry { get; }
      StringVar Comment { get; }
      TypeDeviceListEntryT.ICyclicIOsT CyclicIOs { get; }

      TypeDeviceListEntryT GetVar();
    }

    public interface ITypeSdoListEntryT
    {
      BoolVar DisplayEnable { get; }
      StringVar ObjectID { get; }
      StringVar Subindex { get; }
      TypeSdoListEntryT.ObjectLengthT ObjectLength { get; }
      StringVar ObjectValue { get; }
      StringVar Comment { get; }

      TypeSdoListEntryT GetVar();
    }

    public interface ITypeTripodTransformationsT
    {
      DoubleVar F1 { get; }
      DoubleVar F2 { get; }
      DoubleVar F3 { get; }
      DoubleVar D1 { get; }
      DoubleVar D2 { get; }
      DoubleVar D3 { get; }
      DoubleVar P1 { get; }
      DoubleVar P2 { get; }
      DoubleVar P3 { get; }
      DoubleVar LL { get; }

      TypeTripodTransformationsT GetVar();
    }

    public interface ITypeFirmwareVersionT
    {
      StringVar Raw { get; }
      StringVar Main { get; }
      StringVar Postfix { get; }

      TypeFirmwareVersionT GetVar();
    }

    public interface ITypeFtlSystemT
    {
      TypeFtlSystemIdT SystemId { get; }
      StringVar Comment { get; }

      TypeFtlSystemT GetVar();
    }

    public interface ITypeFtlSystemEntryT
    {
      StringVar Name { get; }
      StringVar Comment { get; }

      TypeFtlSystemEntryT GetVar();
    }

    public interface ITypeFtlSystemInformationPairT
    {
      StringVar Name { get; }
      IntVar Number { get; }

      TypeFtlSystemInformationPairT GetVar();
    }

    /// <summary>
    /// Besides plain enumeration through IEnumerable, messages can be read by integer index, with
    /// GetCount returning a count.
    /// </summary>
    public interface ITypeLanguageUserMessagesT : IEnumerable
    {
      TypeLanguageUserMessagesT.MessageT this[int index] { get; }

      int GetCount();

      TypeLanguageUserMessagesT GetVar();
    }
  }
}
