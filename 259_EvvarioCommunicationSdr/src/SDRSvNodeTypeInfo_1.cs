using System;
/// <summary>
/// Representation of C++ structure tSDRSvNodeTypeInfo_1    
/// </summary>
namespace Evvario.Communication.Sdr {
    /// <summary>
    /// Representation of C++ structure tSDRSvNodeTypeInfo_1    
    /// </summary>
    public class SDRSvNodeTypeInfo_1 : ISdrElem {

            /// <summary>
            /// Representation of C++ public member of type tSDRSovType
            /// </summary>
            public SDRSovType type;
        
            /// <summary>
            /// Representation of C++ public member of type tSDRULInt
            /// </summary>
            public UInt32 size;
        
            /// <summary>
            /// Representation of C++ public member of type tSDRBool
            /// </summary>
            public Boolean isRenamed;
        
        /// <summary>
        /// Write elements of this structure to SdrWriter
        /// </summary>
        public void Write(SdrWriter aWriter) {
            // The wire order is type, size, flag. Read follows the same order.
            aWriter.WriteEnum(type);
            // The size is sent as-is as an unsigned 32-bit value.
            aWriter.WriteUInt(size);
            aWriter.WriteBool(isRenamed);
            }
        
        /// <summary>
        /// Read elements of this structure from SdrReader
        /// </summary>
        public void Read(SdrReader aReader) {
            // Mirrors Write order.
            type = (SDRSovType) aReader.ReadEnum(typeof(SDRSovType));
            size = aReader.ReadUInt();
            isRenamed = aReader.ReadBool();
            }
            
    }
}
