using System.Collections;
using System.Windows.Forms;
using System.Reflection;
using System.Drawing;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Forms;
using Zallevia.TORNETOR.PlugInBase.Drives.Communication;
using Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Managers;


namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Panels.Controller
{
	public partial class DirectModePanel : AxisPage
	{
		public DirectModePanel()
		{
			InitializeComponent();
		}

		public DirectModePanel(AxisPageConfiguration configuration)
			: base(configuration)
		{
			InitializeComponent();
			SetTranslationKeys();
			SetBookmarks();
			// Embed Image

			// load an image from an embedded resource
			System.IO.Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream("Zallevia.TORNETOR.PlugInImplementation.CmmxBase.EmbeddedResources.Direct.MaxAcceleration.bmp");

			// Image.FromStream requires the stream to remain open for the image's lifetime, so it
			// is neither closed nor disposed here. If the resource name does not match, the stream
			// is null and loading throws.
			Image image = Image.FromStream(stream);
			indexedPictureBox.Image = image;
		}

		/// <summary>
		/// Converts the page's gui contents into a CommunicationAdapter for the gui to be 
		/// uploaded and downloaded by the Communication Manager.
		/// </summary>
		public override CommunicationAdapter CommunicationAdapter
		{
			get
			{
				ArrayList syncUnitList = new ArrayList();

				//
				// Add direct mode gui elements
				//
				syncUnitList.Add(new SynchronisationUnit(valuePanelBaseValue));
				syncUnitList.Add(new SynchronisationUnit(valuePanelAcceleration));
				syncUnitList.Add(new SynchronisationUnit(valuePanelDeceleration));
				syncUnitList.Add(new SynchronisationUnit(valuePanelJerk));

				// The array is built in Add order (base value, acceleration, deceleration, jerk),
				// and that is the order the units are passed to the adapter.
				SynchronisationUnit[] syncUnits = (SynchronisationUnit[])syncUnitList.ToArray(typeof(SynchronisationUnit));
				// One upload method and one download method per axis; all four values travel
				// together as a single page.
				return new AxisCommunicationAdapter(AxisIndex, Translations.TreeViewDirectMode.ID, new string[] { CommunicationMethodsManager.GetMethodUploadPageDirectMode(AxisIndex) }, new string[] { CommunicationMethodsManager.GetMethodDownloadPageDirectMode(AxisIndex) }, syncUnits);
			}
		}

		#region Methods

		/// <summary>
		/// Checks whether the direct mode data of the page is valid.
		/// </summary>
		/// <returns>false if the direct mode data is invalid, otherwise the result of the base check</returns>
		public override bool IsValid()
		{
			// The direct mode record as a whole must be valid before the per-control checks in the
			// base class matter.
			if (Params.Cmmx.Axis.Controller.DirectMode.GetVar().Valid)
			{
				return base.IsValid();

			}
			else
			{
				return false;
			}
		}

		protected void SetTranslationKeys()
		{
			gbProfilePositionMode.TranslationKey = Translations.ApplicationDataProfilePositionMode.ID;
			valuePanelAcceleration.LabelTranslationKey = Translations.DirectModeAcceleration.ID;
			valuePanelDeceleration.LabelTranslationKey = Translations.DirectModeDeceleration.ID;
			valuePanelJerk.LabelTranslationKey = Translations.DirectModeJerk.ID;
			valuePanelBaseValue.LabelTranslationKey = Translations.DirectModeBaseValue.ID;
		}

		/// <summary>
		/// Set bookmarks for online help.
		/// </summary>
		protected void SetBookmarks()
		{
			HelpInfo.HelpFile = GetType().Name;
			HelpInfo.Bookmark = Translations.TreeViewDirectMode.ID;

			indexedPictureBox.HelpInfo.Bookmark = "ApplicationDataDirectPicture";
			// Each panel's bookmark reuses its translation key, so SetTranslationKeys must run
			// before this method.
			valuePanelAcceleration.HelpInfo.Bookmark = valuePanelAcceleration.LabelTranslationKey;
			valuePanelDeceleration.HelpInfo.Bookmark = valuePanelDeceleration.LabelTranslationKey;
			valuePanelJerk.HelpInfo.Bookmark = valuePanelJerk.LabelTranslationKey;
			valuePanelBaseValue.HelpInfo.Bookmark = valuePanelBaseValue.LabelTranslationKey;
		}
		#endregion

		/// <summary>
		/// Connecting to Datasupport (implementation of abstract)
		/// </summary>
		protected override void InitSP()
		{
			// The base setup runs first, and only then are the panels linked to their variables
			// and given units.
			base.InitSP();

			valuePanelAcceleration.ValueVarLink = Params.Cmmx.Axis.Controller.DirectMode.Acceleration;
			valuePanelDeceleration.ValueVarLink = Params.Cmmx.Axis.Controller.DirectMode.Deceleration;
			// Jerk is linked to its percentage sub-value rather than to Jerk itself, so its unit
			// is fixed to Percent instead of depending on the axis.
			valuePanelJerk.ValueVarLink = Params.Cmmx.Axis.Controller.DirectMode.Jerk.Percentage;
			valuePanelBaseValue.ValueVarLink = Params.Cmmx.Axis.Controller.DirectMode.BaseValue;

			// Acceleration and deceleration share one unit type, so both show the same unit for a
			// given axis.
			valuePanelAcceleration.UnitType = UnitTypeManager.GetAccelerationUnitType(AxisIndex);
			valuePanelDeceleration.UnitType = UnitTypeManager.GetAccelerationUnitType(AxisIndex);
			valuePanelJerk.UnitType = "Percent";
			valuePanelBaseValue.UnitType = UnitTypeManager.GetVelocityUnitType(AxisIndex);
		}
	}
}
