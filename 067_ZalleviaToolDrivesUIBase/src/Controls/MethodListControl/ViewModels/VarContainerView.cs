/*
 * Wraps a method variable of one primitive type, or a string, in a concrete VarContainer<T>,
 * together with its method definition, variable definition, optional index and translation
 * container. Each constructor only forwards its arguments to the base type. Each class then
 * supplies five members that the base type declares: a hex rendering of Value, a default value, a
 * default maximum, a default minimum and a maximum string length. Integer types render hex through
 * the "X" format, double and float render their raw bytes, and bool and string give no hex text.
 * Every non-string container reports null as its string length limit, while the string container
 * reports uint.MaxValue and has null bounds.
 */
using Zallevia.Tool.Drives.Interfaces.MethodsInterfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Position;
using System;
using System.Linq;
using System.Text;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Enumerable;
using Zallevia.Tool.Drives.UIBase.Controls.MethodListControl.FieldsViewModels;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces;
using Zallevia.Tool.Drives.Localisation;

namespace Zallevia.Tool.Drives.UIBase.Controls.MethodListControl.ViewModels
{
    /// <summary>
    /// Holds a bool variable. The range false to true covers both values, so the bounds never
    /// narrow anything.
    /// </summary>
    public class BoolVarContainer : VarContainer<bool>
    {
        public BoolVarContainer(IMethodDefinition methodDefinition
                                   , IMethodVarDefinition methodVarDefinition
                                   , bool value
                                   , int? index
                                   , ITranslationContainer translationContainer) : base(methodDefinition, methodVarDefinition, value, index, translationContainer)
        {
        }

        /// <summary>
        /// Returning null means a bool has no hex form to show.
        /// </summary>
        public override string ValueTextInHex { get { return null; } }
        public override bool Default => false;
        /// <summary>
        /// With maximum true and minimum false, both bool values lie inside the default range.
        /// </summary>
        public override bool DefaultMaximum => true;
        public override bool DefaultMinimum => false;
        public override uint? MaxStringLength => null;
    }

    /// <summary>
    /// Holds an unsigned 32-bit variable, with the full uint span as its default range.
    /// </summary>
    public class UIntVarContainer : VarContainer<uint>
    {
        public UIntVarContainer(IMethodDefinition methodDefinition
                                   , IMethodVarDefinition methodVarDefinition
                                   , uint value
                                   , int? index
                                   , ITranslationContainer translationContainer) : base(methodDefinition, methodVarDefinition, value, index, translationContainer)
        {
        }

        /// <summary>
        /// "X" writes the fewest uppercase digits with no padding, so a value of 10 shows as "0xA"
        /// and 255 shows as "0xFF".
        /// </summary>
        public override string ValueTextInHex { get { return "0x" + Value.ToString("X"); } }
        public override uint Default => 0;
        /// <summary>
        /// The default bounds are the type's own limits, 0 through 4294967295, so no value of this
        /// type falls outside them.
        /// </summary>
        public override uint DefaultMaximum => uint.MaxValue;
        public override uint DefaultMinimum => uint.MinValue;
        /// <summary>
        /// Null here, as in every non-string container, means the value has no string length limit.
        /// </summary>
        public override uint? MaxStringLength => null;
    }

    /// <summary>
    /// Holds an unsigned 64-bit variable. Its range is 0 through ulong.MaxValue.
    /// </summary>
    public class ULongVarContainer : VarContainer<ulong>
    {
        public ULongVarContainer(IMethodDefinition methodDefinition
                                   , IMethodVarDefinition methodVarDefinition
                                   , ulong value
                                   , int? index
                                   , ITranslationContainer translationContainer) : base(methodDefinition, methodVarDefinition, value, index, translationContainer)
        {
        }
        /// <summary>
        /// Uses the same unpadded "X" rendering as the other integers. For example, 4096 shows as
        /// "0x1000".
        /// </summary>
        public override string ValueTextInHex { get { return "0x" + Value.ToString("X"); } }
        public override ulong Default => 0;
        public override ulong DefaultMaximum => ulong.MaxValue;
        public override ulong DefaultMinimum => ulong.MinValue;
        public override uint? MaxStringLength => null;
    }

    /// <summary>
    /// Holds an unsigned 16-bit variable. Its range is 0 through 65535.
    /// </summary>
    public class UShortVarContainer : VarContainer<ushort>
    {
        public UShortVarContainer(IMethodDefinition methodDefinition
                                   , IMethodVarDefinition methodVarDefinition
                                   , ushort value
                                   , int? index
                                   , ITranslationContainer translationContainer) : base(methodDefinition, methodVarDefinition, value, index, translationContainer)
        {
        }
        /// <summary>
        /// A value of 65535 renders as "0xFFFF". Smaller values get no leading zeros.
        /// </summary>
        public override string ValueTextInHex { get { return "0x" + Value.ToString("X"); } }
        public override ushort Default => 0;
        public override ushort DefaultMaximum => ushort.MaxValue;
        public override ushort DefaultMinimum => ushort.MinValue;
        public override uint? MaxStringLength => null;
    }

