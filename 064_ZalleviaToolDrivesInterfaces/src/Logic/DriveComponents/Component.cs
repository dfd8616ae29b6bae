/*
 * Holds the string keys for the drive component slots, including three gears. Each constant's
 * value equals its own name.
 */
namespace Zallevia.Tool.Drives.Interfaces.Logic.DriveComponents
{
    public static class Component
    {
        public const string ServoDrive = "ServoDrive";
        public const string Motor = "Motor";
        public const string Axis = "Axis";
        public const string MountingKit = "MountingKit";
        public const string Gear1 = "Gear1";
        public const string Gear2 = "Gear2";
        public const string Gear3 = "Gear3";
        public const string ConnectionShaft = "ConnectionShaft";
    }
}
