/*
 * Exposes the bits of a shared unsigned integer variable as named boolean properties. Each
 * property maps to a bit position in the private Bits enum and goes through GetBit or SetBit.
 * These read and write the wrapped variable's Value directly, so the adapter keeps no copy, and
 * any other holder of the same UIntVar sees each change at once. Bits with no property are kept by
 * SetBit but cleared by ResetAllBits.
 */
using System;
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Util
{
    public class ControlWordAdapter
    {
        /// <summary>
        /// Every property reads and writes this variable's Value in place; the adapter never caches
        /// it.
        /// </summary>
        private readonly UIntVar _controlWord;

        public ControlWordAdapter(UIntVar controlWord)
        {
            this._controlWord = controlWord;
        }

        public Boolean SwitchOn
        {
            get { return GetBit(Bits.SwitchOn); }
            set { SetBit(Bits.SwitchOn, value); }
        }

        public Boolean EnableVoltage
        {
            get { return GetBit(Bits.EnableVoltage); }
            set { SetBit(Bits.EnableVoltage, value); }
        }

        public Boolean QuickStop
        {
            get { return GetBit(Bits.QuickStop); }
            set { SetBit(Bits.QuickStop, value); }
        }

        public Boolean EnableOperation
        {
            get { return GetBit(Bits.EnableOperation); }
            set { SetBit(Bits.EnableOperation, value); }
        }

        public Boolean Start
        {
            get { return GetBit(Bits.Start); }
            set { SetBit(Bits.Start, value); }
        }

        public Boolean PowerStageOn
        {
            get { return GetBit(Bits.PowerStageOn); }
            set { SetBit(Bits.PowerStageOn, value); }
        }

        public Boolean FaultReset
        {
            get { return GetBit(Bits.FaultReset); }
            set { SetBit(Bits.FaultReset, value); }
        }

        public Boolean Stop
        {
            get { return GetBit(Bits.Stop); }
            set { SetBit(Bits.Stop, value); }
        }

        public Boolean Halt
        {
            get { return GetBit(Bits.Halt); }
            set { SetBit(Bits.Halt, value); }
        }

        public Boolean Clear
        {
            get { return GetBit(Bits.Clear); }
            set { SetBit(Bits.Clear, value); }
        }

		public Boolean Brake
		{
			get { return GetBit(Bits.Brake); }
			set { SetBit(Bits.Brake, value); }
		}

        #region Methods
        /// <summary>
        /// Clears only bits 4, 8 and 10, so the enable and voltage bits keep their state; each
        /// assignment is a separate read-modify-write of the variable.
        /// </summary>
        public void ResetMotionBits()
        {
            Start = false;
            Stop = false;
            Halt = false;
        }

        public void ResetAllBits()
        {
            // Zeroes the whole word at once, including bits 5, 9, 12, 13 and 15 and above, which
            // have no property here.
            _controlWord.Value = 0;
        }
        #endregion


        #region Helper
        /// <summary>
        /// Values are bit positions, not masks; SetBit and GetBit turn them into masks.
        /// </summary>
        private enum Bits
        {
            SwitchOn = 0,
            EnableVoltage = 1,
            QuickStop = 2,
            EnableOperation = 3,
            Start = 4,
            PowerStageOn = 6,
            FaultReset = 7,
            Stop = 8,
            Halt = 10,
            Clear = 11,
            Brake = 14
        };

        private void SetBit(Bits bitPosition, Boolean value)
        {
            // The mask is computed as a power of two, for example Halt at position 10 gives 1024
            // (0x400).
            uint bitVal = (uint)Math.Pow(2, (int)bitPosition);
            // Subtracting a single-bit mask from all ones equals its complement, for example
            // 0xFFFFFBFF for Halt.
            uint notVal = UInt32.MaxValue - bitVal;
            // Clearing the bit first makes the result independent of its previous state while all
            // other bits are kept.
            uint newVal = _controlWord.Value & notVal;
            if (value)
            {
                newVal = newVal | bitVal;
            }

            _controlWord.Value = newVal;
        }

        private Boolean GetBit(Bits bitPosition)
        {
            uint bitVal = (uint)Math.Pow(2, (int)bitPosition);

            // For example, with Value 0x9, SwitchOn (mask 1) reads true and Start (mask 16) reads
            // false.
            return ((_controlWord.Value & bitVal) != 0);
        }
        #endregion
    }
}
