using System;
using System.Collections;
using System.Collections.Generic;
/// <summary>
/// Representation of C++ structure tSDRSvNodeTypeInfosRet_1    
/// </summary>
namespace Evvario.Communication.Sdr {
    /// <summary>
    /// Representation of C++ structure tSDRSvNodeTypeInfosRet_1    
    /// </summary>
    public class SDRSvNodeTypeInfosRet_1 : ISdrElem {


            /// <summary>
            /// At most 100 per-node type-info results.
            /// </summary>
            public const Int32 cMaxLen_data = cSDRMaxSvNodeTypeInfosClass.cSDRMaxSvNodeTypeInfos;

            /// <summary>
            /// Representation of C++ public member of type tSDRSvResult
            /// </summary>
            public SDRSvResult result;
        
            /// <summary>
            /// Representation of C++ public member of type tSDRSvNodeTypeInfoRet_1[cSDRMaxSvNodeTypeInfos]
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
			// The count prefix precedes entries of a result and type info each.
			aWriter.WriteUInt((UInt32) data.Count);	
			foreach (SDRSvNodeTypeInfoRet_1 mdata in data) 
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
            // A length above 100 is rejected before allocation.
            SdrBase.CheckLength(length, cMaxLen_data);
			// Each entry is created fresh and reads its own result and data.
			data = new SDRSvNodeTypeInfoRet_1[length]; 
			for (UInt32 i = 0; i < length; i++) 
			{
				((SDRSvNodeTypeInfoRet_1[])data)[i] = new SDRSvNodeTypeInfoRet_1();
				((SDRSvNodeTypeInfoRet_1[])data)[i].Read(aReader);
			}
            }
            
    }
}
