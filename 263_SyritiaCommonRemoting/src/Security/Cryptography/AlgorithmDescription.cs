/*
 * Describes a protection algorithm by its name, the data protection target it serves, and its
 * result, block and key sizes. Every value passes through a protected setter that validates it. An
 * instance built by the constructor therefore always has a non-null name, a target other than
 * None, and bit counts that are non-negative multiples of 8.
 */
using System;
using Syritia.CommonRemoting.Internal;

namespace Syritia.CommonRemoting.Security.Cryptography
{
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public class AlgorithmDescription
    {
        private string name;
        private DataProtectionTargets target;
        private int resultBits;
        private int blockSizeBytes;
        private int keyBits;

        /// <summary>
        /// The first invalid argument throws from its setter, checked in the order name, target,
        /// result bits, block size, key bits.
        /// </summary>
        public AlgorithmDescription(string name, DataProtectionTargets target, 
            int resultBits, int blockSizeBytes, int keyBits)
        {
            Name = name;
            Target = target;
            ResultBits = resultBits;
            BlockSizeBytes = blockSizeBytes;
            KeyBits = keyBits;
        }

        public string Name
        {
            get { return name; }
            protected set 
            {
                if (value == null) 
                    throw new ArgumentNullException("value");

                name = value;
            }
        }

        public DataProtectionTargets Target
          {
          get { return target; }
          protected set 
          {
            // None is refused because the absence of protection is expressed by a null
            // description, not by this value.
            if (value == DataProtectionTargets.None) 
              throw new ArgumentOutOfRangeException(
                "value", value,
                "The value None is not accepted. This is represented with the null value for the complete object.");

            target = value;
          }
        }

        public int ResultBits 
        {
            get { return resultBits; }
            protected set 
            {
                // Requiring a multiple of 8 keeps ResultBytes exact: 256 bits gives 32 bytes,
                // while 260 is refused.
                if (value < 0 || (value % 8) != 0)
                    throw new ArgumentOutOfRangeException("value", value, 
                                                          "must be a non negative multiple of 8");
                resultBits = value;
            }
        }

        public int ResultBytes 
        {
            get { return resultBits / 8; }
        }

        public int BlockSizeBytes 
        {
            get { return blockSizeBytes; }
            protected set 
            { 
                // Only negative sizes are refused; zero is allowed.
                if (value < 0 || value > int.MaxValue)
                    throw new ArgumentOutOfRangeException("value", value, 
                                                          "must not be negative");
                blockSizeBytes = value;
            }
        }

        public int KeyBits 
        {
            get { return keyBits; }
            protected set 
            {
                if (value < 0 || (value % 8) != 0)
                    throw new ArgumentOutOfRangeException("value", value, 
                                                          "must be a non negative multiple of 8");
        
                keyBits = value;
            }
        }

        public int KeyBytes 
        {
            // Exact because KeyBits is a multiple of 8; for example, 128 bits gives 16 bytes.
            get { return keyBits / 8; }
        }
    }
}
