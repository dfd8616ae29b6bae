using System;
using System.Collections;
using System.Collections.Generic;
/// <summary>
/// Representation of C++ structure tSDRSvResults    
/// </summary>
namespace Evvario.Communication.Sdr {
    /// <summary>
    /// Representation of C++ structure tSDRSvResults    
    /// </summary>
    public class SDRSvResults : ISdrElem {

            /// <summary>
            /// Up to 1000 result codes may be sent in one list.
            /// </summary>
            public const Int32 cMaxLen_result = cSDRMaxSvResultsClass.cSDRMaxSvResults;

            /// <summary>
            /// Representation of C++ public member of type tSDRSvResult[cSDRMaxSvResults]
            /// </summary>
            public IList result;
        
        /// <summary>
        /// Write elements of this structure to SdrWriter
        /// </summary>
        public void Write(SdrWriter aWriter) {
			// Checked before writing, so the peer never receives more than 1000 codes.
			SdrBase.CheckVLength(result, cMaxLen_result);
			// The count is followed by one enum per entry, with no per-entry framing.
			aWriter.WriteUInt((UInt32) result.Count);	
			foreach (SDRSvResult mresult in result) 
			{
				// Each list entry is cast to SDRSvResult by the foreach. A list holding other
				// types fails here.
				aWriter.WriteEnum(mresult);
			}
            }
        
        /// <summary>
        /// Read elements of this structure from SdrReader
        /// </summary>
        public void Read(SdrReader aReader) 
		{
			// The count is read first. Every code after it is read as an enum.
			UInt32 length = aReader.ReadUInt();
			// A length above 1000 is rejected before allocation.
			SdrBase.CheckLength(length, cMaxLen_result);
			// The array size equals the checked count.
			result = new SDRSvResult[length]; 
			for (UInt32 i = 0; i < length; i++) 
			{
				((SDRSvResult[])result)[i] = (SDRSvResult) aReader.ReadEnum(typeof(SDRSvResult));
			}
            }
            
    }
}
