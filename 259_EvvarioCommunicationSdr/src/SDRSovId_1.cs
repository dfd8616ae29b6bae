using System;
using System.Collections;
using System.Collections.Generic;
/// <summary>
/// Representation of C++ structure tSDRSovId_1    
/// </summary>
namespace Evvario.Communication.Sdr {
    /// <summary>
    /// Representation of C++ structure tSDRSovId_1    
    /// </summary>
    public class SDRSovId_1 : ISdrElem {

            /// <summary>
            /// Ties the list limit to the shared constant of 9, so up to 9 offsets may be sent.
            /// </summary>
            public const Int32 cMaxLen_derefOffset = SDR_SovMaxDerefOffsetsClass.SDR_SovMaxDerefOffsets;

            /// <summary>
            /// Representation of C++ public member of type tSDRSovMainId_1
            /// </summary>
            public SDRSovMainId_1 mainId;
        
            /// <summary>
            /// Representation of C++ public member of type tSDRSLInt[SDR_SovMaxDerefOffsets]
            /// </summary>
            public IList derefOffset;
        
        /// <summary>
        /// Write elements of this structure to SdrWriter
        /// </summary>
        public void Write(SdrWriter aWriter) {
			// The main id comes first on the wire, before the offset count. Read depends on that
			// order.
			mainId.Write(aWriter);
			// Rejects a list longer than 9 before anything is counted. This runs after mainId has
			// already been written, so a failure leaves a partly written message.
			SdrBase.CheckVLength(derefOffset, cMaxLen_derefOffset);
			// The count prefix is what Read uses to size its array. An empty list writes 0 and no
			// offsets follow.
			aWriter.WriteUInt((UInt32) derefOffset.Count);	
			foreach (Int32 mderefOffset in derefOffset) 
			{
				aWriter.WriteInt(mderefOffset);
			}
            }
        
        /// <summary>
        /// Read elements of this structure from SdrReader
        /// </summary>
        public void Read(SdrReader aReader) 
		{
			// A fresh instance is created on every read, so no state from an earlier message
			// carries over.
			mainId = new SDRSovMainId_1();
			mainId.Read(aReader);
			UInt32 length = aReader.ReadUInt();
			// The count from the stream is checked before the array is allocated. A corrupt length
			// cannot trigger an oversized allocation.
			SdrBase.CheckLength(length, cMaxLen_derefOffset);
			// The array replaces any list the caller set. Read always leaves an Int32[] behind,
			// whatever IList type was used before.
			derefOffset = new Int32[length]; 
			for (UInt32 i = 0; i < length; i++) 
			{
				((Int32[])derefOffset)[i] = aReader.ReadInt();
			}
            }
            
    }
}
