/*
 * Extends the axis page configuration with a controller picture, a CmmpAsLogic instance and a
 * load-voltage-support flag. All three have private setters, so they are fixed once constructed.
 */
using Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.Domain;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Managers;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Panels
{
    using System.Drawing;

	public class ConfigurationPanelConfiguration : AxisPageConfiguration
	{
		private Image controllerPicture;
		private bool loadVoltageSupported;
		private CmmpAsLogic logic;

		/// <summary>
		/// Passes the repository factory and double-axis flag to the base class and stores the
		/// other arguments unchecked.
		/// </summary>
		public ConfigurationPanelConfiguration(RepositoryFactory repositoryFactory, bool doubleAxis, Image controllerPicture, CmmpAsLogic logic, bool loadVoltageSupported)
			: base(repositoryFactory, doubleAxis)
		{
			this.ControllerPicture = controllerPicture;
			this.Logic = logic;
			this.LoadVoltageSupported = loadVoltageSupported;
		}

		public Image ControllerPicture
		{
			get { return controllerPicture; }
			private set { controllerPicture = value; }
		}

		public bool LoadVoltageSupported
		{
			get { return loadVoltageSupported; }
			private set { loadVoltageSupported = value; }
		}

		public CmmpAsLogic Logic
		{
			get { return logic; }
			private set { logic = value; }
		}
	}
}
