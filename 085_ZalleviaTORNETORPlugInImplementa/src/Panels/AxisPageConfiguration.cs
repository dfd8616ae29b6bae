using Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.Domain;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Panels
{
    /// <summary>
    /// Page configuration fixed to axis 0, matching AxisPage.AxisIndex.
    /// </summary>
    public class AxisPageConfiguration : PageConfiguration
    {
        public AxisPageConfiguration(RepositoryFactory repositoryFactory)
            : base(repositoryFactory)
        {
            AxisIndex = 0;
        }

        public int AxisIndex { get; }

        /// <summary>Whether the controller drives two axes; the CMMX plug-ins have one axis (AxisIndex 0).</summary>
        public bool DoubleAxis { get; }
    }
}
