/*
 * Lists the user unit choices as numbered values 0 to 8, with the last one marking an invalid
 * entry.
 */
namespace Zallevia.Commissioning.DataModel.EngpXml.Helpers
{
    public enum UserUnit
    {
        /// <summary>
        /// Each value is set explicitly, so reordering the members does not change their numbers.
        /// </summary>
        USER_UNIT_INCI_PS_PS2_PS3 = 0,
        USER_UNIT_INC_PS_PS2_PS3 = 1,
        USER_UNIT_ROUND_PS_PS2_PS3 = 2,
        USER_UNIT_ROUND_PM_PMS_PMS2 = 3,
        USER_UNIT_RAD_PS_PS2_PS3 = 4,
        USER_UNIT_DEGREE_PS_PS2_PS3 = 5,
        USER_UNIT_METER_PS_PS2_PS3 = 6,
        USER_UNIT_INCH_PS_PS2_PS3 = 7,
        USER_UNIT_INVALID_ENTRY = 8
    }
}
