/*
 * Pairs an int position with an SDRCatIoOperation value; Write sends the int first and the enum
 * second, and Read must take them in that same order because nothing marks where one field ends.
 */
using Evvario.Custom.ACS.Communication.Sdr;
namespace Evvario.Communication.Sdr
{
   public class SDRCatPosIoOperation_1:ISdrElem
   {
      public SDRCatPosIoOperation_1()
      {
      }
      public int pos;
      public SDRCatIoOperation ioOperation;
      #region Members as Properties
      #endregion
   #region Serialization
      public void Write(SdrWriter aWriter)
      {
         aWriter.WriteInt(pos);
         aWriter.WriteEnum(ioOperation);
      }
   #endregion
   #region Deserialization
      public void Read(SdrReader aReader)
      {
         pos = aReader.ReadInt();
         ioOperation = (SDRCatIoOperation)aReader.ReadEnum(typeof(SDRCatIoOperation));
      }
   #endregion
   }
}
