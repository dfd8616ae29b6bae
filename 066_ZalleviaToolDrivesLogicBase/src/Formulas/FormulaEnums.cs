// The database and device-file values the limit formulas of the drives logic compare with. The mechanical type is the
// axis record's (4: tooth belt, as the closed-loop model names it); the data storage is the device file's storage id of
// the factory defaults.
namespace Zallevia.Tool.Drives.LogicBase.Formulas
{
    public enum MechanicalType
    {
        LinearToothBeltAxis = 4,
        LinearToothBeltAxisWith = LinearToothBeltAxis,
        SpindleAxis = 5,
        ToothedBeltAndPinion = 6,
    }

    public enum DataStorageType : uint
    {
        Volatile = 0,
        FactoryDefault = 1,
    }
}
