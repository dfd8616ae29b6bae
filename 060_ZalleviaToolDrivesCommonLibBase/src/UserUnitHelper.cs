// The unit of a physical quantity that stands for a user unit (the data model's unit selection, 062; the compare
// dialog, 067). The user unit comes as an entry of the device's user-unit enum, whose index follows the UserUnit order
// (0 internal increments ... 6 metre, 7 inch).
using System.Linq;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces;

namespace Zallevia.Tool.Drives.CommonLibBase
{
    public static class UserUnitHelper
    {
        /// <summary>
        /// The unit of the quantity whose symbol names the user unit (a position quantity has one revolution unit for both
        /// revolution user units); the fallback when the quantity, the entry or such a unit is missing.
        /// </summary>
        public static PhysicalUnitDefinition UserUnitEnumToPhysicalUnitDefinition(IPhysicalQuantity physicalQuantity, EnumEntry userUnit,
            PhysicalUnitDefinition fallback = null)
        {
            if (physicalQuantity?.UnitDefinitions == null || userUnit == null)
                return fallback;
            var wanted = (UserUnit)userUnit.Index;
            var units = physicalQuantity.UnitDefinitions.ToList();
            var exact = units.FirstOrDefault(u => UserUnitConverter.TryGetUserUnitFromSymbol(u.XmlSymbol, out var unit) && unit == wanted);
            if (exact != null)
                return exact;
            var revolutions = new[] { UserUnit.USER_UNIT_ROUND_PS_PS2_PS3, UserUnit.USER_UNIT_ROUND_PM_PMS_PMS2 };
            if (revolutions.Contains(wanted))
            {
                var revolution = units.FirstOrDefault(u => UserUnitConverter.TryGetUserUnitFromSymbol(u.XmlSymbol, out var unit) && revolutions.Contains(unit));
                if (revolution != null)
                    return revolution;
            }
            return fallback;
        }
    }
}
