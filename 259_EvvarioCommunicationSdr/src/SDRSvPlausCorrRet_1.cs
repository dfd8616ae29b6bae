/*
 * Serializes a result enum, a finished flag and two length-prefixed lists of SDRSvEvValue_1,
 * correctIds then implausIds. Both lists are checked only against Int32.MaxValue rather than a
 * fixed cap. Write and Read handle the four sections in the same order, and each element does its
 * own writing and reading.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Evvario.Communication.Sdr {

    /// <summary>
    /// Base implementation of SDRSvPlausCorrRet IDL definition 
    /// </summary>
    public class SDRSvPlausCorrRet_1 : ISdrElem {

        public SDRSvResult result;

        public bool finished;

        public IList correctIds;

        public IList implausIds;

        public void Write(SdrWriter aWriter) {
            aWriter.WriteEnum(result);
            aWriter.WriteBool(finished);

            SdrBase.CheckVLength(correctIds, Int32.MaxValue);
            aWriter.WriteUInt((uint)correctIds.Count);
            // Entries are cast to SDRSvEvValue_1, so an entry of another type throws
            // InvalidCastException and a null entry fails on its Write call.
            foreach (SDRSvEvValue_1 temp in correctIds) {
                temp.Write(aWriter);
            }

            SdrBase.CheckVLength(implausIds, Int32.MaxValue);
            aWriter.WriteUInt((uint)implausIds.Count);
            foreach (SDRSvEvValue_1 temp in implausIds) {
                temp.Write(aWriter);
            }
        }

        public void Read(SdrReader aReader) {
            result = (SDRSvResult)aReader.ReadEnum(typeof(SDRSvResult));
            finished = aReader.ReadBool();

            uint len_correctIds;
            len_correctIds = aReader.ReadUInt();
            SdrBase.CheckLength(len_correctIds, Int32.MaxValue);
            // Entries accumulate in a List that grows as they are read, so a large declared count
            // allocates nothing up front; ToArray leaves the field as a fixed-size array.
            List<SDRSvEvValue_1> list_correctIds = new List<SDRSvEvValue_1>();
            for (uint i = 0; i < len_correctIds; i++) {
                SDRSvEvValue_1 temp = new SDRSvEvValue_1();
                temp.Read(aReader);
                list_correctIds.Add(temp);
            }
            correctIds = list_correctIds.ToArray();

            uint len_implausIds;
            len_implausIds = aReader.ReadUInt();
            SdrBase.CheckLength(len_implausIds, Int32.MaxValue);
            List<SDRSvEvValue_1> list_implausIds = new List<SDRSvEvValue_1>();
            for (uint i = 0; i < len_implausIds; i++) {
                SDRSvEvValue_1 temp = new SDRSvEvValue_1();
                temp.Read(aReader);
                list_implausIds.Add(temp);
            }
            implausIds = list_implausIds.ToArray();
        }
    } // SDRSvPlausCorrRet_1
}
