using System;
using System.Collections;
using System.Collections.Generic;
/// <summary>
/// Representation of C++ structure tSDRSvEv_1    
/// </summary>
namespace Evvario.Communication.Sdr {
    /// <summary>
    /// Representation of C++ structure tSDRSvEv_1    
    /// </summary>
    public class SDRSvEv_1 : ISdrElem {

            /// <summary>
            /// At most 1000 values per event.
            /// </summary>
            public const Int32 cMaxLen_value = cSDRMaxSvEvValuesClass.cSDRMaxSvEvValues;

            /// <summary>
            /// Representation of C++ public member of type tSDRSovId_1
            /// </summary>
            public SDRSovId_1 eventId;
        
            /// <summary>
            /// Representation of C++ public member of type tSDRSvEvValue_1[cSDRMaxSvEvValues]
            /// </summary>
            public IList value;
        
        /// <summary>
        /// Write elements of this structure to SdrWriter
        /// </summary>
        public void Write(SdrWriter aWriter) {
			// The event id precedes the value list.
			eventId.Write(aWriter);
			// Checked after the event id is written. A failure leaves partial output.
			SdrBase.CheckVLength(value, cMaxLen_value);
			// The count prefix precedes the variable-length values.
			aWriter.WriteUInt((UInt32) value.Count);	
			foreach (SDRSvEvValue_1 mvalue in value) 
			{
				mvalue.Write(aWriter);
			}
            }
        
        /// <summary>
        /// Read elements of this structure from SdrReader
        /// </summary>
        public void Read(SdrReader aReader) 
		{
			// The event id is parsed first, then the count.
			eventId = new SDRSovId_1();
			eventId.Read(aReader);
			UInt32 length = aReader.ReadUInt();
			// A length above 1000 is rejected before allocation.
			SdrBase.CheckLength(length, cMaxLen_value);
			// Each value is created fresh and parsed in order.
			value = new SDRSvEvValue_1[length]; 
			for (UInt32 i = 0; i < length; i++) 
			{
				((SDRSvEvValue_1[])value)[i] = new SDRSvEvValue_1();
				((SDRSvEvValue_1[])value)[i].Read(aReader);
			}
            }
            
    }
}
