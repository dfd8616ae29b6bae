namespace Zallevia.Installer.Model
{
    /// <summary>
    /// The suite's state as the setup sees it, before (detect) and after (apply).
    /// Obsolete marks a setup that ends with a restart.
    /// </summary>
    public enum InstallState
    {
        Unknown,
        Absent,
        Present,
        Installed,
        Obsolete
    }

    /// <summary>
    /// What this setup does to the installed suite, from the versions.
    /// </summary>
    public enum ProcessState
    {
        Install,
        Upgrade,
        Repair,
        Downgrade
    }
}
