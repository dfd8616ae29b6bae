/*
 * Lists connector roles, each with a fixed numeric value from 0 through 8.
 */
namespace Zallevia.ProjectConverter.Import.Xml
{
    public enum ConnectorRole
    {
        Master = 0,
        Slave = 1,
        Bus = 2,
        Left = 3,
        Right = 4,
        Up = 5,
        Down = 6,
        In = 7,
        Out = 8
    }
}
