/*
 * Serializes a reply made of an overall result enum followed by a length-prefixed list of
 * per-entry SDRSvResult values, capped at cSDRMaxGroupSovIndices. Write emits a uint count then
 * each entry through WriteEnum; Read takes the count, passes it to SdrBase.CheckLength, and fills
 * an SDRSvResult array of that size.
 */
using System;
using System.Collections;

namespace Evvario.Communication.Sdr {

    /// <summary>
    /// Base implementation of SDRSvGroupRemoveRet IDL definition 
    /// </summary>
    public class SDRSvGroupRemoveRet_1 : ISdrElem {

        public const int cMaxLen_sovIdResult = cSDRMaxGroupSovIndicesClass.cSDRMaxGroupSovIndices;

        public SDRSvResult result;

        public IList sovIdResult;

        public void Write(SdrWriter aWriter) {
            aWriter.WriteEnum(result);

            SdrBase.CheckVLength(sovIdResult, cMaxLen_sovIdResult);
            aWriter.WriteUInt((uint)sovIdResult.Count);
            foreach (SDRSvResult temp in sovIdResult) {
                aWriter.WriteEnum(temp);
            }
        }

        public void Read(SdrReader aReader) {
            result = (SDRSvResult)aReader.ReadEnum(typeof(SDRSvResult));

            uint len_sovIdResult;
            len_sovIdResult = aReader.ReadUInt();
            SdrBase.CheckLength(len_sovIdResult, cMaxLen_sovIdResult);
            // The list becomes a fixed-size array, so Add on it after Read throws
            // NotSupportedException.
            sovIdResult = new SDRSvResult[len_sovIdResult];
            for (uint i = 0; i < len_sovIdResult; i++) {
                ((SDRSvResult[])sovIdResult)[i] = (SDRSvResult)aReader.ReadEnum(typeof(SDRSvResult));
            }
        }
    } // SDRSvGroupRemoveRet_1
}
