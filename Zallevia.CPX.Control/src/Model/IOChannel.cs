using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Zallevia.CPX.IniParser;
using Zallevia.CPX.Control.Resources;

namespace Zallevia.CPX.Control.Model
{
    public delegate void IOChannelEventHandler(IOChannel channel);

    /// <summary>Thrown when a text cannot be taken as a channel or parameter value.</summary>
    public class InvalidValueException : Exception
    {
        public InvalidValueException(string message) : base(message) { }
    }

    /// <summary>
    /// One input or output channel of a module as the force, fail-safe and idle views edit it:
    /// a value of Size bits and whether that value is active.
    /// </summary>
    public class IOChannel
    {
        private ulong value;
        private bool isActive;

        public IOChannel(string name, int channelNumber, int size, IOChannelFormat format)
        {
            Name = name;
            ChannelNumber = channelNumber;
            Size = size;
            Format = format;
        }

        public string Name { get; private set; }
        public int ChannelNumber { get; private set; }
        /// <summary>Width in bits.</summary>
        public int Size { get; private set; }
        public IOChannelFormat Format { get; private set; }
        /// <summary>Error number of the channel diagnosis, 0 = none.</summary>
        public int Diagnosis { get; set; }

        public event IOChannelEventHandler ValueChanged;
        public event IOChannelEventHandler IsActiveChanged;

        public ulong MaxValue { get { return Size >= 64 ? ulong.MaxValue : (1UL << Size) - 1; } }

        public ulong Value
        {
            get { return value; }
            set
            {
                if (value > MaxValue)
                    throw new InvalidValueException(string.Format(CpxStrings._RangeInputError, 0, MaxValue));
                if (this.value == value) return;
                this.value = value;
                if (ValueChanged != null) ValueChanged(this);
            }
        }

        public bool IsActive
        {
            get { return isActive; }
            set
            {
                if (isActive == value) return;
                isActive = value;
                if (IsActiveChanged != null) IsActiveChanged(this);
            }
        }
    }

    /// <summary>Shows and reads channel values in the channel's ini format (decimal, hex, binary, signed).</summary>
    public class IOChannelFormat
    {
        public IOChannelFormat(CPXIniParamFormat format)
        {
            IniFormat = format;
        }

        public CPXIniParamFormat IniFormat { get; private set; }

        bool IsHex { get { return IniFormat == CPXIniParamFormat.CPX_FORMAT_HEX || IniFormat == CPXIniParamFormat.CPX_FORMAT_HEX_G; } }
        bool IsSigned { get { return IniFormat == CPXIniParamFormat.CPX_FORMAT_SIGNED || IniFormat == CPXIniParamFormat.CPX_FORMAT_SIGNED_G; } }

        public string GetDisplayText(IOChannel channel)
        {
            return GetEditText(channel);
        }

        public string GetEditText(IOChannel channel)
        {
            ulong v = channel.Value;
            if (IsHex) return "0x" + v.ToString("X");
            if (IniFormat == CPXIniParamFormat.CPX_FORMAT_BINARY) return Convert.ToString((long)v, 2);
            if (IsSigned && channel.Size < 64 && (v & (1UL << (channel.Size - 1))) != 0)
                return ((long)v - (1L << channel.Size)).ToString(CultureInfo.InvariantCulture);
            return v.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>Parses the text in the channel's format and stores it; throws InvalidValueException for bad text or range.</summary>
        public void SetEditText(IOChannel channel, string text)
        {
            text = (text ?? "").Trim();
            ulong v;
            try
            {
                if (IsHex)
                    v = Convert.ToUInt64(text.StartsWith("0x", StringComparison.OrdinalIgnoreCase) ? text.Substring(2) : text, 16);
                else if (IniFormat == CPXIniParamFormat.CPX_FORMAT_BINARY)
                    v = Convert.ToUInt64(text, 2);
                else if (IsSigned)
                {
                    long s = long.Parse(text, CultureInfo.InvariantCulture);
                    long min = -(1L << (channel.Size - 1)), max = (1L << (channel.Size - 1)) - 1;
                    if (s < min || s > max) throw new InvalidValueException(string.Format(CpxStrings._RangeInputError, min, max));
                    v = (ulong)s & channel.MaxValue;
                }
                else
                    v = ulong.Parse(text, CultureInfo.InvariantCulture);
            }
            catch (InvalidValueException) { throw; }
            catch (Exception)
            {
                throw new InvalidValueException(string.Format(CpxStrings._RangeInputError, 0, channel.MaxValue));
            }
            channel.Value = v;
        }
    }

    /// <summary>The channel lists of a module: forced inputs/outputs and the fail-safe and idle values of the outputs.</summary>
    public class ChannelSettings
    {
        public ChannelSettings()
        {
            ForceIChannels = new List<IOChannel>();
            ForceOChannels = new List<IOChannel>();
            IdleOChannels = new List<IOChannel>();
            FailSafeOChannels = new List<IOChannel>();
        }

        /// <summary>Builds channels for count x width inputs and outputs, named I0.. and O0..; format gives each channel's ini format.</summary>
        public ChannelSettings(CPXIniModuleChannel channel, Func<CPXIniModuleChannelType, int, IOChannelFormat> format) : this()
        {
            if (channel == null) return;
            for (int i = 0; i < channel.InputCount; i++)
                ForceIChannels.Add(new IOChannel("I" + i, i, channel.InputWidth, format(CPXIniModuleChannelType.Input, i)));
            for (int i = 0; i < channel.OutputCount; i++)
            {
                IOChannelFormat f = format(CPXIniModuleChannelType.Output, i);
                ForceOChannels.Add(new IOChannel("O" + i, i, channel.OutputWidth, f));
                IdleOChannels.Add(new IOChannel("O" + i, i, channel.OutputWidth, f));
                FailSafeOChannels.Add(new IOChannel("O" + i, i, channel.OutputWidth, f));
            }
            foreach (IOChannel c in ForceIChannels.Concat(ForceOChannels).Concat(IdleOChannels).Concat(FailSafeOChannels))
            {
                c.ValueChanged += OnChannelChanged;
                c.IsActiveChanged += OnChannelChanged;
            }
        }

        /// <summary>A value or active flag of one of the channels has changed.</summary>
        public event EventHandler ChannelSettingsChanged;

        private void OnChannelChanged(IOChannel channel)
        {
            if (ChannelSettingsChanged != null) ChannelSettingsChanged(this, EventArgs.Empty);
        }

        public List<IOChannel> ForceIChannels { get; private set; }
        public List<IOChannel> ForceOChannels { get; private set; }
        public List<IOChannel> IdleOChannels { get; private set; }
        public List<IOChannel> FailSafeOChannels { get; private set; }
    }
}
