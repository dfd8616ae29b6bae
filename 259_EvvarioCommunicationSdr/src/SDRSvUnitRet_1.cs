/*
 * Serializes a result enum followed by a nested SDRSvUnit_1. Write needs unit to be non-null; Read
 * always replaces it with a new instance that reads its own fields.
 */
namespace Evvario.Communication.Sdr {
    /// <summary>
    /// Base implementation of SDRSvUnitRet IDL definition 
    /// </summary>
    public class SDRSvUnitRet_1 : ISdrElem {

        public SDRSvResult result;

        public SDRSvUnit_1 unit;

        public void Write(SdrWriter aWriter) {
            aWriter.WriteEnum(result);
            unit.Write(aWriter);
        }

        public void Read(SdrReader aReader) {
            result = (SDRSvResult)aReader.ReadEnum(typeof(SDRSvResult));

            unit = new SDRSvUnit_1();
            unit.Read(aReader);
        }
    } // SDRSvUnitRet_1
}
