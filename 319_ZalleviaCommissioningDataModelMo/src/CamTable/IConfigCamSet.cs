namespace Zallevia.Commissioning.DataModel.Modules.Drives.Interfaces.CamTable
{
    /// <summary>
    /// A cam set of the cam table's configuration (the sets the user edits).
    /// </summary>
    // ICamTable keeps these beside the active cam sets.
    public interface IConfigCamSet : ICamSet
    {
    }

    /// <summary>
    /// A cam set the drive has active.
    /// </summary>
    public interface IActiveCamSet : ICamSet
    {
    }
}
