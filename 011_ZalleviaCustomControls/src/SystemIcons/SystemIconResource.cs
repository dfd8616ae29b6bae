namespace Zallevia.CustomControls.SystemIcons
{
    /// <summary>
    /// Texts of the controls' icons and hints.
    /// </summary>
    public static class SystemIconResource
    {
        public static string AdditionalInformation => "Additional information";

        public static string SearchForMoreOptions => "Searching for more options";

        public static string CancelButtonText => "Cancel";

        public static string ValidatorManualTriggerText => "Start validation";

        public static string ValidatorManualTriggerActive => "Validation running";
    }
}
