using System;
/// <summary>
/// Representation of C++ structure tSDRSvEvVg_1    
/// </summary>
namespace Evvario.Communication.Sdr {
    /// <summary>
    /// Representation of C++ structure tSDRSvEvVg_1    
    /// </summary>
    public class SDRSvEvVg_1 : ISdrElem {

            /// <summary>
            /// Representation of C++ public member of type tSDRSovId_1
            /// </summary>
            public SDRSovId_1 eventId;
        
            /// <summary>
            /// Representation of C++ public member of type tSDRSLInt
            /// </summary>
            public Int32 groupHdl;
        
        /// <summary>
        /// Write elements of this structure to SdrWriter
        /// </summary>
        public void Write(SdrWriter aWriter) {
			// The event id precedes the group handle. Read expects the same order.
			eventId.Write(aWriter);
            // The handle is a signed 32-bit value sent as-is.
            aWriter.WriteInt(groupHdl);
            }
        
        /// <summary>
        /// Read elements of this structure from SdrReader
        /// </summary>
        public void Read(SdrReader aReader) {
			// A fresh event id is fully parsed before the handle.
			eventId = new SDRSovId_1();
			eventId.Read(aReader);
			groupHdl = aReader.ReadInt();
			}
            
    }

}
