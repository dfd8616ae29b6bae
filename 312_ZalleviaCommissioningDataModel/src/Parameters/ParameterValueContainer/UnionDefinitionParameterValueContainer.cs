/*
 * Holds the value of a parameter whose data type is a union as one zero-padded byte buffer sized
 * to the union's largest member type. The same bytes are read and written as whichever member type
 * the global selected-data-type attribute currently picks. Value turns bytes into an object
 * through GetObjectFromByteArray and an object into bytes through GetByteArrayFromObject.
 * ValueBytes stores the bytes and raises the change notifications. When the attribute's selected
 * type changes, the handler raises notifications again and refreshes the bindable text, so the
 * unchanged bytes are shown as the new type.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Zallevia.ProductDefinition.PropertyDefinitions.ParameterDefinition;

namespace Zallevia.Commissioning.DataModel.Parameters.ParameterValueContainer
{
    /// <summary>
    ///     Parameter value container for parameters which selectable data type union definition
    /// </summary>
    public class UnionDefinitionParameterValueContainer : ParameterValueContainer<object>,
        Interfaces.Parameters.ParameterValueContainer.IUnionDefinitionParameterValueContainer
    {
        /// <summary>
        /// The array reference never changes, and writes only change its contents in place, so the
        /// ValueBytes getter hands out the live buffer.
        /// </summary>
        private readonly byte[] _valueBytes;

        /// <summary>
        /// Backing field of the attribute property; the setter moves the PropertyChanged
        /// subscription to each new attribute.
        /// </summary>
        private Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ParameterDefinition.AdditionalAttributes.GlobalSelectedDataTypeDefinitionAttribute
            _globalSelectedDataTypeDefinitionAttribute;

        /// <summary>
        ///     Parameter value container ctor
        /// </summary>
        /// <param name="highestPriorityDefinitionId">The highest priority definition id</param>
        /// <param name="dataModelId">Data model id</param>
        /// <param name="getParameterFromAddress">Function to get a mapped parameter from Address</param>
        /// <param name="getParameterContainerFromAddress">Function to get a parameter container from Address</param>
        /// <param name="parameterDefinition">The parameter definition</param>
        public UnionDefinitionParameterValueContainer(Guid highestPriorityDefinitionId, Guid dataModelId,
            Func<Zallevia.ProductDefinition.Interfaces.Addresses.IParameterAddress, Interfaces.Parameters.Parameter.IParameter> getParameterFromAddress,
            Func<Zallevia.ProductDefinition.Interfaces.Addresses.IParameterAddress, Interfaces.Parameters.ParameterValueContainer.IParameterValueContainer>
                getParameterContainerFromAddress, Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ParameterDefinition.IParameterDefinition parameterDefinition,
            Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.PhysicalQuantityDefinition.IPhysicalUnitDefinition currentUnitDefinition) : base(
            highestPriorityDefinitionId, dataModelId, getParameterFromAddress, getParameterContainerFromAddress, parameterDefinition,
            currentUnitDefinition)
        {
            // The attribute is set before the buffer exists, and a missing definition leaves it
            // null with no subscription.
            GlobalSelectedDataTypeDefinitionAttribute = ParameterDefinition?.GetGlobalSelectedDataTypeDefinitionAttribute();
            // The length is the largest ByteCount among the content types, e.g. members of 1, 4
            // and 8 bytes give 8. An empty ContentTypes makes Max throw, and a non-union
            // definition makes the access throw.
            _valueBytes = new byte[UnionDefinition.ContentTypes.Max(x => x.ByteCount)];
            ApplyValueToBindableValueText();
        }

        /// <summary>
        /// Null when there is no parameter definition or its data type is not a union definition.
        /// </summary>
        private Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.UnionDefinition.IUnionDataTypeDefinition UnionDefinition
        {
            get { return ParameterDefinition?.DataTypeDefinition as Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.UnionDefinition.IUnionDataTypeDefinition; }
        }

        private Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ParameterDefinition.AdditionalAttributes.GlobalSelectedDataTypeDefinitionAttribute
            GlobalSelectedDataTypeDefinitionAttribute
        {
            get { return _globalSelectedDataTypeDefinitionAttribute; }
            // The old attribute is unsubscribed first, so its later changes no longer reach this
            // container.
            set
            {
                if (_globalSelectedDataTypeDefinitionAttribute != null)
                {
                    _globalSelectedDataTypeDefinitionAttribute.PropertyChanged -=
                        GlobalSelectedDataTypeDefinitionAttributeOnPropertyChanged;
                }
                _globalSelectedDataTypeDefinitionAttribute = value;
                if (_globalSelectedDataTypeDefinitionAttribute != null)
                {
                    _globalSelectedDataTypeDefinitionAttribute.PropertyChanged +=
                        GlobalSelectedDataTypeDefinitionAttributeOnPropertyChanged;
                }
                GlobalSelectedDataTypeDefinitionAttributeOnPropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(null));
            }
        }

        /// <summary>
        /// Exposes the union's member types as they stand, with no copy or filtering.
        /// </summary>
        public IEnumerable<Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.IDataTypeDefinition> UnionDataTypeDefinitions =>
            UnionDefinition.ContentTypes;

        /// <summary>
        /// Reacts only to changes of the selected data type; other property names are ignored.
        /// </summary>
        private void GlobalSelectedDataTypeDefinitionAttributeOnPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(
                    Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ParameterDefinition.AdditionalAttributes.GlobalSelectedDataTypeDefinitionAttribute
                        .SelectedDataTypeDefinition))
            {
                OnPropertyChanged(nameof(SelectedUnionDataTypeDefinition));
                // An empty property name tells bindings that every property may have changed, so
                // they read Value again, which now decodes the same bytes as the new type.
                OnPropertyChanged(string.Empty);
                ApplyValueToBindableValueText();
                OnBindableValueTextIsApplied();
            }
        }

        /// <summary>
        /// Offers choices only when the selected member is an enum; any other selection yields
        /// null.
        /// </summary>
        protected override IEnumerable GetContainerAllPossibilities()
        {
            return (SelectedUnionDataTypeDefinition as Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition.IEnumDataTypeDefinition)
                ?.EnumEntries;
        }

        /// <summary>
        ///     The value of the parameter
        /// </summary>
        public override object Value
        {
            // With no attribute or no selected type, the type is null and the decoder returns
            // null.
            get { return GetObjectFromByteArray(GlobalSelectedDataTypeDefinitionAttribute?.SelectedDataTypeDefinition?.Type, ValueBytes); }
            set
            {
                // The object must exactly match the selected type, or the write is dropped. For
                // example, a boxed int written while long is selected returns null and leaves the
                // buffer unchanged.
                var valueBytes = GetByteArrayFromObject(GlobalSelectedDataTypeDefinitionAttribute?.SelectedDataTypeDefinition?.Type, value);
                if (valueBytes != null)
                {
                    ValueBytes = valueBytes;
                }
            }
        }

        public byte[] ValueBytes
        {
            get { return _valueBytes; }
            set
            {
                // A null array is ignored and the buffer is kept.
                if (value == null)
                {
                    return;
                }
                // A write is ignored only when it matches the start of the buffer and the remaining
                // bytes are already zero; e.g. writing {1} over {1,2,0,0} still clears the rest.
                if (value.ToList().SequenceEqual(_valueBytes.Take(value.Length)) &&
                    _valueBytes.Skip(value.Length).All(b => b == 0))
                {
                    return;
                }
                // The old value is decoded before the buffer changes, because Value always reads
                // from the live buffer.
                var beforeValue = Value;
                // The buffer is cleared first, so a shorter write leaves no bytes of the previous
                // value behind.
                for (var i = 0; i < _valueBytes.Length; i++)
                {
                    _valueBytes[i] = 0;
                }
                // Longer input is cut to the buffer length, e.g. a 10-byte string in an 8-byte
                // buffer keeps its first 8 bytes.
                for (var i = 0; i < Math.Min(value.Length, _valueBytes.Length); i++)
                {
                    _valueBytes[i] = value[i];
                }
                // The bindable text is refreshed before the notifications go out, so listeners see
                // text that matches the new bytes.
                ApplyValueToBindableValueText();

                OnPropertyChanged(nameof(Value));
                OnPropertyChanged(nameof(ObjectValue));
                OnPropertyChanged(nameof(ValueBytes));
                OnValueChanged(beforeValue, Value);

                // Cleared after each applied write, including writes that come through Value.
                IsEditedByUser = false;
            }
        }

        /// <summary>
        /// Reads from offset 0 with BitConverter, which uses the machine's byte order. The buffer
        /// is long enough for any member type of the union. A type that is not listed returns null.
        /// </summary>
        private object GetObjectFromByteArray(Type type, byte[] byteArray)
        {
            if (type == typeof(bool))
            {
                return BitConverter.ToBoolean(byteArray, 0);
            }
            if (type == typeof(string))
            {
                // The whole decoded text is returned without the zero padding of the buffer.
                return Encoding.UTF8.GetString(byteArray).TrimEnd('\0');
            }
            if (type == typeof(byte))
            {
                return byteArray[0];
            }
            if (type == typeof(sbyte))
            {
                // The cast keeps the bit pattern, so 0xFF reads as -1.
                return (sbyte)byteArray[0];
            }
            if (type == typeof(short))
            {
                return BitConverter.ToInt16(byteArray, 0);
            }
            if (type == typeof(ushort))
            {
                return BitConverter.ToUInt16(byteArray, 0);
            }
            if (type == typeof(int))
            {
                return BitConverter.ToInt32(byteArray, 0);
            }
            if (type == typeof(uint))
            {
                return BitConverter.ToUInt32(byteArray, 0);
            }
            if (type == typeof(long))
            {
                return BitConverter.ToInt64(byteArray, 0);
            }
            if (type == typeof(ulong))
            {
                return BitConverter.ToUInt64(byteArray, 0);
            }
            if (type == typeof(float))
            {
                return BitConverter.ToSingle(byteArray, 0);
            }
            if (type == typeof(double))
            {
                return BitConverter.ToDouble(byteArray, 0);
            }
            if (type == typeof(Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition.EnumEntry))
            {
                // If the selected definition is not an enum definition, the parser gets null as
                // its definition.
                var enumDataTypeDefinition =
                    GlobalSelectedDataTypeDefinitionAttribute.SelectedDataTypeDefinition as
                        Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition.IEnumDataTypeDefinition;
                return Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition.EnumEntry.ParseEnumEntryFromByteArray(byteArray, 0,
                    enumDataTypeDefinition);
            }
            return null;
        }

        /// <summary>
        /// Encodes in the machine's byte order to match the decoder. A null object or any type
        /// other than the exact selected type returns null, which Value treats as no change.
        /// </summary>
        private byte[] GetByteArrayFromObject(Type type, object @object)
        {
            if (@object?.GetType() != type)
            {
                return null;
            }

            if (type == typeof(bool))
            {
                return BitConverter.GetBytes((bool)@object);
            }
            if (type == typeof(string))
            {
                // UTF-8 may take more than one byte per character, and the ValueBytes setter cuts
                // off any bytes beyond the buffer length.
                return Encoding.UTF8.GetBytes(@object.ToString());
            }
            if (type == typeof(byte))
            {
                return new[] { (byte)@object };
            }
            if (type == typeof(sbyte))
            {
                // The cast keeps the bit pattern, e.g. -1 is stored as 0xFF.
                return new[] { (byte)(sbyte)@object };
            }
            if (type == typeof(short))
            {
                return BitConverter.GetBytes((short)@object);
            }
            if (type == typeof(ushort))
            {
                return BitConverter.GetBytes((ushort)@object);
            }
            if (type == typeof(int))
            {
                return BitConverter.GetBytes((int)@object);
            }
            if (type == typeof(uint))
            {
                return BitConverter.GetBytes((uint)@object);
            }
            if (type == typeof(long))
            {
                return BitConverter.GetBytes((long)@object);
            }
            if (type == typeof(ulong))
            {
                return BitConverter.GetBytes((ulong)@object);
            }
            if (type == typeof(float))
            {
                return BitConverter.GetBytes((float)@object);
            }
            if (type == typeof(double))
            {
                return BitConverter.GetBytes((double)@object);
            }
            if (type == typeof(Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition.EnumEntry))
            {
                var enumDataTypeDefinition =
                    GlobalSelectedDataTypeDefinitionAttribute.SelectedDataTypeDefinition as
                        Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition.IEnumDataTypeDefinition;
                // An enum entry is stored by writing its Index through AddToWriter into a memory
                // stream. The bytes written are returned as an array.
                using (var ms = new MemoryStream())
                {
                    Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition.EnumEntry.AddToWriter(new BinaryWriter(ms),
                        ((Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition.EnumEntry)@object).Index, enumDataTypeDefinition);
                    return ms.ToArray();
                }
            }
            // Types outside the supported list give null, so Value leaves the buffer unchanged.
            return null;
        }
    }
}
