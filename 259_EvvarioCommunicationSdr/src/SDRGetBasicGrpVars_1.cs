/*
 * Serializes a request made of an int group handle followed by a length-prefixed list of ushort
 * indices, capped at cMaxLen_idxOfSovId. Write and Read must handle the fields in the same order,
 * since the stream carries no field tags.
 */
using System;
using System.Collections;

namespace Evvario.Communication.Sdr {

    /// <summary>
    /// Base implementation of SDRGetBasicGrpVars IDL definition 
    /// </summary>
    public class SDRGetBasicGrpVars_1 : ISdrElem {

        public const int cMaxLen_idxOfSovId = 78;

        public int groupHdl;

        public IList idxOfSovId;

        public void Write(SdrWriter aWriter) {
            aWriter.WriteInt(groupHdl);

            SdrBase.CheckVLength(idxOfSovId, cMaxLen_idxOfSovId);
            aWriter.WriteUInt((uint)idxOfSovId.Count);
            // Each element is unboxed as ushort, so a list holding boxed int values throws
            // InvalidCastException here.
            foreach (ushort temp in idxOfSovId) {
                aWriter.WriteUShort(temp);
            }
        }

        public void Read(SdrReader aReader) {
            groupHdl = aReader.ReadInt();

            uint len_idxOfSovId;
            len_idxOfSovId = aReader.ReadUInt();
            SdrBase.CheckLength(len_idxOfSovId, cMaxLen_idxOfSovId);
            // Read replaces the list with a fixed-size ushort array, so Add on it afterwards
            // throws NotSupportedException.
            idxOfSovId = new ushort[len_idxOfSovId];
            for (uint i = 0; i < len_idxOfSovId; i++) {
                ((ushort[])idxOfSovId)[i] = aReader.ReadUShort();
            }
        }
    } // SDRGetBasicGrpVars_1
}
