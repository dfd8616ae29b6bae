/*
 * Base for trace data blocks, each of which starts with a type byte, a size byte and a 32-bit
 * big-endian timestamp. ReadBlockData checks the first two bytes against the subclass's constants
 * and throws DocumentException on a mismatch. Subclasses therefore call it first and then read
 * their own fields. GetTraceVariableTypeByBlockType finds the reader for a block type by creating
 * one instance of each concrete subclass in the assembly.
 */
using System;
using System.Reflection;
using Zallevia.TORNETOR.PlugInBase.Drives.DocumentManagement;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.IO;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.TraceManagement.Data.Events
{
    public abstract class TraceEvent
    {
        public uint Timestamp
        {
            get;
            protected set;
        }

        public abstract byte BlockType
        {
            get;
        }
 
        public abstract byte BlockSize
        {
            get;
        }
 
        public virtual void ReadBlockData(BigEndianBinaryReader reader)
        {
            var blockType = reader.ReadByte();
            if (blockType != BlockType)
            {
                // When this throws, the type byte has already been consumed and is not put back.
                throw new DocumentException(string.Format("Invalid block type {0}. Block type {1} expected.", blockType, BlockType));
            }
 
            var blockSize = reader.ReadByte();
            if (blockSize != BlockSize)
            {
                throw new DocumentException(string.Format("Invalid block size {0}. Block size {1} expected.", blockSize, BlockSize));
            }
 
            Timestamp = reader.ReadUInt32BE();
        }
 
        public static TraceEvent GetTraceVariableTypeByBlockType(byte blockType)
        {
            var types = Assembly.GetExecutingAssembly().GetTypes();
            foreach (var type in types)
            {
                if (type.IsSubclassOf(typeof(TraceEvent)) && !type.IsAbstract)
                {
                    // Each subclass needs a public parameterless constructor. The first match is
                    // returned, or null if no subclass uses that block type.
                    var traceEvent = (TraceEvent) Activator.CreateInstance(type);
                    if (traceEvent.BlockType == blockType)
                        return traceEvent;
                }
            }
            
            return null;
        }
    }
}
