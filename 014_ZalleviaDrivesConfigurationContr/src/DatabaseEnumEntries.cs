// The database enum table entries the contract names (axes, clutches, the axis and mounting-kit wizards and the limit
// formulas use them).
namespace Zallevia.Drives.Configuration.Contract
{
    /// <summary>Force transfer principle of an axis (table entry; Id as in ForceTransferPrincipleEnum).</summary>
    public class ForceTransferPrinciple : DatabaseEnumEntry
    {
        public ForceTransferPrinciple(int id, string translationKey)
            : base(id, translationKey)
        {
        }
    }

    /// <summary>Guidance of an axis (table entry).</summary>
    public class Guidance : DatabaseEnumEntry
    {
        public Guidance(int id, string translationKey)
            : base(id, translationKey)
        {
        }
    }

    /// <summary>Type of a clutch (table entry; 2 is the clutch of a parallel kit, see the mounting-kit filters).</summary>
    public class ClutchType : DatabaseEnumEntry
    {
        public ClutchType(int id, string translationKey)
            : base(id, translationKey)
        {
        }
    }

    /// <summary>A motor joined to an axis by a clutch; Axis is null for a motor driven without an axis.</summary>
    public class DriveSystem
    {
        public IMotor Motor { get; set; }

        public IAxis Axis { get; set; }

        public IClutch Clutch { get; set; }
    }
}

namespace Zallevia.Drives.Configuration.Contract
{
    public abstract partial class DatabaseEnumEntry
    {
        /// <summary>Ids of the force transfer principle table the limit formulas (066) compare with.</summary>
        public enum ForceTransferPrincipleID
        {
            Unknown = 0,
            ToothBelt = 1,
            SpindleEnclosed = 2,
        }

        /// <summary>Ids of the motor type table (as MotorType) the limit formulas (066) compare with.</summary>
        public enum MotorType
        {
            Unknown = 0,
            Stepper = 1,
            Servo = 2,
        }
    }

    /// <summary>
    /// The mechanical types of an axis (IAxis.MechanicalType) that the filter time rules of the CMMT-AS logic compare
    /// the type with. The values are chosen because no file names them.
    /// </summary>
    public static class AxisMechanicalType
    {
        public const int LinearAxis = 1;
        public const int RotaryAxis = 2;
        public const int LinearAxisGantry = 3;
    }
}
