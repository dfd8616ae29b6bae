using System;
using System.Collections;
using System.Collections.Generic;
/// <summary>
/// Representation of C++ structure tSDRSovIdsExRet_1    
/// </summary>
namespace Evvario.Communication.Sdr {
    /// <summary>
    /// Representation of C++ structure tSDRSovIdsExRet_1    
    /// </summary>
    public class SDRSovIdsExRet_1 : ISdrElem {


            /// <summary>
            /// At most 10 extended id results per message.
            /// </summary>
            public const Int32 cMaxLen_data = cSDRMaxSovIdsExClass.cSDRMaxSovIdsEx;

            /// <summary>
            /// Representation of C++ public member of type tSDRSvResult
            /// </summary>
            public SDRSvResult result;
        
            /// <summary>
            /// Representation of C++ public member of type tsdrPSovIdExRet_1[cSDRMaxSovIdsEx]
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
			// The count prefix precedes variable-length entries.
			aWriter.WriteUInt((UInt32) data.Count);	
			foreach (SDRSovIdExRet_1 mdata in data) 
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
            // A length above 10 is rejected before allocation.
            SdrBase.CheckLength(length, cMaxLen_data);
			// Each entry is created fresh and parsed in order.
			data = new SDRSovIdExRet_1[length]; 
			for (UInt32 i = 0; i < length; i++) 
			{
				((SDRSovIdExRet_1[])data)[i] = new SDRSovIdExRet_1();
				((SDRSovIdExRet_1[])data)[i].Read(aReader);
			}
            }
            
    }
}
