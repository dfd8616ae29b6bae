/*
 * Pairs a 16-bit logic address with a 32-bit FFWP offset in a serializable struct whose values are
 * set only by the constructor.
 */
using System;

namespace Zallevia.Engp.Factory.Methods.FirmwareUpdate
{
    [Serializable]
    public struct FirmwareOffsetMapping
    {
        /// <summary>
        /// Chaining to this() zero-initialises the backing fields so the auto-properties may be
        /// assigned within the struct constructor.
        /// </summary>
        public FirmwareOffsetMapping(ushort logicAddress, uint ffwpOffset) : this()
        {
            LogicAddress = logicAddress;
            FFWPOffset = ffwpOffset;
        }

        #region public properties

        public ushort LogicAddress { get; private set; }

        public uint FFWPOffset { get; private set; }

        #endregion
    }
}
