/*
 * Serializes a unit description as three bounded strings, unitName, fileName and transformClass,
 * followed by two ulongs, divisor then multiplier. Write and Read pass the same cap constant for
 * each string, so each pair of calls must change together.
 */
namespace Evvario.Communication.Sdr {
    /// <summary>
    /// Base implementation of SDRSvUnit IDL definition 
    /// </summary>
    public class SDRSvUnit_1 : ISdrElem {

        public string unitName;

        public string fileName;

        public string transformClass;

        public ulong divisor;

        public ulong multiplier;

        public void Write(SdrWriter aWriter) {
            aWriter.WriteString(unitName, cSDRMaxSvUnitNameClass.cSDRMaxSvUnitName);
            aWriter.WriteString(fileName, cSDRMaxSvFilePathClass.cSDRMaxSvFilePath);
            aWriter.WriteString(transformClass, cSDRMaxSvTransformClassClass.cSDRMaxSvTransformClass);
            // Divisor and multiplier are carried as raw unsigned 64-bit values; this class does
            // not combine them.
            aWriter.WriteULong(divisor);
            aWriter.WriteULong(multiplier);
        }

        public void Read(SdrReader aReader) {
            unitName = aReader.ReadString(cSDRMaxSvUnitNameClass.cSDRMaxSvUnitName);
            fileName = aReader.ReadString(cSDRMaxSvFilePathClass.cSDRMaxSvFilePath);
            transformClass = aReader.ReadString(cSDRMaxSvTransformClassClass.cSDRMaxSvTransformClass);
            divisor = aReader.ReadULong();
            multiplier = aReader.ReadULong();
        }
    } // SDRSvUnit_1
}
