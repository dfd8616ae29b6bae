// The database enum table entries the contract names (IAxis, IClutch, IDriveSystemRepository use them), the same as in
// Zallevia.Drives.Configuration.Contract (014), of which this contract is a copy.
namespace Zallevia.Commissioning.Modules.Drives.Configuration.Interfaces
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