    /// <summary>
    /// Holds a single unsigned byte.
    /// </summary>
    public class ByteVarContainer : VarContainer<byte>
    {
        public ByteVarContainer(IMethodDefinition methodDefinition
                                   , IMethodVarDefinition methodVarDefinition
                                   , byte value
                                   , int? index
                                   , ITranslationContainer translationContainer) : base(methodDefinition, methodVarDefinition, value, index, translationContainer)
        {
        }
        /// <summary>
        /// A value of 7 shows as "0x7", not "0x07", because "X" without a width does not pad.
        /// </summary>
        public override string ValueTextInHex { get { return "0x" + Value.ToString("X"); } }
        public override byte Default => 0;
        public override byte DefaultMaximum => byte.MaxValue;
        public override byte DefaultMinimum => byte.MinValue;
        public override uint? MaxStringLength => null;
    }

    /// <summary>
    /// Holds a signed byte. Unlike the unsigned containers, its minimum is negative.
    /// </summary>
    public class SByteVarContainer : VarContainer<sbyte>
    {
        public SByteVarContainer(IMethodDefinition methodDefinition
                                           , IMethodVarDefinition methodVarDefinition
                                           , sbyte value
                                           , int? index
                                           , ITranslationContainer translationContainer) : base(methodDefinition, methodVarDefinition, value, index, translationContainer)
        {
        }
        /// <summary>
        /// For signed types, "X" formats the two's complement bits at the type's width. For
        /// example, -1 shows as "0xFF" here and 127 shows as "0x7F".
        /// </summary>
        public override string ValueTextInHex { get { return "0x" + Value.ToString("X"); } }
        public override sbyte Default => 0;
        /// <summary>
        /// The default range is -128 through 127, the type's full span.
        /// </summary>
        public override sbyte DefaultMaximum => sbyte.MaxValue;
        public override sbyte DefaultMinimum => sbyte.MinValue;
        public override uint? MaxStringLength => null;
    }

    /// <summary>
    /// Holds a signed 16-bit variable.
    /// </summary>
    public class ShortVarContainer : VarContainer<short>
    {
        public ShortVarContainer(IMethodDefinition methodDefinition
                                   , IMethodVarDefinition methodVarDefinition
                                   , short value
                                   , int? index
                                   , ITranslationContainer translationContainer) : base(methodDefinition, methodVarDefinition, value, index, translationContainer)
        {
        }
        /// <summary>
        /// For negative values the rendering is two's complement at 16 bits. For example, -2 shows
        /// as "0xFFFE".
        /// </summary>
        public override string ValueTextInHex { get { return "0x" + Value.ToString("X"); } }
        public override short Default => 0;
        public override short DefaultMaximum => short.MaxValue;
        public override short DefaultMinimum => short.MinValue;
        public override uint? MaxStringLength => null;
    }

    /// <summary>
    /// Holds a signed 32-bit variable.
    /// </summary>
    public class IntVarContainer : VarContainer<int>
    {
        public IntVarContainer(IMethodDefinition methodDefinition
                                   , IMethodVarDefinition methodVarDefinition
                                   , int value
                                   , int? index
                                   , ITranslationContainer translationContainer) : base(methodDefinition, methodVarDefinition, value, index, translationContainer)
        {
        }
        /// <summary>
        /// A value of -1 renders as "0xFFFFFFFF" and 255 renders as "0xFF", so the digit count
        /// depends on the sign.
        /// </summary>
        public override string ValueTextInHex { get { return "0x" + Value.ToString("X"); } }
        public override int Default => 0;
        public override int DefaultMaximum => int.MaxValue;
        /// <summary>
        /// The default minimum is int.MinValue, -2147483648, so the default range is symmetric
        /// except for one value.
        /// </summary>
        public override int DefaultMinimum => int.MinValue;
        public override uint? MaxStringLength => null;
    }

    /// <summary>
    /// Holds a signed 64-bit variable. Negative values render as 16 hex digits in two's complement.
    /// </summary>
    public class LongVarContainer : VarContainer<long>
    {
        public LongVarContainer(IMethodDefinition methodDefinition
                                   , IMethodVarDefinition methodVarDefinition
                                   , long value
                                   , int? index
                                   , ITranslationContainer translationContainer) : base(methodDefinition, methodVarDefinition, value, index, translationContainer)
        {
        }
        /// <summary>
        /// For example, -1 shows as "0xFFFFFFFFFFFFFFFF".
        /// </summary>
        public override string ValueTextInHex { get { return "0x" + Value.ToString("X"); } }
        public override long Default => 0;
        public override long DefaultMaximum => long.MaxValue;
        public override long DefaultMinimum => long.MinValue;
        public override uint? MaxStringLength => null;
    }

