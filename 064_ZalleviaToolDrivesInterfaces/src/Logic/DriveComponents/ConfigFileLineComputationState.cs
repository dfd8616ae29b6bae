/*
 * Status values for a config file line, numbered explicitly 0 to 4.
 */
namespace Zallevia.Tool.Drives.Interfaces.Logic.DriveComponents
{
    public enum ConfigFileLineComputationState
    {
        New = 0,
        InvalidAddress = 1,
        Applied = 2,
        Error = 3,
        Loading = 4
    }
}
