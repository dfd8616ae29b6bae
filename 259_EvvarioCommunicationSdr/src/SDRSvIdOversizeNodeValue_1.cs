/*
 * Serializes a pair of nested objects, an SDRSovId_1 followed by an SDRIecOversizeValue_1, each
 * through its own Write and Read. Write needs both fields non-null, and Read always builds new
 * instances for them.
 */
namespace Evvario.Communication.Sdr {
    /// <summary>
    /// Base implementation of SDRSvIdOversizeNodeValue IDL definition 
    /// </summary>
    public class SDRSvIdOversizeNodeValue_1 : ISdrElem {

        public SDRSovId_1 id;

        public SDRIecOversizeValue_1 value;

        public void Write(SdrWriter aWriter) {
            id.Write(aWriter);
            value.Write(aWriter);
        }

        public void Read(SdrReader aReader) {
            id = new SDRSovId_1();
            id.Read(aReader);

            value = new SDRIecOversizeValue_1();
            value.Read(aReader);
        }
    } // SDRSvIdOversizeNodeValue_1
}
