using System;
using System.Collections;
using System.Collections.Generic;
/// <summary>
/// Representation of C++ structure tSDRSvNodeTypeInfos_1    
/// </summary>
namespace Evvario.Communication.Sdr {
    /// <summary>
    /// Representation of C++ structure tSDRSvNodeTypeInfos_1    
    /// </summary>
    public class SDRSvNodeTypeInfos_1 : ISdrElem {

            /// <summary>
            /// At most 100 type-info entries per list.
            /// </summary>
            public const Int32 cMaxLen_data = cSDRMaxSvNodeTypeInfosClass.cSDRMaxSvNodeTypeInfos;

            /// <summary>
            /// Representation of C++ public member of type tSDRSvNodeTypeInfo_1[cSDRMaxSvNodeTypeInfos]
            /// </summary>
            public IList data;
        
        /// <summary>
        /// Write elements of this structure to SdrWriter
        /// </summary>
        public void Write(SdrWriter aWriter) {
			// Rejects more than 100 entries before writing.
			SdrBase.CheckVLength(data, cMaxLen_data);
			// The count is followed by fixed-layout entries.
			aWriter.WriteUInt((UInt32) data.Count);	
			foreach (SDRSvNodeTypeInfo_1 mdata in data) 
			{
				mdata.Write(aWriter);
			}
            }
        
        /// <summary>
        /// Read elements of this structure from SdrReader
        /// </summary>
        public void Read(SdrReader aReader) 
		{
			// The count is read and then bounded.
			UInt32 length = aReader.ReadUInt();
			// A length above 100 is rejected. A length of 0 gives an empty array.
			SdrBase.CheckLength(length, cMaxLen_data);
			// Allocates exactly the checked number of entries.
			data = new SDRSvNodeTypeInfo_1[length]; 
			for (UInt32 i = 0; i < length; i++) 
			{
				((SDRSvNodeTypeInfo_1[])data)[i] = new SDRSvNodeTypeInfo_1();
				((SDRSvNodeTypeInfo_1[])data)[i].Read(aReader);
			}
            }
            
    }
}
