/*
 * Holds a device handle, ident number and element for a Sercos selection and sends them as three
 * ints in that order, which Read consumes in the same order.
 */
using Evvario.Custom.ACS.Communication.Sdr;
namespace Evvario.Communication.Sdr
{
   public class SDRCatSercosSelection_1:ISdrElem
   {
      public SDRCatSercosSelection_1()
      {
      }
      public int deviceHdl;
      public int identNr;
      public int element;
      #region Members as Properties
      #endregion
   #region Serialization
      public void Write(SdrWriter aWriter)
      {
         aWriter.WriteInt(deviceHdl);
         aWriter.WriteInt(identNr);
         aWriter.WriteInt(element);
      }
   #endregion
   #region Deserialization
      public void Read(SdrReader aReader)
      {
         deviceHdl = aReader.ReadInt();
         identNr = aReader.ReadInt();
         element = aReader.ReadInt();
      }
   #endregion
   }
}
