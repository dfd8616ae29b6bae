/*
 * Specialises the shared configured axis for CMMT-AS by giving the user unit enumeration entries
 * and physical unit definitions the base class works with. Rotary axes come in a minutes-based and
 * a seconds-based revolution unit. Linear axes come in meter and inch units. GetNewObject keeps
 * copies of this specialised type.
 */
using Zallevia.Drives.Configuration.Contract;
using static Zallevia.Tool.CmmtAs.CommonLib.Enumerations;
using Enumerations = Zallevia.Tool.CmmtAs.CommonLib.Enumerations;
using static Zallevia.Tool.CmmtAs.DeviceDescription.PhysicalQuantities;
using Zallevia.Tool.Drives.DriveConfiguration.ConfiguredParts;
using Zallevia.Tool.Drives.Interfaces.Configuration;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.CmmtAs.DriveConfiguration.ConfiguredParts
{
    public class CmmtAsConfiguredAxis : ConfiguredAxis
    {
        public CmmtAsConfiguredAxis(IAxis axis, IDriveComponentService service) : base(axis, service)
        {
        }

        /// <summary>
        /// Revolutions per minute, with per-millisecond and per-millisecond-squared derivatives, as
        /// distinct from the per-second family on the next entry.
        /// </summary>
        protected override EnumEntry RevolutionMinutesBasedEnumEntry => Enumerations.UserUnit.USER_UNIT_ROUND_PM_PMS_PMS2;

        protected override EnumEntry RevolutionSecondsBasedEnumEntry => Enumerations.UserUnit.USER_UNIT_ROUND_PS_PS2_PS3;

        protected override EnumEntry MeterEnumEntry => Enumerations.UserUnit.USER_UNIT_METER_PS_PS2_PS3;

        protected override EnumEntry InchEnumEntry => Enumerations.UserUnit.USER_UNIT_INCH_PS_PS2_PS3;

        protected override PhysicalUnitDefinition RevolutionUnitDefinition => Position.Revolution;

        protected override PhysicalUnitDefinition MeterUnitDefinition => Position.Meter;

        /// <summary>
        /// Builds a fresh instance from the same axis and service, so new objects keep these
        /// overrides instead of falling back to the base type.
        /// </summary>
        protected override ConfiguredAxis GetNewObject() => new CmmtAsConfiguredAxis(Axis, _service);
    }
}
