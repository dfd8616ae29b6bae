using System;
using System.Collections;
using System.Collections.Generic;
/// <summary>
/// Representation of C++ structure tSDRSovMainIds_1    
/// </summary>
namespace Evvario.Communication.Sdr {
    /// <summary>
    /// Representation of C++ structure tSDRSovMainIds_1    
    /// </summary>
    public class SDRSovMainIds_1 : ISdrElem {

            /// <summary>
            /// At most 56 main ids per list. Each one is fixed size, with no nested counts.
            /// </summary>
            public const Int32 cMaxLen_mainId = cSDRMaxSovMainIdsClass.cSDRMaxSovMainIds;

            /// <summary>
            /// Representation of C++ public member of type tSDRSovMainId_1[cSDRMaxSovMainIds]
            /// </summary>
            public IList mainId;
        
        /// <summary>
        /// Write elements of this structure to SdrWriter
        /// </summary>
        public void Write(SdrWriter aWriter) {
			// Rejects more than 56 entries before any bytes of this list are written.
			SdrBase.CheckVLength(mainId, cMaxLen_mainId);
			// The count prefix lets the reader know how many fixed-size entries follow.
			aWriter.WriteUInt((UInt32) mainId.Count);	
			foreach (SDRSovMainId_1 mmainId in mainId) 
			{
				mmainId.Write(aWriter);
			}
            }
        
        /// <summary>
        /// Read elements of this structure from SdrReader
        /// </summary>
        public void Read(SdrReader aReader) 
		{
			// The count arrives first and is bounded before the array is allocated.
			UInt32 length = aReader.ReadUInt();
			// A length above 56 is rejected. A length of 0 yields an empty array.
			SdrBase.CheckLength(length, cMaxLen_mainId);
			// The announced length is trusted only after the check on the previous line.
			mainId = new SDRSovMainId_1[length]; 
			for (UInt32 i = 0; i < length; i++) 
			{
				((SDRSovMainId_1[])mainId)[i] = new SDRSovMainId_1();
				((SDRSovMainId_1[])mainId)[i].Read(aReader);
			}
            }
            
    }
}
