/*
 * Describes the wire type tag of a value: its core type, how strings are marshalled, a nested
 * element tag for arrays, enumerators and enums, a field count for structs, and whether it is an
 * out argument. Tags are built from a CLR Type, from a core type directly, or by Read from one tag
 * byte plus extra bytes that depend on the version. Write emits the same layout, sending version 4
 * strings as one of three string tags and enums as their underlying type. GetArgTags builds one
 * tag for each argument of a method call.
 */
using System;
using System.IO;
using System.Runtime.Remoting.Messaging;

namespace Syritia.CommonRemoting.Internal
{
    public class TagInfo
    {
        #region Class Members
        private CoreType coreType;
        private TagInfo elementTag;
        private SyritiaMarshalType marshalType;
        private Type type;
        private bool isOut;
        private Int32 fieldCount;
        #endregion

        #region Class Logic
        /// <summary>
        /// These instances are shared, so setting a property on one of them changes it for every
        /// user.
        /// </summary>
        public static TagInfo UInt = new TagInfo(typeof(UInt32), SyritiaMarshalType.None);
        public static TagInfo AnsiString = new TagInfo(typeof(string), SyritiaMarshalType.AnsiString);
        public static TagInfo Utf8String = new TagInfo(typeof(string), SyritiaMarshalType.Utf8String);
        public static TagInfo Utf16String = new TagInfo(typeof(string), SyritiaMarshalType.Utf16String);

        public TagInfo(Type type, SyritiaMarshalType marshalType = SyritiaMarshalType.None)
        {
            // The core type comes from RemotingFormatter.GetCorElementType; the switch below then
            // fills in the nested data that core type needs.
            CoreType = GetRemotingMarshalType(type);
            this.marshalType = marshalType;
            this.type = type;

            switch (coreType)
            {
                // Array element tags reuse the array's marshal type, which matches what the
                // MarshalType getter reports for arrays.
                case CoreType.Array:
                    elementTag = new TagInfo(type.GetElementType(), marshalType);
                    break;
                case CoreType.Struct:
                    // Counts every public field that GetFields returns, static fields included.
                    fieldCount = type.GetFields().Length;
                    break;
                case CoreType.Enumerator:
                    CoreType = CoreType.Enumerator;
                    // A generic enumerator is described by its first type argument; a non-generic
                    // one falls back to an Object element tag.
                    if (type.IsGenericType)
                    {
                        elementTag = new TagInfo(type.GetGenericArguments()[0], marshalType);
                    }
                    else
                    {
                        elementTag = new TagInfo { CoreType = CoreType.Object, marshalType = marshalType };
                    }
                    break;
                case CoreType.Enum:
                    // An enum keeps its underlying integer type as its element tag, and Write
                    // sends that tag in place of the enum.
                    elementTag = new TagInfo(Enum.GetUnderlyingType(type), marshalType);
                    break;
            }
        }

        public TagInfo(CoreType coreType, SyritiaMarshalType marshalType = SyritiaMarshalType.None, Type type = null, bool isOut = false)
        {
            this.type = type;
            this.CoreType = coreType;
            this.marshalType = marshalType;
            this.IsOut = isOut;
        }

        /// <summary>
        /// Differs from the previous constructor only in fixing the marshal type to Utf8String.
        /// </summary>
        public TagInfo(CoreType coreType, Type type, bool isOut)
        {
            this.type = type;
            this.CoreType = coreType;
            this.marshalType = SyritiaMarshalType.Utf8String;
            this.IsOut = isOut;
        }

        public TagInfo()
        {
            this.type = null;
            this.CoreType = CoreType.None;
            this.marshalType = SyritiaMarshalType.None;
            this.IsOut = false;
        }

        public CoreType CoreType
        {
            get
            {
                return coreType;
            }
            set
            {
                coreType = value;
            }
        }
        public TagInfo ElementTag
        {
            get
            {
                return elementTag;
            }
            set
            {
                elementTag = value;
            }
        }
        public SyritiaMarshalType MarshalType
        {
            get
            {
                // Recurses through nested arrays to the innermost element, so an int[][] tag
                // reports the int tag's marshal type.
                return (CoreType == CoreType.Array) ? ElementTag.MarshalType : marshalType;
            }
            set
            {
                marshalType = value;
            }
        }

