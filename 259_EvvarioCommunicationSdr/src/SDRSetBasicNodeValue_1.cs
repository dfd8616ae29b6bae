using System;
/// <summary>
/// Representation of C++ structure tSDRSetBasicNodeValue_1    
/// </summary>
namespace Evvario.Communication.Sdr {
    /// <summary>
    /// Representation of C++ structure tSDRSetBasicNodeValue_1    
    /// </summary>
    public class SDRSetBasicNodeValue_1 : ISdrElem {

            /// <summary>
            /// Representation of C++ public member of type tSDRIecBasicVar_1
            /// </summary>
            public SDRIecBasicVar_1 var;
        
            /// <summary>
            /// Representation of C++ public member of type tSDRSLInt
            /// </summary>
            public Int32 loginID;
        
            /// <summary>
            /// Representation of C++ public member of type tSDRBool
            /// </summary>
            public Boolean doPlaus;
        
        /// <summary>
        /// Write elements of this structure to SdrWriter
        /// </summary>
        public void Write(SdrWriter aWriter) {
			// The variable goes first, then the login id and the flag. The tail comes after a
			// variable-length id.
			var.Write(aWriter);
            // loginID and doPlaus are written after the nested variable. Read takes them last.
            aWriter.WriteInt(loginID);
            aWriter.WriteBool(doPlaus);
            }
        
        /// <summary>
        /// Read elements of this structure from SdrReader
        /// </summary>
        public void Read(SdrReader aReader) {
			// The variable is parsed first, since its length depends on its nested offset count.
			var = new SDRIecBasicVar_1();
			var.Read(aReader);
			// Read only after the variable, matching Write.
			loginID = aReader.ReadInt();
			doPlaus = aReader.ReadBool();
			}
            
    }
}
