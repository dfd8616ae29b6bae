using Zallevia.TORNETOR.PlugInBase.Drives.Communication;
using Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.Domain;
using Zallevia.TORNETOR.PlugInBase.Drives.Forms;
using Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Managers;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Panels {
	/// <summary>
	/// AxisPage implementation which is used inside tab control
	/// </summary>
	/// <remarks>
	/// When using this form tabable, the acess is independent from the IReadable and IWritable objects. 
	/// The communication adapter is extended with an axis index.
	/// </remarks>
	public class TabableAxisPage : TabableDrivesMainPage, IAxisPage {
		#region Constructors
		/// <summary>
		/// Initializes a new instance of the TabableAxisPage class.
		/// </summary>
		public TabableAxisPage() { }

		/// <summary>
		/// Initializes a new instance of the TabableAxisPage class.
		/// </summary>
		/// <param name="configuration">Configuration of type AxisPageConfiguration used to initialize the page.</param>
		public TabableAxisPage(AxisPageConfiguration configuration) {
			_configuration = configuration;
		}
		#endregion
		#region Fields
		/// <summary>
		/// An instance that contains all configuration values for the axis page.
		/// </summary>
		readonly AxisPageConfiguration _configuration;
		#endregion
		#region Properties
		/// <summary>
		/// Gets the axis communication adapter with the axis index of this axis page.
		/// </summary>
		public override CommunicationAdapter CommunicationAdapter {
			get {
				// A new adapter is made on every read, wrapping the base adapter with this page's
				// axis index, so callers should not expect the same instance twice.
				return new AxisCommunicationAdapter(AxisIndex, base.CommunicationAdapter);
			}
		}

		/// <summary>
		/// Gets the axis index of this tabable axis page.
		/// </summary>
		public int AxisIndex {
			// Using the parameterless constructor leaves the configuration null, and this property
			// then throws.
			get {
				return _configuration.AxisIndex;
			}
		}

		/// <summary>
		/// Gets the configuration of this tabable axis page.
		/// </summary>
		protected AxisPageConfiguration PageConfiguration {
			get {
				return _configuration;
			}
		}

        /// <summary>
        /// Both casts assume the service provider carries this plug-in's translation table and
        /// variable set; any other type throws an InvalidCastException.
        /// </summary>
        protected CMMXBaseTranslationTable Translations {
            get { return ((CMMXBaseTranslationTable)ServiceProvider.TransTable); }
        }

        protected ICMMXBaseVarsT Params {
			get { return ((ICMMXBaseVarsT)ServiceProvider.GlobalVariables); }
		}
		#endregion
	}
}
