namespace Zallevia.Scan.Communication
{
    /// <summary>
    /// A serial (COM) port of the local computer, as RS232InterfaceType lists them; a firmware handler that already has
    /// one needs no port chosen.
    /// </summary>
    public class RS232Interface : Interface
    {
        public RS232Interface(string portName, InterfaceType type)
            : base(portName, type)
        {
        }
    }
}
