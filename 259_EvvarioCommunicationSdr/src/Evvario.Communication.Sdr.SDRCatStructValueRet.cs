/*
 * Pairs an SDRCatResult with a nested SDRCatNodeValue_1, writing the enum first; Read creates a
 * fresh value object and lets it read itself right after the result.
 */
using Evvario.Custom.ACS.Communication.Sdr;
namespace Evvario.Communication.Sdr
{
   public class SDRCatStructValueRet_1:ISdrElem
   {
      public SDRCatStructValueRet_1()
      {
      }
      public SDRCatResult result;
      public SDRCatNodeValue_1 value;
      #region Members as Properties
      #endregion
   #region Serialization
      public void Write(SdrWriter aWriter)
      {
         aWriter.WriteEnum(result);
         value.Write(aWriter);
      }
   #endregion
   #region Deserialization
      public void Read(SdrReader aReader)
      {
         result = (SDRCatResult)aReader.ReadEnum(typeof(SDRCatResult));
         value = new SDRCatNodeValue_1();
         value.Read(aReader);
      }
   #endregion
   }
}
