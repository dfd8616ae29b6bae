/*
 * Serializes an overall SDRCatResult followed by a counted list of SDRCatStructValueRet_1 entries,
 * each of which writes its own result and value in turn.
 */
using System;
using System.Collections;
using Evvario.Custom.ACS.Communication.Sdr;
namespace Evvario.Communication.Sdr
{
   public class SDRCatStructValuesRet_1:ISdrElem
   {
      public SDRCatStructValuesRet_1()
      {
      }
      public SDRCatResult masterResult;
      public IList values;
      #region Members as Properties
      #endregion
   #region Serialization
      public void Write(SdrWriter aWriter)
      {
         aWriter.WriteEnum(masterResult);

         // The cap given here is int.MaxValue, and the count is written as a uint ahead of the
         // entries; the foreach casts each entry to SDRCatStructValueRet_1, so any other element
         // type throws InvalidCastException.
         SdrBase.CheckVLength(values,int.MaxValue);
         aWriter.WriteUInt((uint)values.Count);
         foreach(SDRCatStructValueRet_1 c in values)
         {
            c.Write(aWriter);
         }
      }
   #endregion
   #region Deserialization
      public void Read(SdrReader aReader)
      {
         masterResult = (SDRCatResult)aReader.ReadEnum(typeof(SDRCatResult));

         uint expectedArrayitems_0 = aReader.ReadUInt();
         SdrBase.CheckLength(expectedArrayitems_0, int.MaxValue);
         // Read always rebuilds values as an SDRCatStructValueRet_1 array sized by the count,
         // creating and reading each entry in order, whatever list type was set before.
         values = new SDRCatStructValueRet_1[expectedArrayitems_0];
         for(uint c=0;c<expectedArrayitems_0;c++)
         {
            ((SDRCatStructValueRet_1[])values)[c] = new SDRCatStructValueRet_1();
            ((SDRCatStructValueRet_1[])values)[c].Read(aReader);
         }
      }
   #endregion
   }
}
