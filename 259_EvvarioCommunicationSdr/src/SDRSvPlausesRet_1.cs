/*
 * Serializes an overall result enum followed by a length-prefixed list of SDRSvPlausRet_1 entries,
 * at most cSDRMaxSvPlausesRet. Each entry carries its own result and plaus flag and writes them
 * itself, so this class frames only the overall result and the count.
 */
using System;
using System.Collections;

namespace Evvario.Communication.Sdr {

    /// <summary>
    /// Base implementation of SDRSvPlausesRet IDL definition 
    /// </summary>
    public class SDRSvPlausesRet_1 : ISdrElem {

        public const int cMaxLen_data = cSDRMaxSvPlausesRetClass.cSDRMaxSvPlausesRet;

        public SDRSvResult result;

        public IList data;

        public void Write(SdrWriter aWriter) {
            aWriter.WriteEnum(result);

            SdrBase.CheckVLength(data, cMaxLen_data);
            aWriter.WriteUInt((uint)data.Count);
            foreach (SDRSvPlausRet_1 temp in data) {
                temp.Write(aWriter);
            }
        }

        public void Read(SdrReader aReader) {
            result = (SDRSvResult)aReader.ReadEnum(typeof(SDRSvResult));

            uint len_data;
            len_data = aReader.ReadUInt();
            SdrBase.CheckLength(len_data, cMaxLen_data);
            // Read sizes the array from the count read and fills every slot with a new entry
            // before reading it.
            data = new SDRSvPlausRet_1[len_data];
            for (uint i = 0; i < len_data; i++) {
                ((SDRSvPlausRet_1[])data)[i] = new SDRSvPlausRet_1();
                ((SDRSvPlausRet_1[])data)[i].Read(aReader);
            }
        }
    } // SDRSvPlausesRet_1
}
