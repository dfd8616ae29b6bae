// The device plug-ins map the project generator's drive configuration, which names its components by their order-system
// numbers, onto the database's records.
using System.Collections.Generic;
using System.Linq;

namespace Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.Domain
{
    /// <summary>Finds the records of the drives database by their order-system numbers and tells whether a plug-in supports them.</summary>
    public static class OrderNumberLookups
    {
        public static Controller GetControllerBySapCacosId(this IControllerRepository repository, int sapCacosId)
        {
            return repository.GetRelatedControllers().FirstOrDefault(c => c.SapCacosId == sapCacosId);
        }

        /// <summary>Whether the controller is one of the repository's family.</summary>
        public static bool IsControllerSupported(this IControllerRepository repository, Controller controller)
        {
            return controller != null && repository.GetRelatedControllers().Any(c => c.Id == controller.Id);
        }

        /// <summary>The motor of the number that the controller drives (null if none).</summary>
        public static Motor GetMotorBySapCacosId(this IMotorRepository repository, Controller controller, int sapCacosId)
        {
            var motors = repository as MotorRepository;
            Motor motor = motors != null ? motors.Motors.FirstOrDefault(m => m.SapCacosId == sapCacosId) : null;
            return motor != null ? repository.GetMotorById(controller, motor.Id) : null;
        }

        public static bool IsMotorSupported(this IMotorRepository repository, Motor motor)
        {
            return motor != null;
        }

        /// <summary>The gear of the catalogue's gear data id.</summary>
        public static Gear GetGearByCacosId(this IMotorRepository repository, int gearDataId)
        {
            return repository.GetGearByDataId(gearDataId);
        }

        public static bool IsGearSupported(this IMotorRepository repository, Gear gear)
        {
            return gear != null;
        }

        public static Axis GetAxisBySapCacosId(this IAxisRepository repository, int sapCacosId)
        {
            var axes = repository as AxisRepository;
            return axes != null ? axes.Axes.FirstOrDefault(a => a.SapCacosId == sapCacosId) : null;
        }

        /// <summary>The axis of the id; released or not (includeUnreleased), the database holds one record per id.</summary>
        public static Axis GetAxisById(this IAxisRepository repository, int id, bool includeUnreleased)
        {
            return repository.GetAxisById(id);
        }

        public static bool IsAxisSupported(this IAxisRepository repository, Axis axis)
        {
            return axis != null;
        }

        /// <summary>The mounting kits (no connecting shafts) that fit the motor, the axis and the gear.</summary>
        public static List<MountingKit> GetCompatibleMountingKits(this IMountingKitRepository repository, Motor motor, Axis axis, Gear gear)
        {
            var kits = repository as MountingKitRepository;
            if (kits == null) return new List<MountingKit>();
            return kits.MountingKits.Where(k => !k.IsConnectionShaft
                                                && (k.MotorId == null || (motor != null && k.MotorId == motor.Id))
                                                && (k.AxisId == null || (axis != null && k.AxisId == axis.Id))
                                                && (k.GearId == null || gear == null || k.GearId == gear.Id)).ToList();
        }
    }
}
