/*
 * Supplies the CMMS-ST controller family's settings by overriding properties of the shared
 * CmmxPlugInConfiguration base: capability flags, voltage scaling limits, names, pictures and a
 * firmware file filter. Every value is a constant except the two pictures, which are read from an
 * embedded resource each time they are requested.
 */
using System.Drawing;
using Zallevia.TORNETOR.PlugInImplementation.CmmxBase;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmsSt
{
	/// <summary>
	/// CMMS-ST PlugIn proper configuration
	/// </summary>
	public class CmmsStPlugInConfiguration : CmmxPlugInConfiguration
	{
		#region Setter / Getter

		/// <summary>
		/// Stepper motors supported
		/// </summary>
		public override bool StepperMotorsSupported
		{
			get { return true; }
		}

        public override string DeviceFamilyShortName
        {
            get
            {
              return "CMMS-ST";
            }
        }

        /// <summary> Picture of the current controller </summary>
        public override Image ControllerPicture
        {
            get
            {
                // Each read decodes the embedded PNG into a new Image, so repeated reads give
                // separate objects that the caller would dispose.
                return Image.FromStream(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream(
                    "Zallevia.TORNETOR.PlugInImplementation.CmmsSt.EmbeddedResources.CmmsSt.png"));
            }
        }

        /// <summary>
        /// Small picture of the current controller in the GUI.
        /// </summary>
        public override Image SmallControllerPicture
        {
            get
            {
                // Uses the same embedded resource as ControllerPicture, so the small and full
                // pictures show the same image.
                return Image.FromStream(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream(
                    "Zallevia.TORNETOR.PlugInImplementation.CmmsSt.EmbeddedResources.CmmsSt.png"));
            }
        }

        /// <summary> Indicates if the encoder settings can be saved on the controller </summary>
        public override bool SaveEncoderSettingsSupported
        {
            get
            {
                return false;
            }
        }

        public override bool LoadVoltageSupported
		{
			get { return true; }
		}

        public override bool MotorRequiresReset
        {
            get
            {
                return false;
            }
        }

        public override bool IgnoreMotorOverheatErrorSupported
		{
			get { return true; }
		}

		public override bool StatorSettingsNeeded
		{
			get { return true; }
		}

		public override bool TemperatureSensorDisabled
		{
			get { return false; }
		}

		/// <summary>
		/// Together with ScalingVoltageMinimum this gives a voltage scaling range of 1.2 to 153.0.
		/// </summary>
		public override double ScalingVoltageMaximum
		{
			get { return 153.0; }
		}

		public override double ScalingVoltageMinimum
		{
			get { return 1.2; }
		}

        public override string DatabaseControllerName
        {
            // Differs from InitialControllerName by ending in "%" instead of the "-G2" suffix.
            get { return "CMMS-ST-C8-7%"; }
        }

        public override string InitialControllerName
        {
            get { return "CMMS-ST-C8-7-G2"; }
        }

        public override string FirmwareFileFilter
        {
            get
            {
                // Follows the "description|pattern" form of .NET file dialog filters, with one
                // entry for .fc files.
                return "CMMS-ST Firmware (*.fc)| *.fc";
            }
        }

		#endregion Setter / Getter
	}
}
