/*
 * Five component kinds, numbered 0 to 4 in declared order from Controller to Gear.
 */
namespace Zallevia.Tool.Drives.LogicBase.ContractServices.EngineeringData
{
    /// <summary>
    ///     Component type
    /// </summary>
    public enum ComponentType
    {
        Controller,
        Axis,
        MountingKit,
        Motor,
        Gear
    }
}
