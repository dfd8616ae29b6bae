
/*
 * Declares an empty internal class with no members or behaviour.
 */
namespace Zallevia.Scan.ScanProtocols
{
    class ScanHandlerContainerCmdHandling
    {
    }
}
