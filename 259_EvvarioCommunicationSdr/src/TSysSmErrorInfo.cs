/*
 * Holds one error report (system state, error code, LED color and LED action) and copies it to and
 * from an Sdr stream field by field.
 */
namespace Evvario.Communication.Sdr
{
    public class TSysSmErrorInfo : ISdrElem
    {
        public TSysSmSystemState state;
        public int errCode;
        public TSysSmColor ledColor;
        public TSysSmLedState ledAction;
        public void Write(SdrWriter aWriter)
        {
            aWriter.WriteEnum(state);
            aWriter.WriteInt(errCode);
            aWriter.WriteEnum(ledColor);
            aWriter.WriteEnum(ledAction);
        }
        /// <summary>
        /// Fields are read in the same order Write emits them; reordering either method breaks
        /// decoding of SysSmGetLastError replies.
        /// </summary>
        public void Read(SdrReader aReader)
        {
            state = (TSysSmSystemState)aReader.ReadEnum(typeof(TSysSmSystemState));
            errCode = aReader.ReadInt();
            ledColor = (TSysSmColor)aReader.ReadEnum(typeof(TSysSmColor));
            ledAction = (TSysSmLedState)aReader.ReadEnum(typeof(TSysSmLedState));
        }
    }
    // TSysSmErrorInfo
}
