using System;
using System.Collections;
using System.Collections.Generic;
/// <summary>
/// Representation of C++ structure tSDRSvEvSetRet_1    
/// </summary>
namespace Evvario.Communication.Sdr {
    /// <summary>
    /// Representation of C++ structure tSDRSvEvSetRet_1    
    /// </summary>
    public class SDRSvEvSetRet_1 : ISdrElem {

            /// <summary>
            /// One result per event value, up to 1000, the same limit as SDRSvEv_1.
            /// </summary>
            public const Int32 cMaxLen_valuesResult = cSDRMaxSvEvValuesClass.cSDRMaxSvEvValues;

            /// <summary>
            /// Representation of C++ public member of type tSDRSvResult
            /// </summary>
            public SDRSvResult eventIdResult;
        
            /// <summary>
            /// Representation of C++ public member of type tSDRSvResult[cSDRMaxSvEvValues]
            /// </summary>
            public IList valuesResult;
        
        /// <summary>
        /// Write elements of this structure to SdrWriter
        /// </summary>
        public void Write(SdrWriter aWriter) {
            // The event id result precedes the per-value results.
            aWriter.WriteEnum(eventIdResult);
			// Checked after the first enum is written. A failure leaves partial output.
			SdrBase.CheckVLength(valuesResult, cMaxLen_valuesResult);
			// The count is followed by one enum per value.
			aWriter.WriteUInt((UInt32) valuesResult.Count);	
			foreach (SDRSvResult mvaluesResult in valuesResult) 
			{
				aWriter.WriteEnum(mvaluesResult);
			}
            }
        
        /// <summary>
        /// Read elements of this structure from SdrReader
        /// </summary>
        public void Read(SdrReader aReader) {
            // The event id result is read before the count.
            eventIdResult = (SDRSvResult) aReader.ReadEnum(typeof(SDRSvResult));
			UInt32 length = aReader.ReadUInt();
			// A length above 1000 is rejected before allocation.
			SdrBase.CheckLength(length, cMaxLen_valuesResult);
			// Allocates exactly the checked number of results.
			valuesResult = new SDRSvResult[length]; 
			for (UInt32 i = 0; i < length; i++) 
			{
				((SDRSvResult[])valuesResult)[i] = (SDRSvResult) aReader.ReadEnum(typeof(SDRSvResult));
			}
            }
            
    }
}
