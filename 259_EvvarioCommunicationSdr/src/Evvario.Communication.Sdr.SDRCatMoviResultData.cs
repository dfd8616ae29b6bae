/*
 * Writes an index and subIndex and then embeds a SDRCatMoviData_1, whose three ints follow
 * directly with no separator.
 */
using Evvario.Custom.ACS.Communication.Sdr;
namespace Evvario.Communication.Sdr
{
   public class SDRCatMoviResultData_1:ISdrElem
   {
      public SDRCatMoviResultData_1()
      {
      }
      public int index;
      public int subIndex;
      public SDRCatMoviData_1 data;
      #region Members as Properties
      #endregion
   #region Serialization
      public void Write(SdrWriter aWriter)
      {
         aWriter.WriteInt(index);
         aWriter.WriteInt(subIndex);
         // A null data throws NullReferenceException after index and subIndex are already written.
         data.Write(aWriter);
      }
   #endregion
   #region Deserialization
      public void Read(SdrReader aReader)
      {
         index = aReader.ReadInt();
         subIndex = aReader.ReadInt();
         // Read always allocates a new SDRCatMoviData_1 and replaces the previous reference.
         data = new SDRCatMoviData_1();
         data.Read(aReader);
      }
   #endregion
   }
}
