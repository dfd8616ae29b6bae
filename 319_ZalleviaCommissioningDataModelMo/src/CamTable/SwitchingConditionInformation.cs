namespace Zallevia.Commissioning.DataModel.Modules.Drives.Interfaces.CamTable
{
    /// <summary>
    /// Indicates if the arrangement of parameters on the SwitchingCondition tab within CamSet config and active UI is focused on timing or position
    /// </summary>
    public enum SwitchingConditionInformation
    {
        /// <summary>
        /// Undefined switching condition information.
        /// </summary>
        None,

        /// <summary>
        /// The members after None combine on/off or time-controlled switching with a direction:
        /// both, positive or negative.
        /// </summary>
        OnOffBoth,

        OnOffPositive,

        OnOffNegative,

        OnTimeControlledBoth,

        OnTimeControlledPositive,

        OnTimeControlledNegative,

        OffTimeControlledBoth,

        OffTimeControlledPositive,

        OffTimeControlledNegative
    }
}
