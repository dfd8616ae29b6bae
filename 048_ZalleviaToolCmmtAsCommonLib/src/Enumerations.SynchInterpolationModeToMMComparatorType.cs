using System.Collections.Generic;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces;

namespace Zallevia.Tool.CmmtAs.CommonLib
{
  /// <summary>
  /// Container class for all enumerations in module Enumerations
  /// </summary>
  public static partial class Enumerations
  {
    /// <summary>
    /// Summary for SynchInterpolationMode
    /// </summary>
    public static partial class SynchInterpolationMode
    {
      static SynchInterpolationMode()
      {
        var entries = new List<EnumEntry>();
        Definition = new EnumDefinition(entries, 1046u, "SynchInterpolationMode", 4u, false, default(FileSourceEnum));
        SIPO_MODE_INACTIVE = new EnumEntry(0, "SIPO_MODE_INACTIVE", entries, Definition);
        entries.Add(SIPO_MODE_INACTIVE);
        SIPO_MODE_CSP = new EnumEntry(1, "SIPO_MODE_CSP", entries, Definition);
        entries.Add(SIPO_MODE_CSP);
        SIPO_MODE_CSV = new EnumEntry(2, "SIPO_MODE_CSV", entries, Definition);
        entries.Add(SIPO_MODE_CSV);
        SIPO_MODE_CST = new EnumEntry(3, "SIPO_MODE_CST", entries, Definition);
        entries.Add(SIPO_MODE_CST);
        SIPO_MODE_CSPV = new EnumEntry(4, "SIPO_MODE_CSPV", entries, Definition);
        entries.Add(SIPO_MODE_CSPV);
        SIPO_MODE_CSPT = new EnumEntry(5, "SIPO_MODE_CSPT", entries, Definition);
        entries.Add(SIPO_MODE_CSPT);
        SIPO_MODE_CSPVT = new EnumEntry(6, "SIPO_MODE_CSPVT", entries, Definition);
        entries.Add(SIPO_MODE_CSPVT);
        SIPO_MODE_CSVT = new EnumEntry(7, "SIPO_MODE_CSVT", entries, Definition);
        entries.Add(SIPO_MODE_CSVT);
      }
    }
        
    /// <summary>
    /// Summary for UserUnit
    /// </summary>
    public static class UserUnit
    {
      /// <summary>
      /// Summary for USER_UNIT_INCI_PS_PS2_PS3
      /// </summary>
      public static EnumEntry USER_UNIT_INCI_PS_PS2_PS3 { get; }

      /// <summary>
      /// Summary for USER_UNIT_INC_PS_PS2_PS3
      /// </summary>
      public static EnumEntry USER_UNIT_INC_PS_PS2_PS3 { get; }

      /// <summary>
      /// Summary for USER_UNIT_ROUND_PS_PS2_PS3
      /// </summary>
      public static EnumEntry USER_UNIT_ROUND_PS_PS2_PS3 { get; }

      /// <summary>
      /// Summary for USER_UNIT_ROUND_PM_PMS_PMS2
      /// </summary>
      public static EnumEntry USER_UNIT_ROUND_PM_PMS_PMS2 { get; }

      /// <summary>
      /// Summary for USER_UNIT_RAD_PS_PS2_PS3
      /// </summary>
      public static EnumEntry USER_UNIT_RAD_PS_PS2_PS3 { get; }

      /// <summary>
      /// Summary for USER_UNIT_DEGREE_PS_PS2_PS3
      /// </summary>
      public static EnumEntry USER_UNIT_DEGREE_PS_PS2_PS3 { get; }

      /// <summary>
      /// Summary for USER_UNIT_METER_PS_PS2_PS3
      /// </summary>
      public static EnumEntry USER_UNIT_METER_PS_PS2_PS3 { get; }

      /// <summary>
      /// Summary for USER_UNIT_INCH_PS_PS2_PS3
      /// </summary>
      public static EnumEntry USER_UNIT_INCH_PS_PS2_PS3 { get; }

      /// <inheritdoc/>
      public static EnumDefinition Definition { get; }

