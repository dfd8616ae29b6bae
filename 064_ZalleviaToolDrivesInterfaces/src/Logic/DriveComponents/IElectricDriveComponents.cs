/*
 * Describes the electric drive configuration as one container per component slot: servo drive,
 * motor, axis, mounting kit, three gears and connection shaft. Each slot has a GetNew method and
 * an asynchronous Apply method, and every slot except the servo drive also has a Remove method.
 * Apply and Remove methods return a Task and also take a finishedCallback. Each slot has an
 * IsInApply flag. Gear train parameters, encoder queries and a field bus lookup complete the
 * interface.
 */
using Zallevia.Tool.Drives.CommonLibBase;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Drives.Configuration.Contract;
using System;
using System.Threading.Tasks;


namespace Zallevia.Tool.Drives.Interfaces.Logic.DriveComponents
{
    public interface IElectricDriveComponents : IDriveComponents
    {
        /// <summary>
        /// There are eight containers, which match the eight keys in Component by name; Gear1 to
        /// Gear3 share the IGearConfigurationContainer type.
        /// </summary>
        IServoDriveConfigurationContainer ServoDriveConfigurationContainer { get; }
        IMotorConfigurationContainer MotorConfigurationContainer { get; }
        IAxisConfigurationContainer AxisConfigurationContainer { get; }
        IMountingKitConfigurationContainer MountingKitConfigurationContainer { get; }
        IGearConfigurationContainer Gear1ConfigurationContainer { get; }
        IGearConfigurationContainer Gear2ConfigurationContainer { get; }
        IGearConfigurationContainer Gear3ConfigurationContainer { get; }
        IConnectionShaftConfigurationContainer ConnectionShaftConfigurationContainer { get; }

        #region GearProperties

        /// <summary>
        /// The gear train's numerator and denominator come as separate tool parameters, while
        /// RelevantGear returns a single IGear rather than a container.
        /// </summary>
        IToolParameter GearTrainNumeratorToolParameter { get; }
        IToolParameter GearTrainDenominatorToolParameter { get; }
        IGear RelevantGear { get; }

        #endregion

        #region Misc Properties

        EnumEntry MeterEnumEntry { get; }
        EnumEntry RevolutionSecondsBasedEnumEntry { get; }
        EnumEntry RevolutionMinutesBasedEnumEntry { get; }

        #endregion

        #region Properties

        /// <summary>
        /// There is one IsInApply flag for each of the eight slots, and none of them has a setter.
        /// </summary>
        bool IsInApplyServoDriveConfigurationContainer { get; }
        bool IsInApplyAxisConfigurationContainer { get; }
        bool IsInApplyGear1ConfigurationContainer { get; }
        bool IsInApplyGear2ConfigurationContainer { get; }
        bool IsInApplyGear3ConfigurationContainer { get; }
        bool IsInApplyMountingKitConfigurationContainer { get; }
        bool IsInApplyConnectionShaftConfigurationContainer { get; }
        bool IsInApplyMotorConfigurationContainer { get; }

        #endregion

        Task ApplyServoDriveConfigurationContainerAsync(IServoDriveConfigurationContainer container, System.Action finishedCallback = null);

        /// <summary>
        /// Applying an axis also takes a motor container; every other Apply method takes only its
        /// own slot's container.
        /// </summary>
        Task ApplyAxisConfigurationContainerAsync(IAxisConfigurationContainer axisConfigurationContainer, IMotorConfigurationContainer motorConfigurationContainer, System.Action finishedCallback = null);

        /// <summary>
        /// reportChange and handleApplyingComponentsFlag both default to true, so a caller must
        /// pass false explicitly to turn either one off. Only the motor, mounting kit and Gear2
        /// Apply and Remove methods offer these switches.
        /// </summary>
        Task ApplyMotorConfigurationContainerAsync(IMotorConfigurationContainer motorConfigurationContainer, System.Action finishedCallback = null, bool reportChange = true, bool handleApplyingComponentsFlag = true);

        Task ApplyMountingKitConfigurationContainerAsync(
            IMountingKitConfigurationContainer container, System.Action finishedCallback = null,
            bool reportChange = true,
            bool handleApplyingComponentsFlag = true);

