/*
 * Holds a Movi parameter-set result as done and error flags plus an int error ID, written and read
 * as bool, bool, int in that fixed order with nothing marking the field boundaries.
 */
using Evvario.Custom.ACS.Communication.Sdr;
namespace Evvario.Communication.Sdr
{
   public class SDRCatRWMoviParamSetResult_1:ISdrElem
   {
      public SDRCatRWMoviParamSetResult_1()
      {
      }
      public bool done;
      public bool error;
      public int errorID;
      #region Members as Properties
      #endregion
   #region Serialization
      public void Write(SdrWriter aWriter)
      {
         aWriter.WriteBool(done);
         aWriter.WriteBool(error);
         aWriter.WriteInt(errorID);
      }
   #endregion
   #region Deserialization
      public void Read(SdrReader aReader)
      {
         done = aReader.ReadBool();
         error = aReader.ReadBool();
         errorID = aReader.ReadInt();
      }
   #endregion
   }
}
