using System;
/// <summary>
/// Representation of C++ structure tSDRSovMainId_1    
/// </summary>
namespace Evvario.Communication.Sdr {
    /// <summary>
    /// Representation of C++ structure tSDRSovMainId_1    
    /// </summary>
    public class SDRSovMainId_1 : ISdrElem {

            /// <summary>
            /// Representation of C++ public member of type tSDRULInt
            /// </summary>
            public UInt32 mBase;
        
            /// <summary>
            /// Representation of C++ public member of type tSDRULInt
            /// </summary>
            public UInt32 mType;
        
            /// <summary>
            /// Representation of C++ public member of type tSDRSLInt
            /// </summary>
            public Int32 mOffset;
        
            /// <summary>
            /// Representation of C++ public member of type tSDRSovType
            /// </summary>
            public SDRSovType mSovType;
        
        /// <summary>
        /// Write elements of this structure to SdrWriter
        /// </summary>
        public void Write(SdrWriter aWriter) {
            // The field order here is the wire layout. Read must consume base, type, offset and
            // sov type in exactly this order, or every later field in the message shifts.
            aWriter.WriteUInt(mBase);
            aWriter.WriteUInt(mType);
            aWriter.WriteInt(mOffset);
            aWriter.WriteEnum(mSovType);
            }
        
        /// <summary>
        /// Read elements of this structure from SdrReader
        /// </summary>
        public void Read(SdrReader aReader) {
            // Mirrors Write field for field. A field added or moved on one side must be changed on
            // the other at the same position.
            mBase = aReader.ReadUInt();
            mType = aReader.ReadUInt();
            mOffset = aReader.ReadInt();
            // The cast follows ReadEnum with the enum type, so the value is taken as an
            // SDRSovType. Whatever ReadEnum does with unknown values applies here.
            mSovType = (SDRSovType) aReader.ReadEnum(typeof(SDRSovType));
            }
            
    }
}
