using System;
using System.Collections;
using System.Collections.Generic;
/// <summary>
/// Representation of C++ structure tSDRSvNodePathsRet_1    
/// </summary>
namespace Evvario.Communication.Sdr {
    /// <summary>
    /// Representation of C++ structure tSDRSvNodePathsRet_1    
    /// </summary>
    public class SDRSvNodePathsRet_1 : ISdrElem {

            /// <summary>
            /// At most 3 per-path results, the same limit as SDRSvNodePaths_1.
            /// </summary>
            public const Int32 cMaxLen_data = cSDRMaxSvNodePathsClass.cSDRMaxSvNodePaths;

            /// <summary>
            /// Representation of C++ public member of type tSDRSvResult
            /// </summary>
            public SDRSvResult result;
        
            /// <summary>
            /// Representation of C++ public member of type tsdrPSvNodePathRet_1[cSDRMaxSvNodePaths]
            /// </summary>
            public IList data;
        
        /// <summary>
        /// Write elements of this structure to SdrWriter
        /// </summary>
        public void Write(SdrWriter aWriter) {
            // The overall result precedes the list. Read expects it first.
            aWriter.WriteEnum(result);
		    // The check runs after the result is written, so a failure leaves partial output.
		    SdrBase.CheckVLength(data, cMaxLen_data);
			// The count prefix precedes the per-path entries.
			aWriter.WriteUInt((UInt32) data.Count);	
			foreach (SDRSvNodePathRet_1 mdata in data) 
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
            // A length above 3 is rejected before allocation.
            SdrBase.CheckLength(length, cMaxLen_data);
			// Each element then reads its own result and path.
			data = new SDRSvNodePathRet_1[length]; 
			for (UInt32 i = 0; i < length; i++) 
			{
				((SDRSvNodePathRet_1[])data)[i] = new SDRSvNodePathRet_1();
				((SDRSvNodePathRet_1[])data)[i].Read(aReader);
			}
            }
            
    }
}
