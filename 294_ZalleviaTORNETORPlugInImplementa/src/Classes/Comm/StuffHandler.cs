using System;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.Comm
{
    /// <summary>
    /// Stuffs and unstuffs CBUS data. Every byte is inverted and looked up in the control character table;
    /// bytes whose table entry is not 20 are written as the escape byte '\' followed by the table entry.
    /// </summary>
    public sealed class StuffHandler
    {
        #region Private declaration
        #region Private fields
        private static byte[] CBUScontrolChars;
        #endregion
        #endregion


        #region Constructors
        /// <summary>
        /// No instance allowed
        /// </summary>
        private StuffHandler()
        {

        }
        #endregion


        #region Public declaration
        #region Public methods
        #region Public static methods
        /// <summary>
        /// Escapes all control characters in input data with escape character '\'
        /// </summary>
        public static int Stuff(byte[] inData, out byte[] outData, int size, byte[] controlChars)
        {
            int i = 0;
            CBUScontrolChars = controlChars;
            gvCI_Stuff(inData, out outData, size);
            i = outData.Length;
            return i;
        }
        /// <summary>
        /// Removes the escape characters '\' and restores the original bytes.
        /// </summary>
        /// <param name="inData">data with escape characters</param>
        /// <param name="outData">data without escape characters</param>
        /// <param name="size">no. of bytes in source</param>
        /// <param name="controlChars">defined control bytes from CBUS</param>
        public static int ReStuff(byte[] inData, out byte[] outData, int size, byte[] controlChars)
        {
            int i = 0;
            CBUScontrolChars = controlChars;
            Array.Resize(ref inData, size);
            gvCI_ReStuff(inData, out outData);
            i = outData.Length;
            return i;
        }
        #endregion
        #endregion
        #endregion


        #region Private declaration
        #region Private static methods
        private static void gvCI_Stuff(byte[] inData, out byte[] outData, int size)
        {
            int i = 0;
            int n = 0;
            int j = 0;
            byte[] tmpData = new byte[(size * 2)];
            inData = (byte[])inData.Clone();
            for (i = 0; i < size; i++)
            {
                inData[i] = (byte)(255 - inData[i]);
                if (CBUScontrolChars[inData[i]] != 20)
                {
                    // Control byte hit
                    j++;
                    // Insert stuffed control byte first because array is not moved
                    tmpData[n + i + 1] = CBUScontrolChars[inData[i]];
                    // escape
                    tmpData[(n + i)] = (byte)'\\';
                    // CBUS index to stuffed control char handling
                    n++;
                }
                else
                {
                    // copy 'as is'
                    tmpData[(n + i)] = inData[i];
                }
            }
            int csSize = size + j;
            outData = new byte[csSize];
            for (i = 0; i < outData.Length; i++)
            {
                outData[i] = tmpData[i];
            }
        }

        private static void gvCI_ReStuff(byte[] inData, out byte[] outData)
        {
            int n = 0;
            int i = 0;
            int j = 0;
            byte[] tmpData = new byte[(inData.Length * 2)];
            for (i = 0; i < inData.Length; i++)
            {
                // a control char is a BYTE -> never compare '\'[char]) 
                // always compare '\\'[int = '92'], if necessary convert to byte
                if (inData[i] == 92 && i + 1 < inData.Length && (inData[i + 1] != 92))
                {
                    // Stuffed control byte hit
                    for (j = 0; j <= byte.MaxValue; j++)
                    {
                        if (inData[(i + 1)] == CBUScontrolChars[j])
                        {
                            // copy control char from table, index = CBUS control byte
                            tmpData[n] = (byte)j;
                            // skip the stuffed byte
                            i++;
                            // found, done
                            break;
                        }
                    }
                }
                else
                {
                    // copy as is
                    tmpData[n] = inData[i];
                }
                tmpData[n] = (byte)(255 - tmpData[n]);
                n++;
            }
            // the size of the outData is the number of bytes written
            int outDataSize = n;
            outData = new byte[outDataSize];
            for (i = 0; i < outData.Length; i++)
            {
                outData[i] = tmpData[i];
            }
        }
        #endregion
        #endregion
    }

    [Serializable()]
    public class TestCBUSControlCharException : Exception
    {
        public TestCBUSControlCharException()
            : base()
        {

        }

        public TestCBUSControlCharException(string message)
            : base(message)
        {

        }

        public TestCBUSControlCharException(string message, Exception inner)
            : base(message, inner)
        {

        }

        protected TestCBUSControlCharException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {

        }
    }

}