    /// <summary>
    /// Holds a double-precision variable. Its hex text shows the stored bytes rather than an
    /// integer value.
    /// </summary>
    public class DoubleVarContainer : VarContainer<double>
    {
        /// <summary>
        /// Unlike every other container here, translationContainer comes before index and index is
        /// optional. Positional callers must use this order, and leaving index out passes null to
        /// the base.
        /// </summary>
        public DoubleVarContainer(IMethodDefinition methodDefinition
                                   , IMethodVarDefinition methodVarDefinition
                                   , double value
                                   , ITranslationContainer translationContainer
                                   , int? index = null) : base(methodDefinition, methodVarDefinition, value, index, translationContainer)
        {
        }
        public override string ValueTextInHex
        {
            get
            {
                // BitConverter writes the bytes in machine order, least significant first on
                // little-endian machines. Each byte is formatted with "X2", so every byte gives
                // two digits. For example, 1.0 has bytes 00 00 00 00 00 00 F0
                // 3F and shows as "0x000000000000F03F".
                byte[] bytes = BitConverter.GetBytes(Value);
                var stringBuilder = new StringBuilder();
                // Appends the bytes in array order without reversing them. The text therefore
                // reads least significant byte first on little-endian machines, the opposite of
                // the integer containers, whose "X" output puts the most significant digit first.
                foreach (byte element in bytes)
                {
                    stringBuilder.Append(element.ToString("X2"));
                }
                // The result is always "0x" followed by 16 digits, since a double has 8 bytes.
                return "0x" + stringBuilder.ToString();
            }
        }
        public override double Default => 0;
        /// <summary>
        /// double.MaxValue and double.MinValue are the largest and most negative finite values, so
        /// the default range excludes the infinities and NaN.
        /// </summary>
        public override double DefaultMaximum => double.MaxValue;
        public override double DefaultMinimum => double.MinValue;
        public override uint? MaxStringLength => null;
    }

    /// <summary>
    /// Holds a single-precision variable, rendered byte by byte like the double container.
    /// </summary>
    public class FloatVarContainer : VarContainer<float>
    {
        public FloatVarContainer(IMethodDefinition methodDefinition
                                   , IMethodVarDefinition methodVarDefinition
                                   , float value
                                   , int? index
                                   , ITranslationContainer translationContainer) : base(methodDefinition, methodVarDefinition, value, index, translationContainer)
        {
        }
        public override string ValueTextInHex
        {
            get
            {
                // Same byte-wise view as the double container, over 4 bytes. For example, 1.0f has
                // bytes 00 00 80 3F on a little-endian machine and shows as "0x000080" + "3F", which
                // is "0x0000803F". Every byte is padded to two digits.
                byte[] bytes = BitConverter.GetBytes(Value);
                var stringBuilder = new StringBuilder();
                // As with double, no padding or reordering happens beyond "X2", so the output is
                // always "0x" followed by exactly 8 digits.
                foreach (byte element in bytes)
                {
                    stringBuilder.Append(element.ToString("X2"));
                }
                return "0x" + stringBuilder.ToString();
            }
        }
        public override float Default => 0;
        /// <summary>
        /// float.MaxValue is about 3.4e38. Together with float.MinValue it spans every finite
        /// float, but not the infinities.
        /// </summary>
        public override float DefaultMaximum => float.MaxValue;
        public override float DefaultMinimum => float.MinValue;
        public override uint? MaxStringLength => null;
    }

    /// <summary>
    /// Holds a text variable. It is the only container whose Default is not a numeric zero or
    /// false.
    /// </summary>
    public class StringVarContainer : VarContainer<string>
    {
        public StringVarContainer(IMethodDefinition methodDefinition
                                    , IMethodVarDefinition methodVarDefinition
                                    , string value
                                    , int? index
                                    , ITranslationContainer translationContainer) : base(methodDefinition, methodVarDefinition, value, index, translationContainer)
        {
        }
        /// <summary>
        /// Strings have no hex rendering, so this is null, like bool.
        /// </summary>
        public override string ValueTextInHex { get{ return null; } }
        /// <summary>
        /// The default is an empty string rather than null.
        /// </summary>
        public override string Default => string.Empty;
        /// <summary>
        /// Strings have no ordered bounds, so both the maximum and the minimum are null.
        /// </summary>
        public override string DefaultMaximum => null;
        public override string DefaultMinimum => null;
        /// <summary>
        /// This is the only container with a non-null limit, and uint.MaxValue is so large that it
        /// sets no practical cap on length.
        /// </summary>
        public override uint? MaxStringLength => uint.MaxValue;
    }
}
