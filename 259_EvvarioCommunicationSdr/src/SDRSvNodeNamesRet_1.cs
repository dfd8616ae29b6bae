using System;
using System.Collections;
using System.Collections.Generic;
/// <summary>
/// Representation of C++ structure tSDRSvNodeNamesRet_1    
/// </summary>
namespace Evvario.Communication.Sdr {
    /// <summary>
    /// Representation of C++ structure tSDRSvNodeNamesRet_1    
    /// </summary>
    public class SDRSvNodeNamesRet_1 : ISdrElem {


            /// <summary>
            /// At most 30 per-node results, the same limit as SDRSvNodeNames_1.
            /// </summary>
            public const Int32 cMaxLen_data = cSDRMaxSvNodeNamesClass.cSDRMaxSvNodeNames;

            /// <summary>
            /// Representation of C++ public member of type tSDRSvResult
            /// </summary>
            public SDRSvResult result;
        
            /// <summary>
            /// Representation of C++ public member of type tsdrPSvNodeNameRet_1[cSDRMaxSvNodeNames]
            /// </summary>
            public IList data;
        
        /// <summary>
        /// Write elements of this structure to SdrWriter
        /// </summary>
        public void Write(SdrWriter aWriter) {
            // The overall result precedes the list. Read expects it before the count.
            aWriter.WriteEnum(result);
		    // The check runs after the result is written, so a failure leaves a partly written
		    // message.
		    SdrBase.CheckVLength(data, cMaxLen_data);
			// The count prefix tells Read how many per-node results follow.
			aWriter.WriteUInt((UInt32) data.Count);	
			foreach (SDRSvNodeNameRet_1 mdata in data) 
			{
				mdata.Write(aWriter);
			}
            }
        
        /// <summary>
        /// Read elements of this structure from SdrReader
        /// </summary>
        public void Read(SdrReader aReader) {
            // The overall result comes first, then the list count.
            result = (SDRSvResult) aReader.ReadEnum(typeof(SDRSvResult));
			UInt32 length = aReader.ReadUInt();
            // A length above 30 is rejected before allocation.
            SdrBase.CheckLength(length, cMaxLen_data);
			// Each element is created fresh and reads its own result and name.
			data = new SDRSvNodeNameRet_1[length]; 
			for (UInt32 i = 0; i < length; i++) 
			{
				((SDRSvNodeNameRet_1[])data)[i] = new SDRSvNodeNameRet_1();
				((SDRSvNodeNameRet_1[])data)[i].Read(aReader);
			}
            }
            
    }
}