        public Type Type
        {
            get
            {
                return type;
            }
            set
            {
                type = value;
            }
        }

        public bool IsOut
        {
            get
            {
                return isOut;
            }
            set
            {
                isOut = value;
            }
        }

        public Int32 FieldCount
        {
            get
            {
                return fieldCount;
            }
            set
            {
                fieldCount = value;
            }
        }

        public bool HasStream
        {
            get
            {
                // True when this tag or any nested element tag is a Stream, for example an array
                // of streams.
                return CoreType == CoreType.Stream || ElementTag != null && ElementTag.HasStream;
            }
        }

        /// <summary>
        /// Object, Enum, Dictionary and Ptr report no tag of their own; every other core type
        /// reports one.
        /// </summary>
        internal bool HasTag()
        {
            return
                CoreType != CoreType.Object &&
                CoreType != CoreType.Enum &&
                CoreType != CoreType.Dictionary &&
                CoreType != CoreType.Ptr;
        }

        internal void Read(BinaryReader reader, RemotingVersion version, bool isObjectTag)
        {
            // The first byte is the core type; any bytes after it depend on that core type and on
            // the version.
            CoreType = (CoreType)reader.ReadByte();

            switch (CoreType)
            {
                // The three version 4 string tags collapse to String with the matching marshal
                // type, so callers see a single string core type whatever encoding was sent.
                case CoreType.UTF8String:
                    CoreType = CoreType.String;
                    MarshalType = SyritiaMarshalType.Utf8String;
                    break;
                case CoreType.UTF16String:
                    CoreType = CoreType.String;
                    MarshalType = SyritiaMarshalType.Utf16String;
                    break;
                case CoreType.AnsiString:
                    CoreType = CoreType.String;
                    MarshalType = SyritiaMarshalType.AnsiString;
                    break;

                // Plain String is valid only before version 4. There, an object tag carries an
                // extra marshal byte, while a non-object tag leaves MarshalType unchanged.
                case CoreType.String:
                    {
                        if (version >= RemotingVersion.Version4)
                        {
                            throw new CommonRemotingFatalException("Protocol Violation: Received tag 'String', invalid for Remotingversion 4+");
                        }

                        if (isObjectTag)
                        {
                            MarshalType = (SyritiaMarshalType)reader.ReadByte();
                        }

                        break;
                    }
                // Reads the element tag recursively and copies its marshal type, in line with the
                // MarshalType getter for arrays.
                case CoreType.Array:
                    {
                        elementTag = new TagInfo();
                        elementTag.Read(reader, version, isObjectTag);
                        marshalType = elementTag.MarshalType;
                        break;
                    }

                case CoreType.Struct:
                    {
                        // version 3 -> coretypes contains no fieldcount
                        // version 4 -> coretypes contain fieldcount
                        if (version >= RemotingVersion.Version4)
                        {
                            FieldCount = reader.ReadUInt16();
                        }
                        break;
                    }
            }
        }

        internal void Write(BinaryWriter writer, RemotingVersion version, bool isObjectTag)
        {
            // Enums are written as their underlying type's tag, so Read on the other side never
            // produces an Enum tag.
            if (CoreType == CoreType.Enum)
            {
                ElementTag.Write(writer, version, isObjectTag);
                return;
            }

            var coreTypeByte = (byte)CoreType;

            // Version 4 replaces the String byte with one of three string tags. Utf8String and
            // AnsiString map to their own tags, and anything else, None included, goes out as
            // UTF16String.
            if (CoreType == CoreType.String && version >= RemotingVersion.Version4)
            {
                switch (MarshalType)
                {
                    case SyritiaMarshalType.AnsiString:
                        coreTypeByte = (byte)Internal.CoreType.AnsiString;
                        break;
                    case SyritiaMarshalType.Utf8String:
                        coreTypeByte = (byte)Internal.CoreType.UTF8String;
                        break;
                    default:
                        coreTypeByte = (byte)Internal.CoreType.UTF16String;
                        break;
                }
            }

            writer.Write(coreTypeByte);

            // An array tag is followed directly by its element tag, which recurses for nested
            // arrays.
            if (CoreType == CoreType.Array)
            {
                elementTag.Write(writer, version, isObjectTag);
            }

            if (CoreType == CoreType.Struct && version >= RemotingVersion.Version4)
            {
                writer.Write((UInt16)FieldCount);
            }

            // Before version 4, an object string tag is followed by a marshal byte. None is first
            // changed to Utf16String on this instance, so the change remains after the call.
            if (version < RemotingVersion.Version4 && CoreType == CoreType.String && isObjectTag)
            {
                if (MarshalType == SyritiaMarshalType.None)
                {
                    MarshalType = SyritiaMarshalType.Utf16String;
                }
                writer.Write((byte)MarshalType);
            }
        }

