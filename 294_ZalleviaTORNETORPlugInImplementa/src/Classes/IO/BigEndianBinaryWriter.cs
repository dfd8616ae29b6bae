using System;
using System.IO;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.IO
{
    /// <summary>
    /// Encapsulation of a BinaryWriter, that will convert all numbers before writing
    /// them into big-endian. Most protocol require that all numbers are transmitted
    /// this way.
    /// </summary>
    public class BigEndianBinaryWriter : BinaryWriter
    {
        /// <summary>
        /// Initialize class using a Stream for underlying output. Calls equivalent base constructor.
        /// </summary>
        /// <param name="output"></param>
        public BigEndianBinaryWriter(Stream output) :
            base(output)
        {
        }

        /// <summary>
        /// Using this function any unsigned integer will be converted into big-endian
        /// before written.
        /// </summary>
        /// <param name="value">The value that is to be converted an written</param>
        public void WriteBE(uint value)
        { 
              byte[] temp = new byte[4];

              temp[0] = (byte)((value >> 24) & 0xFF);
              temp[1] = (byte)((value >> 16) & 0xFF);
              temp[2] = (byte)((value >> 8) & 0xFF);
              temp[3] = (byte)((value >> 0) & 0xFF);

              base.Write(temp); 
        } // WriteBE 

        /// <summary>
        /// Using this function any signed integer will be converted into big-endian
        /// before written.
        /// </summary>
        /// <param name="value">The value that is to be converted an written</param>
        public void WriteBE(Int32 value)
        {
            byte[] tmp = new byte[4];

            tmp[0] = (byte)((value >> 24) & 0xFF);
            tmp[1] = (byte)((value >> 16) & 0xFF);
            tmp[2] = (byte)((value >> 8) & 0xFF);
            tmp[3] = (byte)((value >> 0) & 0xFF);

            base.Write(tmp); 
        } // WriteBE 

        /// <summary>
        /// Using this function any unsigned short, will be converted into big-endian
        /// before written.
        /// </summary>
        /// <param name="value">The value that is to be converted an written</param>
        public void WriteBE(ushort value)
        { 
              byte[] temp = new byte[2];

              temp[0] = (byte)((value >> 8) & 0xFF);
              temp[1] = (byte)((value >> 0) & 0xFF);

              base.Write(temp); 
        } // WriteBE 

        /// <summary>
        /// Using this function any short, will be converted into big-endian
        /// before written.
        /// </summary>
        /// <param name="value">The value that is to be converted an written</param>
        public void WriteBE(short value)
        {
            byte[] tmp = new byte[2];

            tmp[0] = (byte)((value >> 8) & 0xFF);
            tmp[1] = (byte)((value >> 0) & 0xFF);

            base.Write(tmp);
        } // WriteBE 

        /// <summary>
        /// Using this function any unsigned long, will be converted into big-endian
        /// before written.
        /// </summary>
        /// <param name="value">The value that is to be converted an written</param>
        public void WriteBE(ulong value)
        { 
              byte[] tmp = new byte[8];

              tmp[0] = (byte)((value >> 56) & 0xFF);
              tmp[1] = (byte)((value >> 48) & 0xFF);
              tmp[2] = (byte)((value >> 40) & 0xFF);
              tmp[3] = (byte)((value >> 32) & 0xFF);
              tmp[4] = (byte)((value >> 24) & 0xFF);
              tmp[5] = (byte)((value >> 16) & 0xFF);
              tmp[6] = (byte)((value >> 8) & 0xFF);
              tmp[7] = (byte)((value >> 0) & 0xFF);

              base.Write(tmp); 
        } // WriteBE 
    }
}
