using System.Collections.Generic;

namespace Zallevia.Scan.Communication
{
    /// <summary>
    /// A kind of communication interface a device can be reached over (Ethernet, RS232 ...).
    /// </summary>
    public abstract class InterfaceType
    {
        protected InterfaceType(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }

        /// <summary>
        /// True when the interface is a network one (the device is reached by its address).
        /// </summary>
        public abstract bool IsNetwork { get; }

        /// <summary>
        /// The interfaces of this kind the local computer has, found anew on every call.
        /// </summary>
        public abstract IList<Interface> LocalInterfaces { get; }

        public override string ToString()
        {
            return Name;
        }
    }
}
