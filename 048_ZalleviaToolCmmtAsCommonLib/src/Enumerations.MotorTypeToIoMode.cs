/*
 * Builds fixed sets of named integer values, one nested static class per set, each exposed through
 * get-only static properties plus a Definition that describes the whole set. Each static
 * constructor creates an empty list and builds the Definition from that list with a numeric id, a
 * name and one or two further arguments. It then creates every entry from its value, its name, the
 * same list and the Definition, and appends it to the list in declaration order. The runtime runs
 * each static constructor once, on first use of its class, so all callers share the same entry
 * objects and nothing reassigns them afterwards.
 */
using System.Collections.Generic;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces;

namespace Zallevia.Tool.CmmtAs.CommonLib
{
  public static partial class Enumerations
  {
    public static partial class MotorType
    {
      /// <summary>
      /// Assigns this class's get-only members. Definition is set first because every EnumEntry
      /// below receives it; moving the entry lines above it would hand each entry a null
      /// definition. The values run from 0 to 6 with no gaps.
      /// </summary>
      static MotorType()
      {
        // The list goes to the Definition while still empty and is filled only afterwards, so
        // after the constructor it holds the seven entries in value order.
        List<EnumEntry> enumcoll = new List<EnumEntry>();
        Definition = new EnumDefinition(enumcoll, 10576, "MotorType", 1);
        MotorTypeUndefined = new EnumEntry(0, "MotorTypeUndefined", enumcoll, Definition); enumcoll.Add(MotorTypeUndefined);
        MotorTypeStepper = new EnumEntry(1, "MotorTypeStepper", enumcoll, Definition); enumcoll.Add(MotorTypeStepper);
        MotorTypeServo = new EnumEntry(2, "MotorTypeServo", enumcoll, Definition); enumcoll.Add(MotorTypeServo);
        MotorTypeMtrDci = new EnumEntry(3, "MotorTypeMtrDci", enumcoll, Definition); enumcoll.Add(MotorTypeMtrDci);
        MotorTypeLinear = new EnumEntry(4, "MotorTypeLinear", enumcoll, Definition); enumcoll.Add(MotorTypeLinear);
        MotorTypeEmca = new EnumEntry(5, "MotorTypeEmca", enumcoll, Definition); enumcoll.Add(MotorTypeEmca);
        MotorTypeMaxonEc = new EnumEntry(6, "MotorTypeMaxonEc", enumcoll, Definition); enumcoll.Add(MotorTypeMaxonEc);
      }
    }

    public static class InputFunctionIDRecordTable
    {
      public static EnumEntry RECORD_TABLE_0 { get; }
      public static EnumEntry RECORD_TABLE_1 { get; }
      public static EnumDefinition Definition { get; }

      static InputFunctionIDRecordTable()
      {
        List<EnumEntry> enumcoll = new List<EnumEntry>();
        // Compared with MotorType, the fourth argument is 4 and a fifth argument, true, is added.
        // ProfiNetState and PDMovingDirection repeat this form. FoeStateType, PDAC4State and
        // PDPositioningDirection pass 4 without the flag, and IOLcurrentLimit and IoMode pass 1
        // like MotorType.
        Definition = new EnumDefinition(enumcoll, 10577, "InputFunctionIDRecordTable", 4, true);
        // The values start at 11 rather than 0, so a raw 0 has no entry in this set.
        RECORD_TABLE_0 = new EnumEntry(11, "RECORD_TABLE_0", enumcoll, Definition); enumcoll.Add(RECORD_TABLE_0);
        RECORD_TABLE_1 = new EnumEntry(12, "RECORD_TABLE_1", enumcoll, Definition); enumcoll.Add(RECORD_TABLE_1);
      }
    }

    public static class FoeStateType
    {
      public static EnumEntry foeIdle { get; }
      public static EnumEntry foeData { get; }
      public static EnumEntry foeFinish { get; }
      public static EnumEntry foeActivate { get; }
      public static EnumDefinition Definition { get; }

