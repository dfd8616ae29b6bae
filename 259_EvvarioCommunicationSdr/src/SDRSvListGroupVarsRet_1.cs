/*
 * Serializes a reply made of a result enum, a length-prefixed list of SDRSovId_1 entries and a
 * length-prefixed list of ushort indices, both capped at cSDRMaxGroupSovIds. Write and Read handle
 * the three sections in the same order, each list as a uint count followed by its elements. The
 * two counts are framed separately; nothing here makes them match.
 */
using System;
using System.Collections;

namespace Evvario.Communication.Sdr {

    /// <summary>
    /// Base implementation of SDRSvListGroupVarsRet IDL definition 
    /// </summary>
    public class SDRSvListGroupVarsRet_1 : ISdrElem {

        public const int cMaxLen_sovId = cSDRMaxGroupSovIdsClass.cSDRMaxGroupSovIds;

        public const int cMaxLen_currentIdxOfSovId = cSDRMaxGroupSovIdsClass.cSDRMaxGroupSovIds;

        public SDRSvResult result;

        public IList sovId;

        public IList currentIdxOfSovId;

        public void Write(SdrWriter aWriter) {
            aWriter.WriteEnum(result);

            SdrBase.CheckVLength(sovId, cMaxLen_sovId);
            aWriter.WriteUInt((uint)sovId.Count);
            // Entries serialize themselves; any entry that is not an SDRSovId_1 throws
            // InvalidCastException at this cast.
            foreach (SDRSovId_1 temp in sovId) {
                temp.Write(aWriter);
            }

            SdrBase.CheckVLength(currentIdxOfSovId, cMaxLen_currentIdxOfSovId);
            aWriter.WriteUInt((uint)currentIdxOfSovId.Count);
            // Indices are unboxed as ushort, so boxed int entries throw InvalidCastException.
            foreach (ushort temp in currentIdxOfSovId) {
                aWriter.WriteUShort(temp);
            }
        }

        public void Read(SdrReader aReader) {
            result = (SDRSvResult)aReader.ReadEnum(typeof(SDRSvResult));

            uint len_sovId;
            len_sovId = aReader.ReadUInt();
            SdrBase.CheckLength(len_sovId, cMaxLen_sovId);
            // Both lists become fixed-size arrays after Read, sized from the counts read.
            sovId = new SDRSovId_1[len_sovId];
            for (uint i = 0; i < len_sovId; i++) {
                ((SDRSovId_1[])sovId)[i] = new SDRSovId_1();
                ((SDRSovId_1[])sovId)[i].Read(aReader);
            }

            uint len_currentIdxOfSovId;
            len_currentIdxOfSovId = aReader.ReadUInt();
            SdrBase.CheckLength(len_currentIdxOfSovId, cMaxLen_currentIdxOfSovId);
            currentIdxOfSovId = new ushort[len_currentIdxOfSovId];
            for (uint i = 0; i < len_currentIdxOfSovId; i++) {
                ((ushort[])currentIdxOfSovId)[i] = aReader.ReadUShort();
            }
        }
    } // SDRSvListGroupVarsRet_1
}
