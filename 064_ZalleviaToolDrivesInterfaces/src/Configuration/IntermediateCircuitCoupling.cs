/*
 * Two-state enum where No is 0 and Yes is 1, so the default value is No.
 */
namespace Zallevia.Tool.Drives.Interfaces.Configuration
{
    public enum IntermediateCircuitCoupling
    {
        No,
        Yes
    }
}
