/*
 * Reads a state word held in a UIntVar bit by bit: each bool property passes one position from the
 * private Bits enum to GetBit, which masks the variable's current value on every access, so the
 * properties follow later changes to the word. The only write is ResetMotionComplete, which clears
 * TargetReached through SetBit and writes the whole word back. Positions 9, 11, 13 and 16 to 22
 * have no property.
 */
using System;
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Util
{
    /// <summary>
    /// Helper class being able to disassemble the state word.
    /// </summary>
    public class StateWordAdapter
    {
        /// <summary>
        /// Values are bit positions counted from the least significant bit, not masks; GetBit and
        /// SetBit turn them into masks.
        /// </summary>
        private enum Bits
        {
            ReadyToSwitchOn = 0,
            SwitchedOn = 1,
            OperationEnabled = 2,
            Fault = 3,
            VoltageEnabled = 4,
            QuickStop = 5,
            SwitchOnDisabled = 6,
            Warning = 7,
            Moving = 8,
            TargetReached = 10,
            SetpointAcknowledge = 12,
            HardwareOperational = 14,
            Referenced = 15,
            Halt = 23,
        }

        private readonly UIntVar _stateWord;

        public StateWordAdapter(UIntVar stateWord)
        {
            _stateWord = stateWord;
        }

        public bool ReadyToSwitchOn
        {
            get { return GetBit(Bits.ReadyToSwitchOn); }
        }

        public bool SwitchedOn
        {
            get { return GetBit(Bits.SwitchedOn); }
        }

        public bool OperationEnabled
        {
            get { return GetBit(Bits.OperationEnabled); }
        }

        public bool Fault
        {
            get { return GetBit(Bits.Fault); }
        }

        public bool VoltageEnabled
        {
            get { return GetBit(Bits.VoltageEnabled); }
        }

        public bool QuickStop
        {
            get { return GetBit(Bits.QuickStop); }
        }

        public bool SwitchOnDisabled
        {
            get { return GetBit(Bits.SwitchOnDisabled); }
        }

        public bool Warning
        {
            get { return GetBit(Bits.Warning); }
        }

        public bool Moving
        {
            get { return GetBit(Bits.Moving); }
        }

        public bool TargetReached
        {
            get { return GetBit(Bits.TargetReached); }
        }

        public bool SetpointAcknowledge
        {
            get { return GetBit(Bits.SetpointAcknowledge); }
        }

        public bool HardwareOperational
        {
            get { return GetBit(Bits.HardwareOperational); }
        }

        public bool Referenced
        {
            get { return GetBit(Bits.Referenced); }
        }

        public bool Halt
        {
            get { return GetBit(Bits.Halt); }
        }

        private void SetBit(Bits bitPosition, bool value)
        {
            // Math.Pow returns a double that is cast back to uint as the mask, e.g. TargetReached
            // at 10 gives 1024 (0x400).
            var bitValue = (uint)Math.Pow(2, (int)bitPosition);
            // Subtracting from uint.MaxValue gives the mask's complement: every bit set except the
            // target, e.g. 0xFFFFFBFF for bit 10.
            var inverseBitValue = uint.MaxValue - bitValue;

            // Clearing the bit first and then setting it only when value is true keeps all other
            // bits, e.g. 0x0405 with TargetReached false becomes 0x0005.
            var newValue = _stateWord.Value & inverseBitValue;
            if (value)
            {
                newValue |= bitValue;
            }
            _stateWord.Value = newValue;
        }

        private bool GetBit(Bits bitPosition)
        {
            var bitValue = (uint)Math.Pow(2, (int)bitPosition);
            // Any nonzero result means the bit is set, e.g. Halt at 23 tests mask 0x800000.
            return (_stateWord.Value & bitValue) != 0;
        }

        public void ResetMotionComplete()
        {
            this.SetBit(Bits.TargetReached, false);
        }
    }
}
