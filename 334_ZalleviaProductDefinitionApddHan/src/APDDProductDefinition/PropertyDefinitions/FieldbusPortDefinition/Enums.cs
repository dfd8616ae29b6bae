/*
 * Two enums with explicit values. FieldbusType is backed by ushort, with 0 named Reserved, and
 * FieldbusRole is backed by byte. Because the values are fixed, casting a stored number back gives
 * the same member. A number that matches no member still casts without error.
 */
namespace Zallevia.ProductDefinition.ApddHandling.APDDProductDefinition.PropertyDefinitions.FieldbusPortDefinition
{
    public enum FieldbusType : ushort
    {
        Reserved = 0,
        PROFINET = 1,
        EtherNetIp = 2,
        EtherCAT = 3,
        PowerLink = 4,
        SercosIII = 5,
        PROFIBUS = 6,
        CANOpen = 7,
        DeviceNET = 8,
        CC_Link = 9,
        CC_IE = 10,
        Zallevia_CPX_CBUS = 11,
        CIP = 12,
        HART = 13,
        Interbus = 14,
        IOLink = 15,
        Modbus = 16,
        OPC = 17,
        OPC_UA = 18,
        AS_i = 19,
        I_Port = 20,
        AP = 21
    }

    public enum FieldbusRole : byte
    {
        Master = 0,
        Slave = 1,
        P2P = 2
    }
}