      static UserUnit()
      {
        var entries = new List<EnumEntry>();
        Definition = new EnumDefinition(entries, 1047u, "UserUnit", 4u, false, default(FileSourceEnum));
        USER_UNIT_INCI_PS_PS2_PS3 = new EnumEntry(0, "USER_UNIT_INCI_PS_PS2_PS3", entries, Definition);
        entries.Add(USER_UNIT_INCI_PS_PS2_PS3);
        USER_UNIT_INC_PS_PS2_PS3 = new EnumEntry(1, "USER_UNIT_INC_PS_PS2_PS3", entries, Definition);
        entries.Add(USER_UNIT_INC_PS_PS2_PS3);
        USER_UNIT_ROUND_PS_PS2_PS3 = new EnumEntry(2, "USER_UNIT_ROUND_PS_PS2_PS3", entries, Definition);
        entries.Add(USER_UNIT_ROUND_PS_PS2_PS3);
        USER_UNIT_ROUND_PM_PMS_PMS2 = new EnumEntry(3, "USER_UNIT_ROUND_PM_PMS_PMS2", entries, Definition);
        entries.Add(USER_UNIT_ROUND_PM_PMS_PMS2);
        USER_UNIT_RAD_PS_PS2_PS3 = new EnumEntry(4, "USER_UNIT_RAD_PS_PS2_PS3", entries, Definition);
        entries.Add(USER_UNIT_RAD_PS_PS2_PS3);
        USER_UNIT_DEGREE_PS_PS2_PS3 = new EnumEntry(5, "USER_UNIT_DEGREE_PS_PS2_PS3", entries, Definition);
        entries.Add(USER_UNIT_DEGREE_PS_PS2_PS3);
        USER_UNIT_METER_PS_PS2_PS3 = new EnumEntry(6, "USER_UNIT_METER_PS_PS2_PS3", entries, Definition);
        entries.Add(USER_UNIT_METER_PS_PS2_PS3);
        USER_UNIT_INCH_PS_PS2_PS3 = new EnumEntry(7, "USER_UNIT_INCH_PS_PS2_PS3", entries, Definition);
        entries.Add(USER_UNIT_INCH_PS_PS2_PS3);
      }
    }
        
    /// <summary>
    /// Summary for ENCC_EncoderTypes
    /// </summary>
    public static class ENCC_EncoderTypes
    {
      /// <summary>
      /// Summary for ENCC_Hiperface
      /// </summary>
      public static EnumEntry ENCC_Hiperface { get; }

      /// <summary>
      /// Summary for ENCC_SinCos
      /// </summary>
      public static EnumEntry ENCC_SinCos { get; }

      /// <summary>
      /// Summary for ENCC_EnDat21
      /// </summary>
      public static EnumEntry ENCC_EnDat21 { get; }

      /// <summary>
      /// Summary for ENCC_Nikon
      /// </summary>
      public static EnumEntry ENCC_Nikon { get; }

      /// <summary>
      /// Summary for ENCC_Increment
      /// </summary>
      public static EnumEntry ENCC_Increment { get; }

      /// <summary>
      /// Summary for ENCC_EnDat22
      /// </summary>
      public static EnumEntry ENCC_EnDat22 { get; }

      /// <summary>
      /// Summary for ENCC_SSI
      /// </summary>
      public static EnumEntry ENCC_SSI { get; }

      /// <summary>
      /// Summary for ENCC_None
      /// </summary>
      public static EnumEntry ENCC_None { get; }

      /// <summary>
      /// Summary for ENCC_BissC
      /// </summary>
      public static EnumEntry ENCC_BissC { get; }

      /// <inheritdoc/>
      public static EnumDefinition Definition { get; }

