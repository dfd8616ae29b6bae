// The CMMO plug-ins read their controller, motor, axis, gear and mounting kit from these repositories, check drive
// systems and OMS systems, and the parameter file creation walks the axes of a family. The repositories answer from
// the drives database file (DrivesDatabase.xml beside this assembly) with the queries the callers' names say.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Xml.Serialization;
using Zallevia.TORNETOR.PlugInBase.Drives.ConfigurationWizard.Data;
using Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.Data.EnumData;

namespace Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.Data
{
    /// <summary>A ratio of two whole numbers (a gear ratio); a decimal value becomes the nearest ratio with denominator up to 10000.</summary>
    public class Fraction
    {
        public Fraction(long numerator, long denominator)
        {
            if (denominator == 0) throw new ArgumentException("The denominator of a fraction is not 0.", "denominator");
            Numerator = numerator;
            Denominator = denominator;
        }

        public Fraction(double value)
        {
            long denominator = 1;
            while (Math.Abs(value * denominator - Math.Round(value * denominator)) > 1e-9 && denominator < 10000) denominator *= 10;
            long numerator = (long)Math.Round(value * denominator);
            long divisor = Gcd(Math.Abs(numerator), denominator);
            Numerator = numerator / divisor;
            Denominator = denominator / divisor;
        }

        public long Numerator { get; private set; }

        public long Denominator { get; private set; }

        public double Value
        {
            get { return (double)Numerator / Denominator; }
        }

        public double ToDouble()
        {
            return Value;
        }

        public override string ToString()
        {
            return Numerator.ToString(CultureInfo.InvariantCulture) + "/" + Denominator.ToString(CultureInfo.InvariantCulture);
        }

        private static long Gcd(long a, long b)
        {
            while (b != 0)
            {
                long t = a % b;
                a = b;
                b = t;
            }
            return a == 0 ? 1 : a;
        }
    }
}

namespace Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.Data.EnumData
{
    /// <summary>How an axis turns the motor's rotation into motion (spindle, tooth belt, ...).</summary>
    public class ForceTransferPrinciple
    {
        public int Id { get; set; }
        public string TranslationKey { get; set; }
    }

    /// <summary>The guidance of an axis (how its slide is guided).</summary>
    public class Guidance
    {
        public int Id { get; set; }
        public string TranslationKey { get; set; }
    }
}

namespace Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.Domain
{
    /// <summary>The controllers of the database.</summary>
    public interface IControllerRepository
    {
        Controller GetControllerById(long id);

        /// <summary>The controller of the type code (name).</summary>
        Controller GetController(string typeCode);

        /// <summary>The drive systems the factory's controllers support.</summary>
        List<DriveSystem> GetSupportedDriveSystems();

        /// <summary>The controllers of the factory's family.</summary>
        List<Controller> GetRelatedControllers();

        /// <summary>The picture of the controller.</summary>
        System.Drawing.Image GetControllerImage(int id);
    }

    /// <summary>The motors and motor gears of the database.</summary>
    public interface IMotorRepository
    {
        /// <summary>The motor of the id that the controller drives (null if it drives none of that id).</summary>
        Motor GetMotorById(Controller controller, long id);

        Gear GetGearById(long id);

        /// <summary>The gear of the data id (the id a configuration stores).</summary>
        Gear GetGearByDataId(long dataId);

        /// <summary>The motor the drive systems put on the axis for the controller (null if none).</summary>
        Motor GetMotorByAxisId(Controller controller, long axisId);

        /// <summary>
        /// The motor of an identcode (an integrated drive's order code begins with its motor's type code): the motor the
        /// controller drives whose type code is the longest beginning of the identcode (null if none).
        /// </summary>
        Motor GetMotorByIdentcode(Controller controller, string identcode);
    }

    /// <summary>The axes of the database.</summary>
    public interface IAxisRepository
    {
        Axis GetAxisById(long id);
    }

    /// <summary>The motors of one drive system.</summary>
    public interface IEnhancedMotorRepository : IMotorRepository
    {
    }

    /// <summary>The axes of one drive system, narrowed down family, force transfer principle, size, guidance and extension.</summary>
    public interface IEnhancedAxisRepository : IAxisRepository
    {
        List<ForceTransferPrinciple> GetAxisForceTransferPrinciples(string family);

        List<int> GetAxisSizes(string family, int forceTransferPrincipleId);

        List<Guidance> GetAxisGuidances(string family, int forceTransferPrincipleId, int size);

        List<string> GetAxisExtensions(string family, int forceTransferPrincipleId, int size, int? guidanceId);

        List<Axis> GetAxes(string family, int forceTransferPrincipleId, int size, int? guidanceId, string extension);
    }

    /// <summary>The mounting kits (motor to axis) of the database.</summary>
    public interface IMountingKitRepository
    {
        MountingKit GetMountingKitById(long id);

        MountingKit GetDefaultMountingKit();

        /// <summary>The kit that joins the motor (with its gear) to the axis; the default kit where the database names none.</summary>
        MountingKit GetMountingKitForMotorAxisGearCombinationOrDefaultMountingKit(Motor motor, Axis axis, Gear gear);

