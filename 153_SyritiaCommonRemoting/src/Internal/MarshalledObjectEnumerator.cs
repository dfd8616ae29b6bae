/*
 * Untyped counterpart of MarshalledEnumerator. The constructor reads every object in the sequence
 * up front, getting each element's tag from RemotingFormatter.ReadObjectTag and its value from
 * DeserializeObjectValue. It stops at a tag whose core type is zero, and enumeration then only
 * walks the buffered list.
 */
using System.IO;
using System.Collections;
using System.Collections.Generic;

namespace Syritia.CommonRemoting.Internal
{
    internal class MarshalledObjectEnumerator : IEnumerator {
        IEnumerator enumerator;

        List<object> marshalledValues;

        internal MarshalledObjectEnumerator(BinaryReader reader, SyritiaMarshalType marshalType, RemotingVersion remotingVersion, bool useTagging) {
            marshalledValues = ReadResponse(reader, marshalType, remotingVersion, useTagging);
            enumerator = marshalledValues.GetEnumerator();
        }

        public object Current
        {
            get
            {
                return enumerator.Current;
            }
        }

        public bool MoveNext()
        {
            return enumerator.MoveNext();
        }

        public void Reset()
        {
            enumerator.Reset();
        }

        private static List<object> ReadResponse(BinaryReader reader, SyritiaMarshalType marshalType, RemotingVersion remotingVersion, bool useTagging)
        {
            List<object> tempValueList = new List<object>();
            TagInfo tag = new TagInfo();

            // The tag is passed by reference so the value decoder works with the tag that MoveNext
            // just read for the same element.
            while (MoveNext(reader, remotingVersion, marshalType, ref tag))
            {
                object value = RemotingFormatter.DeserializeObjectValue(reader, marshalType, remotingVersion, useTagging, ref tag);
                tempValueList.Add(value);
            }

            return tempValueList;
        }

        private static bool MoveNext(BinaryReader reader, RemotingVersion remotingVersion, SyritiaMarshalType marshalType, ref TagInfo currentTag)
        {
            currentTag = RemotingFormatter.ReadObjectTag(reader, remotingVersion);
            return ((short)currentTag.CoreType != 0);
        }
    }
}
