/*
 * Enumerates homing method numbers, and each member's value matches the number in its name,
 * including the negative ones. The values are sparse, so casting an arbitrary int can give a value
 * with no named member.
 */
namespace Zallevia.Tool.Drives.Interfaces.Configuration
{
    public enum HomingMethodEnum
    { 
        HOMINGMETHOD_MINUS_27 = -27,
        HOMINGMETHOD_MINUS_23 = -23,
        HOMINGMETHOD_MINUS_18 = -18,
        HOMINGMETHOD_MINUS_17 = -17,
        HOMINGMETHOD_MINUS_2 = -2,
        HOMINGMETHOD_MINUS_1 = -1,
        HOMINGMETHOD_1 = 1,
        HOMINGMETHOD_2 = 2,
        HOMINGMETHOD_7 = 7,
        HOMINGMETHOD_11 = 11,
        HOMINGMETHOD_17 = 17,
        HOMINGMETHOD_18 = 18,
        HOMINGMETHOD_23 = 23,
        HOMINGMETHOD_27 = 27,
        HOMINGMETHOD_33 = 33,
        HOMINGMETHOD_34 = 34,
        HOMINGMETHOD_37 = 37
    }
}
