using System;
/// <summary>
/// Representation of C++ structure tSDRSovIdEx_1    
/// </summary>
namespace Evvario.Communication.Sdr {
    /// <summary>
    /// Representation of C++ structure tSDRSovIdEx_1    
    /// </summary>
    public class SDRSovIdEx_1 : ISdrElem {

            /// <summary>
            /// Representation of C++ public member of type tSDRSovId_1
            /// </summary>
            public SDRSovId_1 id;
        
            /// <summary>
            /// Representation of C++ public member of type tSDRString(32)
            /// </summary>
            public string name;
        
            /// <summary>
            /// Representation of C++ public member of type tSDRBool
            /// </summary>
            public Boolean isBranch;
        
        /// <summary>
        /// Write elements of this structure to SdrWriter
        /// </summary>
        public void Write(SdrWriter aWriter) {
            // The id goes first, including its nested offset list, then the name, then the branch
            // flag.
            id.Write(aWriter);
            // The name limit is the literal 32, the same value as cSDRMaxSvName. Read uses the
            // same literal.
            aWriter.WriteString(name, 32);
            // The flag is written last. Read consumes it last.
            aWriter.WriteBool(isBranch);
            }
        
        /// <summary>
        /// Read elements of this structure from SdrReader
        /// </summary>
        public void Read(SdrReader aReader) {
			// A fresh id is created and fully read before the name.
			id = new SDRSovId_1();
			id.Read(aReader);
            // Read with the same 32 limit as Write.
            name = aReader.ReadString(32);
            isBranch = aReader.ReadBool();
            }
            
    }
}
