using System;
using System.Collections;
using System.Collections.Generic;
/// <summary>
/// Representation of C++ structure tSDRSvEvStateRets_1    
/// </summary>
namespace Evvario.Communication.Sdr {
    /// <summary>
    /// Representation of C++ structure tSDRSvEvStateRets_1    
    /// </summary>
    public class SDRSvEvStateRets_1 : ISdrElem {

            /// <summary>
            /// A literal 15 rather than a shared constant, so it does not follow changes to any
            /// constant class.
            /// </summary>
            public const Int32 cMaxLen_data = 15;

            /// <summary>
            /// Representation of C++ public member of type tSDRSvResult
            /// </summary>
            public SDRSvResult result;
        
            /// <summary>
            /// Representation of C++ public member of type tsdrPSvEvStateRet_1[cSDRMaxSvEvVgs]
            /// </summary>
            public IList data;
        
        /// <summary>
        /// Write elements of this structure to SdrWriter
        /// </summary>
        public void Write(SdrWriter aWriter) {
            // The overall result precedes the list.
            aWriter.WriteEnum(result);
		    // Checked after the result is written. A failure leaves partial output.
		    SdrBase.CheckVLength(data, cMaxLen_data);
			// The count prefix precedes the per-entry results.
			aWriter.WriteUInt((UInt32) data.Count);	
			foreach (SDRSvEvStateRet_1 mdata in data) 
			{
				mdata.Write(aWriter);
			}
            }
        
        /// <summary>
        /// Read elements of this structure from SdrReader
        /// </summary>
        public void Read(SdrReader aReader) {
            // The overall result is read before the count.
            result = (SDRSvResult) aReader.ReadEnum(typeof(SDRSvResult));
			UInt32 length = aReader.ReadUInt();
            // A length above 15 is rejected before allocation.
            SdrBase.CheckLength(length, cMaxLen_data);
			// Each entry is created fresh and reads its result and state.
			data = new SDRSvEvStateRet_1[length]; 
			for (UInt32 i = 0; i < length; i++) 
			{
				((SDRSvEvStateRet_1[])data)[i] = new SDRSvEvStateRet_1();
				((SDRSvEvStateRet_1[])data)[i].Read(aReader);
			}
            }
            
    }
}
