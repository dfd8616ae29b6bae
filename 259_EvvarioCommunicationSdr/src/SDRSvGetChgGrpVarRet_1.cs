/*
 * Serializes a reply carrying a master result enum, a length-prefixed list of
 * SDRIecBasicValueRet_1 values and a length-prefixed list of ushort indices, both capped at
 * cSDRSvMaxChangedGrpVars. The two lists are framed independently, so nothing in the code ties
 * their counts together. Read rebuilds both as arrays in the order Write emits them.
 */
using System;
using System.Collections;

namespace Evvario.Communication.Sdr {

    /// <summary>
    /// Base implementation of SDRSvGetChgGrpVarRet IDL definition 
    /// </summary>
    public class SDRSvGetChgGrpVarRet_1 : ISdrElem {

        public const int cMaxLen_value = cSDRSvMaxChangedGrpVarsClass.cSDRSvMaxChangedGrpVars;

        public const int cMaxLen_idxOfSovId = cSDRSvMaxChangedGrpVarsClass.cSDRSvMaxChangedGrpVars;

        public SDRSvResult masterResult;

        public IList value;

        public IList idxOfSovId;

        public void Write(SdrWriter aWriter) {
            aWriter.WriteEnum(masterResult);

            SdrBase.CheckVLength(value, cMaxLen_value);
            aWriter.WriteUInt((uint)value.Count);
            // Each value serializes itself; a list entry of any other type throws
            // InvalidCastException at this cast.
            foreach (SDRIecBasicValueRet_1 temp in value) {
                temp.Write(aWriter);
            }

            SdrBase.CheckVLength(idxOfSovId, cMaxLen_idxOfSovId);
            aWriter.WriteUInt((uint)idxOfSovId.Count);
            // Indices are unboxed as ushort, so boxed int entries throw InvalidCastException.
            foreach (ushort temp in idxOfSovId) {
                aWriter.WriteUShort(temp);
            }
        }

        public void Read(SdrReader aReader) {
            masterResult = (SDRSvResult)aReader.ReadEnum(typeof(SDRSvResult));

            uint len_value;
            len_value = aReader.ReadUInt();
            SdrBase.CheckLength(len_value, cMaxLen_value);
            // Read swaps in fixed-size arrays, so callers cannot Add to value or idxOfSovId after
            // reading.
            value = new SDRIecBasicValueRet_1[len_value];
            for (uint i = 0; i < len_value; i++) {
                ((SDRIecBasicValueRet_1[])value)[i] = new SDRIecBasicValueRet_1();
                ((SDRIecBasicValueRet_1[])value)[i].Read(aReader);
            }

            uint len_idxOfSovId;
            len_idxOfSovId = aReader.ReadUInt();
            SdrBase.CheckLength(len_idxOfSovId, cMaxLen_idxOfSovId);
            idxOfSovId = new ushort[len_idxOfSovId];
            for (uint i = 0; i < len_idxOfSovId; i++) {
                ((ushort[])idxOfSovId)[i] = aReader.ReadUShort();
            }
        }
    } // SDRSvGetChgGrpVarRet_1
}
