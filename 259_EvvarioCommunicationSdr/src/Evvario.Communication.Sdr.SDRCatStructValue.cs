/*
 * Pairs an int position with a nested SDRCatNodeValue_1; Write needs value set, and Read always
 * replaces it with a new instance filled from the reader.
 */
using Evvario.Custom.ACS.Communication.Sdr;
namespace Evvario.Communication.Sdr
{
   public class SDRCatStructValue_1:ISdrElem
   {
      public SDRCatStructValue_1()
      {
      }
      public int pos;
      public SDRCatNodeValue_1 value;
      #region Members as Properties
      #endregion
   #region Serialization
      public void Write(SdrWriter aWriter)
      {
         aWriter.WriteInt(pos);
         value.Write(aWriter);
      }
   #endregion
   #region Deserialization
      public void Read(SdrReader aReader)
      {
         pos = aReader.ReadInt();
         value = new SDRCatNodeValue_1();
         value.Read(aReader);
      }
   #endregion
   }
}
