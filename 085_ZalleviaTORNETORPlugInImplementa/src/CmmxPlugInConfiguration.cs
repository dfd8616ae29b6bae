namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase
{
    using System.Drawing;

    /// <summary>
    /// This class defines members to get the configuration aspects of the CmmxPlugInPlugIn
    /// </summary>
    public abstract class CmmxPlugInConfiguration
    {
        /// <summary>
        /// The short name for the device family (CMMT, CMMO, CMMS and so on). This will
        /// be used, for example, to determine the correct online help file name
        /// (e.g. OnlHelp_CMMT_de.chm).
        /// </summary>
        public abstract string DeviceFamilyShortName { get; }

        /// <summary>
        /// Picture of the controlller.
        /// </summary>
        public abstract Image ControllerPicture { get; }

        /// <summary>
        /// Picture of the controlller (smaller than ControllerPicture).
        /// </summary>
        public abstract Image SmallControllerPicture { get; }

        /// <summary>
        /// Gets a value that indicates whether the ability to save encoder settings exists.
        /// </summary>
        public abstract bool SaveEncoderSettingsSupported { get; }

        /// <summary>
        /// Gets a value that indicates whether the ability to get or set
        /// the load voltage exists.
        /// </summary>
        public abstract bool LoadVoltageSupported { get; }

        /// <summary>
        /// Gets a value that indicates whether the device has to be reseted after load, or not
        /// </summary>
        public abstract bool MotorRequiresReset { get; }

        /// <summary>
        /// Gets a value that indicates if stepper motors are supported, or not
        /// </summary>
        public abstract bool StepperMotorsSupported { get; }

        /// <summary>
        /// Gets a value that indicates if the device settings need to be
        /// prepared at download, or not
        /// </summary>
        public abstract bool StatorSettingsNeeded { get; }

        /// <summary>
        /// Gets a value that indicates if the temperature sensor is disabled or not
        /// </summary>
        public abstract bool TemperatureSensorDisabled { get; }

        /// <summary>
        /// Gets a value that indicates if the ignor motor overheat error is supported or not
        /// </summary>
        public abstract bool IgnoreMotorOverheatErrorSupported { get; }

        /// <summary>
        /// Returns the minimum allowed "scaling" voltage.
        /// </summary>
        public abstract double ScalingVoltageMinimum { get; }

        /// <summary>
        /// Returns the maximum allowed "scaling" voltage.
        /// </summary>
        public abstract double ScalingVoltageMaximum { get; }

        /// <summary>
        /// The name of the controller at the time the database is created (this has to be
        /// a name that is stored
        /// in the database in the table "CMMTStaticData_Controller");
        /// </summary>
        public abstract string DatabaseControllerName { get; }

        /// <summary>
        /// The name of the controller used when the CmmxPlugInPlugIn is created
        /// (this name must exist in the database, that is,  it must be a value for
        /// "C_NAME" and "C_SHORTNAME" in the database table "CMMTStaticData_Controller"
        /// and there has to be an entry in the appropriate driver data table with
        /// "C_NAME" referring to this value).
        /// </summary>
        public abstract string InitialControllerName { get; }

        /// <summary>
        /// The filename filter for the dialog to select a firmware file (like the filter
        /// for a regular file-open dialog)
        /// </summary>
        public abstract string FirmwareFileFilter { get; }
    }
}
