using System.Text.RegularExpressions;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Panels
{

    /// <summary>
    /// An axis layout page.
    /// </summary>
    public class AxisPage : CmmpAsMainPage
    {
        /// <summary>
        /// Configuration for this page.
        /// </summary>
        private AxisPageConfiguration pageConfiguration;

        /// <summary>
        /// A regular expression that identifies parameters from axis1 and replaces them to axis0 parameters.
        /// </summary>
        private readonly Regex pasteReplaceRegex = new Regex("^Cmmx\\.Axis\\.Item(?<axisIndex>[0,1])\\.(?<parameter>.+)", RegexOptions.ExplicitCapture | RegexOptions.Compiled | RegexOptions.Singleline);

        /// <summary>
        /// Default construction for the xml-serializer.
        /// </summary>
        public AxisPage()
        {
        }

        /// <summary>
        /// Constructs an instance of <see cref="AxisPage"/>.
        /// </summary>
        /// <param name="configuration">The configuration for the page.</param>
        public AxisPage(AxisPageConfiguration configuration)
        {
            // The configuration is set only here; the parameterless constructor leaves it null
            // until something else supplies it.
            PageConfiguration = configuration;
        }

        /// <summary>
        /// Gets the configuration for this page.
        /// </summary>
        protected AxisPageConfiguration PageConfiguration
        {
            // Null when the page was built through the parameterless constructor, so derived pages
            // must not assume a value.
            get { return pageConfiguration; }
            // Private setter: derived pages can read the configuration but cannot replace it after
            // construction.
            private set { pageConfiguration = value; }
        }

        /// <summary>
        /// Unit type position
        /// </summary>
        protected string UnitTypePosition
        {
            get
            {
                // Unit type names are fixed strings; derived pages pass them on as keys, so
                // changing the text changes which unit type is looked up.
                return "Position";
            }
        }

        /// <summary>
        /// Unit type feed constant
        /// </summary>
        protected string UnitTypeFeedConstant
        {
            get
            {
                return "FeedConstant";
            }
        }

        /// <summary>
        /// Unit type for coarse position values, kept apart from the plain position unit type.
        /// </summary>
        protected string UnitTypePositionCoarse
        {
            get
            {
                // Must stay distinct from the position name, or both properties would resolve to
                // the same unit type.
                return "PositionCoarse";
            }
        }

        /// <summary>
        /// Unit type velocity
        /// </summary>
        protected string UnitTypeVelocity
        {
            get
            {
                return "Velocity";
            }
        }

        /// <summary>
        /// Unit type acceleration
        /// </summary>
        protected string UnitTypeAcceleration
        {
            get
            {
                return "Acceleration";
            }
        }
    }
}
