namespace Zallevia.InteractiveGraphics.RotationPolarity
{
    /// <summary>
    /// Unknown comes first, so a default value means the axis type was not identified.
    /// </summary>
    public enum RotationPolarityType
    {
        /// <summary>
        /// Type of the axis could not be identified.
        /// </summary>
        Unknown,

        /// <summary>
        /// Identified, that its a type of toothbelt.
        /// </summary>
        ToothBelt,

        /// <summary>
        /// Spindle and ParallelMountSpindle are separate members, so each can set its own direction
        /// of rotation.
        /// </summary>
        Spindle,

        ParallelMountSpindle,

        /// <summary>
        /// <para>Identified, that its a type of rotary table.</para>
        /// </summary>
        Rotative,
    }
}
