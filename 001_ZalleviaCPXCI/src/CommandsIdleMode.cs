namespace Zallevia.CPX.CI
{
    /// <summary>
    /// Enthählt alle Klartext-Kommandos der Idlemode-Verwaltung
    /// </summary>
    public static class CommandsIdleMode
    {
        /// <summary>
        /// Gibt den globalen Idlemode Modus zurück
        /// </summary>
        /// <param name="c"></param>
        /// <param name="mode"></param>
        /// <returns></returns>
        public static bool GetIdleMode(this ICIConnection c, out CIIdleMode mode)
        {
            // Reset is only a default; it is meaningful only when true is returned.
            mode = CIIdleMode.Reset;
            string result;
            if (c.Send("FI", out result))
            {
                int i;
                if (int.TryParse(result, out i))
                {
                    // The integer is cast unchecked, so an unknown mode still returns true.
                    mode = (CIIdleMode)i;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Setzt den globalen Idlemode Modus
        /// </summary>
        /// <param name="c"></param>
        /// <param name="mode"></param>
        /// <returns></returns>
        public static bool SetIdleMode(this ICIConnection c, CIIdleMode mode)
        {
            string result;
            if (!c.Send(string.Format("FI={0}", (int)mode), out result))
                return false;

            return CITools.CheckResult(result);
        }

        /// <summary>
        /// Löscht sämtliche in einem Idlemode-Zustand vergebenen Werte.
        /// </summary>
        /// <param name="c"></param>
        /// <returns></returns>
        public static bool ClearIdleModeValuesGlobal(this ICIConnection c)
        {
            string result;
            if (!c.Send("FIC", out result))
                return false;

            return CITools.CheckResult(result);
        }

        /// <summary>
        /// Löscht in einem Idlemode-Zustand vergebene Werte eines bestimmten Moduls.
        /// </summary>
        /// <param name="c"></param>
        /// <param name="moduleNumber"></param>
        /// <returns></returns>
        public static bool ClearIdleModeValuesModule(this ICIConnection c, int moduleNumber)
        {
            string result;
            if (!c.Send(string.Format("FIC{0}", moduleNumber), out result))
                return false;

            return CITools.CheckResult(result);
        }

        /// <summary>
        /// Setzt für das Einnehmen des Modus "Ansteuerung" einen Fehlerwert für den Idlemode-Zustand
        /// </summary>
        /// <param name="c"></param>
        /// <returns></returns>
        public static bool SetOutputChannelIdleModeValue(this ICIConnection c, int moduleNumber, int channelNumber, ulong value)
        {
            string result;
            // The value is sent as one decimal number, not split into 16-bit words.
            if (!c.Send(string.Format("FI{0}.{1}={2}", moduleNumber, channelNumber, value), out result))
                return false;

            return CITools.CheckResult(result);
        }

        /// <summary>
        /// Zum deaktivieren des Fehlerwertes für den Idlemode-Zustand
        /// </summary>
        /// <param name="c"></param>
        /// <param name="moduleNumber"></param>
        /// <param name="channelNumber"></param>
        /// <returns></returns>
        public static bool SetOutputChannelIdleModeDisable(this ICIConnection c, int moduleNumber, int channelNumber)
        {
            string result;
            // "=d" turns the channel's idle value off; reading it back then gives "x".
            if (!c.Send(string.Format("FI{0}.{1}=d", moduleNumber, channelNumber), out result))
                return false;

            return CITools.CheckResult(result);
        }

        /// <summary>
        /// Gibt den Fehlerwert für den Idlemode-Zustand eines bestimmetn Ausgangs zurück.
        /// </summary>
        /// <param name="c"></param>
        /// <param name="moduleNumber"></param>
        /// <param name="channelNumber"></param>
        /// <param name="value"></param>
        /// <param name="disabled"></param>
        /// <returns></returns>
        public static bool GetOutputChannelIdleModeValue(this ICIConnection c, int moduleNumber, int channelNumber, out ulong value, out bool disabled)
        {
            value = 0;
            disabled = false;
            string result;
            if (c.Send(string.Format("FI{0}.{1}", moduleNumber, channelNumber), out result))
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