      static ENCC_EncoderTypes()
      {
        var entries = new List<EnumEntry>();
        Definition = new EnumDefinition(entries, 1048u, "ENCC_EncoderTypes", 4u, false, default(FileSourceEnum));
        ENCC_Hiperface = new EnumEntry(0, "ENCC_Hiperface", entries, Definition);
        entries.Add(ENCC_Hiperface);
        ENCC_SinCos = new EnumEntry(1, "ENCC_SinCos", entries, Definition);
        entries.Add(ENCC_SinCos);
        ENCC_EnDat21 = new EnumEntry(2, "ENCC_EnDat21", entries, Definition);
        entries.Add(ENCC_EnDat21);
        ENCC_Nikon = new EnumEntry(3, "ENCC_Nikon", entries, Definition);
        entries.Add(ENCC_Nikon);
        ENCC_Increment = new EnumEntry(4, "ENCC_Increment", entries, Definition);
        entries.Add(ENCC_Increment);
        ENCC_EnDat22 = new EnumEntry(5, "ENCC_EnDat22", entries, Definition);
        entries.Add(ENCC_EnDat22);
        ENCC_SSI = new EnumEntry(6, "ENCC_SSI", entries, Definition);
        entries.Add(ENCC_SSI);
        ENCC_None = new EnumEntry(7, "ENCC_None", entries, Definition);
        entries.Add(ENCC_None);
        ENCC_BissC = new EnumEntry(8, "ENCC_BissC", entries, Definition);
        entries.Add(ENCC_BissC);
      }
    }
        
    /// <summary>
    /// Summary for TriggerType
    /// </summary>
    public static class TriggerType
    {
      /// <summary>
      /// Summary for TRIGGER_TYPE_NO_TRIGGER
      /// </summary>
      public static EnumEntry TRIGGER_TYPE_NO_TRIGGER { get; }

      /// <summary>
      /// Summary for TRIGGER_TYPE_DATA_TRIGGER
      /// </summary>
      public static EnumEntry TRIGGER_TYPE_DATA_TRIGGER { get; }

      /// <summary>
      /// Summary for TRIGGER_TYPE_DIAGNOSIS_TRIGGER
      /// </summary>
      public static EnumEntry TRIGGER_TYPE_DIAGNOSIS_TRIGGER { get; }

      /// <inheritdoc/>
      public static EnumDefinition Definition { get; }

      static TriggerType()
      {
        var entries = new List<EnumEntry>();
        Definition = new EnumDefinition(entries, 1049u, "TriggerType", 4u, false, default(FileSourceEnum));
        TRIGGER_TYPE_NO_TRIGGER = new EnumEntry(0, "TRIGGER_TYPE_NO_TRIGGER", entries, Definition);
        entries.Add(TRIGGER_TYPE_NO_TRIGGER);
        TRIGGER_TYPE_DATA_TRIGGER = new EnumEntry(1, "TRIGGER_TYPE_DATA_TRIGGER", entries, Definition);
        entries.Add(TRIGGER_TYPE_DATA_TRIGGER);
        TRIGGER_TYPE_DIAGNOSIS_TRIGGER = new EnumEntry(2, "TRIGGER_TYPE_DIAGNOSIS_TRIGGER", entries, Definition);
        entries.Add(TRIGGER_TYPE_DIAGNOSIS_TRIGGER);
      }
    }
        
    /// <summary>
    /// Summary for TriggerEvent
    /// </summary>
    public static class TriggerEvent
    {
      /// <summary>
      /// Summary for TRIGGER_EVENT_FALLING_EDGE
      /// </summary>
      public static EnumEntry TRIGGER_EVENT_FALLING_EDGE { get; }

      /// <summary>
      /// Summary for TRIGGER_EVENT_RISING_EDGE
      /// </summary>
      public static EnumEntry TRIGGER_EVENT_RISING_EDGE { get; }

      /// <summary>
      /// Summary for TRIGGER_EVENT_ANY_EDGE
      /// </summary>
      public static EnumEntry TRIGGER_EVENT_ANY_EDGE { get; }

      /// <summary>
      /// Summary for TRIGGER_EVENT_VALUE_CHANGE
      /// </summary>
      public static EnumEntry TRIGGER_EVENT_VALUE_CHANGE { get; }

      /// <summary>
      /// Summary for TRIGGER_EVENT_VALUE_EQUAL
      /// </summary>
      public static EnumEntry TRIGGER_EVENT_VALUE_EQUAL { get; }

