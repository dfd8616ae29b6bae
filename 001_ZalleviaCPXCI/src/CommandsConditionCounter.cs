namespace Zallevia.CPX.CI
{
    /// <summary>
    /// Enthählt alle Klartext-Kommandos der Conditioncounter
    /// </summary>
    public static class CommandsConditionCounter
    {
        /// <summary>
        /// Gibt die Anzahl der aktiven Conditioncounter Module zurück
        /// </summary>
        /// <param name="c"></param>
        /// <param name="moduleNumber"></param>
        /// <param name="count"></param>
        /// <returns></returns>
        public static bool GetConditionCounterCount(this ICIConnection c, int moduleNumber, out int count)
        {
            count = 0;
            string result;
            // QC with the module number asks the device for the count; the reply must be a plain
            // decimal integer.
            if (!c.Send(string.Format("QC{0}", moduleNumber), out result))
                return false;

            return int.TryParse(result, out count);
        }

        /// <summary>
        /// Gibt den aktuelle Wert eines bestimmten Conditioncounter Kanals zurück
        /// </summary>
        /// <param name="c"></param>
        /// <param name="moduleNumber"></param>
        /// <param name="channelNumber"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public static bool GetConditionCounterChannelValue(this ICIConnection c, int moduleNumber, int channelNumber, out ulong value)
        {
            value = 0;
            string result;
            // Module and channel are joined with a dot; the reply may be a comma-separated
            // multi-word value.
            if (!c.Send(string.Format("QC{0}.{1}", moduleNumber, channelNumber), out result))
                return false;

            return CITools.TryParseValue(result, out value);
        }
    }
}
