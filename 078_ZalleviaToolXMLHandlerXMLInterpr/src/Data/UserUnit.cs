namespace Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data
{
    /// <summary>
    /// Position units for configuration. Members rely on their implicit order for their numeric
    /// values, so inserting or reordering entries changes stored numbers; USER_UNIT_INVALID_ENTRY
    /// stays last.
    /// </summary>
    public enum UserUnit
    {
        USER_UNIT_INCI_PS_PS2_PS3,
        USER_UNIT_INC_PS_PS2_PS3,
        USER_UNIT_ROUND_PS_PS2_PS3,
        USER_UNIT_ROUND_PM_PMS_PMS2,
        USER_UNIT_RAD_PS_PS2_PS3,
        USER_UNIT_DEGREE_PS_PS2_PS3,
        USER_UNIT_METER_PS_PS2_PS3,
        USER_UNIT_INCH_PS_PS2_PS3,
        USER_UNIT_INVALID_ENTRY,
        // Names the limit formulas of the drives logic (066) convert between: metres, radians and revolutions per minute (and their derivatives)
        u_m_per_s2 = USER_UNIT_METER_PS_PS2_PS3,
        LINEAR_VELOCITY = USER_UNIT_METER_PS_PS2_PS3,
        u_rad_per_s2 = USER_UNIT_RAD_PS_PS2_PS3,
        ANGULAR_VELOCITY = USER_UNIT_RAD_PS_PS2_PS3,
        u_per_min_per_s = USER_UNIT_ROUND_PM_PMS_PMS2,
        ROTATION_SPEED = USER_UNIT_ROUND_PM_PMS_PMS2,
    }
}
