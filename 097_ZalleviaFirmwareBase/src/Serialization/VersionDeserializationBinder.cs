using System;
using System.Collections;
using System.Collections.Specialized;
using System.Reflection;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace Zallevia.Firmware.Base.Serialization
{
    /// <summary>
    /// Has to be used to be able to de-serialize a serialized object (by using the binary serializer) in an other assembly.
    /// </summary>
    public sealed class VersionDeserializationBinder : SerializationBinder 
    {
        private static readonly Type[] FirmwareFileTypes =
        {
            typeof(ArrayList), typeof(Version), typeof(StringCollection),
            typeof(FirmwareItem), typeof(FlashBlockList), typeof(FlashBlock), typeof(FlashBlockCopyArgument)
        };

        /// <summary>
        /// Resolution order: the type in the assembly named in the stream, ignoring its version,
        /// culture and key; then the type in the assembly that holds this binder. Throws a
        /// SerializationException when neither matches or the type is none a firmware file holds.
        /// </summary>
        public override Type BindToType(string assemblyName, string typeName)
        {
            Type typeToDeserialize = null;
            
            // assemblyname can be in the form of "Zallevia.FirmwareInterfaces, Version=0.1.29.22, Culture=neutral, PublicKeyToken=null"
            // so it needs to be split into its parts to extract the original name of the assembly.

            // Get the type using the typeName and assemblyName
            // First search in the given (replayed) assembly
            typeToDeserialize = Type.GetType(string.Format("{0}, {1}", // e.g Tutorial2TaskInterface.Data.TutorialConfiguration, Zallevia.Tutorial2.Plugin.Interface, Version=0.1.29.22, Culture=neutral, PublicKeyToken=null
                typeName, assemblyName.Split(",".ToCharArray())[0]));

            // Second search in the assembly which is aktive when replaying (e.g. Zallevia.Tutorial2.Plugin.QML)
            if (typeToDeserialize == null)
                typeToDeserialize = Type.GetType(String.Format("{0}, {1}", 
                    typeName, Assembly.GetAssembly(this.GetType()).FullName));

            // Debug.WriteLine is compiled only in builds with DEBUG defined, so release builds log
            // nothing here.
            Debug.WriteLine(typeToDeserialize != null ?
                string.Format("Binder: Type '{0}, {1}' mapped to '{2}, {3}'", typeName, assemblyName, typeToDeserialize.FullName, typeToDeserialize.Assembly.FullName)
                :
                string.Format("Binder: Type '{0}' not found", typeName));

            if (Array.IndexOf(FirmwareFileTypes, typeToDeserialize) < 0)
                throw new SerializationException(string.Format("Type '{0}, {1}' is not part of a firmware file.", typeName, assemblyName));

            return typeToDeserialize;
        }
    }
}
