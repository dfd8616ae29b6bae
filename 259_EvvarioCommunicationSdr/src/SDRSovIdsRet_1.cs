using System;
using System.Collections;
using System.Collections.Generic;
/// <summary>
/// Representation of C++ structure tSDRSovIdsRet_1    
/// </summary>
namespace Evvario.Communication.Sdr {
    /// <summary>
    /// Representation of C++ structure tSDRSovIdsRet_1    
    /// </summary>
    public class SDRSovIdsRet_1 : ISdrElem {


            /// <summary>
            /// The bound comes from cSDRMaxSovIds (15), so the limit is 15 entries.
            /// </summary>
            public const Int32 cMaxLen_data = cSDRMaxSovIdsClass.cSDRMaxSovIds;

            /// <summary>
            /// Representation of C++ public member of type tSDRSvResult
            /// </summary>
            public SDRSvResult result;
        
            /// <summary>
            /// Representation of C++ public member of type tsdrPSovIdRet_1[cSDRMaxSovIds]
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
			// The count prefix precedes variable-length entries, each with nested offsets.
			aWriter.WriteUInt((UInt32) data.Count);	
			foreach (SDRSovIdRet_1 mdata in data) 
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
			// Entries are built one by one, since each has a variable-length id.
			data = new SDRSovIdRet_1[length]; 
			for (UInt32 i = 0; i < length; i++) 
			{
				((SDRSovIdRet_1[])data)[i] = new SDRSovIdRet_1();
				((SDRSovIdRet_1[])data)[i].Read(aReader);
			}
            }
            
    }
}
