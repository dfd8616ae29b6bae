/*
 * Decodes a data reply as a result enum, then an unsigned count and that many ints; Read collects
 * them in a List and stores them as an int array.
 */
using System.Collections;
using System.Collections.Generic;

namespace Evvario.Communication.Sdr
{
    public class SDRSioDataRet_1 : ISdrElem
    {
        public SDRCatResult result;

        /// <summary>
        /// Write's foreach unboxes each entry as int, so an entry of any other type throws
        /// InvalidCastException.
        /// </summary>
        public IList data; /*Int*/

        public void Write(SdrWriter aWriter)
        {
            aWriter.WriteEnum(result);
            SdrBase.CheckVLength(data, int.MaxValue);
            aWriter.WriteUInt((uint)data.Count);
            foreach (int elem in data)
            {
              aWriter.WriteInt(elem);
            }
        }

        public void Read(SdrReader aReader)
        {
            result = (SDRCatResult)aReader.ReadEnum(typeof(SDRCatResult));
            uint len = aReader.ReadUInt();
            // Any count up to int.MaxValue passes; storage grows only as elements actually
            // arrive from the peer.
            SdrBase.CheckLength(len, int.MaxValue);
            List<int> items = new List<int>();
            for (uint i = 0; i < len; i++)
            {
              items.Add(aReader.ReadInt());
            }
            // ToArray copies the items into an array of exactly the decoded length, so data.Count
            // then equals len.
            data = items.ToArray();
        }
    }

}
