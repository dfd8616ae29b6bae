/*
 * Serializes an int group handle followed by a length-prefixed list of ushort indices, capped at
 * cSDRMaxGroupSovIndices. Write checks the list against that cap, emits a uint count and then each
 * index; Read mirrors that order into a ushort array.
 */
using System;
using System.Collections;

namespace Evvario.Communication.Sdr {

    /// <summary>
    /// Base implementation of SDRSvGroupVarIdxs IDL definition 
    /// </summary>
    public class SDRSvGroupVarIdxs_1 : ISdrElem {

        public const int cMaxLen_arSovIdx = cSDRMaxGroupSovIndicesClass.cSDRMaxGroupSovIndices;

        public int groupHdl;

        public IList arSovIdx;

        public void Write(SdrWriter aWriter) {
            aWriter.WriteInt(groupHdl);

            SdrBase.CheckVLength(arSovIdx, cMaxLen_arSovIdx);
            aWriter.WriteUInt((uint)arSovIdx.Count);
            // Entries are unboxed as ushort, so a list holding boxed int values throws
            // InvalidCastException.
            foreach (ushort temp in arSovIdx) {
                aWriter.WriteUShort(temp);
            }
        }

        public void Read(SdrReader aReader) {
            groupHdl = aReader.ReadInt();

            uint len_arSovIdx;
            len_arSovIdx = aReader.ReadUInt();
            SdrBase.CheckLength(len_arSovIdx, cMaxLen_arSovIdx);
            arSovIdx = new ushort[len_arSovIdx];
            for (uint i = 0; i < len_arSovIdx; i++) {
                ((ushort[])arSovIdx)[i] = aReader.ReadUShort();
            }
        }
    } // SDRSvGroupVarIdxs_1
}