      /// <inheritdoc/>
      public static EnumDefinition Definition { get; }

      static TriggerEvent()
      {
        var entries = new List<EnumEntry>();
        Definition = new EnumDefinition(entries, 1050u, "TriggerEvent", 4u, false, default(FileSourceEnum));
        TRIGGER_EVENT_FALLING_EDGE = new EnumEntry(0, "TRIGGER_EVENT_FALLING_EDGE", entries, Definition);
        entries.Add(TRIGGER_EVENT_FALLING_EDGE);
        TRIGGER_EVENT_RISING_EDGE = new EnumEntry(1, "TRIGGER_EVENT_RISING_EDGE", entries, Definition);
        entries.Add(TRIGGER_EVENT_RISING_EDGE);
        TRIGGER_EVENT_ANY_EDGE = new EnumEntry(2, "TRIGGER_EVENT_ANY_EDGE", entries, Definition);
        entries.Add(TRIGGER_EVENT_ANY_EDGE);
        TRIGGER_EVENT_VALUE_CHANGE = new EnumEntry(3, "TRIGGER_EVENT_VALUE_CHANGE", entries, Definition);
        entries.Add(TRIGGER_EVENT_VALUE_CHANGE);
        TRIGGER_EVENT_VALUE_EQUAL = new EnumEntry(4, "TRIGGER_EVENT_VALUE_EQUAL", entries, Definition);
        entries.Add(TRIGGER_EVENT_VALUE_EQUAL);
      }
    }
        
    /// <summary>
    /// Summary for TraceType
    /// </summary>
    public static class TraceType
    {
      /// <summary>
      /// Summary for TRACE_TYPE_NO_TRACE
      /// </summary>
      public static EnumEntry TRACE_TYPE_NO_TRACE { get; }

      /// <summary>
      /// Summary for TRACE_TYPE_DATA_TRACE
      /// </summary>
      public static EnumEntry TRACE_TYPE_DATA_TRACE { get; }

      /// <summary>
      /// Summary for TRACE_TYPE_TIMING_TRACE
      /// </summary>
      public static EnumEntry TRACE_TYPE_TIMING_TRACE { get; }

      /// <inheritdoc/>
      public static EnumDefinition Definition { get; }

      static TraceType()
      {
        var entries = new List<EnumEntry>();
        Definition = new EnumDefinition(entries, 1051u, "TraceType", 4u, false, default(FileSourceEnum));
        TRACE_TYPE_NO_TRACE = new EnumEntry(0, "TRACE_TYPE_NO_TRACE", entries, Definition);
        entries.Add(TRACE_TYPE_NO_TRACE);
        TRACE_TYPE_DATA_TRACE = new EnumEntry(1, "TRACE_TYPE_DATA_TRACE", entries, Definition);
        entries.Add(TRACE_TYPE_DATA_TRACE);
        TRACE_TYPE_TIMING_TRACE = new EnumEntry(2, "TRACE_TYPE_TIMING_TRACE", entries, Definition);
        entries.Add(TRACE_TYPE_TIMING_TRACE);
      }
    }
        
    /// <summary>
    /// Summary for TraceState
    /// </summary>
    public static class TraceState
    {
      /// <summary>
      /// Summary for TRACE_STATE_IDLE
      /// </summary>
      public static EnumEntry TRACE_STATE_IDLE { get; }

      /// <summary>
      /// Summary for TRACE_STATE_WAITING_FOR_TRIGGER
      /// </summary>
      public static EnumEntry TRACE_STATE_WAITING_FOR_TRIGGER { get; }

      /// <summary>
      /// Summary for TRACE_STATE_CAPTURING
      /// </summary>
      public static EnumEntry TRACE_STATE_CAPTURING { get; }

      /// <inheritdoc/>
      public static EnumDefinition Definition { get; }

