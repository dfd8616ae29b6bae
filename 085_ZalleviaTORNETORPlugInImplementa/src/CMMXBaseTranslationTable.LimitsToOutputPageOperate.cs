using Zallevia.EditorSDK.Translation;
using Zallevia.TORNETOR.PlugInBase.Drives;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase
{
    /// <summary>
    ///     Translation table for DrivePluginCMMX.dll       
    /// </summary>
    public partial class CMMXBaseTranslationTable : DrivesTranslationTable
    {
        #region Properties

        /// <summary>
        /// Gets the limit field reduction current min max range of field.
        /// </summary>
        /// <value>
        /// The limit filed reduction currentmin max.
        /// </value>
        public TranslationItem LimitFieldReductionCurrentMinMax
        {
            // Every property in this part of the partial class is get-only and returns the same
            // stored item on every read. The localized text therefore comes from the
            // TranslationItem itself, not from this accessor.
            get { return limitFieldReductionCurrentMinMax; }
        }

        /// <summary>
        /// Gets the start delay  min max range of field.
        /// </summary>
        /// <value>
        /// The limit start delaymin max.
        /// </value>
        public TranslationItem LimitStartDelayMinMax
        {
            // The start delay range text is separate from the stop deceleration range below, so
            // each field can show its own limits.
            get { return limitStartDelayMinMax; }
        }

        /// <summary>
        /// Gets the stop deceleration  min max range of field.
        /// </summary>
        /// <value>
        /// The limit stop decelerationmin max.
        /// </value>
        public TranslationItem LimitStopDecelerationMinMax
        {
            get { return limitStopDecelerationMinMax; }
        }

        /// <summary>
        /// Gets the technical acceleration  value range of field.
        /// </summary>
        /// <value>
        /// The limit technical acceleration.
        /// </value>
        public TranslationItem LimitTechnicalAcceleration
        {
            get { return limitTechnicalAcceleration; }
        }

        /// <summary>
        /// Gets the technical position  value min max range of field.
        /// </summary>
        /// <value>
        /// The limit technical positionmin max.
        /// </value>
        public TranslationItem LimitTechnicalPosition
        {
            // The plain position range and the positive-only range that follows are two different
            // items. Pick the one that matches the sign the field allows.
            get { return limitTechnicalPosition; }
        }
        /// <summary>
        /// Gets the limit technical position  positive range of field.
        /// </summary>
        /// <value>
        /// The limit technical positionpositive.
        /// </value>
        public TranslationItem LimitTechnicalPositionPositive
        {
            get { return limitTechnicalPositionPositive; }
        }

        /// <summary>
        /// Gets the limit technical weight positive range of field.
        /// </summary>
        /// <value>
        /// The limit technical weight positive.
        /// </value>
        public TranslationItem LimitTechnicalWeightPositive
        {
            get { return limitTechnicalWeightPositive; }
        }

        /// <summary>
        /// Gets the limit technical velocity range of field.
        /// </summary>
        /// <value>
        /// The limit technical velocity.
        /// </value>
        public TranslationItem LimitTechnicalVelocity
        {
            get { return limitTechnicalVelocity; }
        }

        /// <summary>
        /// Gets the limit thermic current min max range of field.
        /// </summary>
        /// <value>
        /// The limit thermic currentmin max.
        /// </value>
        public TranslationItem LimitThermicCurrentMinMax
        {
            get { return limitThermicCurrentMinMax; }
        }

        /// <summary>
        /// Gets the limit time constant current control  min max range of field.
        /// </summary>
        /// <value>
        /// The limit time constant current controlmin max.
        /// </value>
        public TranslationItem LimitTimeConstantCurrentControlMinMax
        {
            get { return limitTimeConstantCurrentControlMinMax; }
        }

        /// <summary>
        /// Gets the limit time constant speed control  min max range of field.
        /// </summary>
        /// <value>
        /// The limit time constant speed controlmin max.
        /// </value>
        public TranslationItem LimitTimeConstantSpeedControlMinMax
        {
            get { return limitTimeConstantSpeedControlMinMax; }
        }

        /// <summary>
        /// Gets the limit time  min max range of field.
        /// </summary>
        /// <value>
        /// The limit timemin max.
        /// </value>
        public TranslationItem LimitTimeMinMax
        {
            get { return limitTimeMinMax; }
        }

        /// <summary>
        /// Gets the limit torque threshold  min max range of field.
        /// </summary>
        /// <value>
        /// The limit torque thresholdmin max.
        /// </value>
        public TranslationItem LimitTorqueThresholdMinMax
        {
            get { return limitTorqueThresholdMinMax; }
        }

        /// <summary>
        /// Gets the limit trace delay  min max range of field.
        /// </summary>
        /// <value>
        /// The limit trace delaymin max.
        /// </value>
        public TranslationItem LimitTraceDelayMinMax
        {
            get { return limitTraceDelayMinMax; }
        }
        /// <summary>
        /// Gets the limit trigger threshold current  min max range of field.
        /// </summary>
        /// <value>
        /// The limit trigger threshold currentmin max.
        /// </value>
        public TranslationItem LimitTriggerThresholdCurrentMinMax
        {
            get
            {
                // The multi-line getter body behaves the same as the single-line ones and only
                // returns the item.
                return limitTriggerThresholdCurrentMinMax;
            }
        }
        /// <summary>
        /// Gets the limit trigger threshold position  min max range of field.
        /// </summary>
        /// <value>
        /// The limit trigger threshold positionmin max.
        /// </value>
        public TranslationItem LimitTriggerThresholdPositionMinMax
        {
            get
            {
                return limitTriggerThresholdPositionMinMax;
            }
        }
        /// <summary>
        /// Gets the limit trigger threshold velocity  min max range of field.
        /// </summary>
        /// <value>
        /// The limit trigger threshold velocitymin max.
        /// </value>
        public TranslationItem LimitTriggerThresholdVelocityMinMax
        {
            get
            {
                return limitTriggerThresholdVelocityMinMax;
            }
        }
        /// <summary>
        /// Gets the limit trigger threshold voltage  min max range of field.
        /// </summary>
        /// <value>
        /// The limit trigger threshold voltagemin max.
        /// </value>
        public TranslationItem LimitTriggerThresholdVoltageMinMax
        {
            get { return limitTriggerThresholdVoltageMinMax; }
        }

        /// <summary>
        /// Gets the limit under voltage as  min max range of field.
        /// </summary>
        /// <value>
        /// The limit under voltage asmin max.
        /// </value>
        public TranslationItem LimitUnderVoltageAsMinMax
        {
            // The As and St suffixes mark two separate under-voltage ranges, each with its own
            // item. The names are used as they stand.
            get { return limitUnderVoltageAsMinMax; }
        }
        /// <summary>
        /// Gets the limit under voltage st  min max range of field.
        /// </summary>
        /// <value>
        /// The limit under voltage stmin max.
        /// </value>
        public TranslationItem LimitUnderVoltageStMinMax
        {
            get { return limitUnderVoltageStMinMax; }
        }

        /// <summary>
        /// Gets the limit velocity limit  min max range of field.
        /// </summary>
        /// <value>
        /// The limit velocity limitmin max.
        /// </value>
        public TranslationItem LimitVelocityLimitMinMax
        {
            get { return limitVelocityLimitMinMax; }
        }
        /// <summary>
        /// Gets the limit velocity  min max range of field.
        /// </summary>
        /// <value>
        /// The limit velocitymin max.
        /// </value>
        public TranslationItem LimitVelocityMinMax
        {
            get { return limitVelocityMinMax; }
        }

        /// <summary>
        /// Gets the limit velocity field reduction  min max range of field.
        /// </summary>
        /// <value>
        /// The limit velocity field reductionmin max.
        /// </value>
        public TranslationItem LimitVelocityFieldReductionMinMax
        {
            get { return limitVelocityFieldReductionMinMax; }
        }

        /// <summary>
        /// Gets the limit velocity positive negative min max range of field.
        /// </summary>
        /// <value>
        /// The limit velocity positive negativemin max.
        /// </value>
        public TranslationItem LimitVelocityPositiveNegativeMinMax
        {
            get { return limitVelocityPositiveNegativeMinMax; }
        }
        
        /// <summary>
        /// Gets the limit voltage  min max range of field.
        /// </summary>
        /// <value>
        /// The limit voltagemin max.
        /// </value>
        public TranslationItem LimitVoltageMinMax
        {
            get { return limitVoltageMinMax; }
        }

        /// <summary>
        /// Gets the limit voltage  positive range of field.
        /// </summary>
        /// <value>
        /// The limit voltage positive.
        /// </value>
        public TranslationItem LimitVoltagePositiveMinMax
        {
            // The property is named MinMax, while its doc describes a positive range. Callers go
            // by the property name.
            get { return limitVoltagePositiveMinMax; }
        }

        /// <summary>
        /// Gets the measurements settings cancel.
        /// </summary>
        /// <value>
        /// The measurements settings cancel.
        /// </value>
        public TranslationItem MeasurementsSettingsCancel
        {
            get { return measurementsSettingsCancel; }
        }
        /// <summary>
        /// Gets the measurements settings group header.
        /// </summary>
        /// <value>
        /// The measurements settings group header.
        /// </value>
        public TranslationItem MeasurementsSettingsGroupHeader
        {
            get { return measurementsSettingsGroupHeader; }
        }

        /// <summary>
        /// Gets the measurements settings label linear.
        /// </summary>
        /// <value>
        /// The measurements settings label linear.
        /// </value>
        public TranslationItem MeasurementsSettingsLabelLinear
        {
            get { return measurementsSettingsLabelLinear; }
        }
        /// <summary>
        /// Gets the measurements settings label rotation.
        /// </summary>
        /// <value>
        /// The measurements settings label rotation.
        /// </value>
        public TranslationItem MeasurementsSettingsLabelRotation
        {
            get { return measurementsSettingsLabelRotation; }
        }
        /// <summary>
        /// Gets the measurements settings menu entry.
        /// </summary>
        /// <value>
        /// The measurements settings menu entry.
        /// </value>
        public TranslationItem MeasurementsSettingsMenuEntry
        {
            get { return measurementsSettingsMenuEntry; }
        }
        /// <summary>
        /// Gets the measurements settings ok.
        /// </summary>
        /// <value>
        /// The measurements settings ok.
        /// </value>
        public TranslationItem MeasurementsSettingsOk
        {
            get { return measurementsSettingsOk; }
        }
        /// <summary>
        /// Gets the measurements settings help.
        /// </summary>
        /// <value>
        /// The measurements settings help.
        /// </value>
        public TranslationItem MeasurementsSettingsHelp
        {
            get { return measurementsSettingsHelp; }
        }
        /// <summary>
        /// Gets the measurements settings title.
        /// </summary>
        /// <value>
        /// The measurements settings title.
        /// </value>
        public TranslationItem MeasurementsSettingsTitle
        {
            get { return measurementsSettingsTitle; }
        }
        /// <summary>
        /// Gets the menu item copy drive unit.
        /// </summary>
        /// <value>
        /// The menu item copy drive unit.
        /// </value>
        public TranslationItem MenuItemCopyDriveUnit
        {
            get { return menuItemCopyDriveUnit; }
        }
        /// <summary>
        /// Gets the menu item drive unit0 to drive unit1.
        /// </summary>
        /// <value>
        /// The menu item drive unit0 to drive unit1.
        /// </value>
        public TranslationItem MenuItemDriveUnit0ToDriveUnit1
        {
            get { return menuItemDriveUnit0ToDriveUnit1; }
        }
        /// <summary>
        /// Gets the menu item drive unit1 to drive unit0.
        /// </summary>
        /// <value>
        /// The menu item drive unit1 to drive unit0.
        /// </value>
        public TranslationItem MenuItemDriveUnit1ToDriveUnit0
        {
            get { return menuItemDriveUnit1ToDriveUnit0; }
        }
        /// <summary>
        /// Gets the menu item restore.
        /// </summary>
        /// <value>
        /// The menu item restore.
        /// </value>
        public TranslationItem MenuItemRestore
        {
            get { return menuItemRestore; }
        }

        /// <summary>
        /// Gets the menu item factory reset.
        /// </summary>
        /// <value>
        /// The menu item factory reset.
        /// </value>
        public TranslationItem MenuItemFactoryReset
        {
            get { return menuItemFactoryReset; }
        }

        /// <summary>
        /// Gets the menu item firmware download.
        /// </summary>
        /// <value>
        /// The menu item firmware download.
        /// </value>
        public TranslationItem MenuItemFirmwareDownload
        {
            get { return menuItemFirmwareDownload; }
        }

        /// <summary>
        /// Gets the menu item firmware import.
        /// </summary>
        /// <value>
        /// The menu item firmware import.
        /// </value>
        public TranslationItem MenuItemFirmwareImport
        {
            get { return menuItemFirmwareImport; }
        }

        /// <summary>
        /// Gets the menu item manual move.
        /// </summary>
        /// <value>
        /// The menu item manual move.
        /// </value>
        public TranslationItem MenuItemManualMove
        {
            get { return menuItemManualMove; }
        }
        /// <summary>
        /// Gets the menu item memory card.
        /// </summary>
        /// <value>
        /// The menu item memory card.
        /// </value>
        public TranslationItem MenuItemMemoryCard
        {
            get { return menuItemMemoryCard; }
        }
        /// <summary>
        /// Gets the menu item operate.
        /// </summary>
        /// <value>
        /// The menu item operate.
        /// </value>
        public TranslationItem MenuItemOperate
        {
            get { return menuItemOperate; }
        }
        /// <summary>
        /// Gets the menu item optimize.
        /// </summary>
        /// <value>
        /// The menu item optimize.
        /// </value>
        public TranslationItem MenuItemOptimize
        {
            get { return menuItemOptimize; }
        }
        /// <summary>
        /// Gets the menu item velocity profile mode.
        /// </summary>
        /// <value>
        /// The menu item velocity profile mode.
        /// </value>
        public TranslationItem MenuItemVelocityProfileMode
        {
            get { return menuItemVelocityProfileMode; }
        }
        /// <summary>
        /// Gets the menu item debug.
        /// </summary>
        /// <value>
        /// The menu item debug.
        /// </value>
        public TranslationItem MenuItemDebug
        {
            get { return menuItemDebug; }
        }
        /// <summary>
        /// gets the message motor select
        /// </summary>
        public TranslationItem MessageMotorSelect
        {
            get { return messageMotorSelect; }
        }
        /// <summary>
        /// gets the massage axis select
        /// </summary>
        public TranslationItem MessageAxisSelect
        {
            get { return messageAxisSelect; }
        }

        /// <summary>
        /// Gets the message dialog project store command.
        /// </summary>
        /// <value>
        /// The message dialog project store command.
        /// </value>
        public TranslationItem MessageDialogProjectStoreCmmd
        {
            get { return messageDialogProjectStoreCmmd; }
        }

        /// <summary>
        /// Gets the message dialog project changed without store command.
        /// </summary>
        /// <value>
        /// The message dialog project changed without store command.
        /// </value>
        public TranslationItem MessageDialogProjectChangedWithoutStoreCmmd
        {
            get { return messageDialogProjectChangedWithoutStoreCmmd; }
        }
        /// <summary>
        /// Gets the message dialog automatic detect current control.
        /// </summary>
        /// <value>
        /// The message dialog automatic detect current control.
        /// </value>
        public TranslationItem MessageDialogAutoDetectCurrentControl
        {
            get { return messageDialogAutoDetectCurrentControl; }
        }
        /// <summary>
        /// Gets the message dialog enable TORNETOR control inactive drive unit.
        /// </summary>
        /// <value>
        /// The message dialog enable TORNETOR control inactive drive unit.
        /// </value>
        public TranslationItem MessageDialogEnableTornetorControlInactiveDriveUnit
        {
            get { return messageDialogEnableTornetorControlInactiveDriveUnit; }
        }
        /// <summary>
        /// Gets the message dialog detection finished title.
        /// </summary>
        /// <value>
        /// The message dialog detection finished title.
        /// </value>
        public TranslationItem MessageDialogDetectionFinishedTitle
        {
            get { return messageDialogDetectionFinishedTitle; }
        }
        /// <summary>
        /// Gets the message dialog detection finished.
        /// </summary>
        /// <value>
        /// The message dialog detection finished.
        /// </value>
        public TranslationItem MessageDialogDetectionFinished
        {
            get { return messageDialogDetectionFinished; }
        }
        /// <summary>
        /// Gets the message dialog encoder store title.
        /// </summary>
        /// <value>
        /// The message dialog encoder store title.
        /// </value>
        public TranslationItem MessageDialogEncoderStoreTitle
        {
            get { return messageDialogEncoderStoreTitle; }
        }
        /// <summary>
        /// Gets the message dialog encoder store.
        /// </summary>
        /// <value>
        /// The message dialog encoder store.
        /// </value>
        public TranslationItem MessageDialogEncoderStore
        {
            get { return messageDialogEncoderStore; }
        }
        /// <summary>
        /// Gets the message dialog can bus activated.
        /// </summary>
        /// <value>
        /// The message dialog can bus activated.
        /// </value>
        public TranslationItem MessageDialogCanBusActivated
        {
            get { return messageDialogCanBusActivated; }
        }
        /// <summary>
        /// Gets the message dialog can bus activated title.
        /// </summary>
        /// <value>
        /// The message dialog can bus activated title.
        /// </value>
        public TranslationItem MessageDialogCanBusActivatedTitle
        {
            get { return messageDialogCanBusActivatedTitle; }
        }
        /// <summary>
        /// Gets the message dialog can bus deactivated.
        /// </summary>
        /// <value>
        /// The message dialog can bus deactivated.
        /// </value>
        public TranslationItem MessageDialogCanBusDeactivated
        {
            get { return messageDialogCanBusDeactivated; }
        }
        /// <summary>
        /// Gets the message dialog change axis size.
        /// </summary>
        /// <value>
        /// The message dialog change axis size.
        /// </value>
        public TranslationItem MessageDialogChangeAxisSize
        {
            get { return messageDialogChangeAxisSize; }
        }
        /// <summary>
        /// Gets the message dialog change axis type.
        /// </summary>
        /// <value>
        /// The message dialog change axis type.
        /// </value>
        public TranslationItem MessageDialogChangeAxisType
        {
            get { return messageDialogChangeAxisType; }
        }
        /// <summary>
        /// Gets the message dialog change brake installed.
        /// </summary>
        /// <value>
        /// The message dialog change brake installed.
        /// </value>
        public TranslationItem MessageDialogChangeBrakeInstalled
        {
            get { return messageDialogChangeBrakeInstalled; }
        }
        /// <summary>
        /// Gets the message dialog change control interface.
        /// </summary>
        /// <value>
        /// The message dialog change control interface.
        /// </value>
        public TranslationItem MessageDialogChangeControlInterface
        {
            get { return messageDialogChangeControlInterface; }
        }
        /// <summary>
        /// Gets the message dialog change encoder synchronous mode.
        /// </summary>
        /// <value>
        /// The message dialog change encoder synchronous mode.
        /// </value>
        public TranslationItem MessageDialogChangeEncoderSyncMode
        {
            get { return messageDialogChangeEncoderSyncMode; }
        }
        /// <summary>
        /// Gets the message dialog change external gearbox.
        /// </summary>
        /// <value>
        /// The message dialog change external gearbox.
        /// </value>
        public TranslationItem MessageDialogChangeExternalGearbox
        {
            get { return messageDialogChangeExternalGearbox; }
        }
        /// <summary>
        /// Gets the message dialog change feed constant.
        /// </summary>
        /// <value>
        /// The message dialog change feed constant.
        /// </value>
        public TranslationItem MessageDialogChangeFeedConstant
        {
            get { return messageDialogChangeFeedConstant; }
        }
        /// <summary>
        /// Gets the message dialog change homing destination.
        /// </summary>
        /// <value>
        /// The message dialog change homing destination.
        /// </value>
        public TranslationItem MessageDialogChangeHomingDestination
        {
            get { return messageDialogChangeHomingDestination; }
        }
        /// <summary>
        /// Gets the message dialog change homing direction.
        /// </summary>
        /// <value>
        /// The message dialog change homing direction.
        /// </value>
        public TranslationItem MessageDialogChangeHomingDirection
        {
            get { return messageDialogChangeHomingDirection; }
        }
        /// <summary>
        /// Gets the message dialog change internal gearbox.
        /// </summary>
        /// <value>
        /// The message dialog change internal gearbox.
        /// </value>
        public TranslationItem MessageDialogChangeInternalGearbox
        {
            get { return messageDialogChangeInternalGearbox; }
        }
        /// <summary>
        /// Gets the message dialog change motor size.
        /// </summary>
        /// <value>
        /// The message dialog change motor size.
        /// </value>
        public TranslationItem MessageDialogChangeMotorSize
        {
            get { return messageDialogChangeMotorSize; }
        }
        /// <summary>
        /// Gets the message dialog change motor type.
        /// </summary>
        /// <value>
        /// The message dialog change motor type.
        /// </value>
        public TranslationItem MessageDialogChangeMotorType
        {
            get { return messageDialogChangeMotorType; }
        }
        /// <summary>
        /// Gets the message dialog change option slot.
        /// </summary>
        /// <value>
        /// The message dialog change option slot.
        /// </value>
        public TranslationItem MessageDialogChangeOptionSlot
        {
            get { return messageDialogChangeOptionSlot; }
        }
        /// <summary>
        /// Gets the message dialog change parallel mount.
        /// </summary>
        /// <value>
        /// The message dialog change parallel mount.
        /// </value>
        public TranslationItem MessageDialogChangeParallelMount
        {
            get { return messageDialogChangeParallelMount; }
        }

        /// <summary>
        /// Read-only: this returns the stored item as it is and has no setter, so callers cannot
        /// swap it for another one. The linear-axis variant is kept separate from the rotative-axis
        /// variant below, so the caller must pick the one that matches the axis kind.
        /// </summary>
        public TranslationItem MessageDialogChangeProfileTorqueModeLinearAxis
        {
            get { return messageDialogChangeProfileTorqueModeLinearAxis; }
        }
        /// <summary>
        /// Counterpart of the linear-axis entry above for rotative axes. Both entries exist side by
        /// side, so a caller that handles only one axis kind leaves the other text unused.
        /// </summary>
        public TranslationItem MessageDialogChangeProfileTorqueModeRotativeAxis
        {
            get { return messageDialogChangeProfileTorqueModeRotativeAxis; }
        }

        /// <summary>
        /// Gets the message dialog change profile velocity mode.
        /// </summary>
        /// <value>
        /// The message dialog change profile velocity mode.
        /// </value>
        public TranslationItem MessageDialogChangeProfileVelocityMode
        {
            get { return messageDialogChangeProfileVelocityMode; }
        }
        /// <summary>
        /// Gets the message dialog change working stroke.
        /// </summary>
        /// <value>
        /// The message dialog change working stroke.
        /// </value>
        public TranslationItem MessageDialogChangeWorkingStroke
        {
            get { return messageDialogChangeWorkingStroke; }
        }
        /// <summary>
        /// Gets the message dialog copy drive unit title.
        /// </summary>
        /// <value>
        /// The message dialog copy drive unit title.
        /// </value>
        public TranslationItem MessageDialogCopyDriveUnitTitle
        {
            get { return messageDialogCopyDriveUnitTitle; }
        }
        /// <summary>
        /// Gets the message dialog disable operation enabled.
        /// </summary>
        /// <value>
        /// The message dialog disable operation enabled.
        /// </value>
        public TranslationItem MessageDialogDisableOperationEnabled
        {
            get { return messageDialogDisableOperationEnabled; }
        }
        /// <summary>
        /// Gets the message dialog disable operation enabled failed.
        /// </summary>
        /// <value>
        /// The message dialog disable operation enabled failed.
        /// </value>
        public TranslationItem MessageDialogDisableOperationEnabledFailed
        {
            get
            {
                return messageDialogDisableOperationEnabledFailed;
            }
        }
        /// <summary>
        /// Gets the message dialog disable operation enabled failed title.
        /// </summary>
        /// <value>
        /// The message dialog disable operation enabled failed title.
        /// </value>
        public TranslationItem MessageDialogDisableOperationEnabledFailedTitle
        {
            get { return messageDialogDisableOperationEnabledFailedTitle; }
        }
        /// <summary>
        /// Gets the message dialog disable operation enabled title.
        /// </summary>
        /// <value>
        /// The message dialog disable operation enabled title.
        /// </value>
        public TranslationItem MessageDialogDisableOperationEnabledTitle
        {
            get
            {
                return messageDialogDisableOperationEnabledTitle;
            }
        }
        /// <summary>
        /// Gets the message dialog finished firmware download.
        /// </summary>
        /// <value>
        /// The message dialog finished firmware download.
        /// </value>
        public TranslationItem MessageDialogFinishedFirmwareDownload
        {
            get
            {
                return messageDialogFinishedFirmwareDownload;
            }
        }
        /// <summary>
        /// Gets the message dialog finished firmware download title.
        /// </summary>
        /// <value>
        /// The message dialog finished firmware download title.
        /// </value>
        public TranslationItem MessageDialogFinishedFirmwareDownloadTitle
        {
            get
            {
                return messageDialogFinishedFirmwareDownloadTitle;
            }
        }
        /// <summary>
        /// Gets the message dialog firmware download failed.
        /// </summary>
        /// <value>
        /// The message dialog firmware download failed.
        /// </value>
        public TranslationItem MessageDialogFirmwareDownloadFailed
        {
            get { return messageDialogFirmwareDownloadFailed; }
        }
        /// <summary>
        /// Gets the message dialog firmware download failed header.
        /// </summary>
        /// <value>
        /// The message dialog firmware download failed header.
        /// </value>
        public TranslationItem MessageDialogFirmwareDownloadFailedHeader
        {
            get { return messageDialogFirmwareDownloadFailedHeader; }
        }

        /// <summary>
        /// Gets the message dialog firmware missing.
        /// </summary>
        /// <value>
        /// The message dialog firmware missing. 
        /// </value>
        public TranslationItem MessageDialogFirmwareMissing
        {
            get { return messageDialogFirmwareMissing; }
        }
        /// <summary>
        /// Gets the message dialog firmware missing title.
        /// </summary>
        /// <value>
        /// The message dialog firmware missing title. 
        /// </value>
        public TranslationItem MessageDialogFirmwareMissingTitle
        {
            get { return messageDialogFirmwareMissingTitle; }
        }
        /// <summary>
        /// Gets the message dialog firmware outdated.
        /// </summary>
        /// <value>
        /// The message dialog firmware outdated.
        /// </value>
        public TranslationItem MessageDialogFirmwareOutdated
        {
            get { return messageDialogFirmwareOutdated; }
        }

        /// <summary>
        /// Gets the message dialog firmware outdated title.
        /// </summary>
        /// <value>
        /// The message dialog firmware outdated title.
        /// </value>
        public TranslationItem MessageDialogFirmwareOutdatedTitle
        {
            get { return messageDialogFirmwareOutdatedTitle; }
        }
        /// <summary>
        /// Gets the message dialog invalid no password no download text.
        /// </summary>
        /// <value>
        /// The message dialog invalid no password no download text.
        /// </value>
        public TranslationItem MessageDialogInvalidNoPasswordNoDownloadText
        {
            get
            {
                return messageDialogInvalidNoPasswordNoDownloadText;
            }
        }
        /// <summary>
        /// Gets the message dialog invalid password no download text.
        /// </summary>
        /// <value>
        /// The message dialog invalid password no download text.
        /// </value>
        public TranslationItem MessageDialogInvalidPasswordNoDownloadText
        {
            get
            {
                return messageDialogInvalidPasswordNoDownloadText;
            }
        }
        /// <summary>
        /// Gets the message dialog no firmware selected.
        /// </summary>
        /// <value>
        /// The message dialog no firmware selected.
        /// </value>
        public TranslationItem MessageDialogNoFirmwareSelected
        {
            get { return messageDialogNoFirmwareSelected; }
        }

        /// <summary>
        /// Gets the message dialog no firmware selected title.
        /// </summary>
        /// <value>
        /// The message dialog no firmware selected title.
        /// </value>
        public TranslationItem MessageDialogNoFirmwareSelectedTitle
        {
            get { return messageDialogNoFirmwareSelectedTitle; }
        }
        /// <summary>
        /// Gets the message dialog warning title.
        /// </summary>
        /// <value>
        /// The message dialog warning title.
        /// </value>
        public TranslationItem MessageDialogWarningTitle
        {
            get { return messageDialogWarningTitle; }
        }
        /// <summary>
        /// Gets the message dialog firmware file missing.
        /// </summary>
        /// <value>
        /// The message dialog firmware file missing.
        /// </value>
        public TranslationItem MessageDialogFirmwareFileMissing
        {
            get { return messageDialogFirmwareFileMissing; }
        }

        /// <summary>
        /// Generic please-wait text. The more specific memory access and simulate variants follow
        /// it, and callers choose between them. This one has no suffix.
        /// </summary>
        public TranslationItem MessageDialogPleaseWait
        {
            get { return messageDialogPleaseWait; }
        }
        /// <summary>
        /// Gets the message dialog please wait memory access.
        /// </summary>
        /// <value>
        /// The message dialog please wait memory access.
        /// </value>
        public TranslationItem MessageDialogPleaseWaitMemoryAccess
        {
            get { return messageDialogPleaseWaitMemoryAccess; }
        }
        /// <summary>
        /// Gets the message dialog please wait simulate.
        /// </summary>
        /// <value>
        /// The message dialog please wait simulate.
        /// </value>
        public TranslationItem MessageDialogPleaseWaitSimulate
        {
            get { return messageDialogPleaseWaitSimulate; }
        }
        /// <summary>
        /// Gets the memory access dialog calculate closed loop settings.
        /// </summary>
        /// <value>
        /// The memory access dialog calculate closed loop settings.
        /// </value>
        public TranslationItem MemoryAccessDialogCalculateClosedLoopSettings
        {
            get { return memoryAccessDialogCalculateClosedLoopSettings; }
        }

        /// <summary>
        /// Gets the message dialog position table modified.
        /// </summary>
        /// <value>
        /// The message dialog position table modified.
        /// </value>
        public TranslationItem MessageDialogPositionTableModified
        {
            get { return messageDialogPositionTableModified; }
        }

        /// <summary>
        /// Gets the message dialog position table modified title.
        /// </summary>
        /// <value>
        /// The message dialog position table modified title.
        /// </value>
        public TranslationItem MessageDialogPositionTableModifiedTitle
        {
            get { return messageDialogPositionTableModifiedTitle; }
        }
        /// <summary>
        /// Gets the message dialog proceed firmware download.
        /// </summary>
        /// <value>
        /// The message dialog proceed firmware download.
        /// </value>
        public TranslationItem MessageDialogProceedFirmwareDownload
        {
            get
            {
                return messageDialogProceedFirmwareDownload;
            }
        }
        /// <summary>
        /// Gets the message dialog proceed firmware download title.
        /// </summary>
        /// <value>
        /// The message dialog proceed firmware download title.
        /// </value>
        public TranslationItem MessageDialogProceedFirmwareDownloadTitle
        {
            get
            {
                return messageDialogProceedFirmwareDownloadTitle;
            }
        }
        /// <summary>
        /// Gets the message dialog reset controller.
        /// </summary>
        /// <value>
        /// The message dialog reset controller.
        /// </value>
        public TranslationItem MessageDialogResetController
        {
            get { return messageDialogResetController; }
        }

        /// <summary>
        /// Gets the message dialog reset controller title.
        /// </summary>
        /// <value>
        /// The message dialog reset controller title.
        /// </value>
        public TranslationItem MessageDialogResetControllerTitle
        {
            get { return messageDialogResetControllerTitle; }
        }
        /// <summary>
        /// Gets the message dialog save encoder settings.
        /// </summary>
        /// <value>
        /// The message dialog save encoder settings.
        /// </value>
        public TranslationItem MessageDialogSaveEncoderSettings
        {
            get { return messageDialogSaveEncoderSettings; }
        }
        /// <summary>
        /// Gets the message dialog save encoder warning title.
        /// </summary>
        /// <value>
        /// The message dialog save encoder warning title.
        /// </value>
        public TranslationItem MessageDialogSaveEncoderWarningTitle
        {
            get { return messageDialogSaveEncoderWarningTitle; }
        }
        /// <summary>
        /// Gets the message dialog simulation error.
        /// </summary>
        /// <value>
        /// The message dialog simulation error.
        /// </value>
        public TranslationItem MessageDialogSimulationError
        {
            get { return messageDialogSimulationError; }
        }
        /// <summary>
        /// Gets the message dialog simulation error title.
        /// </summary>
        /// <value>
        /// The message dialog simulation error title.
        /// </value>
        public TranslationItem MessageDialogSimulationErrorTitle
        {
            get { return messageDialogSimulationErrorTitle; }
        }
        /// <summary>
        /// Gets the message dialog simulation invalid.
        /// </summary>
        /// <value>
        /// The message dialog simulation invalid.
        /// </value>
        public TranslationItem MessageDialogSimulationInvalid
        {
            get { return messageDialogSimulationInvalid; }
        }
        /// <summary>
        /// Gets the message dialog simulation invalid title.
        /// </summary>
        /// <value>
        /// The message dialog simulation invalid title.
        /// </value>
        public TranslationItem MessageDialogSimulationInvalidTitle
        {
            get { return messageDialogSimulationInvalidTitle; }
        }
        /// <summary>
        /// Gets the message dialog simulation idealized.
        /// </summary>
        /// <value>
        /// The message dialog simulation idealized.
        /// </value>
        public TranslationItem MessageDialogSimulationIdealized
        {
            get { return messageDialogSimulationIdealized; }
        }
        /// <summary>
        /// Gets the message dialog simulation unsupported.
        /// </summary>
        /// <value>
        /// The message dialog simulation unsupported.
        /// </value>
        public TranslationItem MessageDialogSimulationUnsupported
        {
            get { return messageDialogSimulationUnsupported; }
        }
        /// <summary>
        /// Gets the message dialog simulation unsupported title.
        /// </summary>
        /// <value>
        /// The message dialog simulation unsupported title.
        /// </value>
        public TranslationItem MessageDialogSimulationUnsupportedTitle
        {
            get { return messageDialogSimulationUnsupportedTitle; }
        }
        /// <summary>
        /// Gets the motor brake.
        /// </summary>
        /// <value>
        /// The motor brake.
        /// </value>
        public TranslationItem MotorBrake
        {
            get { return motorBrake; }
        }

        /// <summary>
        /// Gets the motor brake brake group.
        /// </summary>
        /// <value>
        /// The motor brake brake group.
        /// </value>
        public TranslationItem MotorBrakeBrakeGroup
        {
            get { return motorBrakeBrakeGroup; }
        }
        /// <summary>
        /// Gets the motor brake lock delay.
        /// </summary>
        /// <value>
        /// The motor brake lock delay.
        /// </value>
        public TranslationItem MotorBrakeLockDelay
        {
            get { return motorBrakeLockDelay; }
        }
        /// <summary>
        /// Gets the motor brake unlock delay.
        /// </summary>
        /// <value>
        /// The motor brake unlock delay.
        /// </value>
        public TranslationItem MotorBrakeUnlockDelay
        {
            get { return motorBrakeUnlockDelay; }
        }
        /// <summary>
        /// Gets the motor current control.
        /// </summary>
        /// <value>
        /// The motor current control.
        /// </value>
        public TranslationItem MotorCurrentControl
        {
            get { return motorCurrentControl; }
        }

        /// <summary>
        /// Gets the motor current control boost current.
        /// </summary>
        /// <value>
        /// The motor current control boost current.
        /// </value>
        public TranslationItem MotorCurrentControlBoostCurrent
        {
            get { return motorCurrentControlBoostCurrent; }
        }

        /// <summary>
        /// Gets the motor current control brake chopper threshold.
        /// </summary>
        /// <value>
        /// The motor current control brake chopper threshold.
        /// </value>
        public TranslationItem MotorCurrentControlBrakeChopperThreshold
        {
            get { return motorCurrentControlBrakeChopperThreshold; }
        }
        /// <summary>
        /// Gets the motor current control brake chopper warning.
        /// </summary>
        /// <value>
        /// The motor current control brake chopper warning.
        /// </value>
        public TranslationItem MotorCurrentControlBrakeChopperWarning
        {
            get { return motorCurrentControlBrakeChopperWarning; }
        }
        /// <summary>
        /// Gets the motor current control brake chopper.
        /// </summary>
        /// <value>
        /// The motor current control brake chopper.
        /// </value>
        public TranslationItem MotorCurrentControlBrakeChopper
        {
            get { return motorCurrentControlBrakeChopper; }
        }

        /// <summary>
        /// Gets the motor current control threshold.
        /// </summary>
        /// <value>
        /// The motor current control threshold.
        /// </value>
        public TranslationItem MotorCurrentControlThreshold
        {
            get { return motorCurrentControlThreshold; }
        }

        /// <summary>
        /// Gets the motor current control current during standstill.
        /// </summary>
        /// <value>
        /// The motor current control current during standstill.
        /// </value>
        public TranslationItem MotorCurrentControlCurrentDuringStandstill
        {
            get { return motorCurrentControlCurrentDuringStandstill; }
        }

        /// <summary>
        /// Text for DC bus monitoring on the current control page. It is grouped by name with the
        /// other MotorCurrentControl entries and, like them, only returns the stored item.
        /// </summary>
        public TranslationItem MotorCurrentControlDcBusMonitoring
        {
            get { return motorCurrentControlDcBusMonitoring; }
        }

        /// <summary>
        /// Gets the motor current control field reduction current.
        /// </summary>
        /// <value>
        /// The motor current control field reduction current.
        /// </value>
        public TranslationItem MotorCurrentControlFieldReductionCurrent
        {
            get { return motorCurrentControlFieldReductionCurrent; }
        }

        /// <summary>
        /// Gets the motor current control field reduction enable.
        /// </summary>
        /// <value>
        /// The motor current control field reduction enable.
        /// </value>
        public TranslationItem MotorCurrentControlFieldReductionEnable
        {
            get { return motorCurrentControlFieldReductionEnable; }
        }
        /// <summary>
        /// Gets the motor current control field reduction end velocity.
        /// </summary>
        /// <value>
        /// The motor current control field reduction end velocity.
        /// </value>
        public TranslationItem MotorCurrentControlFieldReductionEndVelocity
        {
            get { return motorCurrentControlFieldReductionEndVelocity; }
        }

        /// <summary>
        /// Gets the motor current control field reduction start velocity.
        /// </summary>
        /// <value>
        /// The motor current control field reduction start velocity.
        /// </value>
        public TranslationItem MotorCurrentControlFieldReductionStartVelocity
        {
            get { return motorCurrentControlFieldReductionStartVelocity; }
        }
        /// <summary>
        /// Gets the motor current control field reduction default values.
        /// </summary>
        /// <value>
        /// The motor current control field reduction default values.
        /// </value>
        public TranslationItem MotorCurrentControlFieldReductionDefaultValues
        {
            get { return motorCurrentControlFieldReductionDefaultValues; }
        }
        /// <summary>
        /// Gets the motor current control group current.
        /// </summary>
        /// <value>
        /// The motor current control group current.
        /// </value>
        public TranslationItem MotorCurrentControlGroupCurrent
        {
            get { return motorCurrentControlGroupCurrent; }
        }
        /// <summary>
        /// Gets the motor current control group field reduction.
        /// </summary>
        /// <value>
        /// The motor current control group field reduction.
        /// </value>
        public TranslationItem MotorCurrentControlGroupFieldReduction
        {
            get { return motorCurrentControlGroupFieldReduction; }
        }
        /// <summary>
        /// Gets the motor current control group messages.
        /// </summary>
        /// <value>
        /// The motor current control group messages.
        /// </value>
        public TranslationItem MotorCurrentControlGroupMessages
        {
            get { return motorCurrentControlGroupMessages; }
        }
        /// <summary>
        /// Gets the motor current control i2 t time.
        /// </summary>
        /// <value>
        /// The motor current control i2 t time.
        /// </value>
        public TranslationItem MotorCurrentControlI2tTime
        {
            // The i2t time text belongs to the current control page, next to the thermic current
            // entry and its LimitThermicCurrentMinMax range.
            get { return motorCurrentControlI2tTime; }
        }

        /// <summary>
        /// Gets the motor current control maximum current.
        /// </summary>
        /// <value>
        /// The motor current control maximum current.
        /// </value>
        public TranslationItem MotorCurrentControlMaximumCurrent
        {
            get { return motorCurrentControlMaximumCurrent; }
        }
        /// <summary>
        /// Gets the motor current control rated current.
        /// </summary>
        /// <value>
        /// The motor current control rated current.
        /// </value>
        public TranslationItem MotorCurrentControlRatedCurrent
        {
            get { return motorCurrentControlRatedCurrent; }
        }

        /// <summary>
        /// Gets the motor current control thermic current.
        /// </summary>
        /// <value>
        /// The motor current control thermic current.
        /// </value>
        public TranslationItem MotorCurrentControlThermicCurrent
        {
            get { return motorCurrentControlThermicCurrent; }
        }

        /// <summary>
        /// Gets the motor encoder.
        /// </summary>
        /// <value>
        /// The motor encoder.
        /// </value>
        public TranslationItem MotorEncoder
        {
            get { return motorEncoder; }
        }
        /// <summary>
        /// Gets the motor encoder adjustment.
        /// </summary>
        /// <value>
        /// The motor encoder adjustment.
        /// </value>
        public TranslationItem MotorEncoderAdjustment
        {
            get { return motorEncoderAdjustment; }
        }
        /// <summary>
        /// Gets the motor encoder automatic detect.
        /// </summary>
        /// <value>
        /// The motor encoder automatic detect.
        /// </value>
        public TranslationItem MotorEncoderAutoDetect
        {
            get { return motorEncoderAutoDetect; }
        }

        /// <summary>
        /// Gets the motor encoder offset angle.
        /// </summary>
        /// <value>
        /// The motor encoder offset angle.
        /// </value>
        public TranslationItem MotorEncoderOffsetAngle
        {
            get { return motorEncoderOffsetAngle; }
        }
        /// <summary>
        /// Gets the motor encoder phase sequence.
        /// </summary>
        /// <value>
        /// The motor encoder phase sequence.
        /// </value>
        public TranslationItem MotorEncoderPhaseSequence
        {
            get { return motorEncoderPhaseSequence; }
        }

        /// <summary>
        /// Gets the motor filter.
        /// </summary>
        /// <value>
        /// The motor filter.
        /// </value>
        public TranslationItem MotorFilter
        {
            get { return motorFilter; }
        }
        /// <summary>
        /// Gets the motor filter frame no.
        /// </summary>
        /// <value>
        /// The motor filter frame no.
        /// </value>
        public TranslationItem MotorFilterFrameNo
        {
            get { return motorFilterFrameNo; }
        }
        /// <summary>
        /// Gets the motor filter velocity.
        /// </summary>
        /// <value>
        /// The motor filter velocity.
        /// </value>
        public TranslationItem MotorFilterVelocity
        {
            get { return motorFilterVelocity; }
        }
        /// <summary>
        /// Gets the motor filter velocity1.
        /// </summary>
        /// <value>
        /// The motor filter velocity1.
        /// </value>
        public TranslationItem MotorFilterVelocity1
        {
            // The velocity filter has one general entry and three numbered ones, 1 to 3, each
            // returning its own item.
            get { return motorFilterVelocity1; }
        }
        /// <summary>
        /// Gets the motor filter velocity2.
        /// </summary>
        /// <value>
        /// The motor filter velocity2.
        /// </value>
        public TranslationItem MotorFilterVelocity2
        {
            get { return motorFilterVelocity2; }
        }
        /// <summary>
        /// Gets the motor filter velocity3.
        /// </summary>
        /// <value>
        /// The motor filter velocity3.
        /// </value>
        public TranslationItem MotorFilterVelocity3
        {
            get { return motorFilterVelocity3; }
        }
        /// <summary>
        /// Gets the motor filter range.
        /// </summary>
        /// <value>
        /// The motor filter range.
        /// </value>
        public TranslationItem MotorFilterRange
        {
            get { return motorFilterRange; }
        }

        /// <summary>
        /// Gets the motor filter resonance filter.
        /// </summary>
        /// <value>
        /// The motor filter resonance filter.
        /// </value>
        public TranslationItem MotorFilterResonanceFilter
        {
            get { return motorFilterResonanceFilter; }
        }
        /// <summary>
        /// Gets the motor type.
        /// </summary>
        /// <value>
        /// The motor type.
        /// </value>
        public TranslationItem MotorMotorType
        {
            get { return motorMotorType; }
        }

        /// <summary>
        /// Gets the online firmware version.
        /// </summary>
        /// <value>
        /// The online firmware version.
        /// </value>
        public TranslationItem OnlineFWVersion
        {
            get { return onlineFWVersion; }
        }
        /// <summary>
        /// Gets the online hardware version.
        /// </summary>
        /// <value>
        /// The online hardware version.
        /// </value>
        public TranslationItem OnlineHWVersion
        {
            get { return onlineHWVersion; }
        }
        /// <summary>
        /// Gets the online serial number.
        /// </summary>
        /// <value>
        /// The online serial number.
        /// </value>
        public TranslationItem OnlineSerialNumber
        {
            get { return onlineSerialNumber; }
        }

        /// <summary>
        /// Module type label for the online page. It sits between the serial number and the option
        /// slot entries and follows their read-only pattern.
        /// </summary>
        public TranslationItem OnlineModuleType
        {
            get {
                return onlineModuleType;
            }
        }
        /// <summary>
        /// Gets the online option slot.
        /// </summary>
        /// <value>
        /// The online option slot.
        /// </value>
        public TranslationItem OnlineOptionSlot
        {
            get
            {
                return onlineOptionSlot;
            }
        }
        /// <summary>
        /// Gets the online option slot0.
        /// </summary>
        /// <value>
        /// The online option slot0.
        /// </value>
        public TranslationItem OnlineOptionSlot0
        {
            get
            {
                return onlineOptionSlot0;
            }
        }
        /// <summary>
        /// Gets the online option slot1.
        /// </summary>
        /// <value>
        /// The online option slot1.
        /// </value>
        public TranslationItem OnlineOptionSlot1
        {
            get
            {
                return onlineOptionSlot1;
            }
        }
        /// <summary>
        /// Gets the online pages flying measure.
        /// </summary>
        /// <value>
        /// The online pages flying measure.
        /// </value>
        public TranslationItem OnlinePagesFlyingMeasure
        {
            get
            {
                return onlinePagesFlyingMeasure;
            }
        }
        /// <summary>
        /// Gets the online pages jog label.
        /// </summary>
        /// <value>
        /// The online pages jog label.
        /// </value>        
        public TranslationItem OnlinePagesJogLabel
        {
            get { return onlinePagesJogLabel; }
        }
        /// <summary>
        /// Gets the output page memory card file name.
        /// </summary>
        public TranslationItem OutputPageMemoryCardFileName
        {
            get { return outputPageMemoryCardFileName; }
        }
        /// <summary>
        /// Gets the output page memory card file name change.
        /// </summary>
        public TranslationItem OutputPageMemoryCardFileNameChange
        {
            get { return outputPageMemoryCardFileNameChange; }
        }
        /// <summary>
        /// Gets the output page memory card file name current.
        /// </summary>
        public TranslationItem OutputPageMemoryCardFileNameCurrent
        {
            get { return outputPageMemoryCardFileNameCurrent; }
        }
        /// <summary>
        /// Gets the output page memory card file name new.
        /// </summary>
        public TranslationItem OutputPageMemoryCardFileNameNew
        {
            get { return outputPageMemoryCardFileNameNew; }
        }
        /// <summary>
        /// Gets the output page memory card memory card.
        /// </summary>
        public TranslationItem OutputPageMemoryCardMemoryCard
        {
            get { return outputPageMemoryCardMemoryCard; }
        }
        /// <summary>
        /// Gets the output page memory card operations.
        /// </summary>
        /// <value>
        /// The output page memory card operations.
        /// </value>
        public TranslationItem OutputPageMemoryCardOperations
        {
            get { return outputPageMemoryCardOperations; }
        }
        /// <summary>
        /// Gets the output page memory card read.
        /// </summary>
        public TranslationItem OutputPageMemoryCardRead
        {
            get { return outputPageMemoryCardRead; }
        }
        /// <summary>
        /// Gets the output page memory card read latest.
        /// </summary>
        public TranslationItem OutputPageMemoryCardReadLatest
        {
            get { return outputPageMemoryCardReadLatest; }
        }
        /// <summary>
        /// Gets the output page memory card read memory card after startup.
        /// </summary>
        public TranslationItem OutputPageMemoryCardReadMemoryCardAfterStartup
        {
            get { return outputPageMemoryCardReadMemoryCardAfterStartup; }
        }
        /// <summary>
        /// Gets the output page memory card read memory card after startup note.
        /// </summary>
        public TranslationItem OutputPageMemoryCardReadMemoryCardAfterStartupNote
        {
            get { return outputPageMemoryCardReadMemoryCardAfterStartupNote; }
        }
        /// <summary>
        /// Gets the output page memory card status.
        /// </summary>
        public TranslationItem OutputPageMemoryCardStatus
        {
            get { return outputPageMemoryCardStatus; }
        }
        /// <summary>
        /// Gets the output page memory card write.
        /// </summary>
        public TranslationItem OutputPageMemoryCardWrite
        {
            get { return outputPageMemoryCardWrite; }
        }
        /// <summary>
        /// Gets the output page operate additional states.
        /// </summary>
        public TranslationItem OutputPageOperateAdditionalStates
        {
            get { return outputPageOperateAdditionalStates; }
        }
        /// <summary>
        /// Gets the output page operate additional states homing valid.
        /// </summary>
        public TranslationItem OutputPageOperateAdditionalStatesHomingValid
        {
            get { return outputPageOperateAdditionalStatesHomingValid; }
        }
        /// <summary>
        /// Gets the output page operate additional states limit switch high.
        /// </summary>
        public TranslationItem OutputPageOperateAdditionalStatesLimitSwitchHigh
        {
            get { return outputPageOperateAdditionalStatesLimitSwitchHigh; }
        }
        /// <summary>
        /// Low limit switch state text. It is paired with LimitSwitchHigh above, so a change to one
        /// usually needs the same change to the other.
        /// </summary>
        public TranslationItem OutputPageOperateAdditionalStatesLimitSwitchLow
        {
            get { return outputPageOperateAdditionalStatesLimitSwitchLow; }
        }
        /// <summary>
        /// Power stage active state text, shown among the additional states on the operate page
        /// together with homing valid and the two limit switch entries.
        /// </summary>
        public TranslationItem OutputPageOperateAdditionalStatesPowerStageActive
        {
            get { return outputPageOperateAdditionalStatesPowerStageActive; }
        }

        /// <summary>
        /// Group header text for the digital inputs on the operate page. The inputs I00 to I10
        /// below each have their own entry.
        /// </summary>
        public TranslationItem OutputPageOperateDigitals
        {
            get { return outputPageOperateDigitals; }
        }

        /// <summary>
        /// Gets the output page operate digitals bit x.
        /// </summary>
        public TranslationItem OutputPageOperateDigitalsI00
        {
            get { return outputPageOperateDigitalsI00; }
        }

        /// <summary>
        /// Inputs are numbered with two digits, I00 through I10, eleven entries in all. Adding an
        /// input means adding a matching entry in the same naming form.
        /// </summary>
        public TranslationItem OutputPageOperateDigitalsI01
        {
            get { return outputPageOperateDigitalsI01; }
        }

        /// <summary>
        /// Same read-only pattern as I00: the stored item is returned unchanged on every call.
        /// </summary>
        public TranslationItem OutputPageOperateDigitalsI02
        {
            get { return outputPageOperateDigitalsI02; }
        }

        public TranslationItem OutputPageOperateDigitalsI03
        {
            get { return outputPageOperateDigitalsI03; }
        }

        public TranslationItem OutputPageOperateDigitalsI04
        {
            get { return outputPageOperateDigitalsI04; }
        }

        public TranslationItem OutputPageOperateDigitalsI05
        {
            get { return outputPageOperateDigitalsI05; }
        }

        public TranslationItem OutputPageOperateDigitalsI06
        {
            get { return outputPageOperateDigitalsI06; }
        }

        public TranslationItem OutputPageOperateDigitalsI07
        {
            get { return outputPageOperateDigitalsI07; }
        }

        public TranslationItem OutputPageOperateDigitalsI08
        {
            get { return outputPageOperateDigitalsI08; }
        }

        public TranslationItem OutputPageOperateDigitalsI09
        {
            get { return outputPageOperateDigitalsI09; }
        }
        
        /// <summary>
        /// Last digital input entry. The two-digit numbering keeps I10 sorting after I09 by name.
        /// </summary>
        public TranslationItem OutputPageOperateDigitalsI10
        {
            get { return outputPageOperateDigitalsI10; }
        }
        #endregion
    }
}
