/*
 * Serializes a result enum followed by two length-prefixed lists of SDRIecBasicValue_1, lowerLimit
 * then upperLimit, each capped at cSDRMaxLimits. Every element writes and reads itself through its
 * own Write and Read, so this class only frames the result and the counts. Read rebuilds both
 * lists as arrays in the same order Write emits them.
 */
using System;
using System.Collections;

namespace Evvario.Communication.Sdr {

    /// <summary>
    /// Base implementation of SDRSvBasicPlausValues IDL definition 
    /// </summary>
    public class SDRSvBasicPlausValues_1 : ISdrElem {

        public const int cMaxLen_lowerLimit = cSDRMaxLimitsClass.cSDRMaxLimits;

        public const int cMaxLen_upperLimit = cSDRMaxLimitsClass.cSDRMaxLimits;

        public SDRSvResult result;

        public IList lowerLimit;

        public IList upperLimit;

        public void Write(SdrWriter aWriter) {
            aWriter.WriteEnum(result);

            SdrBase.CheckVLength(lowerLimit, cMaxLen_lowerLimit);
            aWriter.WriteUInt((uint)lowerLimit.Count);
            // Elements are cast to SDRIecBasicValue_1, so any other object in the list throws
            // InvalidCastException, and a null element fails on its Write call.
            foreach (SDRIecBasicValue_1 temp in lowerLimit) {
                temp.Write(aWriter);
            }

            SdrBase.CheckVLength(upperLimit, cMaxLen_upperLimit);
            aWriter.WriteUInt((uint)upperLimit.Count);
            foreach (SDRIecBasicValue_1 temp in upperLimit) {
                temp.Write(aWriter);
            }
        }

        public void Read(SdrReader aReader) {
            result = (SDRSvResult)aReader.ReadEnum(typeof(SDRSvResult));

            uint len_lowerLimit;
            len_lowerLimit = aReader.ReadUInt();
            SdrBase.CheckLength(len_lowerLimit, cMaxLen_lowerLimit);
            lowerLimit = new SDRIecBasicValue_1[len_lowerLimit];
            // Each slot gets a fresh instance that then consumes its own bytes, so the elements
            // must be read strictly one after another.
            for (uint i = 0; i < len_lowerLimit; i++) {
                ((SDRIecBasicValue_1[])lowerLimit)[i] = new SDRIecBasicValue_1();
                ((SDRIecBasicValue_1[])lowerLimit)[i].Read(aReader);
            }

            uint len_upperLimit;
            len_upperLimit = aReader.ReadUInt();
            SdrBase.CheckLength(len_upperLimit, cMaxLen_upperLimit);
            upperLimit = new SDRIecBasicValue_1[len_upperLimit];
            for (uint i = 0; i < len_upperLimit; i++) {
                ((SDRIecBasicValue_1[])upperLimit)[i] = new SDRIecBasicValue_1();
                ((SDRIecBasicValue_1[])upperLimit)[i].Read(aReader);
            }
        }
    } // SDRSvBasicPlausValues_1
}
