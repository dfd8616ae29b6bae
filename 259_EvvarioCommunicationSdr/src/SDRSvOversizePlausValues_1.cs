/*
 * Serializes a result enum followed by two length-prefixed lists of SDRIecOversizeValue_1,
 * lowerLimit then upperLimit, each capped at cSDRMaxLimits. The layout matches
 * SDRSvBasicPlausValues_1 except for the element type, which does its own writing and reading.
 * Read rebuilds both lists as arrays in the order Write emits them.
 */
using System;
using System.Collections;

namespace Evvario.Communication.Sdr {

    /// <summary>
    /// Base implementation of SDRSvOversizePlausValues IDL definition 
    /// </summary>
    public class SDRSvOversizePlausValues_1 : ISdrElem {

        public const int cMaxLen_lowerLimit = cSDRMaxLimitsClass.cSDRMaxLimits;

        public const int cMaxLen_upperLimit = cSDRMaxLimitsClass.cSDRMaxLimits;

        public SDRSvResult result;

        public IList lowerLimit;

        public IList upperLimit;

        public void Write(SdrWriter aWriter) {
            aWriter.WriteEnum(result);

            SdrBase.CheckVLength(lowerLimit, cMaxLen_lowerLimit);
            aWriter.WriteUInt((uint)lowerLimit.Count);
            // Entries are cast to SDRIecOversizeValue_1; an entry of another type throws
            // InvalidCastException and a null entry fails on its Write call.
            foreach (SDRIecOversizeValue_1 temp in lowerLimit) {
                temp.Write(aWriter);
            }

            SdrBase.CheckVLength(upperLimit, cMaxLen_upperLimit);
            aWriter.WriteUInt((uint)upperLimit.Count);
            foreach (SDRIecOversizeValue_1 temp in upperLimit) {
                temp.Write(aWriter);
            }
        }

        public void Read(SdrReader aReader) {
            result = (SDRSvResult)aReader.ReadEnum(typeof(SDRSvResult));

            uint len_lowerLimit;
            len_lowerLimit = aReader.ReadUInt();
            SdrBase.CheckLength(len_lowerLimit, cMaxLen_lowerLimit);
            lowerLimit = new SDRIecOversizeValue_1[len_lowerLimit];
            // Each slot gets a new instance that consumes its own bytes before the next is read,
            // so the upperLimit count is reached only after all of lowerLimit has been consumed.
            for (uint i = 0; i < len_lowerLimit; i++) {
                ((SDRIecOversizeValue_1[])lowerLimit)[i] = new SDRIecOversizeValue_1();
                ((SDRIecOversizeValue_1[])lowerLimit)[i].Read(aReader);
            }

            uint len_upperLimit;
            len_upperLimit = aReader.ReadUInt();
            SdrBase.CheckLength(len_upperLimit, cMaxLen_upperLimit);
            upperLimit = new SDRIecOversizeValue_1[len_upperLimit];
            for (uint i = 0; i < len_upperLimit; i++) {
                ((SDRIecOversizeValue_1[])upperLimit)[i] = new SDRIecOversizeValue_1();
                ((SDRIecOversizeValue_1[])upperLimit)[i].Read(aReader);
            }
        }
    } // SDRSvOversizePlausValues_1
}
