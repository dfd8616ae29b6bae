/*
 * Typed enumerator over a sequence of values decoded from a BinaryReader. The constructor reads
 * the whole sequence at once: the private MoveNext checks each element's core-type tag, and
 * ReadResponse decodes the value with RemotingFormatter.DeserializeValue and buffers it. Reading
 * stops at a zero tag. The public enumeration members only walk that buffered list, so the stream
 * is fully consumed before the first MoveNext call.
 */
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;

namespace Syritia.CommonRemoting.Internal
{
    internal class MarshalledEnumerator<T> : IEnumerator<T> {
        IEnumerator<T> enumerator;

        List<T> marshalledValues;

        internal MarshalledEnumerator(CoreType elementType, BinaryReader reader, SyritiaMarshalType marshalType, RemotingVersion remotingVersion, bool useTagging)
        {
            marshalledValues = ReadResponse(elementType, reader, marshalType, remotingVersion, useTagging);
            enumerator = marshalledValues.GetEnumerator();
        }

        public T Current
        {
            get
            {
                return enumerator.Current;
            }
        }

        public void Dispose()
        {
        }

        object IEnumerator.Current
        {
            get
            {
                return Current;
            }
        }

        public bool MoveNext()
        {
            return enumerator.MoveNext();
        }

        /// <summary>
        /// Reset restarts over the buffered list; nothing is read from the stream again.
        /// </summary>
        public void Reset()
        {
            enumerator.Reset();
        }

        private static List<T> ReadResponse(CoreType elementType, BinaryReader reader, SyritiaMarshalType marshalType, RemotingVersion remotingVersion, bool useTagging)
        {
            List<T> tempValueList = new List<T>();

            while (MoveNext(reader, marshalType, elementType, remotingVersion))
            {
                T value = (T) RemotingFormatter.DeserializeValue(new TagInfo(elementType, marshalType, null, false) {
                    Type = typeof(T)
                }, reader, remotingVersion, useTagging, true);

                tempValueList.Add(value);
            }

            return tempValueList;
        }

        private static bool MoveNext(BinaryReader reader, SyritiaMarshalType marshalType, CoreType elementType, RemotingVersion remotingVersion)
        {
            CoreType valueCore = (CoreType)reader.ReadByte();

            // A zero tag byte marks the end of the sequence.
            if ((short)valueCore == 0) {
                return false;
            }

            // From Version4 on, a struct tag is followed by a 16-bit struct type, which is read
            // and dropped here before the value itself.
            if (valueCore == CoreType.Struct && remotingVersion >= RemotingVersion.Version4)
            {
                // Skip struct type.
                reader.ReadUInt16();
            }

            if (valueCore == elementType) {
                return true;
            }
            else if ((elementType == CoreType.String))
            {
                switch (marshalType)
                {
                    case SyritiaMarshalType.Utf8String:
                        if (valueCore == CoreType.UTF8String)
                            return true;
                        break;
                    case SyritiaMarshalType.Utf16String:
                        if (valueCore == CoreType.UTF16String)
                            return true;
                        break;
                    case SyritiaMarshalType.AnsiString:
                        if (valueCore == CoreType.AnsiString)
                            return true;
                        break;
                }
            }

            // An exception tag has its payload read by DeserializeException. If that call returns,
            // the protocol violation below is still thrown, and every other mismatching tag goes
            // there directly.
            if (valueCore == CoreType.Exception) {
                RemotingFormatter.DeserializeException(reader, remotingVersion, true);
            }

            throw new CommonRemotingFatalException("Protocol violation - invalid enumerator tag, must reflect element type");
        }
    }
}
