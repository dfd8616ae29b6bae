/*
 * Wraps a payload held as a byte array, a file path or any object and hands it out in sequential
 * chunks through Read. Read dispatches on DataType to a per-kind reader, and all readers share one
 * cursor, _position, which IsDataAvailabeToRead and GetRemainingDataSize compare against
 * GetDataSize. A file-backed container keeps one FileStream open across reads, and setting the
 * cursor back to zero with ResetPosition makes the next file read rewind that stream. Disposing
 * releases the payload, and for a file path that means deleting the file from disk.
 */
using System;
using System.IO;
using Zallevia.Sys.Runtime.InteropServices;

namespace Zallevia.Scan.Protocol.Multicast.CommandLayer
{
    /// <summary>
    /// This class encapsulates a class that contains data with the type.
    /// As data-parameter type the same class is required as it was for genertion of the meta-data!
    /// </summary>
    public class DataObjectContainer : IDisposable
    {
        /// <summary>
        /// Taken only by Read, so concurrent Read calls advance the shared cursor one at a time;
        /// the other public members do not take it.
        /// </summary>
        private readonly object _lockObject = new object();

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="data">The data.</param>
        /// <param name="dataType">Type of the data.</param>
        /// <exception cref="ArgumentException">The data is not of type byte[]</exception>
        /// <exception cref="ArgumentException">The data is not of type Stream</exception>
        public DataObjectContainer(object data, DataTypes dataType)
        {
            DataType = dataType;
            Data = data;
            switch (dataType)
            {
                case DataTypes.ByteArray:
                    if (!(data is byte[]))
                        throw new ArgumentException("The data is not of type byte[]", nameof(data));
                    break;
                case DataTypes.Stream:
                    if (!(data is Stream))
                        throw new ArgumentException("The data is not of type Stream", nameof(data));
                    // Stream payloads pass the type check and are still rejected, so every
                    // constructed container is ByteArray, RootedFilePath or DataClass.
                    throw new NotImplementedException("Currently Stream is not supported.");
                case DataTypes.RootedFilePath:
                    if (!(data is string))
                        throw new ArgumentException("The data is not of type string", nameof(data));
                    // Existence is checked once here; GetDataSize and the file reader query the
                    // file again on each call.
                    if (!File.Exists(((string) data)))
                        throw new ArgumentException("The file " + (string) data + " does not exist", nameof(data));
                    break;
                // Any object is accepted here; it is turned into bytes only when read or sized,
                // through Marshal.ToByteArray.
                case DataTypes.DataClass:
                    break;
                default:
                    throw new NotImplementedException("Currently DataType " +
                                                      Enum.GetName(typeof(DataTypes), DataType) + ".");
            }
        }

        public DataTypes DataType { get; }

        public object Data { get; }

        /// <summary>
        /// Only rewinds the cursor; for a file, the stream itself is moved back to 0 on the next
        /// ReadFromFile, which rewinds whenever the cursor is zero.
        /// </summary>
        public void ResetPosition()
        {
            _position = 0;
        }

        /// <summary>
        /// A position of -1 continues from the cursor, and any other value jumps there first. For
        /// byte arrays and files, null is returned once the data is exhausted or the position lies
        /// past its end.
        /// </summary>
        public byte[] Read(uint size, long position = -1)
        {
            lock (_lockObject)
            {
                switch (DataType)
                {
                    case DataTypes.ByteArray:
                        return ReadFromByteArray(size, position);
                    case DataTypes.RootedFilePath:
                        return ReadFromFile(size, position);
                    case DataTypes.DataClass:
                        return ReadFromDataClass(size, position);
                    case DataTypes.Stream:
                        throw new NotImplementedException("Currently Stream is not supported.");
                    default:
                        throw new NotImplementedException("Currently DataType " +
                                                          Enum.GetName(typeof(DataTypes), DataType) + ".");
                }
            }
        }

        /// <summary>
        /// The object is serialized in full on every call, and a size smaller than the serialized
        /// length throws, so callers must request at least GetDataSize bytes. The cursor is moved
        /// to the end, which makes IsDataAvailabeToRead false afterwards.
        /// </summary>
        private byte[] ReadFromDataClass(uint size, long position = -1)
        {
            var bytes = GetDataAsByteArray();
            if (size < bytes.Length || position > GetDataSize())
                throw new NotImplementedException("Currently just reading all bytes from a class is supported.");
            _position = bytes.Length;
            return bytes;
        }

