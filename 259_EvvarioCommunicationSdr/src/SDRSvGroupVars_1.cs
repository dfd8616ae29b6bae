/*
 * Serializes an int group handle followed by a length-prefixed list of SDRSovId_1 entries, capped
 * at cSDRMaxGroupSovIds. Each entry writes and reads its own bytes, so this class frames only the
 * handle and the count.
 */
using System;
using System.Collections;

namespace Evvario.Communication.Sdr {

    /// <summary>
    /// Base implementation of SDRSvGroupVars IDL definition 
    /// </summary>
    public class SDRSvGroupVars_1 : ISdrElem {

        public const int cMaxLen_sovId = cSDRMaxGroupSovIdsClass.cSDRMaxGroupSovIds;

        public int groupHdl;

        public IList sovId;

        public void Write(SdrWriter aWriter) {
            aWriter.WriteInt(groupHdl);

            SdrBase.CheckVLength(sovId, cMaxLen_sovId);
            aWriter.WriteUInt((uint)sovId.Count);
            foreach (SDRSovId_1 temp in sovId) {
                temp.Write(aWriter);
            }
        }

        public void Read(SdrReader aReader) {
            groupHdl = aReader.ReadInt();

            uint len_sovId;
            len_sovId = aReader.ReadUInt();
            SdrBase.CheckLength(len_sovId, cMaxLen_sovId);
            sovId = new SDRSovId_1[len_sovId];
            // Every slot gets a new SDRSovId_1 that reads in turn; the entries have to be consumed
            // in sequence since this class does not know where one entry ends and the next begins.
            for (uint i = 0; i < len_sovId; i++) {
                ((SDRSovId_1[])sovId)[i] = new SDRSovId_1();
                ((SDRSovId_1[])sovId)[i].Read(aReader);
            }
        }
    } // SDRSvGroupVars_1
}
