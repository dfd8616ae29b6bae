using System;
using System.Collections;
using System.Collections.Generic;
/// <summary>
/// Representation of C++ structure tSDRSvNodeNames_1    
/// </summary>
namespace Evvario.Communication.Sdr {
    /// <summary>
    /// Representation of C++ structure tSDRSvNodeNames_1    
    /// </summary>
    public class SDRSvNodeNames_1 : ISdrElem {

            /// <summary>
            /// At most 30 names per list.
            /// </summary>
            public const Int32 cMaxLen_name = cSDRMaxSvNodeNamesClass.cSDRMaxSvNodeNames;

            /// <summary>
            /// Representation of C++ public member of type tSDRString(32)[cSDRMaxSvNodeNames]
            /// </summary>
            public IList name;
        
        /// <summary>
        /// Write elements of this structure to SdrWriter
        /// </summary>
        public void Write(SdrWriter aWriter) {
			// Rejects more than 30 names before any output.
			SdrBase.CheckVLength(name, cMaxLen_name);
			// The count is followed by each name written with the 32 limit.
			aWriter.WriteUInt((UInt32) name.Count);	
			foreach (string mname in name) 
			{
            // Each element goes through the bounded string writer. An over-long or null name is
            // handled by the writer, not here.
            aWriter.WriteString(mname, cSDRMaxSvNameClass.cSDRMaxSvName);
			}
            }
        
        /// <summary>
        /// Read elements of this structure from SdrReader
        /// </summary>
        public void Read(SdrReader aReader) 
		{
			// The count comes first and is bounded before the array is allocated.
			UInt32 length = aReader.ReadUInt();
			// A length above 30 is rejected. A length of 0 gives an empty array.
			SdrBase.CheckLength(length, cMaxLen_name);
			// Allocates exactly the checked number of names.
			name = new string[length]; 
			for (UInt32 i = 0; i < length; i++) 
			{
				((string[])name)[i] = aReader.ReadString(cSDRMaxSvNameClass.cSDRMaxSvName);
			}
            }
            
    }
}
