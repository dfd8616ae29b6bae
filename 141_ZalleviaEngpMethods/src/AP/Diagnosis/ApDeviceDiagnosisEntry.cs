using System;
using System.Collections.Generic;

namespace Zallevia.Engp.Methods.AP.Diagnosis
{
    /// <summary>
    /// One diagnosis record from the frame. Flags and Arguments are filled only for frame version 1
    /// or higher; otherwise Flags stays 0 and Arguments is empty.
    /// </summary>
    public class ApDeviceDiagnosisEntry
    {
        /// <summary>
        ///     Gets the diagnosis Id
        /// </summary>
        public uint Id { get; internal set; }

        /// <summary>
        ///     Gets the diagnosis status
        /// </summary>
        public ApDiagnosisStatus Status { get; internal set; }

        /// <summary>
        ///     Gets the flags byte
        /// </summary>
        public byte Flags { get; internal set; }

        /// <summary>
        ///     Gets the list of arguments
        /// </summary>
        public IReadOnlyList<byte> Arguments { get; internal set; }

        /// <summary>
        ///     Gets a indicator if the diagnosis belongs to a  compact device or to a module
        /// </summary>
        public bool IsModuleDiagnostic { get; internal set; }

        /// <summary>
        ///     Gets the list of affected submodules
        /// </summary>
        public IReadOnlyList<ushort> SubModules { get; internal set; }

        /// <summary>
        ///     Gets the list of affected input channels
        /// </summary>
        public IReadOnlyList<ushort> InputChannels { get; internal set; }

        /// <summary>
        ///     Gets the list of affected output channels
        /// </summary>
        public IReadOnlyList<ushort> OutputChannels { get; internal set; }
    }
}