        /// <summary>The connection shaft of the axis; the default kit where the database names none.</summary>
        MountingKit GetConnectionShaftOrDefaultMountingKitConnectionShaft(Axis axis);
    }

    /// <summary>The drive systems of the database.</summary>
    public interface IDriveSystemRepository
    {
        /// <summary>The drive system that holds the motor/axis pair (only released ones unless developer data is asked for).</summary>
        DriveSystem GetDriveSystemByMotorAndAxisId(long motorId, long axisId, bool includeUnreleased);
    }

    /// <summary>The OMS systems (controller, motor and axis sold as one unit) of the database.</summary>
    public interface IOmsSystemRepository
    {
        List<OmsSystem> GetSupportedOmsSystems();
    }

    /// <summary>What the developer mode allows.</summary>
    public interface IDeveloperModeRepository
    {
        /// <summary>Whether only released components are offered (always, unless the developer mode is on).</summary>
        bool ShowOnlyReleasedComponents { get; }

        /// <summary>Switches the developer mode on with its key; false (and off) for a key the database does not hold.</summary>
        bool EnableDeveloperMode(string key);
    }

    /// <summary>The repositories over the database's records.</summary>
    internal class Catalog : IControllerRepository, IEnhancedMotorRepository, IEnhancedAxisRepository, IMountingKitRepository,
                             IDriveSystemRepository, IOmsSystemRepository, IDeveloperModeRepository
    {
        private readonly DrivesDatabase database;
        private readonly string controllerPattern;
        private readonly int? driveSystemId;
        private bool developerMode;

        internal Catalog(DrivesDatabase database, string controllerPattern, int? driveSystemId)
        {
            this.database = database;
            this.controllerPattern = controllerPattern;
            this.driveSystemId = driveSystemId;
        }

        private static List<T> Of<T>(List<T> list)
        {
            return list ?? new List<T>();
        }

        /// <summary>Whether the type code fits the factory's controller pattern (SQL LIKE: % any text, _ one character).</summary>
        private bool MatchesPattern(string typeCode)
        {
            if (string.IsNullOrEmpty(controllerPattern)) return true;
            string regex = "^" + System.Text.RegularExpressions.Regex.Escape(controllerPattern).Replace("%", ".*").Replace("_", ".") + "$";
            return typeCode != null && System.Text.RegularExpressions.Regex.IsMatch(typeCode, regex, System.Text.RegularExpressions.RegexOptions.IgnoreCase);
        }

        public Controller GetControllerById(long id)
        {
            return Of(database.Controllers).FirstOrDefault(c => c.Id == id);
        }

        public Controller GetController(string typeCode)
        {
            return Of(database.Controllers).FirstOrDefault(c => string.Equals(c.TypeCode, typeCode, StringComparison.OrdinalIgnoreCase) || string.Equals(c.Name, typeCode, StringComparison.OrdinalIgnoreCase));
        }

        public List<Controller> GetRelatedControllers()
        {
            return Of(database.Controllers).Where(c => MatchesPattern(c.TypeCode)).ToList();
        }

        public System.Drawing.Image GetControllerImage(int id)
        {
            return Placeholder.Image();
        }

        public List<DriveSystem> GetSupportedDriveSystems()
        {
            var controllers = Of(database.Controllers).Where(c => MatchesPattern(c.TypeCode)).Select(c => c.Id).ToList();
            return Of(database.DriveSystems).Where(d => Of(d.ControllerIds).Any(controllers.Contains)).ToList();
        }

        public Motor GetMotorById(Controller controller, long id)
        {
            Motor motor = Of(database.Motors).FirstOrDefault(m => m.Id == id);
            if (motor == null || controller == null) return motor;
            return motor.ControllerIds == null || motor.ControllerIds.Count == 0 || motor.ControllerIds.Contains(controller.Id) ? motor : null;
        }

        public Gear GetGearById(long id)
        {
            return Of(database.Gears).FirstOrDefault(g => g.Id == id);
        }

        public Gear GetGearByDataId(long dataId)
        {
            return Of(database.Gears).FirstOrDefault(g => g.DataId == dataId);
        }

        public Motor GetMotorByAxisId(Controller controller, long axisId)
        {
            foreach (DriveSystemCombination combination in Combinations())
            {
                if (combination.AxisId != axisId) continue;
                Motor motor = GetMotorById(controller, combination.MotorId);
                if (motor != null) return motor;
            }
            return null;
        }

        public Motor GetMotorByIdentcode(Controller controller, string identcode)
        {
            if (string.IsNullOrEmpty(identcode)) return null;
            return Of(database.Motors)
                .Where(m => !string.IsNullOrEmpty(m.TypeCode) && identcode.StartsWith(m.TypeCode, StringComparison.OrdinalIgnoreCase))
                .OrderByDescending(m => m.TypeCode.Length)
                .Select(m => GetMotorById(controller, m.Id))
                .FirstOrDefault(m => m != null);
        }

        private IEnumerable<DriveSystemCombination> Combinations()
        {
            return Of(database.DriveSystems).Where(d => driveSystemId == null || d.Id == driveSystemId).SelectMany(d => Of(d.Combinations));
        }

        public Axis GetAxisById(long id)
        {
            return Of(database.Axes).FirstOrDefault(a => a.Id == id);
        }

        private IEnumerable<Axis> AxesOf(string family)
        {
            var inSystem = new HashSet<int>(Combinations().Select(c => c.AxisId));
            return Of(database.Axes).Where(a => string.Equals(a.Family, family, StringComparison.OrdinalIgnoreCase) && (driveSystemId == null || inSystem.Contains(a.Id)));
        }

        public List<ForceTransferPrinciple> GetAxisForceTransferPrinciples(string family)
        {
            var ids = AxesOf(family).Select(a => a.ForceTransferPrincipleID).Distinct().ToList();
            return Of(database.ForceTransferPrinciples).Where(f => ids.Contains(f.Id)).ToList();
        }

        public List<int> GetAxisSizes(string family, int forceTransferPrincipleId)
        {
            return AxesOf(family).Where(a => a.ForceTransferPrincipleID == forceTransferPrincipleId && a.Size.HasValue)
                                 .Select(a => a.Size.Value).Distinct().OrderBy(s => s).ToList();
        }

        public List<Guidance> GetAxisGuidances(string family, int forceTransferPrincipleId, int size)
        {
            var ids = AxesOf(family).Where(a => a.ForceTransferPrincipleID == forceTransferPrincipleId && a.Size == size)
                                    .Select(a => a.GuidanceID).Distinct().ToList();
            return Of(database.Guidances).Where(g => ids.Contains(g.Id)).ToList();
        }

        private IEnumerable<Axis> Axes(string family, int forceTransferPrincipleId, int size, int? guidanceId)
        {
            return AxesOf(family).Where(a => a.ForceTransferPrincipleID == forceTransferPrincipleId && a.Size == size && (guidanceId == null || a.GuidanceID == guidanceId));
        }

        public List<string> GetAxisExtensions(string family, int forceTransferPrincipleId, int size, int? guidanceId)
        {
            return Axes(family, forceTransferPrincipleId, size, guidanceId).Select(a => a.Extension ?? string.Empty).Distinct().ToList();
        }

        public List<Axis> GetAxes(string family, int forceTransferPrincipleId, int size, int? guidanceId, string extension)
        {
            return Axes(family, forceTransferPrincipleId, size, guidanceId).Where(a => (a.Extension ?? string.Empty) == (extension ?? string.Empty)).ToList();
        }

        public MountingKit GetMountingKitById(long id)
        {
            return Of(database.MountingKits).FirstOrDefault(k => k.Id == id);
        }

        public MountingKit GetDefaultMountingKit()
        {
            return Of(database.MountingKits).FirstOrDefault(k => k.IsDefault);
        }

        public MountingKit GetMountingKitForMotorAxisGearCombinationOrDefaultMountingKit(Motor motor, Axis axis, Gear gear)
        {
            MountingKit kit = Of(database.MountingKits).FirstOrDefault(k => !k.IsConnectionShaft && motor != null && axis != null
                                                                             && k.MotorId == motor.Id && k.AxisId == axis.Id
                                                                             && (k.GearId == null || (gear != null && k.GearId == gear.Id)));
            return kit ?? GetDefaultMountingKit();
        }

        public MountingKit GetConnectionShaftOrDefaultMountingKitConnectionShaft(Axis axis)
        {
            MountingKit kit = Of(database.MountingKits).FirstOrDefault(k => k.IsConnectionShaft && axis != null && k.AxisId == axis.Id);
            return kit ?? GetDefaultMountingKit();
        }

        public DriveSystem GetDriveSystemByMotorAndAxisId(long motorId, long axisId, bool includeUnreleased)
        {
            return Of(database.DriveSystems).FirstOrDefault(d => (includeUnreleased || d.Released) && Of(d.Combinations).Any(c => c.MotorId == motorId && c.AxisId == axisId));
        }

        public List<OmsSystem> GetSupportedOmsSystems()
        {
            var controllers = Of(database.Controllers).Where(c => MatchesPattern(c.TypeCode)).Select(c => (int?)c.Id).ToList();
            return Of(database.OmsSystems).Where(o => o.ControllerIdentificationId == null || controllers.Contains(o.ControllerIdentificationId)).ToList();
        }

        public bool ShowOnlyReleasedComponents
        {
            get { return !developerMode; }
        }

        public bool EnableDeveloperMode(string key)
        {
            developerMode = !string.IsNullOrEmpty(database.DeveloperModeKey) && key == database.DeveloperModeKey;
            return developerMode;
        }
    }

    /// <summary>A motor/axis pair of a drive system.</summary>
    public class DriveSystemCombination
    {
        [XmlAttribute]
        public int MotorId { get; set; }

        [XmlAttribute]
        public int AxisId { get; set; }
    }
}
