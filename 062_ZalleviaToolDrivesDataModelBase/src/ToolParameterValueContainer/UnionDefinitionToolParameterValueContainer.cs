/*
 * Keeps a union parameter's value as one byte buffer sized to its largest member type, and reads
 * or writes it as the currently selected member type. Value encodes an object and passes the bytes
 * to ValueBytes, which clears and refills the buffer, refreshes the bound text and raises change
 * notifications. Switching the selected member reinterprets the same bytes, and
 * GenericBaseVarPropertyChanged refreshes the display for it.
 */
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Drives.Localisation;
using Zallevia.Tool.XMLHandler.XMLInterpreter.Data;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Text;

namespace Zallevia.Tool.Drives.DataModelBase.ToolParameterValueContainer
{
    /// <summary>
    /// Represents a union parameter consisting of a concrete value,
    /// a physical unit interpretable name
    /// </summary>
    public class UnionDefinitionToolParameterValueContainer : GenericToolParameterValueContainer<object>, IUnionDefinitionToolParameterValueContainer
    {
        /// <summary>
        /// Created only in ParameterHasChanged; Value and ValueBytes both read it, so that call
        /// must have run first.
        /// </summary>
        private byte[] _valueBytes;

        public UnionDefinitionToolParameterValueContainer(IParameterInfo<object> parameter, PhysicalUnitDefinition selectedPhysicalUnitDefinition)
            : base(parameter, selectedPhysicalUnitDefinition)
        {
        }

        protected override void ParameterHasChanged()
        {
            base.ParameterHasChanged();

            // Example: members of byte size 1, 2 and 8 give an 8-byte buffer. Any earlier bytes
            // are dropped, and Max throws if ContentTypes is empty.
            _valueBytes = new byte[UnionDefinition.ContentTypes.Max(x => x.ByteSize)];
        }

        /// <summary>
        /// Null when ParameterInfo is null or its data type definition is not a UnionDefinition.
        /// </summary>
        private UnionDefinition UnionDefinition => ParameterInfo?.DataTypeDefinition as UnionDefinition;

        /// <summary>
        /// A hard cast that throws if ParameterInfo is another IParameterInfo&lt;object&gt;
        /// implementation; every read of the selected member type goes through it.
        /// </summary>
        private ParameterInfo<object> UnionParameterInfo => (ParameterInfo<object>) ParameterInfo;

        /// <summary>
        /// The selection is stored on the parameter info, not in this container.
        /// </summary>
        public IDataTypeDefinition SelectedUnionDataTypeDefinition
        {
            get { return UnionParameterInfo.SelectedDataTypeDefinition; }
            set { UnionParameterInfo.SelectedDataTypeDefinition = value; }
        }

        public IEnumerable<DataTypeDefinition> UnionDataTypeDefinition => UnionDefinition.ContentTypes;
        


        /// <summary>
        /// Only SelectedDataTypeDefinition is handled. The empty property name tells bindings that
        /// any property may have changed, and the text refresh then shows the kept bytes read as
        /// the new type.
        /// </summary>
        protected override void GenericBaseVarPropertyChanged(PropertyChangedEventArgs propertyChangedEventArgs)
        {
            if (propertyChangedEventArgs.PropertyName == "SelectedDataTypeDefinition")
            {
                OnPropertyChanged("SelectedUnionDataTypeDefinition");

                // Update das ToolParameter-UI
                OnPropertyChanged("");

                // Update den Value.
                ValueToString(Value, false);
                ApplyValueToBindableValueText();
            }
        }



        protected override bool HasIllegalSign(string text)
        {
            return Knowledge.HasIllegalSign(text, SelectedPhysicalUnitDefinition);
        }

        protected override bool TryParse(string text, ref object returnValue)
        {
            // Unlike the single-type containers, LegalPossibilities is passed on as well.
            return Knowledge.TryParse(text, ref returnValue, SelectedPhysicalUnitDefinition, LegalPossibilities);
        }

        protected override string ValueToString(object value, bool exponentialAllowed, bool getFullValue = false)
        {
            return Knowledge.ValueToString(value, SelectedPhysicalUnitDefinition, exponentialAllowed, getFullValue);
        }

        protected override string ClearText(string value)
        {
            return Knowledge.ClearText(value, SelectedPhysicalUnitDefinition);
        }

        public override object Value
        {
            // Example: buffer bytes 2C 01 00 00 … read as a selected short give 300 on a
            // little-endian machine.
            get { return GetObjectFromByteArray(UnionParameterInfo.SelectedDataTypeDefinition?.Type, ValueBytes); }
            set
            {
                byte[] valueAsByteArray = GetByteArrayFromObject(UnionParameterInfo.SelectedDataTypeDefinition?.Type, value);
                // Null bytes mean a type mismatch or no selection, and the write is then dropped.
                if (valueAsByteArray != null)
                {
                    // Only the leading valueAsByteArray.Length buffer bytes are compared; on a
                    // match nothing is notified and IsEditedByUser keeps its state.
                    if (valueAsByteArray.ToList().SequenceEqual(ValueBytes.Take(valueAsByteArray.Length)))
                    {
                        return;
                    }

                    // Bytes are stored before the flag reset and AfterValueChanged, so that hook
                    // sees the new value; setting ValueBytes directly does neither.
                    ValueBytes = valueAsByteArray;     
                    base.IsEditedByUser = false;
                    AfterValueChanged();
                }
            }
        }

