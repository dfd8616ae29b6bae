/*
 * Serializes a result enum followed by a length-prefixed list of group names, at most
 * cSDRMaxSvGroupNames entries, each string bounded by cSDRMaxSvGroupName. The two limits are
 * separate: the first caps how many names there are, the second each name's length. Read rebuilds
 * the list as a string array.
 */
using System;
using System.Collections;

namespace Evvario.Communication.Sdr {

    /// <summary>
    /// Base implementation of SDRSvGroupNamesRet IDL definition 
    /// </summary>
    public class SDRSvGroupNamesRet_1 : ISdrElem {

        public const int cMaxLen_groupName = cSDRMaxSvGroupNamesClass.cSDRMaxSvGroupNames;

        public SDRSvResult result;

        public IList groupName;

        public void Write(SdrWriter aWriter) {
            aWriter.WriteEnum(result);

            SdrBase.CheckVLength(groupName, cMaxLen_groupName);
            aWriter.WriteUInt((uint)groupName.Count);
            // Entries are cast to string, so a non-string entry throws InvalidCastException.
            foreach (string temp in groupName) {
                aWriter.WriteString(temp, cSDRMaxSvGroupNameClass.cSDRMaxSvGroupName);
            }
        }

        public void Read(SdrReader aReader) {
            result = (SDRSvResult)aReader.ReadEnum(typeof(SDRSvResult));

            uint len_groupName;
            len_groupName = aReader.ReadUInt();
            SdrBase.CheckLength(len_groupName, cMaxLen_groupName);
            groupName = new string[len_groupName];
            for (uint i = 0; i < len_groupName; i++) {
                ((string[])groupName)[i] = aReader.ReadString(cSDRMaxSvGroupNameClass.cSDRMaxSvGroupName);
            }
        }
    } // SDRSvGroupNamesRet_1
}
