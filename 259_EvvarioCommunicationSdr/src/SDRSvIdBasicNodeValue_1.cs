/*
 * Serializes a pair of nested objects, an SDRSovId_1 followed by an SDRIecBasicValue_1, each
 * through its own Write and Read. Write needs both fields non-null; Read always replaces them with
 * new instances.
 */
namespace Evvario.Communication.Sdr {
    /// <summary>
    /// Base implementation of SDRSvIdBasicNodeValue IDL definition 
    /// </summary>
    public class SDRSvIdBasicNodeValue_1 : ISdrElem {

        public SDRSovId_1 id;

        public SDRIecBasicValue_1 value;

        public void Write(SdrWriter aWriter) {
            id.Write(aWriter);
            value.Write(aWriter);
        }

        public void Read(SdrReader aReader) {
            id = new SDRSovId_1();
            id.Read(aReader);

            value = new SDRIecBasicValue_1();
            value.Read(aReader);
        }
    } // SDRSvIdBasicNodeValue_1
}
