using System;
/// <summary>
/// Representation of C++ structure tSDRSetOversizeNodeValue_1    
/// </summary>
namespace Evvario.Communication.Sdr {
    /// <summary>
    /// Representation of C++ structure tSDRSetOversizeNodeValue_1    
    /// </summary>
    public class SDRSetOversizeNodeValue_1 : ISdrElem {

            /// <summary>
            /// Representation of C++ public member of type tSDRSovId_1
            /// </summary>
            public SDRSovId_1 id;
        
            /// <summary>
            /// Representation of C++ public member of type tSDRIecOversizeValue_1
            /// </summary>
            public SDRIecOversizeValue_1 value;
        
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
			// The wire order is id, value, login id, flag. Read mirrors it.
			id.Write(aWriter);
            // id and value must be non-null.
            value.Write(aWriter);
            aWriter.WriteInt(loginID);
            aWriter.WriteBool(doPlaus);
            }
        
        /// <summary>
        /// Read elements of this structure from SdrReader
        /// </summary>
        public void Read(SdrReader aReader) {
			// The id is parsed first because its length varies.
			id = new SDRSovId_1();
			id.Read(aReader);
			// A fresh value is created, then the trailing fields are read.
			value = new SDRIecOversizeValue_1();
			value.Read(aReader);
			loginID = aReader.ReadInt();
			doPlaus = aReader.ReadBool();
			}
            
    }
}
