/*
 * Declares the members of the OutputFunctionId enumeration: thirty-four EnumEntry properties and
 * the EnumDefinition they belong to, all static and get-only. Because they are get-only
 * auto-properties without initializers, they can be assigned only inside a static constructor of
 * this class and hold null until one sets them. Once assigned, they cannot be replaced by any
 * caller.
 */
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.CmmtAs.CommonLib {
  public static partial class Enumerations{
    public static partial class OutputFunctionId {
      /// <summary>
      /// Declaration order carries no numeric codes; each property holds whichever entry its
      /// assignment gives it, so a code cannot be read from the position of a property here.
      /// </summary>
      public static EnumEntry OUT_NOT_INITIALIZED { get; }
      public static EnumEntry OUT_NO_FUNCTION { get; }
      public static EnumEntry OUT_DRIVE_RDY { get; }
      public static EnumEntry OUT_IS_BRAKE_OPEN_BOTH { get; }
      public static EnumEntry OUT_IS_BRAKE_OPEN_1 { get; }
      public static EnumEntry OUT_IS_BRAKE_OPEN_2 { get; }
      public static EnumEntry OUT_PERMANENT_LOW { get; }
      public static EnumEntry OUT_PERMANENT_HIGH { get; }
      public static EnumEntry OUT_POS_TRIGGER_0 { get; }
      public static EnumEntry OUT_POS_TRIGGER_1 { get; }
      public static EnumEntry OUT_DRIVE_REFERENCED { get; }
      public static EnumEntry OUT_TARGET_REACHED_POSITION { get; }
      public static EnumEntry OUT_TARGET_REACHED_VELOCITY { get; }
      public static EnumEntry OUT_TARGET_REACHED_TORQUE { get; }
      public static EnumEntry OUT_FOLLOWING_ERROR_POSITION { get; }
      public static EnumEntry OUT_FOLLOWING_ERROR_VELOCITY { get; }
      public static EnumEntry OUT_TARGET_MONITOR_POSITION { get; }
      public static EnumEntry OUT_TARGET_MONITOR_VELOCITY { get; }
      public static EnumEntry OUT_TARGET_MONITOR_TORQUE { get; }
      public static EnumEntry OUT_HARDWARE_LIMIT_POSITIVE { get; }
      public static EnumEntry OUT_HARDWARE_LIMIT_NEGATIVE { get; }
      public static EnumEntry OUT_SOFTWARE_LIMIT_POSITIVE { get; }
      public static EnumEntry OUT_SOFTWARE_LIMIT_NEGATIVE { get; }
      public static EnumEntry OUT_STANDSTILL_POSITION { get; }
      public static EnumEntry OUT_STANDSTILL_VELOCITY { get; }
      public static EnumEntry OUT_LIMIT_STOP { get; }
      public static EnumEntry OUT_STROKE_LIMIT_POSITIVE { get; }
      public static EnumEntry OUT_STROKE_LIMIT_NEGATIVE { get; }
      public static EnumEntry OUT_VELOCITY_MONITOR { get; }
      public static EnumEntry OUT_PUSHBACK { get; }
      public static EnumEntry OUT_MOTION_COMPLETE { get; }
      public static EnumEntry OUT_RECORD_TABLE_0 { get; }
      public static EnumEntry OUT_RECORD_TABLE_1 { get; }
      public static EnumEntry OUT_ERROR_ACTIVE { get; }
      /// <summary>
      /// Declared after the entries, but for auto-properties without initializers this order has no
      /// effect on when or how they are set.
      /// </summary>
      public static EnumDefinition Definition { get; }
    }
  }
}
