namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Managers
{
    /// <summary>
    /// All kinds of changes to the plugin, which should have effect on other modules
    /// </summary>
    public enum ChangeType : int
    {
        /// <summary>
        /// Changing the type of an Axis
        /// </summary>
        AxisType = 0,

        /// <summary>
        /// Changing the size of an Axis
        /// </summary>
        AxisSize,

        /// <summary>
        /// Changing the feed constant
        /// </summary>
        FeedConstant,

        /// <summary>
        /// Changing the working stroke
        /// </summary>
        WorkingStroke,

        /// <summary>
        /// Changing the value indicating if the working stroke is unlimited
        /// </summary>
        IsUnlimited,

        /// <summary>
        /// Changing the type of the limit switches
        /// </summary>
        LimitSwitch,

        /// <summary>
        /// Changing the external gear
        /// </summary>
        ExternalGear,

        /// <summary>
        /// Changing the parallel gear
        /// </summary>
        ParallelGear
    };
}