      static TraceState()
      {
        var entries = new List<EnumEntry>();
        Definition = new EnumDefinition(entries, 1052u, "TraceState", 4u, false, default(FileSourceEnum));
        TRACE_STATE_IDLE = new EnumEntry(0, "TRACE_STATE_IDLE", entries, Definition);
        entries.Add(TRACE_STATE_IDLE);
        TRACE_STATE_WAITING_FOR_TRIGGER = new EnumEntry(1, "TRACE_STATE_WAITING_FOR_TRIGGER", entries, Definition);
        entries.Add(TRACE_STATE_WAITING_FOR_TRIGGER);
        TRACE_STATE_CAPTURING = new EnumEntry(2, "TRACE_STATE_CAPTURING", entries, Definition);
        entries.Add(TRACE_STATE_CAPTURING);
      }
    }
        
    /// <summary>
    /// Summary for MMComparatorType
    /// </summary>
    public static partial class MMComparatorType
    {
      /// <summary>
      /// Summary for MM_COMPARATOR_NONE
      /// </summary>
      public static EnumEntry MM_COMPARATOR_NONE { get; }

      /// <summary>
      /// Summary for MM_COMPARATOR_TARGET_REACHED_POSITION
      /// </summary>
      public static EnumEntry MM_COMPARATOR_TARGET_REACHED_POSITION { get; }

      /// <summary>
      /// Summary for MM_COMPARATOR_TARGET_REACHED_VELOCITY
      /// </summary>
      public static EnumEntry MM_COMPARATOR_TARGET_REACHED_VELOCITY { get; }

      /// <summary>
      /// Summary for MM_COMPARATOR_TARGET_REACHED_TORQUE
      /// </summary>
      public static EnumEntry MM_COMPARATOR_TARGET_REACHED_TORQUE { get; }

      /// <summary>
      /// Summary for MM_COMPARATOR_DIGITAL_INPUT
      /// </summary>
      public static EnumEntry MM_COMPARATOR_DIGITAL_INPUT { get; }

      /// <summary>
      /// Summary for MM_COMPARATOR_POSITION
      /// </summary>
      public static EnumEntry MM_COMPARATOR_POSITION { get; }

      /// <summary>
      /// Summary for MM_COMPARATOR_VELOCITY
      /// </summary>
      public static EnumEntry MM_COMPARATOR_VELOCITY { get; }

      /// <summary>
      /// Summary for MM_COMPARATOR_TORQUE
      /// </summary>
      public static EnumEntry MM_COMPARATOR_TORQUE { get; }

      /// <summary>
      /// Summary for MM_COMPARATOR_POSITION_TRIGGER_MODULO
      /// </summary>
      public static EnumEntry MM_COMPARATOR_POSITION_TRIGGER_MODULO { get; }

      /// <summary>
      /// Summary for MM_COMPARATOR_POSITION_TRIGGER
      /// </summary>
      public static EnumEntry MM_COMPARATOR_POSITION_TRIGGER { get; }

      /// <summary>
      /// Summary for MM_COMPARATOR_PARAMETER
      /// </summary>
      public static EnumEntry MM_COMPARATOR_PARAMETER { get; }

      /// <summary>
      /// Summary for MM_COMPARATOR_TIMER
      /// </summary>
      public static EnumEntry MM_COMPARATOR_TIMER { get; }

      /// <summary>
      /// Summary for MM_COMPARATOR_MOTION_COMPLETE
      /// </summary>
      public static EnumEntry MM_COMPARATOR_MOTION_COMPLETE { get; }

      /// <summary>
      /// Summary for MM_COMPARATOR_DONE
      /// </summary>
      public static EnumEntry MM_COMPARATOR_DONE { get; }

      /// <summary>
      /// Summary for MM_COMPARATOR_MOTION_MONITOR
      /// </summary>
      public static EnumEntry MM_COMPARATOR_MOTION_MONITOR { get; }

      /// <summary>
      /// Summary for MM_COMPARATOR_POSITION_CAPTURE_DONE
      /// </summary>
      public static EnumEntry MM_COMPARATOR_POSITION_CAPTURE_DONE { get; }

      /// <inheritdoc/>
      public static EnumDefinition Definition { get; }
    }
  }
}
