using Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.Domain;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Panels
{
    /// <summary>
    /// Configuration model for all axis pages.
    /// </summary>
    public class AxisPageConfiguration : PageConfiguration
    {
        /// <summary>
        /// Zero-based axis index.
        /// </summary>
        private int axisIndex;

        /// <summary>
        /// true if page has two axes.
        /// </summary>
        private bool doubleAxis;

        /// <summary>
        /// Initializes a new instance of the AxisPageConfiguration class.
        /// </summary>
        /// <param name="repositoryFactory">The database repository factory.</param>
        /// <param name="doubleAxis">true if the panel provides two axes.</param>
        public AxisPageConfiguration(RepositoryFactory repositoryFactory, bool doubleAxis)
            : base(repositoryFactory)
        {
            // The axis index always starts at zero; the setter is private, so only this class can
            // change it.
            AxisIndex = 0;
            // Double axis is fixed at construction; a page needing the other layout needs a new
            // configuration.
            DoubleAxis = doubleAxis;
        }

        /// <summary>
        /// Gets the axis index.
        /// </summary>
        public int AxisIndex
        {
            // Zero-based, so the first axis is 0 and a second axis on a double page would be 1.
            get { return axisIndex; }
            private set { axisIndex = value; }
        }

        /// <summary>
        /// Gets true if page has two axes.
        /// </summary>
        public bool DoubleAxis
        {
            get { return doubleAxis; }
            private set { doubleAxis = value; }
        }
    }
}
