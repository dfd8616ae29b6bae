/*
 * Declares thirteen direction entries and a Definition as get-only static auto-properties with no
 * initializers. C# lets such properties be assigned only inside a static constructor of this same
 * partial class. Until that constructor has run, each of them reads null.
 */
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
// ReSharper disable InconsistentNaming
// ReSharper disable once CheckNamespace
namespace Zallevia.Tool.CmmtAs.DeviceDescription
{
public static partial class Enumerations
{
public static partial class MMDirection
{
		public static EnumEntry MM_POSITIVE { get; } 
		public static EnumEntry MM_NEGATIVE { get; } 
		public static EnumEntry MM_NULL { get; } 
		public static EnumEntry MM_POSITIVE_FAST { get; } 
		public static EnumEntry MM_NEGATIVE_FAST { get; } 
		public static EnumEntry MM_POSITIVE_SLOW { get; } 
		public static EnumEntry MM_NEGATIVE_SLOW { get; } 
		public static EnumEntry MM_DISTANCE_1 { get; } 
		public static EnumEntry MM_DISTANCE_2 { get; } 
		public static EnumEntry MM_FREEZE_1 { get; } 
		public static EnumEntry MM_FREEZE_2 { get; } 
		public static EnumEntry MM_VELOCITY_1 { get; } 
		public static EnumEntry MM_VELOCITY_2 { get; } 
		public static EnumDefinition Definition { get; }
}
}
}
