/*
 * Serializes a group definition as a name bounded by cSDRMaxSvGroupName, a uint mMaxIdleTime and a
 * single-byte mPriority, in that order on both sides; as a byte, mPriority covers only 0 to 255.
 */
namespace Evvario.Communication.Sdr {
    /// <summary>
    /// Base implementation of SDRSvGroupDef IDL definition 
    /// </summary>
    public class SDRSvGroupDef_1 : ISdrElem {

        public string mGroupName;

        public uint mMaxIdleTime;

        public byte mPriority;

        public void Write(SdrWriter aWriter) {
            aWriter.WriteString(mGroupName, cSDRMaxSvGroupNameClass.cSDRMaxSvGroupName);
            aWriter.WriteUInt(mMaxIdleTime);
            aWriter.WriteUByte(mPriority);
        }

        public void Read(SdrReader aReader) {
            mGroupName = aReader.ReadString(cSDRMaxSvGroupNameClass.cSDRMaxSvGroupName);
            mMaxIdleTime = aReader.ReadUInt();
            mPriority = aReader.ReadUByte();
        }
    } // SDRSvGroupDef_1
}
