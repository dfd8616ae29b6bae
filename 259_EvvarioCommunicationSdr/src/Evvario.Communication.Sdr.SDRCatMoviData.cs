/*
 * Carries three ints, channel, error and data, written and read in that fixed order with no tag or
 * length; it is the Movi payload of the drive union and is nested inside SDRCatMoviResultData_1.
 */
using Evvario.Custom.ACS.Communication.Sdr;
namespace Evvario.Communication.Sdr
{
   public class SDRCatMoviData_1:ISdrElem
   {
      public SDRCatMoviData_1()
      {
      }
      public int channel;
      public int error;
      public int data;
      #region Members as Properties
      #endregion
   #region Serialization
      public void Write(SdrWriter aWriter)
      {
         aWriter.WriteInt(channel);
         aWriter.WriteInt(error);
         aWriter.WriteInt(data);
      }
   #endregion
   #region Deserialization
      public void Read(SdrReader aReader)
      {
         channel = aReader.ReadInt();
         error = aReader.ReadInt();
         data = aReader.ReadInt();
      }
   #endregion
   }
}
