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

        // The drawings the first setup of the drive configurator (063) chooses: an axis of no known type, and a spindle axis
        // driven at its nut or its flange, with the motor mounted in parallel or not
        // (the values after Rotative are chosen because no file names them)
        Undefined = Unknown,
        NutParallelMountFalse = Rotative + 1,
        NutParallelMountTrue = Rotative + 2,
        FlangeParallelMountFalse = Rotative + 3,
        FlangeParallelMountTrue = Rotative + 4,
    }
}
