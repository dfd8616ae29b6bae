using Zallevia.Drives.Configuration.Contract;
using Zallevia.Tool.CmmtAs.CommonLib.Enumerations;
using Zallevia.Tool.CmmtAs.CommonLib.PhysicalQuantities;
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

        protected override EnumEntry RevolutionMinutesBasedEnumEntry => UserUnit.USER_UNIT_ROUND_PM_PMS_PMS2;

        protected override EnumEntry RevolutionSecondsBasedEnumEntry => UserUnit.USER_UNIT_ROUND_PS_PS2_PS3;

        protected override EnumEntry MeterEnumEntry => UserUnit.USER_UNIT_METER_PS_PS2_PS3;

        protected override EnumEntry InchEnumEntry => UserUnit.USER_UNIT_INCH_PS_PS2_PS3;

        protected override PhysicalUnitDefinition RevolutionUnitDefinition => Position.Revolution;

        protected override PhysicalUnitDefinition MeterUnitDefinition => Position.Meter;

        protected override ConfiguredAxis GetNewObject() => new CmmtAsConfiguredAxis(Axis, _service);
    }
}
