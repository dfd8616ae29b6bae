/*
 * Names a serialization format by a text and an optional type name, and offers predefined
 * descriptors for common formats. The class does not override Equals, so two descriptors match
 * only by reference unless callers compare Format.
 */
using System;
using Zallevia.Plugin.Contract.Annotations;

namespace Zallevia.ComponentData.Contract
{
    [Serializable]
    [IgnoreType]
    public class SerializationDescriptor
    {
        public SerializationDescriptor(string format)
        {
            Format = format;
        }

        public SerializationDescriptor(string format, string typeName)
            : this(format)
        {
            TypeName = typeName;
        }

        public string Format { get; }

        public string TypeName { get; }

        /// <summary>
        /// Each predefined Format reads "key, description", and TypeName is left null in all of
        /// them.
        /// </summary>
        public static SerializationDescriptor Binary =
            new SerializationDescriptor("binary, .NET binary serialization");

        public static SerializationDescriptor Xml =
            new SerializationDescriptor("xml, Extensible Markup Language");

        public static SerializationDescriptor Json =
            new SerializationDescriptor("json, JavaScript Object Notation");

        public static SerializationDescriptor Soap =
            new SerializationDescriptor("soap, Simple Object Access Protocol");

        public static SerializationDescriptor RockwellL5X = new SerializationDescriptor("l5x, Rockwell L5X");

        public static SerializationDescriptor RockwellL5K = new SerializationDescriptor("l5k, Rockwell L5K");

        /// <summary>
        /// Both Siemens descriptors start with "db", so code that looks only at the part before the
        /// comma cannot tell them apart.
        /// </summary>
        public static SerializationDescriptor SiemensDb1200 = new SerializationDescriptor("db, Siemens DB (S7-1200)");

        public static SerializationDescriptor SiemensDb1500 = new SerializationDescriptor("db, Siemens DB (S7-1500)");

        public static SerializationDescriptor ZalleviaPck = new SerializationDescriptor("pck, Zallevia PCK");
        public static SerializationDescriptor CodesysArchive = new SerializationDescriptor("projectarchive, CODESYS archive");
    }
}
