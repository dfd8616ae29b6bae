/*
 * Serializes a format description as two bounded strings, an enum and three ints, in the order
 * formatName, formatType, fileName, preComma, postComma, stringLength. Write and Read pass the
 * same cap to each string call, so the two sides must stay paired field by field.
 */
namespace Evvario.Communication.Sdr {
    /// <summary>
    /// Base implementation of SDRSvFormat IDL definition 
    /// </summary>
    public class SDRSvFormat_1 : ISdrElem {

        public string formatName;

        public SDRSvFormatType formatType;

        public string fileName;

        public int preComma;

        public int postComma;

        public int stringLength;

        public void Write(SdrWriter aWriter) {
            // The same cap constant is passed to ReadString for this field, so the two calls must
            // change together.
            aWriter.WriteString(formatName, cSDRMaxSvFormatNameClass.cSDRMaxSvFormatName);
            aWriter.WriteEnum(formatType);
            aWriter.WriteString(fileName, cSDRMaxSvFilePathClass.cSDRMaxSvFilePath);
            aWriter.WriteInt(preComma);
            aWriter.WriteInt(postComma);
            aWriter.WriteInt(stringLength);
        }

        public void Read(SdrReader aReader) {
            formatName = aReader.ReadString(cSDRMaxSvFormatNameClass.cSDRMaxSvFormatName);
            formatType = (SDRSvFormatType)aReader.ReadEnum(typeof(SDRSvFormatType));
            fileName = aReader.ReadString(cSDRMaxSvFilePathClass.cSDRMaxSvFilePath);
            preComma = aReader.ReadInt();
            postComma = aReader.ReadInt();
            stringLength = aReader.ReadInt();
        }
    } // SDRSvFormat_1

}
