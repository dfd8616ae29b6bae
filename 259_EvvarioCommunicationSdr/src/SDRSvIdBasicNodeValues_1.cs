/*
 * Serializes a length-prefixed list of SDRSvIdBasicNodeValue_1 pairs, at most
 * cSDRMaxSvIdBasicNodeValues entries, with no other fields. Write emits a uint count then each
 * pair; Read takes the count, checks it with SdrBase.CheckLength and fills a fresh array entry by
 * entry.
 */
using System;
using System.Collections;

namespace Evvario.Communication.Sdr {

    /// <summary>
    /// Base implementation of SDRSvIdBasicNodeValues IDL definition 
    /// </summary>
    public class SDRSvIdBasicNodeValues_1 : ISdrElem {

        public const int cMaxLen_data = cSDRMaxSvIdBasicNodeValuesClass.cSDRMaxSvIdBasicNodeValues;

        public IList data;

        public void Write(SdrWriter aWriter) {

            SdrBase.CheckVLength(data, cMaxLen_data);
            aWriter.WriteUInt((uint)data.Count);
            // An entry of another type throws InvalidCastException here, and a null entry fails on
            // its Write call.
            foreach (SDRSvIdBasicNodeValue_1 temp in data) {
                temp.Write(aWriter);
            }
        }

        public void Read(SdrReader aReader) {

            uint len_data;
            len_data = aReader.ReadUInt();
            SdrBase.CheckLength(len_data, cMaxLen_data);
            data = new SDRSvIdBasicNodeValue_1[len_data];
            for (uint i = 0; i < len_data; i++) {
                ((SDRSvIdBasicNodeValue_1[])data)[i] = new SDRSvIdBasicNodeValue_1();
                ((SDRSvIdBasicNodeValue_1[])data)[i].Read(aReader);
            }
        }
    } // SDRSvIdBasicNodeValues_1
}
