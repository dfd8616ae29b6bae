/*
 * Saves a FirmwareList to a file as a binary-serialized ArrayList of its items and loads it back.
 * The constructor adds this assembly's folder to the AppDomain private path, and Dispose clears
 * the private path again. Loading goes through a binder that maps the stored assembly name to the
 * current assembly when the simple names agree. The binder rejects any type outside a fixed set.
 */
using System;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters;
using System.Runtime.Serialization.Formatters.Binary;
using System.Collections;
using System.Collections.Specialized;
using System.Reflection;
using System.Diagnostics;

namespace Zallevia.Firmware.Base
{
    using Zallevia.Scan.Protocol.Multicast.FirmwareInterfaces;

    /// <summary>
    /// A <see cref="FirmwareLoader"/> provides methods to persist a <see cref="FirmwareList"/>.
    /// </summary>
    public class FirmwareLoader : IFirmwareLoader
    {
        public FirmwareLoader()
        {
            // used to avoid System.Runtime.Serialization.SerializationException: Cannot find the assembly ....
            // Loads the assemblies to the private path
            FileInfo fInfo = new FileInfo(Assembly.GetAssembly(this.GetType()).Location);
            AppDomain.CurrentDomain.AppendPrivatePath(fInfo.DirectoryName);
        }

        #region IFirmwareLoader Members

        /// <summary>
        /// A null or empty path, or an empty file, yields an empty FirmwareList, since the
        /// FirmwareList constructor replaces a null list. A missing file throws from Open, and the
        /// stream is closed in finally even when deserialization fails.
        /// </summary>
        public IFirmwareList Load(string path)
        {
            ArrayList deserializedArrayList = null;
            FileStream stream = null;

            try
            {
                if (!string.IsNullOrEmpty(path))
                {
                    FileInfo info = new FileInfo(path);

                    stream = info.Open(FileMode.Open, FileAccess.Read, FileShare.Read);
                    BinaryFormatter b = new BinaryFormatter();
                    // Simple format loads assemblies without requiring the recorded version to
                    // match.
                    b.AssemblyFormat = FormatterAssemblyStyle.Simple;

                    b.Binder = new VersionDeserializationBinder();

                    if (stream.Length > 0)
                    {
                        deserializedArrayList = (ArrayList)b.Deserialize(stream);
                    }
                }
            }
            finally
            {
                if (stream != null)
                    stream.Close();
            }

            return new FirmwareList(deserializedArrayList);
        }

        public void Save(IFirmwareList firmwareList, string path)
        {
            // Writes the same ArrayList the list holds, and File.Create replaces any existing
            // file.
            ArrayList firmwareItems = (firmwareList as FirmwareList).GetFirmwareItems();
            if (firmwareItems == null)
                throw new FirmwareListException("FirmwareItems must not be null.");

            FileStream stream = File.Create(path);
            BinaryFormatter b = new BinaryFormatter();
            b.AssemblyFormat = FormatterAssemblyStyle.Simple;
            b.Serialize(stream, firmwareItems);
            stream.Close();
        }

        #endregion

        #region IDisposable Members

        public void Dispose()
        {
            // Clears every private path entry of the AppDomain, not only the one the constructor
            // appended.
            AppDomain.CurrentDomain.ClearPrivatePath();
        }

        #endregion

        private sealed class VersionDeserializationBinder : SerializationBinder {
            private static readonly Type[] FirmwareFileTypes = {
                typeof(ArrayList), typeof(Version), typeof(StringCollection),
                typeof(FirmwareItem), typeof(FlashBlockList), typeof(FlashBlock), typeof(FlashBlockCopyArgument)
            };

            public override Type BindToType(string assemblyName, string typeName) {
                // fully qualifid assemblyName provided
                //"Zallevia.Firmware, Version=1.0.2.99, Culture=neutral, PublicKeyToken=null";
                // partial assemblyName provided
                string partialAssemblyName = assemblyName.IndexOf(',') > 0 ? assemblyName.Substring(0, assemblyName.IndexOf(','))
                       : assemblyName;

                string fullAssemblyName = Assembly.GetAssembly(this.GetType()).FullName;
                string targetAssemblyName = fullAssemblyName.StartsWith(partialAssemblyName) ? fullAssemblyName
                        : assemblyName;


                Debug.WriteLine(string.Format("Assembly:'{0}', Type:'{1}', cast to type in assembly: '{2}'",
                       assemblyName, typeName, targetAssemblyName));

                Type typeToDeserialize = Type.GetType(
                       String.Format("{0}, {1}", typeName, targetAssemblyName));

                if (typeToDeserialize == null)
                    Debug.WriteLine(string.Format("Type '{0}' not found", typeName));

                // A type that is not in FirmwareFileTypes, including a null result from a failed
                // lookup, throws SerializationException and aborts the load.
                if (Array.IndexOf(FirmwareFileTypes, typeToDeserialize) < 0)
                    throw new SerializationException(string.Format("Type '{0}, {1}' is not part of a firmware file.", typeName, assemblyName));

                return typeToDeserialize; 
            } 
        } 
    }
}