      static FoeStateType()
      {
        List<EnumEntry> enumcoll = new List<EnumEntry>();
        Definition = new EnumDefinition(enumcoll, 117, "FoeStateType", 4);
        foeIdle = new EnumEntry(0, "foeIdle", enumcoll, Definition); enumcoll.Add(foeIdle);
        foeData = new EnumEntry(1, "foeData", enumcoll, Definition); enumcoll.Add(foeData);
        // Value 2 is skipped, so foeFinish is 3 and foeActivate is 4, and a raw 2 has no entry
        // here.
        foeFinish = new EnumEntry(3, "foeFinish", enumcoll, Definition); enumcoll.Add(foeFinish);
        foeActivate = new EnumEntry(4, "foeActivate", enumcoll, Definition); enumcoll.Add(foeActivate);
      }
    }

    public static class PDAC4State
    {
      public static EnumEntry PD_AC4_ACTIVE { get; }
      public static EnumEntry PD_AC4_NOT_ACTIVE { get; }
      public static EnumDefinition Definition { get; }

      static PDAC4State()
      {
        List<EnumEntry> enumcoll = new List<EnumEntry>();
        Definition = new EnumDefinition(enumcoll, 1101, "PDAC4State", 4);
        // The active state takes the zero value and the other state takes 255, so no raw value
        // from 1 to 254 has an entry here.
        PD_AC4_ACTIVE = new EnumEntry(0, "PD_AC4_ACTIVE", enumcoll, Definition); enumcoll.Add(PD_AC4_ACTIVE);
        PD_AC4_NOT_ACTIVE = new EnumEntry(255, "PD_AC4_NOT_ACTIVE", enumcoll, Definition); enumcoll.Add(PD_AC4_NOT_ACTIVE);
      }
    }

    public static class ProfiNetState
    {
      public static EnumEntry ProfiNetOff { get; }
      public static EnumEntry ProfiNetOnNoSync { get; }
      public static EnumEntry ProfiNetOnSync { get; }
      public static EnumDefinition Definition { get; }

      static ProfiNetState()
      {
        List<EnumEntry> enumcoll = new List<EnumEntry>();
        Definition = new EnumDefinition(enumcoll, 10578, "ProfiNetState", 4, true);
        ProfiNetOff = new EnumEntry(0, "ProfiNetOff", enumcoll, Definition); enumcoll.Add(ProfiNetOff);
        // The states are spaced by 10 (0, 10, 20), so a raw value such as 5 or 15 has no entry
        // here.
        ProfiNetOnNoSync = new EnumEntry(10, "ProfiNetOnNoSync", enumcoll, Definition); enumcoll.Add(ProfiNetOnNoSync);
        ProfiNetOnSync = new EnumEntry(20, "ProfiNetOnSync", enumcoll, Definition); enumcoll.Add(ProfiNetOnSync);
      }
    }

    public static class PDPositioningDirection
    {
      public static EnumEntry PDPositioningDirection_ShortestDistance0 { get; }
      public static EnumEntry PDPositioningDirection_PositiveDirection { get; }
      public static EnumEntry PDPositioningDirection_NegativeDirection { get; }
      public static EnumEntry PDPositioningDirection_ShortestDistance3 { get; }
      public static EnumDefinition Definition { get; }

      static PDPositioningDirection()
      {
        List<EnumEntry> enumcoll = new List<EnumEntry>();
        Definition = new EnumDefinition(enumcoll, 10579, "PDPositioningDirection", 4);
        // Values 0 and 3 both carry a ShortestDistance name, and the trailing digit keeps the two
        // entries distinct. Anything that looks entries up by value gets a different entry for
        // each.
        PDPositioningDirection_ShortestDistance0 = new EnumEntry(0, "PDPositioningDirection_ShortestDistance0", enumcoll, Definition); enumcoll.Add(PDPositioningDirection_ShortestDistance0);
        PDPositioningDirection_PositiveDirection = new EnumEntry(1, "PDPositioningDirection_PositiveDirection", enumcoll, Definition); enumcoll.Add(PDPositioningDirection_PositiveDirection);
        PDPositioningDirection_NegativeDirection = new EnumEntry(2, "PDPositioningDirection_NegativeDirection", enumcoll, Definition); enumcoll.Add(PDPositioningDirection_NegativeDirection);
        PDPositioningDirection_ShortestDistance3 = new EnumEntry(3, "PDPositioningDirection_ShortestDistance3", enumcoll, Definition); enumcoll.Add(PDPositioningDirection_ShortestDistance3);
      }
    }

