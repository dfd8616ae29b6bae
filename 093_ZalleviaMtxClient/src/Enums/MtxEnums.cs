/*
 * Defines the request kinds, data types, units and access rights for device objects; MtxObject
 * stores a DataTypes, UnitTypes and AccessTypes value, and its parameterless constructor sets them
 * to Undefined and ST_U_NONE.
 */
namespace Zallevia.MtxClient.Enums
{
    public enum CommunicationTypes
    {
        Undefined = 0,
        ReadValue,
        WriteValue,
        ReadMinimum,
        ReadMaximum,
        ReadActualValue
    }

    public enum DataTypes
    {
        Undefined = 0,
        Int8,
        Int16,
        Int32,
        Int64,
        UInt8,
        UInt16,
        UInt32,
        StringType
    }

    public enum UnitTypes
    {
        ST_U_NONE = 0,
        ST_U_CURR = 1,
        ST_U_ACCEL = 2,
        ST_U_SPEED = 3,
        ST_U_POS = 4,
        ST_U_POS_HIGH = 5,
        ST_U_POS_LOW = 6,
        ST_U_POS32 = 7,
        ST_U_TORQUE = 8,
        ST_U_VOLT = 9,
        ST_U_POWER = 10,
        ST_U_AMPL = 11,
        ST_U_TIME = 12,
        ST_U_TEMP = 13,
        ST_U_PERC = 14,
        ST_U_RESIST = 15,
        ST_U_ROTOR_ANGLE = 16,
        ST_U_TORQ_CHANGE = 17,
        ST_U_FREQ = 18
    }

    public enum AccessTypes
    {
        Undefined = 0,
        ReadOnly = 1,
        WriteOnly = 2,
        /// <summary>
        /// Numerically, 3 is ReadOnly (1) OR WriteOnly (2), though the enum is not marked as flags.
        /// </summary>
        ReadWrite = 3
    }
}
