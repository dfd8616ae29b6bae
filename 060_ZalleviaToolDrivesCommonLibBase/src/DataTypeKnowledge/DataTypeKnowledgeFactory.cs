/*
 * Maps a type argument to the IDataTypeKnowledge implementation for that type. The lookup is a
 * chain of exact typeof comparisons. For bool, the integer types, float, double, string and
 * EnumEntry, one instance is created on first request and kept in a static field, while
 * IDictionaryListHead and object get a new instance on every call. Any other type yields null, so
 * callers must check the result before use.
 */
using Zallevia.Tool.XMLHandler.InternalXMLInterpreter;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces;

namespace Zallevia.Tool.Drives.CommonLibBase.DataTypeKnowledge
{
    public static class DataTypeKnowledgeFactory
    {
        /// <summary>
        /// One cache per supported type, each null until the first GetKnowledge call for that type.
        /// Once filled, the instance is kept for the life of the process and shared by every
        /// caller.
        /// </summary>
        private static IDataTypeKnowledge<bool> _boolKnowledge;
        private static IDataTypeKnowledge<byte> _byteKnowledge;
        private static IDataTypeKnowledge<sbyte> _sbyteKnowledge;
        private static IDataTypeKnowledge<short> _shortKnowledge;
        private static IDataTypeKnowledge<ushort> _ushortKnowledge;
        private static IDataTypeKnowledge<int> _intKnowledge;
        private static IDataTypeKnowledge<uint> _uintKnowledge;
        private static IDataTypeKnowledge<long> _longKnowledge;
        private static IDataTypeKnowledge<ulong> _ulongKnowledge;
        private static IDataTypeKnowledge<float> _floatKnowledge;
        private static IDataTypeKnowledge<double> _doubleKnowledge;
        private static IDataTypeKnowledge<string> _textKnowledge;
        private static IDataTypeKnowledge<EnumEntry> _enumEntryKnowledge;

        /// <summary>
        /// The comparisons are exact, so a nullable type such as bool?, an enum type or a derived
        /// type matches no branch and ends at the final return null.
        /// </summary>
        public static IDataTypeKnowledge<TType> GetKnowledge<TType>()
        {
            if (typeof(TType) == typeof(bool))
            {
                if (_boolKnowledge == null)
                    _boolKnowledge = new BoolKnowledge();
                // The cast always succeeds because this branch runs only when TType is bool, the
                // type the cached field was built for; the same holds for each cached branch
                // below.
                return (IDataTypeKnowledge<TType>) _boolKnowledge;
            }

            if (typeof(TType) == typeof(byte))
            {
                if (_byteKnowledge == null)
                    _byteKnowledge = new ByteKnowledge();
                return (IDataTypeKnowledge<TType>) _byteKnowledge;
            }

            if (typeof(TType) == typeof(sbyte))
            {
                if (_sbyteKnowledge == null)
                    _sbyteKnowledge = new SByteKnowledge();
                return (IDataTypeKnowledge<TType>) _sbyteKnowledge;
            }

            if (typeof(TType) == typeof(short))
            {
                if (_shortKnowledge == null)
                    _shortKnowledge = new ShortKnowledge();
                return (IDataTypeKnowledge<TType>) _shortKnowledge;
            }

            if (typeof(TType) == typeof(ushort))
            {
                if (_ushortKnowledge == null)
                    _ushortKnowledge = new UShortKnowledge();
                return (IDataTypeKnowledge<TType>) _ushortKnowledge;
            }

            if (typeof(TType) == typeof(int))
            {
                if (_intKnowledge == null)
                    _intKnowledge = new IntKnowledge();
                return (IDataTypeKnowledge<TType>) _intKnowledge;
            }

            if (typeof(TType) == typeof(uint))
            {
                if (_uintKnowledge == null)
                    _uintKnowledge = new UIntKnowledge();
                return (IDataTypeKnowledge<TType>) _uintKnowledge;
            }

            if (typeof(TType) == typeof(long))
            {
                if (_longKnowledge == null)
                    _longKnowledge = new LongKnowledge();
                return (IDataTypeKnowledge<TType>) _longKnowledge;
            }

            if (typeof(TType) == typeof(ulong))
            {
                if (_ulongKnowledge == null)
                    _ulongKnowledge = new ULongKnowledge();
                return (IDataTypeKnowledge<TType>) _ulongKnowledge;
            }

            if (typeof(TType) == typeof(float))
            {
                if (_floatKnowledge == null)
                    _floatKnowledge = new FloatKnowledge();
                return (IDataTypeKnowledge<TType>) _floatKnowledge;
            }

            if (typeof(TType) == typeof(double))
            {
                if (_doubleKnowledge == null)
                    _doubleKnowledge = new DoubleKnowledge();
                return (IDataTypeKnowledge<TType>) _doubleKnowledge;
            }

            if (typeof(TType) == typeof(string))
            {
                if (_textKnowledge == null)
                    _textKnowledge = new TextKnowledge();
                return (IDataTypeKnowledge<TType>) _textKnowledge;
            }

            if (typeof(TType) == typeof(EnumEntry))
            {
                if (_enumEntryKnowledge == null)
                    _enumEntryKnowledge = new EnumEntryKnowledge();
                return (IDataTypeKnowledge<TType>) _enumEntryKnowledge;
            }

            // Not cached: each call returns a fresh instance, so two results for this type are
            // never the same reference.
            if (typeof(TType) == typeof(IDictionaryListHead))
                return (IDataTypeKnowledge<TType>) new DictionaryListHeadKnowledge();
            // Only a type argument of exactly object reaches this branch; other reference types
            // such as arrays or classes do not fall back to it.
            if (typeof(TType) == typeof(object))
                return (IDataTypeKnowledge<TType>) new UnionDefinitionKnowledge();

            // Reached for any type not listed above, for example decimal or DateTime.
            return null;
        }
    }
}