        private long _position;
        private FileStream _fileStream;
        private byte[] ReadFromFile(uint size, long position = -1)
        {
            // The stream is opened lazily with a buffer the size of the first request, and it is
            // rewound whenever the cursor is zero, as on the first read or after ResetPosition.
            if (_position == 0)
            {
                if( _fileStream == null)
                    _fileStream = new FileStream((string)Data, FileMode.Open, FileAccess.Read, FileShare.Read, (int)size);
                _fileStream.Position = 0;
            }

            var dataSize = GetDataSize();
            if (position > dataSize - 1)
                // Position is greater than data size
                return null;

            if (position > -1)
            {
                _position = position;
                _fileStream.Position = position;
            }

            if (_fileStream.Position > dataSize - 1)
                // Position is greater than data size
                return null;

            // The chunk length is the smaller of what remains and size. For example, a 100-byte
            // file at stream position 96 with size 10 yields 4 bytes, and the next call returns
            // null.
            var readSize = (uint)(dataSize - _fileStream.Position);
            if (readSize > size)
                readSize = size;
            var data = new byte[readSize];

            _fileStream.Read(data, 0, (int) readSize);
            // _position follows the stream position so that the availability checks, which use the
            // cursor, stay in step with the file.
            _position += readSize;
            return data;
        }

        private byte[] ReadFromByteArray(uint size, long position = -1)
        {
            if (position > GetDataSize() - 1)
                // Position is greater than data size
                return null;

            if (position > -1)
                _position = position;

            if (!IsDataAvailabeToRead())
                return null;

            // Example: a 10-byte array with the cursor at 8 and size 4 copies 2 bytes and leaves
            // the cursor at 10, so the next call returns null.
            var dataSize = GetDataSize() - _position;
            if (dataSize > size) dataSize = size;
            var data = new byte[dataSize];
            Buffer.BlockCopy(GetDataAsByteArray(), (int)_position, data, 0, (int) dataSize);

            _position += dataSize;
            return data;
        }

        public bool IsDataAvailabeToRead()
        {
            return _position < GetDataSize();
        }

        public long GetRemainingDataSize()
        {
            if (!IsDataAvailabeToRead())
                return 0;
            return GetDataSize() - _position;
        }

        public long GetDataSize()
        {
            switch (DataType)
            {
                case DataTypes.ByteArray:
                case DataTypes.DataClass:
                    // For DataClass this serializes the object just to measure it, so each call
                    // costs a full conversion; a null result counts as size 0.
                    return GetDataAsByteArray() == null ? 0 : GetDataAsByteArray().Length;

                case DataTypes.RootedFilePath:
                    // The length is read from disk on each call, so a file that changes size
                    // between reads changes the result.
                    var fileInfo = new FileInfo(((string)Data));
                    return fileInfo.Length;

                case DataTypes.Stream:
                    throw new NotImplementedException("Currently Stream is not supported.");

                default:
                    throw new NotImplementedException("Currently DataType " +
                                                      Enum.GetName(typeof(DataTypes), DataType) + ".");
            }
        }

        public byte[] GetDataAsByteArray()
        {
            switch (DataType)
            {
                case DataTypes.ByteArray:
                    return Data as byte[];

                case DataTypes.DataClass:
                    return Marshal.ToByteArray(Data);

                case DataTypes.RootedFilePath:
                    // Loads the whole file into memory, independently of the chunked FileStream
                    // and the cursor.
                    return File.ReadAllBytes(((string) Data));

                case DataTypes.Stream:
                    throw new NotImplementedException("Currently Stream is not supported.");

                default:
                    throw new NotImplementedException("Currently DataType " +
                                                      Enum.GetName(typeof(DataTypes), DataType) + ".");
            }
        }

        public enum DataTypes
        {
            ByteArray,
            Stream,
            RootedFilePath,
            DataClass
        }

        public void Dispose()
        {
            switch (DataType)
            {
                case DataTypes.ByteArray:
                    break;

                case DataTypes.Stream:
                    ((Stream) Data).Dispose();
                    break;

                case DataTypes.RootedFilePath:
                    // The container owns the file: after the stream is closed the file is deleted,
                    // so a caller must not pass a path it still needs.
                    var pathToFile = (string)Data;
                    if (_fileStream != null)
                    {
                        try
                        {
                            // Errors while closing are swallowed so that the delete below still
                            // runs.
                            _fileStream.Close();
                            _fileStream.Dispose();
                        }
                        catch
                        {
                            // ignored
                        }
                    }
                    if(File.Exists(pathToFile))
                        File.Delete(pathToFile);
                    break;

                case DataTypes.DataClass:
                    // Objects that don't implement IDisposable are left as they are.
                    var disposableData = Data as IDisposable;
                    disposableData?.Dispose();
                    break;

                default:
                    throw new NotImplementedException("Currently DataType " +
                                                      Enum.GetName(typeof(DataTypes), DataType) + ".");
            }
        }
    }
}
