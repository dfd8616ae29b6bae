namespace Zallevia.Scan.Communication
{
    /// <summary>
    /// One local communication interface (a network adapter, a COM port).
    /// </summary>
    public class Interface
    {
        public Interface(string name, InterfaceType type)
        {
            Name = name;
            Type = type;
        }

        public string Name { get; private set; }

        public InterfaceType Type { get; private set; }

        public override string ToString()
        {
            return Name;
        }
    }
}