        /// <summary>
        /// ElementTag is compared by value, so two equal but separately built element tags
        /// match.
        /// </summary>
        public bool Equals(TagInfo other)
        {
            // Type and IsOut are not compared. This is an overload, not an override of
            // object.Equals, so == and collections that rely on object.Equals still compare by
            // reference.
            return (this.CoreType == other.CoreType) &&
                   (this.ElementTag == null ? other.ElementTag == null : other.ElementTag != null && this.ElementTag.Equals(other.ElementTag)) &&
                   (this.MarshalType == other.MarshalType) &&
                   (this.fieldCount == other.fieldCount);
        }
        #endregion

        #region Framework Logic
        internal static CoreType GetRemotingMarshalType(Type type)
        {
            return RemotingFormatter.GetCorElementType(type);
        }

        /// <summary>
        /// Only the outer core type is checked, so an array of enums still reports true.
        /// </summary>
        internal static Boolean HasTag(Type type)
        {
            TagInfo ei = new TagInfo(type);

            return ei.HasTag();
        }

        internal static TagInfo ReadTag(BinaryReader reader, RemotingVersion version, Boolean isObjectTag)
        {
            TagInfo ei = new TagInfo();

            ei.Read(reader, version, isObjectTag);

            return ei;
        }

        /// <summary>
        /// Only the core type and the marshal type are set on the temporary tag, so no element tag
        /// or field count is written.
        /// </summary>
        internal static void WriteTag(BinaryWriter writer, Boolean useTagging, RemotingVersion version,
                        CoreType coreType, SyritiaMarshalType marshalType = SyritiaMarshalType.None, Boolean isObjectTag = false)
        {
            TagInfo ei = new TagInfo
            {
                coreType = coreType,
                marshalType = marshalType
            };
            ei.Write(writer, version, isObjectTag);
        }

        /// <summary>
        /// Reads the marshal arrays from the call's properties under SyritiaInMarshalling and
        /// SyritiaOutMarshalling. In-arguments and by-ref arguments each consume their own array in
        /// order. Example: the signature (int, ref string, bool) uses inMarshal[0], outMarshal[0]
        /// and inMarshal[1], giving inArgCount 2 and outArgCount 1.
        /// </summary>
        internal static void GetArgTags(IMethodCallMessage msgCall, out TagInfo[] argTags, out object[] args, out int inArgCount, out int outArgCount)
        {
            args = msgCall.Args;

            var signature = (Type[])msgCall.MethodSignature;

            var inMarshal = (SyritiaMarshalType[])msgCall.Properties["SyritiaInMarshalling"];

            var outMarshal = (SyritiaMarshalType[])msgCall.Properties["SyritiaOutMarshalling"];

            argTags = new TagInfo[msgCall.ArgCount];
            inArgCount = 0;
            outArgCount = 0;

            for (int i = 0; i < msgCall.ArgCount; i++)
            {
                // Every by-ref parameter, ref or out, is tagged by its element type and marked as
                // out.
                if (signature[i].IsByRef)
                {
                    argTags[i] = new TagInfo(signature[i].GetElementType(), outMarshal[outArgCount]) { isOut = true };
                    outArgCount++;
                }
                else
                {
                    argTags[i] = new TagInfo(signature[i], inMarshal[inArgCount]);
                    inArgCount++;
                }
            }
        }
        #endregion
    }
}
