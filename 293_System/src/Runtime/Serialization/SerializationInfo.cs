/*
 * Defines a sealed class with the shape of a named-value store: AddValue overloads for primitive,
 * decimal, DateTime and object values, plus GetValue and one typed getter per kind. Every member
 * throws NotSupportedException at once, without reading its arguments. No value is kept between
 * calls, so no call order is needed and no call can succeed. An instance of this type is what
 * ISerializable.GetObjectData receives. The System.Security import exists for the attribute on
 * GetValue.
 */
using System.Security;

namespace System.Runtime.Serialization
{
    /// <summary>
    /// The class has no fields, so instances carry no data. A null name, a duplicate name or an
    /// unknown name all lead to the same NotSupportedException.
    /// </summary>
    public sealed class SerializationInfo
    {
        /// <summary>
        /// This overload does not check that value matches type before it throws.
        /// </summary>
        public void AddValue(string name, object value, Type type)
        {
            throw new System.NotSupportedException();
        }

        /// <summary>
        /// Overload resolution picks this overload for strings and for value types with no exact
        /// overload. For example, a Guid argument is boxed and lands here, and it still throws.
        /// </summary>
        public void AddValue(string name, object value)
        {
            throw new System.NotSupportedException();
        }

        public void AddValue(string name, bool value)
        {
            throw new System.NotSupportedException();
        }

        public void AddValue(string name, char value)
        {
            throw new System.NotSupportedException();
        }

        public void AddValue(string name, sbyte value)
        {
            throw new System.NotSupportedException();
        }

        public void AddValue(string name, byte value)
        {
            throw new System.NotSupportedException();
        }

        public void AddValue(string name, short value)
        {
            throw new System.NotSupportedException();
        }

        public void AddValue(string name, ushort value)
        {
            throw new System.NotSupportedException();
        }

        public void AddValue(string name, int value)
        {
            throw new System.NotSupportedException();
        }

        public void AddValue(string name, uint value)
        {
            throw new System.NotSupportedException();
        }

        public void AddValue(string name, long value)
        {
            throw new System.NotSupportedException();
        }

        public void AddValue(string name, ulong value)
        {
            throw new System.NotSupportedException();
        }

        public void AddValue(string name, float value)
        {
            throw new System.NotSupportedException();
        }

        public void AddValue(string name, double value)
        {
            throw new System.NotSupportedException();
        }

        public void AddValue(string name, decimal value)
        {
            throw new System.NotSupportedException();
        }

        public void AddValue(string name, DateTime value)
        {
            throw new System.NotSupportedException();
        }

        /// <summary>
        /// GetValue is the only member marked SecuritySafeCritical, which is why System.Security is
        /// imported.
        /// </summary>
        [SecuritySafeCritical]
        public object GetValue(string name, Type type)
        {
            throw new System.NotSupportedException();
        }

        public bool GetBoolean(string name)
        {
            throw new System.NotSupportedException();
        }

        public char GetChar(string name)
        {
            throw new System.NotSupportedException();
        }

        public sbyte GetSByte(string name)
        {
            throw new System.NotSupportedException();
        }

        public byte GetByte(string name)
        {
            throw new System.NotSupportedException();
        }

        public short GetInt16(string name)
        {
            throw new System.NotSupportedException();
        }

        public ushort GetUInt16(string name)
        {
            throw new System.NotSupportedException();
        }

        public int GetInt32(string name)
        {
            throw new System.NotSupportedException();
        }

        public uint GetUInt32(string name)
        {
            throw new System.NotSupportedException();
        }

        public long GetInt64(string name)
        {
            throw new System.NotSupportedException();
        }

        public ulong GetUInt64(string name)
        {
            throw new System.NotSupportedException();
        }

        public float GetSingle(string name)
        {
            throw new System.NotSupportedException();
        }

        public double GetDouble(string name)
        {
            throw new System.NotSupportedException();
        }

        public decimal GetDecimal(string name)
        {
            throw new System.NotSupportedException();
        }

        public DateTime GetDateTime(string name)
        {
            throw new System.NotSupportedException();
        }

        /// <summary>
        /// There is no AddValue(string, string) overload, so a string would be written through the
        /// object overload. Because both that overload and this getter throw, no value can be
        /// stored and read back.
        /// </summary>
        public string GetString(string name)
        {
            throw new System.NotSupportedException();
        }
    }
}
