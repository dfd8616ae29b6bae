/*
 * Wraps a two-byte vacuum process-data word as 16 bits and exposes five of them as read-only
 * flags. Values come in through FromByteArray or the explicit byte[] cast, and go back out through
 * ToBytes or the implicit cast.
 */
using System;
using System.Collections;
using Zallevia.Plugin.CPX_AP.Interfaces.Common;

namespace Zallevia.Plugin.CPX_AP.Logic.Communication.ProcessData
{
    public class VacuumValue
    {
        private const int BitLength = 16;
        private const int SuctionBit = 0;
        private const int EjectionBit = 1;
        /// <summary>
        /// BitArray numbers bits from the least significant bit of the first byte, so bit 8 is the
        /// lowest bit of the second byte.
        /// </summary>
        private const int TeachBit = 8;
        private const int TeachPoint1Bit = 13;
        private const int TeachPoint2Bit = 14;
        
        private readonly BitArray _bitArray;
        public static VacuumValue FromByteArray(byte[] bytes)
        {
            bytes = bytes ?? throw new ArgumentNullException(nameof(bytes));
            // Exactly two bytes are required so the array holds the 16 bits the indices above
            // address.
            if (bytes.Length != 2)
            {
                throw new ArgumentException("value must be a byte array of length 2", nameof(bytes));
            }

            return new VacuumValue(new BitArray(bytes));
        }

        public static explicit operator VacuumValue(byte[] b) => FromByteArray(b);
        
        public static implicit operator byte[](VacuumValue v) => v.ToBytes();

        private VacuumValue(BitArray bitArray)
        {
            _bitArray = bitArray;
        }

        /// <summary>
        /// Starts with all 16 bits clear, so every flag reads false.
        /// </summary>
        public VacuumValue()
        {
            _bitArray = new BitArray(BitLength);
        }

        public bool IsSucking => _bitArray.Get(SuctionBit);

        public bool IsEjecting => _bitArray.Get(EjectionBit);

        public bool IsTeaching => _bitArray.Get(TeachBit);
        
        public bool IsTeachPoint1 => _bitArray.Get(TeachPoint1Bit);
        
        public bool IsTeachPoint2 => _bitArray.Get(TeachPoint2Bit);

        public byte[] ToBytes() => _bitArray.ConvertToBytes();
    }
}
