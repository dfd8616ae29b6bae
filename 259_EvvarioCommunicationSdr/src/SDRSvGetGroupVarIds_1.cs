/*
 * Serializes a group name, bounded by cSDRMaxSvGroupName, followed by a nested SDRSovId_1 in
 * lastNode. Write needs lastNode to be non-null; Read always builds a fresh instance and lets it
 * read its own bytes.
 */
namespace Evvario.Communication.Sdr {
    /// <summary>
    /// Base implementation of SDRSvGetGroupVarIds IDL definition 
    /// </summary>
    public class SDRSvGetGroupVarIds_1 : ISdrElem {

        public string groupName;

        public SDRSovId_1 lastNode;

        public void Write(SdrWriter aWriter) {
            aWriter.WriteString(groupName, cSDRMaxSvGroupNameClass.cSDRMaxSvGroupName);
            lastNode.Write(aWriter);
        }

        public void Read(SdrReader aReader) {
            groupName = aReader.ReadString(cSDRMaxSvGroupNameClass.cSDRMaxSvGroupName);

            lastNode = new SDRSovId_1();
            lastNode.Read(aReader);
        }
    } // SDRSvGetGroupVarIds_1
}
