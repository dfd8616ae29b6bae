using System;
using System.Collections;
using System.Collections.Generic;
/// <summary>
/// Representation of C++ structure tSDRSovMainIdsRet_1    
/// </summary>
namespace Evvario.Communication.Sdr {
    /// <summary>
    /// Representation of C++ structure tSDRSovMainIdsRet_1    
    /// </summary>
    public class SDRSovMainIdsRet_1 : ISdrElem {


            /// <summary>
            /// Up to 53 entries are accepted in either direction.
            /// </summary>
            public const Int32 cMaxLen_data = cSDRMaxSovMainIdsRetClass.cSDRMaxSovMainIdsRet;

            /// <summary>
            /// Representation of C++ public member of type tSDRSvResult
            /// </summary>
            public SDRSvResult result;
        
            /// <summary>
            /// Representation of C++ public member of type tsdrPSovMainIdRet_1[cSDRMaxSovMainIdsRet]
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
			// The count is followed by entries of a result and a main id each.
			aWriter.WriteUInt((UInt32) data.Count);	
			foreach (SDRSovMainIdRet_1 mdata in data) 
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
            // A length above 53 is rejected before allocation.
            SdrBase.CheckLength(length, cMaxLen_data);
			// Allocates exactly the checked number of entries.
			data = new SDRSovMainIdRet_1[length]; 
			for (UInt32 i = 0; i < length; i++) 
			{
				((SDRSovMainIdRet_1[])data)[i] = new SDRSovMainIdRet_1();
				((SDRSovMainIdRet_1[])data)[i].Read(aReader);
			}
            }
            
    }
}