        public byte[] ValueBytes
        {
            // Returns the internal array itself, not a copy.
            get { return _valueBytes; }
            set
            {
                if (value != null)
                {
                    if (value.ToList().SequenceEqual(ValueBytes.Take(value.Length)))
                    {
                        return;
                    }

                    // Zeroing first clears bytes left from a wider member: a 2-byte short written
                    // after an 8-byte double leaves bytes 2 to 7 at zero. Input longer than the
                    // buffer is cut off at its end.
                    for (int i = 0; i < _valueBytes.Length; i++)
                    {
                        _valueBytes[i] = 0x00;
                    }

                    for (int i = 0; i < Math.Min(value.Length, _valueBytes.Length); i++)
                    {
                        _valueBytes[i] = value[i];
                    }

                    ValueToString(Value, false);
                    ApplyValueToBindableValueText();

                    OnPropertyChanged("Value");
                    OnPropertyChanged("ObjectValue");
                    OnPropertyChanged("ValueBytes");
                }
            }
        }
     
        
        
        /// <summary>
        /// Matches the type exactly and reads from offset 0; a null or unlisted type gives null.
        /// Each BitConverter read needs the buffer to hold at least that type's size.
        /// </summary>
        private object GetObjectFromByteArray(Type type, byte[] byteArray)
        {
            if (type == typeof(bool)) 
            {
                return BitConverter.ToBoolean(byteArray, 0);
            }
            else if(type == typeof(string))
            {
                return Encoding.UTF8.GetChars(byteArray).FirstOrDefault();
            }
            else if (type == typeof(byte))
            {
                return byteArray[0];
            }
            else if (type == typeof(sbyte))
            {
                // In the default unchecked context 0xFF reads back as -1, the inverse of the sbyte
                // case when encoding.
                return (sbyte)byteArray[0];
            }
            else if (type == typeof(short))
            {
                return BitConverter.ToInt16(byteArray, 0);
            }
            else if (type == typeof(ushort))
            {
                return BitConverter.ToUInt16(byteArray, 0);
            }
            else if (type == typeof(int))
            {
                return BitConverter.ToInt32(byteArray, 0);
            }
            else if (type == typeof(uint))
            {
                return BitConverter.ToUInt32(byteArray, 0);
            }
            else if (type == typeof(long))
            {
                return BitConverter.ToInt64(byteArray, 0);
            }
            else if (type == typeof(ulong))
            {
                return BitConverter.ToUInt64(byteArray, 0);
            }
            else if (type == typeof(float))
            {
                return BitConverter.ToSingle(byteArray, 0);
            }
            else if (type == typeof(double))
            {
                return BitConverter.ToDouble(byteArray, 0);
            }
            else if (type == typeof(EnumEntry))
            {
                var enumDefinition = UnionParameterInfo.SelectedDataTypeDefinition as EnumDefinition;
                return EnumEntry.ParseEnumEntryFromByteArray(byteArray, 0, enumDefinition);
            }

            return null;
        }




        private byte[] GetByteArrayFromObject(Type type, object @object)
        {
            // Example: an int 5 while a short is selected yields null, as do a null value and a
            // missing selection.
            if (@object?.GetType() != type)
            {
                return null;
            }

            if (type == typeof(bool))
            {
                return BitConverter.GetBytes((bool)@object);
            }
            else if (type == typeof(string))
            {
                return new UTF8Encoding(true).GetBytes(@object.ToString());
            }
            else if (type == typeof(byte))
            {
                return new[] { (byte)@object };
            }
            else if (type == typeof(sbyte))
            {
                return new[] { (byte)(sbyte)@object };
            }
            else if (type == typeof(short))
            {
                return BitConverter.GetBytes((short)@object);
            }
            else if (type == typeof(ushort))
            {
                return BitConverter.GetBytes((ushort)@object);
            }
            else if (type == typeof(int))
            {
                return BitConverter.GetBytes((int)@object);
            }
            else if (type == typeof(uint))
            {
                return BitConverter.GetBytes((uint)@object);
            }
            else if (type == typeof(long))
            {
                return BitConverter.GetBytes((long)@object);
            }
            else if (type == typeof(ulong))
            {
                return BitConverter.GetBytes((ulong)@object);
            }
            else if (type == typeof(float))
            {
                return BitConverter.GetBytes((float)@object);
            }
            else if (type == typeof(double))
            {
                return BitConverter.GetBytes((double)@object);
            }
            else if (type == typeof(EnumEntry))
            {
                var enumDefinition = UnionParameterInfo.SelectedDataTypeDefinition as EnumDefinition;

                using (MemoryStream ms = new MemoryStream())
                {
                    // Only the entry's Index is written, laid out by the selected enum definition,
                    // which is null when the selection is not an EnumDefinition.
                    EnumEntry.AddToWriter(new BinaryWriter(ms), ((EnumEntry)@object).Index, enumDefinition);
                    return ms.ToArray();
                }
            }

            return null;
        }



    }
}
