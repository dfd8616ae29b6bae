using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Zallevia.CPX.IniParser;
using Zallevia.CPX.Control.Resources;

namespace Zallevia.CPX.Control
{
    /// <summary>
    /// One parameter of a module or of the system: its address (byte, bit, length) from the ini module,
    /// its description and text list from the ini parameter section, and the current value.
    /// </summary>
    public class ParameterInstance
    {
        private long value;
        private readonly long defaultValue;

        public ParameterInstance(CPXIniParameterCollection parameters, CPXIniParamAddress address, byte[] defaults)
            : this(parameters, address, defaults, 0)
        {
        }

        private ParameterInstance(CPXIniParameterCollection parameters, CPXIniParamAddress address, byte[] defaults, int depth)
        {
            IniParamAddress = address;
            IniParamDesc = parameters == null ? null : parameters.Get(address);
            if (IniParamDesc != null && IniParamDesc.TextNumber >= 0 && parameters.Texts != null)
                Text = parameters.Texts.FirstOrDefault(t => t.Id == IniParamDesc.TextNumber);

            SubParameters = new List<ParameterInstance>();
            // a group lists its members; a member naming the group itself is not followed again
            if (IniParamDesc != null && IniParamDesc.SubParameterAddresses != null && depth < 4)
                foreach (CPXIniParamAddress sub in IniParamDesc.SubParameterAddresses.Where(a => a.Number != address.Number))
                    SubParameters.Add(new ParameterInstance(parameters, sub, defaults, depth + 1));

            if (defaults != null && (address.StartByte * 8 + address.StartBit + address.Length) <= defaults.Length * 8)
                value = (long)ReadBits(defaults, address.StartByte, address.StartBit, address.Length);
            else if (IniParamDesc != null)
                value = IniParamDesc.Default;
            defaultValue = value;
        }

        public CPXIniParamAddress IniParamAddress { get; private set; }
        public CPXIniParameter IniParamDesc { get; private set; }
        public CPXIniParamText Text { get; private set; }
        public List<ParameterInstance> SubParameters { get; private set; }

        public string Name
        {
            get { return IniParamDesc != null ? IniParamDesc.Text.ToString() : "Parameter " + IniParamAddress.Number; }
        }

        public event EventHandler ValueChanged;

        public long Value
        {
            get { return value; }
            set
            {
                if (this.value == value) return;
                this.value = value;
                if (ValueChanged != null) ValueChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>Sets the value (and those of the group's members) back to the default it was made with.</summary>
        public void Reset()
        {
            Value = defaultValue;
            foreach (ParameterInstance p in SubParameters)
                p.Reset();
        }

        public long MinValue
        {
            get { return IniParamDesc != null && IniParamDesc.RangeType == CPXIniParamRangeType.ParameterBased ? IniParamDesc.RangeMin : 0; }
        }

        public long MaxValue
        {
            get
            {
                if (IniParamDesc != null && IniParamDesc.RangeType == CPXIniParamRangeType.ParameterBased) return IniParamDesc.RangeMax;
                return IniParamAddress.Length >= 63 ? long.MaxValue : (1L << IniParamAddress.Length) - 1;
            }
        }

        bool IsHex
        {
            get { return IniParamDesc != null && (IniParamDesc.Format == CPXIniParamFormat.CPX_FORMAT_HEX || IniParamDesc.Format == CPXIniParamFormat.CPX_FORMAT_HEX_G); }
        }

        /// <summary>Takes a text entry of the parameter's text list or a number within the range.</summary>
        public bool TryParse(string text, out string errorMessage)
        {
            errorMessage = null;
            text = (text ?? "").Trim();
            if (Text != null)
            {
                CPXIniParamTextEntry entry = Text.Items.FirstOrDefault(e => string.Equals(e.ToString(), text, StringComparison.OrdinalIgnoreCase));
                if (entry != null)
                {
                    Value = entry.Index;
                    return true;
                }
            }
            long v;
            bool ok = IsHex && text.StartsWith("0x", StringComparison.OrdinalIgnoreCase)
                ? long.TryParse(text.Substring(2), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out v)
                : long.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out v);
            if (!ok || v < MinValue || v > MaxValue || (Text != null && !Text.Items.Any(e => e.Index == v)))
            {
                errorMessage = string.Format(CpxStrings._RangeInputError, MinValue, MaxValue);
                return false;
            }
            Value = v;
            return true;
        }

        public override string ToString()
        {
            if (Text != null)
            {
                CPXIniParamTextEntry entry = Text.Items.FirstOrDefault(e => e.Index == value);
                if (entry != null) return entry.ToString();
            }
            return IsHex ? "0x" + value.ToString("X") : value.ToString(CultureInfo.InvariantCulture);
        }

        internal static ulong ReadBits(byte[] block, int startByte, int startBit, int length)
        {
            ulong v = 0;
            for (int i = 0; i < length; i++)
            {
                int pos = startByte * 8 + startBit + i;
                if ((block[pos / 8] & (1 << (pos % 8))) != 0) v |= 1UL << i;
            }
            return v;
        }

        internal static void WriteBits(byte[] block, int startByte, int startBit, int length, ulong v)
        {
            for (int i = 0; i < length; i++)
            {
                int pos = startByte * 8 + startBit + i;
                if ((v & (1UL << i)) != 0) block[pos / 8] |= (byte)(1 << (pos % 8));
                else block[pos / 8] &= (byte)~(1 << (pos % 8));
            }
        }
    }

    /// <summary>Parameters of one block (system or trace parameters); reports a change of any of them.</summary>
    public class ParameterList : List<ParameterInstance>
    {
        public event EventHandler ValueChanged;

        public ParameterList(IEnumerable<ParameterInstance> parameters) : base(parameters)
        {
            foreach (ParameterInstance p in this)
                p.ValueChanged += (s, e) => { if (ValueChanged != null) ValueChanged(s, e); };
        }

        /// <summary>The values packed at their byte/bit addresses into a block of at least 8 bytes.</summary>
        public byte[] GetMemoryBlock()
        {
            int size = Math.Max(8, this.Select(p => (p.IniParamAddress.StartByte * 8 + p.IniParamAddress.StartBit + p.IniParamAddress.Length + 7) / 8).DefaultIfEmpty(0).Max());
            byte[] block = new byte[size];
            foreach (ParameterInstance p in this)
                ParameterInstance.WriteBits(block, p.IniParamAddress.StartByte, p.IniParamAddress.StartBit, p.IniParamAddress.Length, (ulong)p.Value);
            return block;
        }

        /// <summary>Takes the values back from a block as GetMemoryBlock lays it out.</summary>
        public void SetMemoryBlock(byte[] block)
        {
            foreach (ParameterInstance p in this)
                if ((p.IniParamAddress.StartByte * 8 + p.IniParamAddress.StartBit + p.IniParamAddress.Length) <= block.Length * 8)
                    p.Value = (long)ParameterInstance.ReadBits(block, p.IniParamAddress.StartByte, p.IniParamAddress.StartBit, p.IniParamAddress.Length);
        }
    }
}