        /// <summary>
        /// Gear1 and Gear3 take only a container and a callback, unlike Gear2, which also has the
        /// two switches.
        /// </summary>
        Task ApplyGear1ConfigurationContainerAsync(IGearConfigurationContainer container, System.Action finishedCallback = null);

        Task ApplyGear2ConfigurationContainerAsync(IGearConfigurationContainer container, System.Action finishedCallback = null, bool reportChange = true, bool handleApplyingComponentsFlag = true);

        Task ApplyGear3ConfigurationContainerAsync(IGearConfigurationContainer container, System.Action finishedCallback = null);

        Task ApplyConnectionShaftConfigurationContainerAsync(IConnectionShaftConfigurationContainer container, System.Action finishedCallback = null);

        /// <summary>
        /// Remove methods declare finishedCallback without a default, so every call must pass an
        /// argument, even if it is null.
        /// </summary>
        Task RemoveMotorConfigurationContainerAsync(System.Action finishedCallback, bool reportChange = true, bool handleApplyingComponentsFlag = true);

        Task RemoveAxisConfigurationContainerAsync(System.Action finishedCallback);

        Task RemoveMountingKitConfigurationContainerAsync(System.Action finishedCallback, bool reportChange = true, bool handleApplyingComponentsFlag = true);

        Task RemoveConnectionShaftConfigurationContainerAsync(System.Action finishedCallback);

        Task RemoveGear1ConfigurationContainerAsync(System.Action finishedCallback);

        Task RemoveGear2ConfigurationContainerAsync(System.Action finishedCallback, bool reportChange = true, bool handleApplyingComponentsFlag = true);

        Task RemoveGear3ConfigurationContainerAsync(System.Action finishedCallback);

        /// <summary>
        /// Each GetNew method returns a container typed for its slot. Gear1 to Gear3 each have
        /// their own getter even though they share a type.
        /// </summary>
        IAxisConfigurationContainer GetNewAxisConfigurationContainer();

        IServoDriveConfigurationContainer GetNewServoDriveConfigurationContainer();

        IMotorConfigurationContainer GetNewMotorConfigurationContainer();

        IGearConfigurationContainer GetNewGear1ConfigurationContainer();

        IGearConfigurationContainer GetNewGear2ConfigurationContainer();

        IGearConfigurationContainer GetNewGear3ConfigurationContainer();

        IMountingKitConfigurationContainer GetNewMountingKitConfigurationContainer();

        IConnectionShaftConfigurationContainer GetNewConnectionShaftConfigurationContainer();

        /// <summary>
        /// motorChanged defaults to false, so a call with no arguments treats the motor as
        /// unchanged.
        /// </summary>
        void ApplyDeviceConfigured(bool motorChanged = false);

        #region Events

        /// <summary>
        /// Notifies about changes of the complete, valid gear train.
        /// </summary>
        event EventHandler GearTrainChanged;

        #endregion

        /// <summary>
        /// Returns a tuple with hardware gear factor. The internal axis gear is not taken into account. (8, 1024) for Lift axis for example.
        /// </summary>
        Tuple<uint, uint> GetCurrentGearFactorWithoutInternalAxisGear();

        /// <summary>
        /// The encoder checks are overloaded for a raw IMotor and for a motor container, so either
        /// one can be tested.
        /// </summary>
        bool HasMotorEncoder(IMotor motor);

        bool HasMotorEncoder(IMotorConfigurationContainer motorConfigurationContainer);

        bool HasMotorMultiTurnEncoder(IMotor motor);

        bool HasMotorMultiTurnEncoder(IMotorConfigurationContainer motorConfigurationContainer);

        /// <summary>
        /// Encoder type and protocol are only available from an IMotor; there is no container
        /// overload.
        /// </summary>
        EnumEntry GetEncoderTypeOfZalleviaMotor(IMotor motor);

        EnumEntry GetEncoderProtocolOfZalleviaMotor(IMotor motor);

        /// <summary>
        /// Checks if the device is really configured by the user instead of automatic axis recognition.
        /// </summary>
        bool NoDriveComponentConfigured();

        /// <summary>
        /// Returns a single FieldBus, the same type the servo drive container lists in
        /// SupportedFieldBuses.
        /// </summary>
        FieldBus GetFieldBus();
    }
}
