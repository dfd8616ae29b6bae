/*
 * Extension methods on ICIConnection that read and change forcing: the "FE" prefix carries the
 * global mode and input channels, "FA" carries output channels. Each method builds one command
 * string, sends it with c.Send and either parses the reply or hands it to CITools.CheckResult,
 * which accepts only "OK" or an empty reply. Value setters encode the value with
 * CITools.UnParseValue as comma-separated 16-bit groups sized by the channel width. No state is
 * kept between calls.
 */
using System;

namespace Zallevia.CPX.CI
{
    /// <summary>
    /// Enthählt alle Klartext-Kommandos des Forcings
    /// </summary>
    public static class CommandsForce
    {
        /// <summary>
        /// Gibt den aktuellen Forcing Modus zurück
        /// </summary>
        /// <param name="c"></param>
        /// <param name="mode"></param>
        /// <returns></returns>
        public static bool GetForceMode(this ICIConnection c, out CIForceMode mode)
        {
            // This default stays in place when sending or parsing fails, so callers must check the
            // return value before using mode.
            mode = CIForceMode.disabled;
            string result;
            if (c.Send("FE", out result))
            {
                int i;
                // The reply must be a decimal integer; it is cast to CIForceMode without further
                // checks.
                if (int.TryParse(result, out i))
                {
                    mode = (CIForceMode)i;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Setzt den globalen Forcing Modus
        /// </summary>
        /// <param name="c"></param>
        /// <param name="mode"></param>
        /// <returns></returns>
        public static bool SetForceMode(this ICIConnection c, CIForceMode mode)
        {
            string result;
            // The mode goes out as its integer value, which is the same form GetForceMode parses
            // back.
            if (!c.Send(string.Format("FE={0}", (int)mode), out result))
                return false;

            return CITools.CheckResult(result);
        }


        /// <summary>
        /// Löscht sämtliche gesetzte Force-Werte.
        /// </summary>
        /// <param name="c"></param>
        /// <returns></returns>
        public static bool ClearForceValuesGlobal(this ICIConnection c)
        {
            string result;
            if (!c.Send("FEC", out result))
                return false;

            return CITools.CheckResult(result);
        }

        /// <summary>
        /// Löscht alle Force-Werte eines bestimmten Moduls.
        /// </summary>
        /// <param name="c"></param>
        /// <param name="moduleNumber"></param>
        /// <returns></returns>
        public static bool ClearForceValuesModule(this ICIConnection c, int moduleNumber)
        {
            string result;
            if (!c.Send(string.Format("FEC{0}", moduleNumber), out result))
                return false;

            return CITools.CheckResult(result);
        }

        public static bool SetInputChannelForceValue(this ICIConnection c, int moduleNumber, int channelNumber, int channelWidth, ulong value)
        {
            string result;
            // Example: value 0x12345 with width 32 is masked to 32 bits and split low group first
            // into "9029,1", so module 3, channel 0 sends "FE3.0=9029,1".
            string send = string.Format("FE{0}.{1}={2}", moduleNumber, channelNumber, CITools.UnParseValue(value, channelWidth));
            if (!c.Send(send, out result))
                return false;

            return CITools.CheckResult(result);
        }

        public static bool SetInputChannelForceDisable(this ICIConnection c, int moduleNumber, int channelNumber)
        {
            string result;
            // The "=d" value switches forcing off for this one input channel, as opposed to FEC,
            // which clears all channels.
            if (!c.Send(string.Format("FE{0}.{1}=d", moduleNumber, channelNumber), out result))
                return false;

            return CITools.CheckResult(result);
        }

        public static bool SetOutputChannelForceValue(this ICIConnection c, int moduleNumber, int channelNumber, int channelWidth, ulong value)
        {
            string result;
            // Same encoding as the input setter, but with the FA prefix; a width of 16 or less
            // sends a single group.
            if (!c.Send(string.Format("FA{0}.{1}={2}", moduleNumber, channelNumber, CITools.UnParseValue(value, channelWidth)), out result))
                return false;

            return CITools.CheckResult(result);
        }

        public static bool SetOutputChannelForceDisable(this ICIConnection c, int moduleNumber, int channelNumber)
        {
            string result;
            if (!c.Send(string.Format("FA{0}.{1}=d", moduleNumber, channelNumber), out result))
                return false;

            return CITools.CheckResult(result);
        }

        public static bool IsInputChannelForced(this ICIConnection c, int moduleNumber, int channelNumber)
        {
            string result;
            // A failed send or a null reply both report "not forced".
            if (!c.Send(string.Format("FE{0}.{1}", moduleNumber, channelNumber), out result) || result == null)
                return false;

            // Any reply other than "d", in either letter case, counts as forced, whatever value it
            // carries.
            return !result.Equals("d", StringComparison.OrdinalIgnoreCase);
        }

        public static bool IsOutputChannelForced(this ICIConnection c, int moduleNumber, int channelNumber)
        {
            string result;
            if (!c.Send(string.Format("FA{0}.{1}", moduleNumber, channelNumber), out result) || result == null)
                return false;

            // Uses the same rule as IsInputChannelForced, applied to the FA query for outputs.
            return !result.Equals("d", StringComparison.OrdinalIgnoreCase);
        }
    
    }
}
