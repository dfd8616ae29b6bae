using System.Collections.Generic;

namespace Zallevia.Plugin.CPX_AP.Interfaces.AssemblyView
{
    /// <summary>
    /// Describes one assembly: its name, type, size in bytes and the entries laid out inside it.
    /// </summary>
    public interface IAssemblyData
    {
        /// <summary>
        /// Gets the name of the assembly.
        /// </summary>
        /// <value>Name of assembly.</value>
        string AssemblyName { get; }

        /// <summary>
        /// Gets the type of the assembly.
        /// </summary>
        /// <value>Type of assembly.</value>
        AssemblyType Type { get; }

        /// <summary>
        /// Gets the size of one assembly in bytes.
        /// </summary>
        /// <value>Assembly size in bytes.</value>
        uint Size { get; }

        /// <summary>
        /// Entries place data by byte offset and bit length inside the assembly's size.
        /// </summary>
        IEnumerable<IAssemblyEntry> Entries { get; }
    }
}
