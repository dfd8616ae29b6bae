namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Panels.Controller.CAMEdit
{
    /// <summary>How a cam disc continues at its start and end (the drive's start and end function of a cam).</summary>
    public enum CamPointTypes
    {
        // The value is chosen here: no file names it. The cam continues from the position it ends at (added).
        ADD = 0
    }
}
