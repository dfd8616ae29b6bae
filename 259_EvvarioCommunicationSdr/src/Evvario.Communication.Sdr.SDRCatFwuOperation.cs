/*
 * Serializes two int handle positions and then an SDRCatFwuOperation value in a fixed order; the
 * wire format carries no names or tag, so Read must take the fields in exactly the order Write
 * emits them.
 */
using Evvario.Custom.ACS.Communication.Sdr;
namespace Evvario.Communication.Sdr
{
   public class SDRCatFwuOperation_1:ISdrElem
   {
      public SDRCatFwuOperation_1()
      {
      }
      public int ioHdlPos;
      public int referenceHdlPos;
      public SDRCatFwuOperation fwuOperation;
      #region Members as Properties
      #endregion
   #region Serialization
      public void Write(SdrWriter aWriter)
      {
         aWriter.WriteInt(ioHdlPos);
         aWriter.WriteInt(referenceHdlPos);
         aWriter.WriteEnum(fwuOperation);
      }
   #endregion
   #region Deserialization
      public void Read(SdrReader aReader)
      {
         ioHdlPos = aReader.ReadInt();
         referenceHdlPos = aReader.ReadInt();
         fwuOperation = (SDRCatFwuOperation)aReader.ReadEnum(typeof(SDRCatFwuOperation));
      }
   #endregion
   }
}
