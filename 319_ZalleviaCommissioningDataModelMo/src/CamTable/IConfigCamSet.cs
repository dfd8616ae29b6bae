namespace Zallevia.Commissioning.DataModel.Modules.Drives.Interfaces.CamTable
{
    /// <summary>
    /// A cam set of the cam table's configuration (the sets the user edits).
    /// </summary>
    // Declared nowhere in the checkout; written from ICamTable, which keeps these beside the active cam sets.
    public interface IConfigCamSet : ICamSet
    {
    }

    /// <summary>
    /// A cam set the drive has active.
    /// </summary>
    // Declared nowhere in the checkout; written from ICamTable, as IConfigCamSet.
    public interface IActiveCamSet : ICamSet
    {
    }
}
