/*
 * Offers two helpers for the IODD 1.1 schema classes. Clone deep-copies a serializable value by
 * writing it to an in-memory binary stream and reading it back. NonGenericClone is an extension on
 * object that returns its argument unchanged, except for a DatatypeT whose id is
 * STD_D_SystemCommand, which it replaces with a newly built 8-bit UIntegerT listing the system
 * command values. The two methods are independent: neither calls the other and neither keeps
 * state.
 */
namespace Zallevia.ProductDefinition.IoddHandling.IODD_11
{
    using System;
    using System.IO;
    using System.Runtime.Serialization;
    using System.Runtime.Serialization.Formatters.Binary;

    /// <summary>
    /// Provides a method for performing a deep copy of an object.
    /// Binary Serialization is used to perform the copy.
    /// </summary>
    public static class ObjectCopier
    {
        /// <summary>
        /// Perform a deep copy of the object.
        /// </summary>
        /// <typeparam name="T">The type of object being copied.</typeparam>
        /// <param name="source">The object instance to copy.</param>
        /// <returns>The copied object.</returns>
        public static T Clone<T>(T source)
        {
            // The test is on the static type T, not on the object passed in, and it runs before
            // the null check, so Clone<SomeNonSerializableType>(null) throws instead of returning
            // null. A serializable T can still reach a field whose type Serialize rejects with a
            // SerializationException.
            if (!typeof(T).IsSerializable)
            {
                throw new ArgumentException("The type must be serializable.", nameof(source));
            }

            if (source == null)
            {
                return default;
            }

            // BinaryFormatter writes every field of the object graph, including private backing
            // fields, so the result shares no references with source.
            IFormatter formatter = new BinaryFormatter();
            Stream stream = new MemoryStream();
            using (stream)
            {
                formatter.Serialize(stream, source);
                // Serialize leaves the position at the end of the stream, so it must be rewound or
                // Deserialize finds no data to read.
                stream.Seek(0, SeekOrigin.Begin);
                return (T)formatter.Deserialize(stream);
            }
        }

        /// <summary>
        /// For workaround for missing variables in IODD.
        /// </summary>
        /// <param name="source">The object which should copied.</param>
        /// <returns>copied object.</returns>
        public static object NonGenericClone(this object source)
        {
            // By default the argument itself is returned, not a copy, so null, any non-DatatypeT
            // and any other id all come back as the same reference.
            object result = source;

            // The as cast combined with ?. yields null for null or non-DatatypeT input, so the
            // comparison is false instead of throwing; the match is exact and case-sensitive.
            if ((source as Schemas.IODD_Classes.DatatypeT)?.id == "STD_D_SystemCommand")
            {
                var items = new System.Collections.Generic.List<Schemas.IODD_Classes.AbstractValueT>();
                // Only the id is kept from the matched source; none of its other members,
                // including any Items it had, carry over to the replacement.
                var ret = new Schemas.IODD_Classes.UIntegerT
                {
                    bitLength = 8,
                    id = "STD_D_SystemCommand",
                };

                // Entries are added in ascending order: a range 0 to 0x3F, the single values 0x80,
                // 0x81 and 0x82, then a range 0x83 to 0x9F; each carries only a text id.
                var reserved = new Schemas.IODD_Classes.UIntegerValueRangeT
                {
                    lowerValue = 0,
                    upperValue = 0x3F,
                    Name = new Schemas.IODD_Classes.TextRefT { textId = "STD_TN_Reserved" },
                };

                items.Add(reserved);

                var deviceReset = new Schemas.IODD_Classes.UIntegerValueT
                {
                    value = 0x80,
                    Name = new Schemas.IODD_Classes.TextRefT { textId = "STD_TN_SystemCommand_DeviceReset" },
                };

                items.Add(deviceReset);

                var appReset = new Schemas.IODD_Classes.UIntegerValueT
                {
                    value = 0x81,
                    Name = new Schemas.IODD_Classes.TextRefT { textId = "STD_TN_SystemCommand_ApplicationReset" },
                };

                items.Add(appReset);

                var restoreFactory = new Schemas.IODD_Classes.UIntegerValueT
                {
                    value = 0x82,
                    Name = new Schemas.IODD_Classes.TextRefT { textId = "STD_TN_SystemCommand_RestoreFactorySettings" },
                };

                items.Add(restoreFactory);

                var reserved2 = new Schemas.IODD_Classes.UIntegerValueRangeT
                {
                    lowerValue = 0x83,
                    upperValue = 0x9F,
                    Name = new Schemas.IODD_Classes.TextRefT { textId = "STD_TN_Reserved" },
                };

                items.Add(reserved2);

                ret.Items = items.ToArray();

                result = ret;
            }

            return result;
        }
    }
}
