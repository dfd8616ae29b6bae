/*
 * Holds a private copy of secret bytes and zeroes any buffer it discards. That happens when data
 * of a different length replaces it, when it is cleared, and when the object is finalized.
 */
using System;

namespace Syritia.CommonRemoting.Security.Cryptography
{
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public class SensitiveData
    {
        private byte[] data;

        public SensitiveData(byte[] data)
        {
            SetDataFrom(data);
        }

        public SensitiveData()
        {
            this.data = null;
        }

        public SensitiveData(byte[] data, int offset, int length)
        {
            SetDataFrom(data, offset, length);
        }

        ~SensitiveData()
        {
            if (data != null)
                Array.Clear(data, 0, data.Length);
        }

        /// <summary>
        /// Returns the internal array itself, not a copy, so writes through it change the stored
        /// secret.
        /// </summary>
        public byte[] Data
        {
            get 
            { 
                return data; 
            }
        }

        public void SetDataFrom(byte[] source)
        {
            SetDataFrom(source, 0, (source == null) ? 0 : source.Length);
        }

        public void SetDataFrom(byte[] source, int offset, int length)
        {
            // A null source or a length below 1 clears the data and leaves Data null rather than
            // an empty array.
            if (source == null || length < 1) 
            {
                if (data != null)
                    Array.Clear(data, 0, data.Length);

                data = null;
                return;
            }

            if (offset < 0 || offset >= source.Length) 
                throw new ArgumentOutOfRangeException("offset", offset,
                                                      "offset must be a valid index for the source");

            // With a 10-byte source, offset 8 with length 3 would reach index 10, so it is
            // refused.
            if (offset + length > source.Length) 
                throw new ArgumentOutOfRangeException("length", length,
                                                      "length (in combination with offset) exceeds the range of valid indices for the source");

            // A buffer of the same length is reused and overwritten in place, so only a buffer
            // about to be dropped is zeroed.
            if (data != null && data.Length != length) 
                Array.Clear(data, 0, data.Length);
            
            if (data == null || data.Length != length)
                data = new byte[length];

            // Copied byte by byte into the owned array, so later changes to source do not affect
            // the stored data.
            for (int i = 0; i < length; i++)
                data[i] = source[offset + i];
        }
    }
}
