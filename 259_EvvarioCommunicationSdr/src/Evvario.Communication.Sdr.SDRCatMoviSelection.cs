/*
 * Holds a position, index and subIndex for a Movi selection and puts them on the wire as three
 * ints in that order, which Read consumes in the same order with no tag or length.
 */
using Evvario.Custom.ACS.Communication.Sdr;
namespace Evvario.Communication.Sdr
{
   public class SDRCatMoviSelection_1:ISdrElem
   {
      public SDRCatMoviSelection_1()
      {
      }
      public int pos;
      public int index;
      public int subIndex;
      #region Members as Properties
      #endregion
   #region Serialization
      public void Write(SdrWriter aWriter)
      {
         aWriter.WriteInt(pos);
         aWriter.WriteInt(index);
         aWriter.WriteInt(subIndex);
      }
   #endregion
   #region Deserialization
      public void Read(SdrReader aReader)
      {
         pos = aReader.ReadInt();
         index = aReader.ReadInt();
         subIndex = aReader.ReadInt();
      }
   #endregion
   }
}
