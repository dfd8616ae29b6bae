namespace Zallevia.CPX.CI
{
    /// <summary>
    /// Enthählt alle Klartext-Kommandos der Failsafe-Verwaltung
    /// </summary>
    public static class CommandsFailSafe
    {
        /// <summary>
        /// Gibt den globalen Failsafe Modus zurück
        /// </summary>
        /// <param name="c"></param>
        /// <param name="mode"></param>
        /// <returns></returns>
        public static bool GetFailSafeMode(this ICIConnection c, out CIFailSafeMode mode)
        {
            // Reset is only a default; it is meaningful only when true is returned.
            mode = CIFailSafeMode.Reset;
            string result;
            if (c.Send("FS", out result))
            {
                int i;
                if (int.TryParse(result, out i))
                {
                    // The integer is cast unchecked, so a value with no matching enum member still
                    // returns true.
                    mode = (CIFailSafeMode)i;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Setzt den globalen Failsafe Modus
        /// </summary>
        /// <param name="c"></param>
        /// <param name="mode"></param>
        /// <returns></returns>
        public static bool SetFailSafeMode(this ICIConnection c, CIFailSafeMode mode)
        {
            string result;
            if (!c.Send(string.Format("FS={0}", (int)mode), out result))
                return false;

            // Success needs both a completed send and an "OK" or empty reply.
            return CITools.CheckResult(result);
        }

        /// <summary>
        /// Löscht sämtliche in einem Failsafe-Zustand vergebenen Werte.
        /// </summary>
        /// <param name="c"></param>
        /// <returns></returns>
        public static bool ClearFailSafeModeValuesGlobal(this ICIConnection c)
        {
            string result;
            if (!c.Send("FSC", out result))
                return false;

            return CITools.CheckResult(result);
        }

        /// <summary>
        /// Löscht in einem Failsafe-Zustand vergebene Werte eines bestimmten Moduls.
        /// </summary>
        /// <param name="c"></param>
        /// <param name="moduleNumber"></param>
        /// <returns></returns>
        public static bool ClearFailSafeModeValuesModule(this ICIConnection c, int moduleNumber)
        {
            string result;
            if (!c.Send(string.Format("FSC{0}", moduleNumber), out result))
                return false;

            return CITools.CheckResult(result);
        }

        /// <summary>
        /// Setzt für das Einnehmen des Modus "Ansteuerung" einen Fehlerwert für den Failsafe-Zustand
        /// </summary>
        /// <param name="c"></param>
        /// <returns></returns>
        public static bool SetOutputChannelFailSafeModeValue(this ICIConnection c, int moduleNumber, int channelNumber, ulong value)
        {
            string result;
            // The value is sent as one decimal number, not split into 16-bit words as the force
            // setters do.
            if (!c.Send(string.Format("FS{0}.{1}={2}", moduleNumber, channelNumber, value), out result))
                return false;

            return CITools.CheckResult(result);
        }

        /// <summary>
        /// Zum deaktivieren des Fehlerwertes für den Failsafe-Zustand
        /// </summary>
        /// <param name="c"></param>
        /// <param name="moduleNumber"></param>
        /// <param name="channelNumber"></param>
        /// <returns></returns>
        public static bool SetOutputChannelFailSafeModeDisable(this ICIConnection c, int moduleNumber, int channelNumber)
        {
            string result;
            // "=d" turns the channel's fail-safe value off; reading it back then gives "x".
            if (!c.Send(string.Format("FS{0}.{1}=d", moduleNumber, channelNumber), out result))
                return false;

            return CITools.CheckResult(result);
        }

        /// <summary>
        /// Gibt den Fehlerwert für den Failsafe-Zustand eienen bestimmten Ausgangs zurück.
        /// </summary>
        /// <param name="c"></param>
        /// <param name="moduleNumber"></param>
        /// <param name="channelNumber"></param>
        /// <param name="value"></param>
        /// <param name="disabled"></param>
        /// <returns></returns>
        public static bool GetOutputChannelFailSafeModeValue(this ICIConnection c, int moduleNumber, int channelNumber, out ulong value, out bool disabled)
        {
            value = 0;
            disabled = false;
            string result;
            if (c.Send(string.Format("FS{0}.{1}", moduleNumber, channelNumber), out result))
            {
                // "x" marks a disabled value: true is returned with value left at 0.
                if (result == "x")
                {
                    // Assigns true to disabled and returns that same true.
                    return disabled = true;
                }
                return CITools.TryParseValue(result, out value);
            }
            return false;
        }
    }
}
