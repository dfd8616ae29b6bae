/*
 * Writes a result code, attribute code and byte count as ints, then embeds a SDRCatSercosData_1,
 * whose tagged value follows directly.
 */
using Evvario.Custom.ACS.Communication.Sdr;
namespace Evvario.Communication.Sdr
{
   public class SDRCatSercosResultData_1:ISdrElem
   {
      public SDRCatSercosResultData_1()
      {
      }
      public int resultCode;
      public int attributeCode;
      public int nrBytes;
      public SDRCatSercosData_1 data;
      #region Members as Properties
      #endregion
   #region Serialization
      public void Write(SdrWriter aWriter)
      {
         aWriter.WriteInt(resultCode);
         aWriter.WriteInt(attributeCode);
         aWriter.WriteInt(nrBytes);
         // A null data throws NullReferenceException here, after the three ints have already been
         // written.
         data.Write(aWriter);
      }
   #endregion
   #region Deserialization
      public void Read(SdrReader aReader)
      {
         resultCode = aReader.ReadInt();
         attributeCode = aReader.ReadInt();
         nrBytes = aReader.ReadInt();
         // Read always builds a new SDRCatSercosData_1 and lets it take its tag and value from the
         // reader.
         data = new SDRCatSercosData_1();
         data.Read(aReader);
      }
   #endregion
   }
}
