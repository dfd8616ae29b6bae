/*
 * Holds an execute flag, an axis handle and a file name, serialized in that order as a bool, an
 * int and a string.
 */
using Evvario.Custom.ACS.Communication.Sdr;
namespace Evvario.Communication.Sdr
{
   public class SDRCatRWMoviParamSetData_1:ISdrElem
   {
      public SDRCatRWMoviParamSetData_1()
      {
      }
      public bool execute;
      public int axisHandle;
      public string fileName;
      #region Members as Properties
      #endregion
   #region Serialization
      public void Write(SdrWriter aWriter)
      {
         aWriter.WriteBool(execute);
         aWriter.WriteInt(axisHandle);
         // The same limit of 255 is passed to WriteString here and to ReadString in Read, so the
         // two must be changed together.
         aWriter.WriteString(fileName,255);
      }
   #endregion
   #region Deserialization
      public void Read(SdrReader aReader)
      {
         execute = aReader.ReadBool();
         axisHandle = aReader.ReadInt();
         fileName = aReader.ReadString(255);
      }
   #endregion
   }
}
