using System;
/// <summary>
/// Representation of C++ structure tSDRSvEvStateRet_1    
/// </summary>
namespace Evvario.Communication.Sdr {
    /// <summary>
    /// Representation of C++ structure tSDRSvEvStateRet_1    
    /// </summary>
    public class SDRSvEvStateRet_1 : ISdrElem {


            /// <summary>
            /// Representation of C++ public member of type tSDRSvResult
            /// </summary>
            public SDRSvResult result;
        
            /// <summary>
            /// Representation of C++ public member of type tSDRBool
            /// </summary>
            public Boolean state;
        
        /// <summary>
        /// Write elements of this structure to SdrWriter
        /// </summary>
        public void Write(SdrWriter aWriter) {
            // The result goes first, then the state flag.
            aWriter.WriteEnum(result);
            // The state is a single bool. Read takes it second.
            aWriter.WriteBool(state);
            }
        
        /// <summary>
        /// Read elements of this structure from SdrReader
        /// </summary>
        public void Read(SdrReader aReader) {
            // Mirrors Write order.
            result = (SDRSvResult) aReader.ReadEnum(typeof(SDRSvResult));
            state = aReader.ReadBool();
            }
            
    }
}
