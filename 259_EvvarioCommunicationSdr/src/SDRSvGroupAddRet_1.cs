/*
 * Serializes a reply made of an overall result enum, a length-prefixed list of per-entry
 * SDRSvResult values and a length-prefixed list of ushort indices, both capped at
 * cSDRMaxGroupSovIds. Write and Read handle the sections in the same order, each list as a uint
 * count followed by its elements. The two counts are written separately and nothing here checks
 * that they match.
 */
using System;
using System.Collections;

namespace Evvario.Communication.Sdr {

    /// <summary>
    /// Base implementation of SDRSvGroupAddRet IDL definition 
    /// </summary>
    public class SDRSvGroupAddRet_1 : ISdrElem {

        public const int cMaxLen_sovIdResult = cSDRMaxGroupSovIdsClass.cSDRMaxGroupSovIds;

        public const int cMaxLen_currentIdxOfSovId = cSDRMaxGroupSovIdsClass.cSDRMaxGroupSovIds;

        public SDRSvResult result;

        public IList sovIdResult;

        public IList currentIdxOfSovId;

        public void Write(SdrWriter aWriter) {
            aWriter.WriteEnum(result);

            SdrBase.CheckVLength(sovIdResult, cMaxLen_sovIdResult);
            aWriter.WriteUInt((uint)sovIdResult.Count);
            // Each entry goes through WriteEnum on its own, the same call used for the overall
            // result, after the uint count.
            foreach (SDRSvResult temp in sovIdResult) {
                aWriter.WriteEnum(temp);
            }

            SdrBase.CheckVLength(currentIdxOfSovId, cMaxLen_currentIdxOfSovId);
            aWriter.WriteUInt((uint)currentIdxOfSovId.Count);
            foreach (ushort temp in currentIdxOfSovId) {
                aWriter.WriteUShort(temp);
            }
        }

        public void Read(SdrReader aReader) {
            result = (SDRSvResult)aReader.ReadEnum(typeof(SDRSvResult));

            uint len_sovIdResult;
            len_sovIdResult = aReader.ReadUInt();
            SdrBase.CheckLength(len_sovIdResult, cMaxLen_sovIdResult);
            // Read replaces both lists with fixed-size arrays sized from the counts read, so Add
            // on them afterwards throws NotSupportedException.
            sovIdResult = new SDRSvResult[len_sovIdResult];
            for (uint i = 0; i < len_sovIdResult; i++) {
                ((SDRSvResult[])sovIdResult)[i] = (SDRSvResult)aReader.ReadEnum(typeof(SDRSvResult));
            }

            uint len_currentIdxOfSovId;
            len_currentIdxOfSovId = aReader.ReadUInt();
            SdrBase.CheckLength(len_currentIdxOfSovId, cMaxLen_currentIdxOfSovId);
            currentIdxOfSovId = new ushort[len_currentIdxOfSovId];
            for (uint i = 0; i < len_currentIdxOfSovId; i++) {
                ((ushort[])currentIdxOfSovId)[i] = aReader.ReadUShort();
            }
        }
    } // SDRSvGroupAddRet_1
}
