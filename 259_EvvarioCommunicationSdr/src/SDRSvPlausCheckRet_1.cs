/*
 * Serializes a result enum, a finished flag and a length-prefixed list of SDRSovId_1 entries.
 * Unlike the capped lists elsewhere, the list is checked only against Int32.MaxValue.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Evvario.Communication.Sdr {

    /// <summary>
    /// Base implementation of SDRSvPlausCheckRet IDL definition 
    /// </summary>
    public class SDRSvPlausCheckRet_1 : ISdrElem {

        public SDRSvResult result;

        public bool finished;

        public IList ids;

        public void Write(SdrWriter aWriter) {
            aWriter.WriteEnum(result);
            aWriter.WriteBool(finished);

            SdrBase.CheckVLength(ids, Int32.MaxValue);
            aWriter.WriteUInt((uint)ids.Count);
            foreach (SDRSovId_1 temp in ids) {
                temp.Write(aWriter);
            }
        }

        public void Read(SdrReader aReader) {
            result = (SDRSvResult)aReader.ReadEnum(typeof(SDRSvResult));
            finished = aReader.ReadBool();

            uint len_ids;
            len_ids = aReader.ReadUInt();
            SdrBase.CheckLength(len_ids, Int32.MaxValue);
            // Entries are collected in a growing List rather than a preallocated array, so memory
            // follows the entries actually read instead of the declared count; ToArray then stores
            // a fixed-size array in the field.
            List<SDRSovId_1> list_ids = new List<SDRSovId_1>();
            for (uint i = 0; i < len_ids; i++) {
                SDRSovId_1 temp = new SDRSovId_1();
                temp.Read(aReader);
                list_ids.Add(temp);
            }
            ids = list_ids.ToArray();
        }
    } // SDRSvPlausCheckRet_1
}