    public static class PDMovingDirection
    {
      public static EnumEntry PDMovingDirection_Negative { get; }
      public static EnumEntry PDMovingDirection_None { get; }
      public static EnumEntry PDMovingDirection_Positive { get; }
      public static EnumDefinition Definition { get; }

      static PDMovingDirection()
      {
        List<EnumEntry> enumcoll = new List<EnumEntry>();
        Definition = new EnumDefinition(enumcoll, 10580, "PDMovingDirection", 4, true);
        // The value -1 is the only negative one in these sets. The entries run -1, 0, 1, so the
        // sign of the value matches the direction in each name.
        PDMovingDirection_Negative = new EnumEntry(-1, "PDMovingDirection_Negative", enumcoll, Definition); enumcoll.Add(PDMovingDirection_Negative);
        PDMovingDirection_None = new EnumEntry(0, "PDMovingDirection_None", enumcoll, Definition); enumcoll.Add(PDMovingDirection_None);
        PDMovingDirection_Positive = new EnumEntry(1, "PDMovingDirection_Positive", enumcoll, Definition); enumcoll.Add(PDMovingDirection_Positive);
      }
    }

    public static class IOLcurrentLimit
    {
      public static EnumEntry LIM_300mA_THRESHOLD_210mA { get; }
      public static EnumEntry LIM_150mA_THRESHOLD_105mA { get; }
      public static EnumEntry LIM_100mA_THRESHOLD_70mA { get; }
      public static EnumEntry LIM_75mA_THRESHOLD_53mA { get; }
      public static EnumDefinition Definition { get; }

      static IOLcurrentLimit()
      {
        List<EnumEntry> enumcoll = new List<EnumEntry>();
        Definition = new EnumDefinition(enumcoll, 11001, "IOLcurrentLimit", 1);
        // The values 0 to 3 list the limits in the order their names give, from 300 mA down to 75
        // mA. Each name pairs a limit with a lower threshold.
        LIM_300mA_THRESHOLD_210mA = new EnumEntry(0, "LIM_300mA_THRESHOLD_210mA", enumcoll, Definition); enumcoll.Add(LIM_300mA_THRESHOLD_210mA);
        LIM_150mA_THRESHOLD_105mA = new EnumEntry(1, "LIM_150mA_THRESHOLD_105mA", enumcoll, Definition); enumcoll.Add(LIM_150mA_THRESHOLD_105mA);
        LIM_100mA_THRESHOLD_70mA = new EnumEntry(2, "LIM_100mA_THRESHOLD_70mA", enumcoll, Definition); enumcoll.Add(LIM_100mA_THRESHOLD_70mA);
        LIM_75mA_THRESHOLD_53mA = new EnumEntry(3, "LIM_75mA_THRESHOLD_53mA", enumcoll, Definition); enumcoll.Add(LIM_75mA_THRESHOLD_53mA);
      }
    }

    public static class IoMode
    {
      public static EnumEntry NPN { get; }
      public static EnumEntry PNP { get; }
      public static EnumDefinition Definition { get; }

      static IoMode()
      {
        List<EnumEntry> enumcoll = new List<EnumEntry>();
        Definition = new EnumDefinition(enumcoll, 11002, "IoMode", 1);
        // There are only two entries here, at 0 and 1. Any other raw value has no entry in this
        // set.
        NPN = new EnumEntry(0, "NPN", enumcoll, Definition); enumcoll.Add(NPN);
        PNP = new EnumEntry(1, "PNP", enumcoll, Definition); enumcoll.Add(PNP);
      }
    }
  }
}
