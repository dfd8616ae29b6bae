using System;
using System.Collections;
using System.Collections.Generic;
/// <summary>
/// Representation of C++ structure tSDRSovIds_1    
/// </summary>
namespace Evvario.Communication.Sdr {
    /// <summary>
    /// Representation of C++ structure tSDRSovIds_1    
    /// </summary>
    public class SDRSovIds_1 : ISdrElem {

            /// <summary>
            /// At most 15 ids per message. Each id carries its own count of up to 9 offsets.
            /// </summary>
            public const Int32 cMaxLen_id = cSDRMaxSovIdsClass.cSDRMaxSovIds;

            /// <summary>
            /// Representation of C++ public member of type tSDRSovId_1[cSDRMaxSovIds]
            /// </summary>
            public IList id;
        
        /// <summary>
        /// Write elements of this structure to SdrWriter
        /// </summary>
        public void Write(SdrWriter aWriter) {
			// Checked before the count is written, so an over-long list never reaches the stream.
			SdrBase.CheckVLength(id, cMaxLen_id);
			// The element count precedes the elements. Each element is variable length, so Read
			// cannot skip ahead without parsing every element.
			aWriter.WriteUInt((UInt32) id.Count);	
			foreach (SDRSovId_1 mid in id) 
			{
				mid.Write(aWriter);
			}
            }
        
        /// <summary>
        /// Read elements of this structure from SdrReader
        /// </summary>
        public void Read(SdrReader aReader) 
		{
			// The length is read and checked before any element is built. The stream is consumed
			// strictly in order.
			UInt32 length = aReader.ReadUInt();
			// Fails on a length above 15 before the array is allocated.
			SdrBase.CheckLength(length, cMaxLen_id);
			// An array of exactly the announced length is allocated. A length of 0 gives an empty
			// array, not null.
			id = new SDRSovId_1[length]; 
			for (UInt32 i = 0; i < length; i++) 
			{
				((SDRSovId_1[])id)[i] = new SDRSovId_1();
				((SDRSovId_1[])id)[i].Read(aReader);
			}
            }
            
    }
}
