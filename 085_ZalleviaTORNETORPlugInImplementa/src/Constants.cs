/*
 * Holds the fixed names this plug-in code refers to: manifest names of embedded images, unit-type
 * keys, communication-method names, one trigger name, and shared DeviceError objects for device
 * errors and warnings. All of them sit in nested classes of Constants, so callers reach them
 * through paths such as Constants.CommunicationMethods.HomingDriveUnit0. The string groups are
 * const, so C# copies each literal into every caller at compile time. The Errors and Warnings
 * groups are static fields, built once when their class is first initialized and then shared by
 * every reader. Nothing here declares a method or takes input.
 */
using Zallevia.TORNETOR.PlugInImplementation.CmmxBase;
using Zallevia.TORNETOR.PlugInBase.Drives.Manager;
using Zallevia.TORNETOR.PlugInBase;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase
{
    /// <summary>
    /// Works only as a named container: it declares no fields or methods of its own, and every
    /// value lives in one of its nested classes. Moving a member between nested classes changes its
    /// qualified name for every caller.
    /// </summary>
    [CodeCoverageExcluded]
    public class Constants
    {

        #region Embedded Resources
        /// <summary>
        /// Every value here starts with
        /// Zallevia.TORNETOR.PlugInImplementation.CmmxBase.EmbeddedResources and ends with a file
        /// extension. That is the dotted form .NET gives manifest resource names: namespace, folder
        /// names and file name joined by dots. Assembly.GetManifestResourceStream matches such
        /// names case-sensitively and returns null rather than throwing when nothing matches. So if
        /// an image is renamed or moved, the matching string has to change here letter for letter,
        /// or a lookup with it finds nothing.
        /// </summary>
        [CodeCoverageExcluded]
        public class EmbeddedResources
        {
             /// <summary>
             /// The numbered images run from 1 to 9 and differ only in the digit before .bmp. No
             /// tenth entry is declared, so a name built for 10 would not match any constant here.
             /// </summary>
             public const string EmbeddedResources1Bmp = "Zallevia.TORNETOR.PlugInImplementation.CmmxBase.EmbeddedResources.1.bmp";
             public const string EmbeddedResources2Bmp = "Zallevia.TORNETOR.PlugInImplementation.CmmxBase.EmbeddedResources.2.bmp";
             public const string EmbeddedResources3Bmp = "Zallevia.TORNETOR.PlugInImplementation.CmmxBase.EmbeddedResources.3.bmp";
             public const string EmbeddedResources4Bmp = "Zallevia.TORNETOR.PlugInImplementation.CmmxBase.EmbeddedResources.4.bmp";
             public const string EmbeddedResources5Bmp = "Zallevia.TORNETOR.PlugInImplementation.CmmxBase.EmbeddedResources.5.bmp";
             public const string EmbeddedResources6Bmp = "Zallevia.TORNETOR.PlugInImplementation.CmmxBase.EmbeddedResources.6.bmp";
             public const string EmbeddedResources7Bmp = "Zallevia.TORNETOR.PlugInImplementation.CmmxBase.EmbeddedResources.7.bmp";
             public const string EmbeddedResources8Bmp = "Zallevia.TORNETOR.PlugInImplementation.CmmxBase.EmbeddedResources.8.bmp";
             public const string EmbeddedResources9Bmp = "Zallevia.TORNETOR.PlugInImplementation.CmmxBase.EmbeddedResources.9.bmp";
             /// <summary>
             /// This image and the ApplicationData.General.FollowingError images below are separate
             /// resources. The extra General segment is part of the name, so neither string can
             /// stand in for the other.
             /// </summary>
             public const string EmbeddedResourcesApplicationDataFollowingErrorBmp = "Zallevia.TORNETOR.PlugInImplementation.CmmxBase.EmbeddedResources.ApplicationData.FollowingError.bmp";
             /// <summary>
             /// The General images come in pairs: FollowingError and Tolerance each have a
             /// TargetWindow image and a Time image. ToolLoad has no partner.
             /// </summary>
             public const string EmbeddedResourcesApplicationDataGeneralFollowingErrorTargetWindowBmp = "Zallevia.TORNETOR.PlugInImplementation.CmmxBase.EmbeddedResources.ApplicationData.General.FollowingError.TargetWindow.bmp";
             public const string EmbeddedResourcesApplicationDataGeneralFollowingErrorTimeBmp = "Zallevia.TORNETOR.PlugInImplementation.CmmxBase.EmbeddedResources.ApplicationData.General.FollowingError.Time.bmp";
             public const string EmbeddedResourcesApplicationDataGeneralToleranceTargetWindowBmp = "Zallevia.TORNETOR.PlugInImplementation.CmmxBase.EmbeddedResources.ApplicationData.General.Tolerance.TargetWindow.bmp";
             public const string EmbeddedResourcesApplicationDataGeneralToleranceTimeBmp = "Zallevia.TORNETOR.PlugInImplementation.CmmxBase.EmbeddedResources.ApplicationData.General.Tolerance.Time.bmp";
             public const string EmbeddedResourcesApplicationDataGeneralToolLoadBmp = "Zallevia.TORNETOR.PlugInImplementation.CmmxBase.EmbeddedResources.ApplicationData.General.ToolLoad.bmp";
             /// <summary>
             /// RemainingDistance, SpeedWindow and TargetWindow sit directly under ApplicationData.
             /// TorqueWindow sits at the same level but is declared much further down, so a search
             /// of this block alone misses it.
             /// </summary>
             public const string EmbeddedResourcesApplicationDataRemainingDistanceBmp = "Zallevia.TORNETOR.PlugInImplementation.CmmxBase.EmbeddedResources.ApplicationData.RemainingDistance.bmp";
             public const string EmbeddedResourcesApplicationDataSpeedWindowBmp = "Zallevia.TORNETOR.PlugInImplementation.CmmxBase.EmbeddedResources.ApplicationData.SpeedWindow.bmp";
             public const string EmbeddedResourcesApplicationDataTargetWindowBmp = "Zallevia.TORNETOR.PlugInImplementation.CmmxBase.EmbeddedResources.ApplicationData.TargetWindow.bmp";
             /// <summary>
             /// The homing images form a Linear set and a Rotation set with the same eleven
             /// suffixes: N1, N17, N18, N2, P1, P17, P18, P2, P33, P34 and P35. Each linear image
             /// therefore has a rotation image with the matching suffix. The order here is string
             /// order, which puts N17 and N18 before N2.
             /// </summary>
             public const string EmbeddedResourcesHomingLinearN1Bmp = "Zallevia.TORNETOR.PlugInImplementation.CmmxBase.EmbeddedResources.Homing.LinearN1.bmp";
             public const string EmbeddedResourcesHomingLinearN17Bmp = "Zallevia.TORNETOR.PlugInImplementation.CmmxBase.EmbeddedResources.Homing.LinearN17.bmp";
             public const string EmbeddedResourcesHomingLinearN18Bmp = "Zallevia.TORNETOR.PlugInImplementation.CmmxBase.EmbeddedResources.Homing.LinearN18.bmp";
             public const string EmbeddedResourcesHomingLinearN2Bmp = "Zallevia.TORNETOR.PlugInImplementation.CmmxBase.EmbeddedResources.Homing.LinearN2.bmp";
             public const string EmbeddedResourcesHomingLinearP1Bmp = "Zallevia.TORNETOR.PlugInImplementation.CmmxBase.EmbeddedResources.Homing.LinearP1.bmp";
             public const string EmbeddedResourcesHomingLinearP17Bmp = "Zallevia.TORNETOR.PlugInImplementation.CmmxBase.EmbeddedResources.Homing.LinearP17.bmp";
             public const string EmbeddedResourcesHomingLinearP18Bmp = "Zallevia.TORNETOR.PlugInImplementation.CmmxBase.EmbeddedResources.Homing.LinearP18.bmp";
             public const string EmbeddedResourcesHomingLinearP2Bmp = "Zallevia.TORNETOR.PlugInImplementation.CmmxBase.EmbeddedResources.Homing.LinearP2.bmp";
             public const string EmbeddedResourcesHomingLinearP33Bmp = "Zallevia.TORNETOR.PlugInImplementation.CmmxBase.EmbeddedResources.Homing.LinearP33.bmp";
             public const string EmbeddedResourcesHomingLinearP34Bmp = "Zallevia.TORNETOR.PlugInImplementation.CmmxBase.EmbeddedResources.Homing.LinearP34.bmp";
             public const string EmbeddedResourcesHomingLinearP35Bmp = "Zallevia.TORNETOR.PlugInImplementation.CmmxBase.EmbeddedResources.Homing.LinearP35.bmp";
             /// <summary>
             /// The Rotation set mirrors the Linear set above suffix for suffix. A suffix added to
             /// only one of the sets would break that one-to-one match.
             /// </summary>
             public const string EmbeddedResourcesHomingRotationN1Bmp = "Zallevia.TORNETOR.PlugInImplementation.CmmxBase.EmbeddedResources.Homing.RotationN1.bmp";
             public const string EmbeddedResourcesHomingRotationN17Bmp = "Zallevia.TORNETOR.PlugInImplementation.CmmxBase.EmbeddedResources.Homing.RotationN17.bmp";
             public const string EmbeddedResourcesHomingRotationN18Bmp = "Zallevia.TORNETOR.PlugInImplementation.CmmxBase.EmbeddedResources.Homing.RotationN18.bmp";
             public const string EmbeddedResourcesHomingRotationN2Bmp = "Zallevia.TORNETOR.PlugInImplementation.CmmxBase.EmbeddedResources.Homing.RotationN2.bmp";
             public const string EmbeddedResourcesHomingRotationP1Bmp = "Zallevia.TORNETOR.PlugInImplementation.CmmxBase.EmbeddedResources.Homing.RotationP1.bmp";
             public const string EmbeddedResourcesHomingRotationP17Bmp = "Zallevia.TORNETOR.PlugInImplementation.CmmxBase.EmbeddedResources.Homing.RotationP17.bmp";
             public const string EmbeddedResourcesHomingRotationP18Bmp = "Zallevia.TORNETOR.PlugInImplementation.CmmxBase.EmbeddedResources.Homing.RotationP18.bmp";
             public const string EmbeddedResourcesHomingRotationP2Bmp = "Zallevia.TORNETOR.PlugInImplementation.CmmxBase.EmbeddedResources.Homing.RotationP2.bmp";
             public const string EmbeddedResourcesHomingRotationP33Bmp = "Zallevia.TORNETOR.PlugInImplementation.CmmxBase.EmbeddedResources.Homing.RotationP33.bmp";
             public const string EmbeddedResourcesHomingRotationP34Bmp = "Zallevia.TORNETOR.PlugInImplementation.CmmxBase.EmbeddedResources.Homing.RotationP34.bmp";
             public const string EmbeddedResourcesHomingRotationP35Bmp = "Zallevia.TORNETOR.PlugInImplementation.CmmxBase.EmbeddedResources.Homing.RotationP35.bmp";
             /// <summary>
             /// Only this image lives under Interface. The tree entry for the same area is
             /// TreeView.Interface.bmp, declared further down.
             /// </summary>
             public const string EmbeddedResourcesInterfaceRampsBmp = "Zallevia.TORNETOR.PlugInImplementation.CmmxBase.EmbeddedResources.Interface.Ramps.bmp";
             /// <summary>
             /// Jog.bmp sits at the top level and is a separate resource from TreeView.Jog.bmp. The
             /// two names differ by the TreeView segment.
             /// </summary>
             public const string EmbeddedResourcesJogBmp = "Zallevia.TORNETOR.PlugInImplementation.CmmxBase.EmbeddedResources.Jog.bmp";
             /// <summary>
             /// Three separate Offline/Online pairs exist: this top-level pair,
             /// TreeView.CmmsSt.Offline and Online, and ToolBar.AxisSwitch.Offline and Online. The
             /// last pair is PNG rather than BMP.
             /// </summary>
             public const string EmbeddedResourcesOfflineBmp = "Zallevia.TORNETOR.PlugInImplementation.CmmxBase.EmbeddedResources.Offline.bmp";
             public const string EmbeddedResourcesOnlineBmp = "Zallevia.TORNETOR.PlugInImplementation.CmmxBase.EmbeddedResources.Online.bmp";
             /// <summary>
             /// The Direct and Simulated positioning-mode images differ only in their last word
             /// before the extension. Like every entry here, they are matched by the whole string.
             /// </summary>
             public const string EmbeddedResourcesPositioningModeDirectBmp = "Zallevia.TORNETOR.PlugInImplementation.CmmxBase.EmbeddedResources.PositioningModeDirect.bmp";
             public const string EmbeddedResourcesPositioningModeSimulatedBmp = "Zallevia.TORNETOR.PlugInImplementation.CmmxBase.EmbeddedResources.PositioningModeSimulated.bmp";
             /// <summary>
             /// ResetArrow is a top-level image; no other entry in this class shares its name stem.
             /// </summary>
             public const string EmbeddedResourcesResetArrowBmp = "Zallevia.TORNETOR.PlugInImplementation.CmmxBase.EmbeddedResources.ResetArrow.bmp";
             /// <summary>
             /// The TreeView images start here, but the group is not contiguous: TreeView.Limits is
             /// declared later, after the ToolBar and ApplicationData additions.
             /// </summary>
             public const string EmbeddedResourcesTreeViewApplicationDataBmp = "Zallevia.TORNETOR.PlugInImplementation.CmmxBase.EmbeddedResources.TreeView.ApplicationData.bmp";
             public const string EmbeddedResourcesTreeViewAxisBmp = "Zallevia.TORNETOR.PlugInImplementation.CmmxBase.EmbeddedResources.TreeView.Axis.bmp";
             public const string EmbeddedResourcesTreeViewClosedLoopBmp = "Zallevia.TORNETOR.PlugInImplementation.CmmxBase.EmbeddedResources.TreeView.ClosedLoop.bmp";
             public const string EmbeddedResourcesTreeViewCmmsStBmp = "Zallevia.TORNETOR.PlugInImplementation.CmmxBase.EmbeddedResources.TreeView.CmmsSt.bmp";
             /// <summary>
             /// In a flattened manifest name a dot can be a folder separator or part of the file
             /// name. TreeView.CmmsSt.Offline.bmp could come from more than one folder layout. Only
             /// the full string counts for a lookup, never the folder structure it suggests.
             /// </summary>
             public const string EmbeddedResourcesTreeViewCmmsStOfflineBmp = "Zallevia.TORNETOR.PlugInImplementation.CmmxBase.EmbeddedResources.TreeView.CmmsSt.Offline.bmp";
             public const string EmbeddedResourcesTreeViewCmmsStOnlineBmp = "Zallevia.TORNETOR.PlugInImplementation.CmmxBase.EmbeddedResources.TreeView.CmmsSt.Online.bmp";
             public const string EmbeddedResourcesTreeViewConfigurationBmp = "Zallevia.TORNETOR.PlugInImplementation.CmmxBase.EmbeddedResources.TreeView.Configuration.bmp";
             public const string EmbeddedResourcesTreeViewControllerBmp = "Zallevia.TORNETOR.PlugInImplementation.CmmxBase.EmbeddedResources.TreeView.Controller.bmp";
             public const string EmbeddedResourcesTreeViewDirectBmp = "Zallevia.TORNETOR.PlugInImplementation.CmmxBase.EmbeddedResources.TreeView.Direct.bmp";
             public const string EmbeddedResourcesTreeViewHomingBmp = "Zallevia.TORNETOR.PlugInImplementation.CmmxBase.EmbeddedResources.TreeView.Homing.bmp";
             public const string EmbeddedResourcesTreeViewInterfaceBmp = "Zallevia.TORNETOR.PlugInImplementation.CmmxBase.EmbeddedResources.TreeView.Interface.bmp";
             public const string EmbeddedResourcesTreeViewJogBmp = "Zallevia.TORNETOR.PlugInImplementation.CmmxBase.EmbeddedResources.TreeView.Jog.bmp";
             public const string EmbeddedResourcesTreeViewMeasurementsBmp = "Zallevia.TORNETOR.PlugInImplementation.CmmxBase.EmbeddedResources.TreeView.Measurements.bmp";
             public const string EmbeddedResourcesTreeViewMessagesBmp = "Zallevia.TORNETOR.PlugInImplementation.CmmxBase.EmbeddedResources.TreeView.Messages.bmp";
             public const string EmbeddedResourcesTreeViewMotorBmp = "Zallevia.TORNETOR.PlugInImplementation.CmmxBase.EmbeddedResources.TreeView.Motor.bmp";
             public const string EmbeddedResourcesTreeViewPositionTableBmp = "Zallevia.TORNETOR.PlugInImplementation.CmmxBase.EmbeddedResources.TreeView.PositionTable.bmp";
             public const string EmbeddedResourcesTreeViewSafetyBmp = "Zallevia.TORNETOR.PlugInImplementation.CmmxBase.EmbeddedResources.TreeView.Safety.bmp";
             public const string EmbeddedResourcesTreeViewStepperModeBmp = "Zallevia.TORNETOR.PlugInImplementation.CmmxBase.EmbeddedResources.TreeView.StepperMode.bmp";
             public const string EmbeddedResourcesTreeViewSynchronisationBmp = "Zallevia.TORNETOR.PlugInImplementation.CmmxBase.EmbeddedResources.TreeView.Synchronisation.bmp";
             public const string EmbeddedResourcesTreeViewTraceBmp = "Zallevia.TORNETOR.PlugInImplementation.CmmxBase.EmbeddedResources.TreeView.Trace.bmp";
             public const string EmbeddedResourcesTreeViewTraceControlBmp = "Zallevia.TORNETOR.PlugInImplementation.CmmxBase.EmbeddedResources.TreeView.TraceControl.bmp";
             /// <summary>
             /// Not every resource is a bitmap. This one ends in .gif, and TestDataBaseWarning and
             /// the two AxisSwitch images end in .png. Each name carries its own extension, so the
             /// format follows from the string and not from the class it is declared in.
             /// </summary>
             public const string EmbeddedResourcesLoadingIconGif = "Zallevia.TORNETOR.PlugInImplementation.CmmxBase.EmbeddedResources.LoadingIcon.gif";
             /// <summary>
             /// Direct.MaxAcceleration is the only image under Direct. It is separate from
             /// TreeView.Direct.bmp and from PositioningModeDirect.bmp.
             /// </summary>
             public const string EmbeddedResourcesDirectMaxAccelerationBmp = "Zallevia.TORNETOR.PlugInImplementation.CmmxBase.EmbeddedResources.Direct.MaxAcceleration.bmp";
             public const string EmbeddedResourcesIconTestDataBaseWarningPng = "Zallevia.TORNETOR.PlugInImplementation.CmmxBase.EmbeddedResources.Icon.TestDataBaseWarning.png";
             /// <summary>
             /// Axis1 and Axis2 are top-level images that differ only in the digit. They are
             /// separate from TreeView.Axis.bmp.
             /// </summary>
             public const string EmbeddedResourcesAxis1Bmp = "Zallevia.TORNETOR.PlugInImplementation.CmmxBase.EmbeddedResources.Axis1.bmp";
             public const string EmbeddedResourcesAxis2Bmp = "Zallevia.TORNETOR.PlugInImplementation.CmmxBase.EmbeddedResources.Axis2.bmp";
             /// <summary>
             /// ToolBar.Beta is a BMP. The other two ToolBar images, the AxisSwitch pair, are PNG.
             /// </summary>
             public const string EmbeddedResourcesToolBarBetaBmp = "Zallevia.TORNETOR.PlugInImplementation.CmmxBase.EmbeddedResources.ToolBar.Beta.bmp";
             public const string EmbeddedResourcesApplicationDataTorqueWindowBmp = "Zallevia.TORNETOR.PlugInImplementation.CmmxBase.EmbeddedResources.ApplicationData.TorqueWindow.bmp";
             /// <summary>
             /// This is the last TreeView entry, declared apart from the main TreeView block above.
             /// </summary>
             public const string EmbeddedResourcesTreeViewLimitsBmp = "Zallevia.TORNETOR.PlugInImplementation.CmmxBase.EmbeddedResources.TreeView.Limits.bmp";
             /// <summary>
             /// Only the final segment before .png tells the Offline and Online AxisSwitch images
             /// apart. They sit under ToolBar.AxisSwitch, not under TreeView.
             /// </summary>
             public const string EmbeddedResourcesToolBarAxisSwitchOfflinePng = "Zallevia.TORNETOR.PlugInImplementation.CmmxBase.EmbeddedResources.ToolBar.AxisSwitch.Offline.png";
             public const string EmbeddedResourcesToolBarAxisSwitchOnlinePng = "Zallevia.TORNETOR.PlugInImplementation.CmmxBase.EmbeddedResources.ToolBar.AxisSwitch.Online.png";
        }
        #endregion

        #region Unit Types
        /// <summary>
        /// Each value here is spelled exactly like its field name. Because the fields are const, C#
        /// inserts the literal wherever one is used. An assembly compiled against an older value
        /// keeps that old literal until it is rebuilt. The declaration order has no effect on any
        /// value.
        /// </summary>
        [CodeCoverageExcluded]
        public class UnitTypes
        {
            /// <summary>
            /// ExternalGearFixed and ExternalGearFloat, declared further down, are two distinct
            /// keys. A lookup with one never matches the other.
            /// </summary>
            public const string ExternalGearFixed = "ExternalGearFixed";
            public const string PositionCoarseTranslation = "PositionCoarseTranslation";
            /// <summary>
            /// Several plain keys have suffixed siblings that are separate strings: Percent and
            /// PercentFine, Time with TimeFine and TimeSeconds, and Temperature with
            /// TemperatureCoarse. Each is its own key, so choosing the wrong sibling gives a
            /// different unit key rather than an error at compile time.
            /// </summary>
            public const string Percent = "Percent";
            public const string Time = "Time";
            /// <summary>
            /// Position-like quantities appear in up to three forms here: a Base key, a Translation
            /// key, and a DriveUnit0/DriveUnit1 pair. For example, position has BasePosition,
            /// PositionTranslation, PositionDriveUnit0 and PositionDriveUnit1.
            /// </summary>
            public const string PositionTranslation = "PositionTranslation";
            /// <summary>
            /// Six Base keys exist: BasePosition, BasePositionCoarse, BaseVelocity,
            /// BaseAcceleration, BaseFeedConstant and BaseWeight.
            /// </summary>
            public const string BasePosition = "BasePosition";
            public const string Current = "Current";
            /// <summary>
            /// Six quantities come as drive-unit pairs: Weight, Velocity, PositionCoarse,
            /// Acceleration, Position and FeedConstant. Each has both a DriveUnit0 key and a
            /// DriveUnit1 key, though the two halves of a pair are not always declared next to each
            /// other.
            /// </summary>
            public const string WeightDriveUnit0 = "WeightDriveUnit0";
            public const string VelocityDriveUnit0 = "VelocityDriveUnit0";
            public const string VelocityDriveUnit1 = "VelocityDriveUnit1";
            public const string TemperatureCoarse = "TemperatureCoarse";
            public const string WeightDriveUnit1 = "WeightDriveUnit1";
            /// <summary>
            /// Five quantities have a Translation form: PositionCoarse, Position, Velocity,
            /// Acceleration and Weight. FeedConstant has only its Base and per-unit forms.
            /// </summary>
            public const string VelocityTranslation = "VelocityTranslation";
            public const string PositionCoarseDriveUnit0 = "PositionCoarseDriveUnit0";
            /// <summary>
            /// Gain, Torque, Voltage, Current and Degree are standalone keys with no Base,
            /// Translation or drive-unit variant.
            /// </summary>
            public const string Gain = "Gain";
            public const string Temperature = "Temperature";
            public const string Torque = "Torque";
            public const string ExternalGearFloat = "ExternalGearFloat";
            public const string TimeSeconds = "TimeSeconds";
            public const string AccelerationTranslation = "AccelerationTranslation";
            public const string BasePositionCoarse = "BasePositionCoarse";
            public const string Degree = "Degree";
            public const string PositionCoarseDriveUnit1 = "PositionCoarseDriveUnit1";
            public const string WeightTranslation = "WeightTranslation";
            public const string PercentFine = "PercentFine";
            public const string AccelerationDriveUnit0 = "AccelerationDriveUnit0";
            public const string BaseVelocity = "BaseVelocity";
            public const string PositionDriveUnit1 = "PositionDriveUnit1";
            public const string PositionDriveUnit0 = "PositionDriveUnit0";
            public const string BaseAcceleration = "BaseAcceleration";
            public const string BaseFeedConstant = "BaseFeedConstant";
            public const string AccelerationDriveUnit1 = "AccelerationDriveUnit1";
            public const string Voltage = "Voltage";
            public const string TimeFine = "TimeFine";
            public const string FeedConstantDriveUnit0 = "FeedConstantDriveUnit0";
            public const string FeedConstantDriveUnit1 = "FeedConstantDriveUnit1";
            public const string BaseWeight = "BaseWeight";
        }
        #endregion

        #region Communication Methods
        /// <summary>
        /// Each value is spelled exactly like its field name. The first block, down to
        /// ReadErrorPrio, has no drive-unit suffix. Every name after that comes as a DriveUnit0 and
        /// DriveUnit1 pair that differs only in the final digit.
        /// </summary>
        [CodeCoverageExcluded]
        public class CommunicationMethods
        {
            /// <summary>
            /// The password names cover read, write and reset for the TORNETOR password. For the
            /// master password there is only a write name.
            /// </summary>
            public const string ReadTORNETORPassword = "ReadTORNETORPassword";
            public const string WriteTORNETORPassword = "WriteTORNETORPassword";
            public const string WriteMasterPassword = "WriteMasterPassword";
            public const string ResetTORNETORPassword = "ResetTORNETORPassword";
            /// <summary>
            /// ReadDeviceName has no unit suffix. The per-unit ReadDeviceNameDriveUnit0 and
            /// ReadDeviceNameDriveUnit1 further down are different strings.
            /// </summary>
            public const string ReadDeviceName = "ReadDeviceName";
            public const string UploadDeviceManufacturer = "UploadDeviceManufacturer";
            public const string ReadRequiredSoftwareVersion = "ReadRequiredSoftwareVersion";
            public const string ReadDeviceInformation = "ReadDeviceInformation";
            /// <summary>
            /// Enable and Disable for reading the memory card after startup sit here. The matching
            /// UploadReadMemoryCardAfterStartup is declared a few entries later, after the
            /// file-name names.
            /// </summary>
            public const string EnableReadMemoryCardAfterStartup = "EnableReadMemoryCardAfterStartup";
            public const string DisableReadMemoryCardAfterStartup = "DisableReadMemoryCardAfterStartup";
            /// <summary>
            /// Memory-card names cover reading from and writing to the card. The file name has
            /// Download, Upload, Use and Refresh forms, and UseMemoryCardLatest has no file-name
            /// part.
            /// </summary>
            public const string ReadFromMemoryCard = "ReadFromMemoryCard";
            public const string DownloadMemoryCardFileName = "DownloadMemoryCardFileName";
            public const string UploadMemoryCardFileName = "UploadMemoryCardFileName";
            public const string UseMemoryCardFileName = "UseMemoryCardFileName";
            public const string UseMemoryCardLatest = "UseMemoryCardLatest";
            public const string WriteToMemoryCard = "WriteToMemoryCard";
            public const string RefreshMemoryCardFileName = "RefreshMemoryCardFileName";
            public const string UploadReadMemoryCardAfterStartup = "UploadReadMemoryCardAfterStartup";
            /// <summary>
            /// The option slots are numbered 0 and 1, each with a serial-number and a configuration
            /// upload. The slot digit is part of the name and is not a drive-unit suffix.
            /// </summary>
            public const string UploadOptionSlot0SerialNumber = "UploadOptionSlot0SerialNumber";      
            public const string UploadOptionSlot1SerialNumber = "UploadOptionSlot1SerialNumber";
            public const string UploadOptionSlot0Configuration = "UploadOptionSlot0Configuration";
            public const string UploadOptionSlot1Configuration = "UploadOptionSlot1Configuration";    
            /// <summary>
            /// These three TORNETOR-control names have no unit suffix. The per-unit versions, such
            /// as WriteTORNETORControlEnableDriveUnit0, are separate strings declared further down.
            /// </summary>
            public const string WriteTORNETORControlEnable = "WriteTORNETORControlEnable";
            public const string WriteTORNETORControlDisable = "WriteTORNETORControlDisable";
            public const string ReadTORNETORControl = "ReadTORNETORControl";
            public const string ReadErrorPrio = "ReadErrorPrio";
            /// <summary>
            /// From here on every name ends in DriveUnit0 or DriveUnit1. Within each pair, the
            /// unit-1 name equals the unit-0 name with its last character changed from 0 to 1. This
            /// pattern does not hold for the block above.
            /// </summary>
            public const string WriteDeviceNameDriveUnit0 = "WriteDeviceNameDriveUnit0";
            public const string WriteDeviceNameDriveUnit1 = "WriteDeviceNameDriveUnit1";
            public const string ReadDeviceNameDriveUnit0 = "ReadDeviceNameDriveUnit0";
            public const string ReadDeviceNameDriveUnit1 = "ReadDeviceNameDriveUnit1";
            /// <summary>
            /// The Optimize names come in three groups: PositionControl, CurrentControl and
            /// SpeedControl. Each group has both Download and Upload, giving twelve names over the
            /// two units.
            /// </summary>
            public const string DownloadOptimizePositionControlDriveUnit0 = "DownloadOptimizePositionControlDriveUnit0";
            public const string DownloadOptimizePositionControlDriveUnit1 = "DownloadOptimizePositionControlDriveUnit1";
            public const string UploadOptimizePositionControlDriveUnit0 = "UploadOptimizePositionControlDriveUnit0";
            public const string UploadOptimizePositionControlDriveUnit1 = "UploadOptimizePositionControlDriveUnit1";
            public const string DownloadOptimizeCurrentControlDriveUnit0 = "DownloadOptimizeCurrentControlDriveUnit0";
            public const string DownloadOptimizeCurrentControlDriveUnit1 = "DownloadOptimizeCurrentControlDriveUnit1";
            public const string UploadOptimizeCurrentControlDriveUnit0 = "UploadOptimizeCurrentControlDriveUnit0";
            public const string UploadOptimizeCurrentControlDriveUnit1 = "UploadOptimizeCurrentControlDriveUnit1";
            public const string DownloadOptimizeSpeedControlDriveUnit0 = "DownloadOptimizeSpeedControlDriveUnit0";
            public const string DownloadOptimizeSpeedControlDriveUnit1 = "DownloadOptimizeSpeedControlDriveUnit1";            
            public const string UploadOptimizeSpeedControlDriveUnit0 = "UploadOptimizeSpeedControlDriveUnit0";
            public const string UploadOptimizeSpeedControlDriveUnit1 = "UploadOptimizeSpeedControlDriveUnit1";
            /// <summary>
            /// Only an Upload form of the CAN factor group exists here. The factor-group page names
            /// further down are separate strings.
            /// </summary>
            public const string UploadFactorGroupCanDriveUnit0 = "UploadFactorGroupCanDriveUnit0";
            public const string UploadFactorGroupCanDriveUnit1 = "UploadFactorGroupCanDriveUnit1";
            /// <summary>
            /// Start names exist only for the velocity and torque profile modes, while Activate
            /// names exist for position, velocity and torque. The word order also varies:
            /// ActivateProfilePositionMode puts Profile first, and ActivateVelocityProfileMode puts
            /// it second. Callers must use the exact spelling.
            /// </summary>
            public const string StartVelocityProfileModeDriveUnit0 = "StartVelocityProfileModeDriveUnit0";
            public const string StartVelocityProfileModeDriveUnit1 = "StartVelocityProfileModeDriveUnit1";
            public const string StartTorqueProfileModeDriveUnit0 = "StartTorqueProfileModeDriveUnit0";
            public const string StartTorqueProfileModeDriveUnit1 = "StartTorqueProfileModeDriveUnit1";
            public const string ActivateProfilePositionModeDriveUnit0 = "ActivateProfilePositionModeDriveUnit0";
            public const string ActivateProfilePositionModeDriveUnit1 = "ActivateProfilePositionModeDriveUnit1";
            public const string ActivateVelocityProfileModeDriveUnit0 = "ActivateVelocityProfileModeDriveUnit0";
            public const string ActivateVelocityProfileModeDriveUnit1 = "ActivateVelocityProfileModeDriveUnit1";
            public const string ActivateTorqueProfileModeDriveUnit0 = "ActivateTorqueProfileModeDriveUnit0";
            public const string ActivateTorqueProfileModeDriveUnit1 = "ActivateTorqueProfileModeDriveUnit1";
            /// <summary>
            /// Positioning and DirectPositioning are distinct names for each unit.
            /// </summary>
            public const string PositioningDriveUnit0 = "PositioningDriveUnit0";
            public const string PositioningDriveUnit1 = "PositioningDriveUnit1";
            public const string DirectPositioningDriveUnit0 = "DirectPositioningDriveUnit0";
            public const string DirectPositioningDriveUnit1 = "DirectPositioningDriveUnit1";
            /// <summary>
            /// UploadDynamicData and UploadDynamicDataUndocked differ only by the Undocked word.
            /// Each comes as its own unit pair.
            /// </summary>
            public const string UploadDynamicDataDriveUnit0 = "UploadDynamicDataDriveUnit0";
            public const string UploadDynamicDataDriveUnit1 = "UploadDynamicDataDriveUnit1";            
            public const string UploadDynamicDataUndockedDriveUnit0 = "UploadDynamicDataUndockedDriveUnit0";
            public const string UploadDynamicDataUndockedDriveUnit1 = "UploadDynamicDataUndockedDriveUnit1";
            /// <summary>
            /// The option-card status names are upload only, one per unit. The EA88 part of the
            /// name is kept exactly as written.
            /// </summary>
            public const string UploadEA88OptionCardStatusDriveUnit0 = "UploadEA88OptionCardStatusDriveUnit0";
            public const string UploadEA88OptionCardStatusDriveUnit1 = "UploadEA88OptionCardStatusDriveUnit1";
            public const string UploadManualMovementDataDriveUnit0 = "UploadManualMovementDataDriveUnit0";
            public const string UploadManualMovementDataDriveUnit1 = "UploadManualMovementDataDriveUnit1";
            /// <summary>
            /// PreUpload is declared here and PreDownload a few entries later. The two are separate
            /// pairs, not one entry with a direction flag.
            /// </summary>
            public const string PreUploadDriveUnit0 = "PreUploadDriveUnit0";
            public const string PreUploadDriveUnit1 = "PreUploadDriveUnit1";
            /// <summary>
            /// Motor-and-axis configuration has both Upload and Download names. CAN-bus
            /// configuration has only Upload.
            /// </summary>
            public const string UploadMotorAndAxisConfigurationDriveUnit0 = "UploadMotorAndAxisConfigurationDriveUnit0";
            public const string UploadMotorAndAxisConfigurationDriveUnit1 = "UploadMotorAndAxisConfigurationDriveUnit1";
            public const string UploadCanBusConfigurationDriveUnit0 = "UploadCanBusConfigurationDriveUnit0";
            public const string UploadCanBusConfigurationDriveUnit1 = "UploadCanBusConfigurationDriveUnit1";
            public const string DownloadMotorAndAxisConfigurationDriveUnit0 = "DownloadMotorAndAxisConfigurationDriveUnit0";
            public const string DownloadMotorAndAxisConfigurationDriveUnit1 = "DownloadMotorAndAxisConfigurationDriveUnit1";
            public const string PreDownloadDriveUnit0 = "PreDownloadDriveUnit0";
            public const string PreDownloadDriveUnit1 = "PreDownloadDriveUnit1";
            /// <summary>
            /// The trace names here are Force, Enable, Disable and UploadTraceState. The matching
            /// DownloadTraceConfiguration pair is declared at the very end of this class.
            /// </summary>
            public const string ForceTraceDriveUnit0 = "ForceTraceDriveUnit0";
            public const string ForceTraceDriveUnit1 = "ForceTraceDriveUnit1";
            public const string EnableTraceDriveUnit0 = "EnableTraceDriveUnit0";
            public const string EnableTraceDriveUnit1 = "EnableTraceDriveUnit1";
            public const string DisableTraceDriveUnit0 = "DisableTraceDriveUnit0";
            public const string DisableTraceDriveUnit1 = "DisableTraceDriveUnit1";
            public const string UploadTraceStateDriveUnit0 = "UploadTraceStateDriveUnit0";
            public const string UploadTraceStateDriveUnit1 = "UploadTraceStateDriveUnit1";
            /// <summary>
            /// SaveEncoderSettings is separate from the calibration names (CalibrateEncoder,
            /// ReadEncoderCalibrationStatusCode, StopCalibration) declared further down.
            /// </summary>
            public const string SaveEncoderSettingsDriveUnit0 = "SaveEncoderSettingsDriveUnit0";
            public const string SaveEncoderSettingsDriveUnit1 = "SaveEncoderSettingsDriveUnit1";
            /// <summary>
            /// The motion commands form pairs per unit: Homing, Stop, positive and negative Jog,
            /// and SetSetpointValueToZero. Jog direction is part of the name, so each direction is
            /// its own string.
            /// </summary>
            public const string HomingDriveUnit0 = "HomingDriveUnit0";
            public const string HomingDriveUnit1 = "HomingDriveUnit1";
            public const string StopDriveUnit0 = "StopDriveUnit0";
            public const string StopDriveUnit1 = "StopDriveUnit1";
            public const string StartJogPositiveDriveUnit0 = "StartJogPositiveDriveUnit0";
            public const string StartJogPositiveDriveUnit1 = "StartJogPositiveDriveUnit1";
            public const string StartJogNegativeDriveUnit0 = "StartJogNegativeDriveUnit0";
            public const string StartJogNegativeDriveUnit1 = "StartJogNegativeDriveUnit1";
            public const string SetSetpointValueToZeroDriveUnit0 = "SetSetpointValueToZeroDriveUnit0";
            public const string SetSetpointValueToZeroDriveUnit1 = "SetSetpointValueToZeroDriveUnit1";
            /// <summary>
            /// AcknowledgeError has one name per unit and no device-wide form in this class.
            /// </summary>
            public const string AcknowledgeErrorDriveUnit0 = "AcknowledgeErrorDriveUnit0";
            public const string AcknowledgeErrorDriveUnit1 = "AcknowledgeErrorDriveUnit1";
            /// <summary>
            /// Synchronisation is spelled with an s here and in the page and resource names, so a
            /// search for the z spelling finds none of them.
            /// </summary>
            public const string ActivateSynchronisationDriveUnit0 = "ActivateSynchronisationDriveUnit0";
            public const string ActivateSynchronisationDriveUnit1 = "ActivateSynchronisationDriveUnit1";
            /// <summary>
            /// The per-unit read names cover Status, SdStatus, EnableOperation,
            /// MemoryCardInitialized, ModeOfOperation, FieldbusStatus, DeviceError, DeviceWarning,
            /// and a combined DeviceWarningErrorAsync.
            /// </summary>
            public const string ReadStatusDriveUnit0 = "ReadStatusDriveUnit0";
            public const string ReadStatusDriveUnit1 = "ReadStatusDriveUnit1";
            public const string ReadSdStatusDriveUnit0 = "ReadSdStatusDriveUnit0";
            public const string ReadSdStatusDriveUnit1 = "ReadSdStatusDriveUnit1";
            public const string ReadEnableOperationDriveUnit0 = "ReadEnableOperationDriveUnit0";
            public const string ReadEnableOperationDriveUnit1 = "ReadEnableOperationDriveUnit1";
            public const string ReadMemoryCardInitializedDriveUnit0 = "ReadMemoryCardInitializedDriveUnit0";
            public const string ReadMemoryCardInitializedDriveUnit1 = "ReadMemoryCardInitializedDriveUnit1";            
            public const string ReadModeOfOperationDriveUnit0 = "ReadModeOfOperationDriveUnit0";
            public const string ReadModeOfOperationDriveUnit1 = "ReadModeOfOperationDriveUnit1";            
            public const string ReadFieldbusStatusDriveUnit0 = "ReadFieldbusStatusDriveUnit0";
            public const string ReadFieldbusStatusDriveUnit1 = "ReadFieldbusStatusDriveUnit1";
            public const string ReadDeviceErrorDriveUnit0 = "ReadDeviceErrorDriveUnit0";
            public const string ReadDeviceErrorDriveUnit1 = "ReadDeviceErrorDriveUnit1";
            public const string ReadDeviceWarningDriveUnit0 = "ReadDeviceWarningDriveUnit0";
            public const string ReadDeviceWarningDriveUnit1 = "ReadDeviceWarningDriveUnit1";
            /// <summary>
            /// This name reads warnings and errors together and carries the Async suffix. It is
            /// distinct from the separate ReadDeviceError and ReadDeviceWarning names.
            /// </summary>
            public const string ReadDeviceWarningErrorAsyncDriveUnit0 = "ReadDeviceWarningErrorAsyncDriveUnit0";
            public const string ReadDeviceWarningErrorAsyncDriveUnit1 = "ReadDeviceWarningErrorAsyncDriveUnit1";
            /// <summary>
            /// The per-unit TORNETOR-control names mirror the three unsuffixed ones near the top of
            /// this class but are separate strings.
            /// </summary>
            public const string WriteTORNETORControlEnableDriveUnit0 = "WriteTORNETORControlEnableDriveUnit0";
            public const string WriteTORNETORControlEnableDriveUnit1 = "WriteTORNETORControlEnableDriveUnit1";
            public const string WriteTORNETORControlDisableDriveUnit0 = "WriteTORNETORControlDisableDriveUnit0";
            public const string WriteTORNETORControlDisableDriveUnit1 = "WriteTORNETORControlDisableDriveUnit1";
            public const string ReadTORNETORControlDriveUnit0 = "ReadTORNETORControlDriveUnit0";
            public const string ReadTORNETORControlDriveUnit1 = "ReadTORNETORControlDriveUnit1";
            /// <summary>
            /// The OperationEnable and OperationDisable write names differ from the TORNETORControl
            /// enable and disable names above. The two sets are not interchangeable.
            /// </summary>
            public const string WriteOperationEnableDriveUnit0 = "WriteOperationEnableDriveUnit0";
            public const string WriteOperationEnableDriveUnit1 = "WriteOperationEnableDriveUnit1";
            public const string WriteOperationDisableDriveUnit0 = "WriteOperationDisableDriveUnit0";
            public const string WriteOperationDisableDriveUnit1 = "WriteOperationDisableDriveUnit1";
            /// <summary>
            /// LockController and UnlockController come as one pair for each unit.
            /// </summary>
            public const string LockControllerDriveUnit0 = "LockControllerDriveUnit0";
            public const string LockControllerDriveUnit1 = "LockControllerDriveUnit1";
            public const string UnlockControllerDriveUnit0 = "UnlockControllerDriveUnit0";
            public const string UnlockControllerDriveUnit1 = "UnlockControllerDriveUnit1";
            /// <summary>
            /// ResetZalleviaMemory is per unit. It is separate from the device-wide
            /// ResetTORNETORPassword.
            /// </summary>
            public const string ResetZalleviaMemoryDriveUnit0 = "ResetZalleviaMemoryDriveUnit0";
            public const string ResetZalleviaMemoryDriveUnit1 = "ResetZalleviaMemoryDriveUnit1";
            /// <summary>
            /// Encoder calibration has three names per unit: start with CalibrateEncoder, read
            /// progress with ReadEncoderCalibrationStatusCode, and end with StopCalibration.
            /// </summary>
            public const string CalibrateEncoderDriveUnit0 = "CalibrateEncoderDriveUnit0";
            public const string CalibrateEncoderDriveUnit1 = "CalibrateEncoderDriveUnit1";
            public const string ReadEncoderCalibrationStatusCodeDriveUnit0 = "ReadEncoderCalibrationStatusCodeDriveUnit0";
            public const string ReadEncoderCalibrationStatusCodeDriveUnit1 = "ReadEncoderCalibrationStatusCodeDriveUnit1";
            public const string StopCalibrationDriveUnit0 = "StopCalibrationDriveUnit0";
            public const string StopCalibrationDriveUnit1 = "StopCalibrationDriveUnit1";
            /// <summary>
            /// MotorRatedCurrent has matching Read and Write names for each unit.
            /// </summary>
            public const string ReadMotorRatedCurrentDriveUnit0 = "ReadMotorRatedCurrentDriveUnit0";
            public const string ReadMotorRatedCurrentDriveUnit1 = "ReadMotorRatedCurrentDriveUnit1";
            public const string WriteMotorRatedCurrentDriveUnit0 = "WriteMotorRatedCurrentDriveUnit0";
            public const string WriteMotorRatedCurrentDriveUnit1 = "WriteMotorRatedCurrentDriveUnit1";
            /// <summary>
            /// The UploadPage names run from here through UploadPageMeasure. The DownloadPage names
            /// follow in a second block. The two blocks are not exact mirrors, so an upload name
            /// does not prove the download name exists, and the reverse holds too.
            /// </summary>
            public const string UploadPageApplicationDataOperationDriveUnit0 = "UploadPageApplicationDataOperationDriveUnit0";
            public const string UploadPageApplicationDataOperationDriveUnit1 = "UploadPageApplicationDataOperationDriveUnit1";
            public const string UploadPageApplicationDataEnvironmentDriveUnit0 = "UploadPageApplicationDataEnvironmentDriveUnit0";
            public const string UploadPageApplicationDataEnvironmentDriveUnit1 = "UploadPageApplicationDataEnvironmentDriveUnit1";
            /// <summary>
            /// UploadPageApplicationDataMessages and UploadPageMessages, declared further down, are
            /// two different page names.
            /// </summary>
            public const string UploadPageApplicationDataMessagesDriveUnit0 = "UploadPageApplicationDataMessagesDriveUnit0";
            public const string UploadPageApplicationDataMessagesDriveUnit1 = "UploadPageApplicationDataMessagesDriveUnit1";
            public const string UploadPageHomingDriveUnit0 = "UploadPageHomingDriveUnit0";
            public const string UploadPageHomingDriveUnit1 = "UploadPageHomingDriveUnit1";
            public const string UploadPageLimitSettingsDriveUnit0 = "UploadPageLimitSettingsDriveUnit0";
            public const string UploadPageLimitSettingsDriveUnit1 = "UploadPageLimitSettingsDriveUnit1";
            public const string UploadPageInterfaceSetpointSelectionDriveUnit0 = "UploadPageInterfaceSetpointSelectionDriveUnit0";
            public const string UploadPageInterfaceSetpointSelectionDriveUnit1 = "UploadPageInterfaceSetpointSelectionDriveUnit1";
            public const string UploadPageInterfaceDigitalDriveUnit0 = "UploadPageInterfaceDigitalDriveUnit0";
            public const string UploadPageInterfaceDigitalDriveUnit1 = "UploadPageInterfaceDigitalDriveUnit1";
            public const string UploadPageInterfaceDigitalOptionCardDriveUnit0 = "UploadPageInterfaceDigitalOptionCardDriveUnit0";
            public const string UploadPageInterfaceDigitalOptionCardDriveUnit1 = "UploadPageInterfaceDigitalOptionCardDriveUnit1";
            public const string UploadPageInterfaceAnalogDriveUnit0 = "UploadPageInterfaceAnalogDriveUnit0";
            public const string UploadPageInterfaceAnalogDriveUnit1 = "UploadPageInterfaceAnalogDriveUnit1";
            public const string UploadPageInterfaceFactorGroupDriveUnit0 = "UploadPageInterfaceFactorGroupDriveUnit0";
            public const string UploadPageInterfaceFactorGroupDriveUnit1 = "UploadPageInterfaceFactorGroupDriveUnit1";
            /// <summary>
            /// The upload block has an InterfaceCanOpen page. The download block has an
            /// InterfaceFieldbus page in that place and no InterfaceCanOpen page.
            /// </summary>
            public const string UploadPageInterfaceCanOpenDriveUnit0 = "UploadPageInterfaceCanOpenDriveUnit0";
            public const string UploadPageInterfaceCanOpenDriveUnit1 = "UploadPageInterfaceCanOpenDriveUnit1";
            public const string UploadPageSynchronisationDriveUnit0 = "UploadPageSynchronisationDriveUnit0";
            public const string UploadPageSynchronisationDriveUnit1 = "UploadPageSynchronisationDriveUnit1";
            public const string UploadPageJogModeDriveUnit0 = "UploadPageJogModeDriveUnit0";
            public const string UploadPageJogModeDriveUnit1 = "UploadPageJogModeDriveUnit1";
            public const string UploadPageDirectModeDriveUnit0 = "UploadPageDirectModeDriveUnit0";
            public const string UploadPageDirectModeDriveUnit1 = "UploadPageDirectModeDriveUnit1";
            /// <summary>
            /// MotorSt and MotorAs are separate page names. Each has its own Upload and Download
            /// pairs, and the two-letter parts are kept exactly as written.
            /// </summary>
            public const string UploadPageMotorStDriveUnit0 = "UploadPageMotorStDriveUnit0";
            public const string UploadPageMotorStDriveUnit1 = "UploadPageMotorStDriveUnit1";
            public const string UploadPageMotorAsDriveUnit0 = "UploadPageMotorAsDriveUnit0";
            public const string UploadPageMotorAsDriveUnit1 = "UploadPageMotorAsDriveUnit1";
            /// <summary>
            /// Brake settings are their own page, apart from the MotorSt and MotorAs pages.
            /// </summary>
            public const string UploadPageMotorBrakeSettingsDriveUnit0 = "UploadPageMotorBrakeSettingsDriveUnit0";
            public const string UploadPageMotorBrakeSettingsDriveUnit1 = "UploadPageMotorBrakeSettingsDriveUnit1";
            /// <summary>
            /// The closed-loop pages split into CurrentControl and StepperMode. Each exists in both
            /// the upload and the download block.
            /// </summary>
            public const string UploadPageClosedLoopCurrentControlDriveUnit0 = "UploadPageClosedLoopCurrentControlDriveUnit0";
            public const string UploadPageClosedLoopCurrentControlDriveUnit1 = "UploadPageClosedLoopCurrentControlDriveUnit1";
            public const string UploadPageClosedLoopStepperModeDriveUnit0 = "UploadPageClosedLoopStepperModeDriveUnit0";
            public const string UploadPageClosedLoopStepperModeDriveUnit1 = "UploadPageClosedLoopStepperModeDriveUnit1";
            /// <summary>
            /// The position set table has two pages, Positions and Profile, in both directions.
            /// </summary>
            public const string UploadPagePositionSetTablePositionsDriveUnit0 = "UploadPagePositionSetTablePositionsDriveUnit0";
            public const string UploadPagePositionSetTablePositionsDriveUnit1 = "UploadPagePositionSetTablePositionsDriveUnit1";
            public const string UploadPagePositionSetTableProfileDriveUnit0 = "UploadPagePositionSetTableProfileDriveUnit0";
            public const string UploadPagePositionSetTableProfileDriveUnit1 = "UploadPagePositionSetTableProfileDriveUnit1";
            public const string UploadPageMessagesDriveUnit0 = "UploadPageMessagesDriveUnit0";
            public const string UploadPageMessagesDriveUnit1 = "UploadPageMessagesDriveUnit1";
            public const string UploadPageMeasureDriveUnit0 = "UploadPageMeasureDriveUnit0";
            public const string UploadPageMeasureDriveUnit1 = "UploadPageMeasureDriveUnit1";
            /// <summary>
            /// UploadMotorEncoderData does not carry the Page word, and no Download form of it is
            /// declared.
            /// </summary>
            public const string UploadMotorEncoderDataDriveUnit0 = "UploadMotorEncoderDataDriveUnit0";
            public const string UploadMotorEncoderDataDriveUnit1 = "UploadMotorEncoderDataDriveUnit1";
            /// <summary>
            /// The DownloadPage block begins here. Its order differs from the upload block;
            /// DownloadPageMeasure, for example, comes right after Homing. Order has no effect,
            /// since each entry is a separate constant.
            /// </summary>
            public const string DownloadPageApplicationDataOperationDriveUnit0 = "DownloadPageApplicationDataOperationDriveUnit0";
            public const string DownloadPageApplicationDataOperationDriveUnit1 = "DownloadPageApplicationDataOperationDriveUnit1";
            public const string DownloadPageApplicationDataEnvironmentDriveUnit0 = "DownloadPageApplicationDataEnvironmentDriveUnit0";
            public const string DownloadPageApplicationDataEnvironmentDriveUnit1 = "DownloadPageApplicationDataEnvironmentDriveUnit1";
            public const string DownloadPageApplicationDataMessagesDriveUnit0 = "DownloadPageApplicationDataMessagesDriveUnit0";
            public const string DownloadPageApplicationDataMessagesDriveUnit1 = "DownloadPageApplicationDataMessagesDriveUnit1";
            public const string DownloadPageHomingDriveUnit0 = "DownloadPageHomingDriveUnit0";
            public const string DownloadPageHomingDriveUnit1 = "DownloadPageHomingDriveUnit1";
            public const string DownloadPageMeasureDriveUnit0 = "DownloadPageMeasureDriveUnit0";
            public const string DownloadPageMeasureDriveUnit1 = "DownloadPageMeasureDriveUnit1";
            public const string DownloadPageLimitSettingsDriveUnit0 = "DownloadPageLimitSettingsDriveUnit0";
            public const string DownloadPageLimitSettingsDriveUnit1 = "DownloadPageLimitSettingsDriveUnit1";
            public const string DownloadPageInterfaceSetpointSelectionDriveUnit0 = "DownloadPageInterfaceSetpointSelectionDriveUnit0";
            public const string DownloadPageInterfaceSetpointSelectionDriveUnit1 = "DownloadPageInterfaceSetpointSelectionDriveUnit1";
            /// <summary>
            /// DownloadCurrentSetpointSelection carries no Page word and has no upload form. It is
            /// distinct from DownloadPageInterfaceSetpointSelection just above.
            /// </summary>
            public const string DownloadCurrentSetpointSelectionDriveUnit0 = "DownloadCurrentSetpointSelectionDriveUnit0";
            public const string DownloadCurrentSetpointSelectionDriveUnit1 = "DownloadCurrentSetpointSelectionDriveUnit1";
            public const string DownloadPageInterfaceDigitalDriveUnit0 = "DownloadPageInterfaceDigitalDriveUnit0";
            public const string DownloadPageInterfaceDigitalDriveUnit1 = "DownloadPageInterfaceDigitalDriveUnit1";
            public const string DownloadPageInterfaceDigitalOptionCardDriveUnit0 = "DownloadPageInterfaceDigitalOptionCardDriveUnit0";
            public const string DownloadPageInterfaceDigitalOptionCardDriveUnit1 = "DownloadPageInterfaceDigitalOptionCardDriveUnit1";
            public const string DownloadPageInterfaceAnalogDriveUnit0 = "DownloadPageInterfaceAnalogDriveUnit0";
            public const string DownloadPageInterfaceAnalogDriveUnit1 = "DownloadPageInterfaceAnalogDriveUnit1";
            /// <summary>
            /// DownloadPageInterfaceFieldbus has no UploadPage counterpart, while the upload block
            /// has InterfaceCanOpen instead.
            /// </summary>
            public const string DownloadPageInterfaceFieldbusDriveUnit0 = "DownloadPageInterfaceFieldbusDriveUnit0";
            public const string DownloadPageInterfaceFieldbusDriveUnit1 = "DownloadPageInterfaceFieldbusDriveUnit1";   
            public const string DownloadPageInterfaceFactorGroupDriveUnit0 = "DownloadPageInterfaceFactorGroupDriveUnit0";
            public const string DownloadPageInterfaceFactorGroupDriveUnit1 = "DownloadPageInterfaceFactorGroupDriveUnit1";   
            public const string DownloadPageSynchronisationDriveUnit0 = "DownloadPageSynchronisationDriveUnit0";
            public const string DownloadPageSynchronisationDriveUnit1 = "DownloadPageSynchronisationDriveUnit1";
            public const string DownloadPageJogModeDriveUnit0 = "DownloadPageJogModeDriveUnit0";
            public const string DownloadPageJogModeDriveUnit1 = "DownloadPageJogModeDriveUnit1";
            public const string DownloadPageDirectModeDriveUnit0 = "DownloadPageDirectModeDriveUnit0";
            public const string DownloadPageDirectModeDriveUnit1 = "DownloadPageDirectModeDriveUnit1";
            public const string DownloadPageMotorStDriveUnit0 = "DownloadPageMotorStDriveUnit0";
            public const string DownloadPageMotorStDriveUnit1 = "DownloadPageMotorStDriveUnit1";
            public const string DownloadPageMotorAsDriveUnit0 = "DownloadPageMotorAsDriveUnit0";
            public const string DownloadPageMotorAsDriveUnit1 = "DownloadPageMotorAsDriveUnit1";
            public const string DownloadPageMotorBrakeSettingsDriveUnit0 = "DownloadPageMotorBrakeSettingsDriveUnit0";
            public const string DownloadPageMotorBrakeSettingsDriveUnit1 = "DownloadPageMotorBrakeSettingsDriveUnit1";
            public const string DownloadPageClosedLoopCurrentControlDriveUnit0 = "DownloadPageClosedLoopCurrentControlDriveUnit0";
            public const string DownloadPageClosedLoopCurrentControlDriveUnit1 = "DownloadPageClosedLoopCurrentControlDriveUnit1";
            public const string DownloadPageClosedLoopStepperModeDriveUnit0 = "DownloadPageClosedLoopStepperModeDriveUnit0";
            public const string DownloadPageClosedLoopStepperModeDriveUnit1 = "DownloadPageClosedLoopStepperModeDriveUnit1";
            public const string DownloadPagePositionSetTablePositionsDriveUnit0 = "DownloadPagePositionSetTablePositionsDriveUnit0";
            public const string DownloadPagePositionSetTablePositionsDriveUnit1 = "DownloadPagePositionSetTablePositionsDriveUnit1";
            public const string DownloadPagePositionSetTableProfileDriveUnit0 = "DownloadPagePositionSetTableProfileDriveUnit0";
            public const string DownloadPagePositionSetTableProfileDriveUnit1 = "DownloadPagePositionSetTableProfileDriveUnit1";
            /// <summary>
            /// DownloadPageMessages is separate from DownloadPageApplicationDataMessages near the
            /// start of this block.
            /// </summary>
            public const string DownloadPageMessagesDriveUnit0 = "DownloadPageMessagesDriveUnit0";
            public const string DownloadPageMessagesDriveUnit1 = "DownloadPageMessagesDriveUnit1";
            /// <summary>
            /// DownloadTraceConfiguration pairs with the trace names earlier in this class, which
            /// upload only the trace state.
            /// </summary>
            public const string DownloadTraceConfigurationDriveUnit0 = "DownloadTraceConfigurationDriveUnit0";
            public const string DownloadTraceConfigurationDriveUnit1 = "DownloadTraceConfigurationDriveUnit1";
        }
        #endregion

        #region Triggers
        /// <summary>
        /// Only one name is declared here, and its value is spelled like its field name.
        /// </summary>
        [CodeCoverageExcluded]
        public class Triggers
        {
            public const string OnLoad = "OnLoad";
        }
        #endregion

        #region Errors
        /// <summary>
        /// Unlike the const strings above, these fields hold DeviceError objects created at run
        /// time when this class is first initialized. They cannot appear where C# needs a constant,
        /// such as a case label or an attribute argument. Each key is DeviceError. followed by the
        /// field name. The one exception is UnknownDriveUnit0, whose key has an extra dot:
        /// DeviceError.Unknown.DriveUnit0.
        /// </summary>
        [CodeCoverageExcluded]
        public class Errors
        {
            /// <summary>
            /// Each field is its own new DeviceError instance. Two fields never share an object,
            /// even when their keys look alike.
            /// </summary>
            public static DeviceError Arithmetic = new DeviceError("DeviceError.Arithmetic");
            public static DeviceError GeneralCanError = new DeviceError("DeviceError.GeneralCanError");
            /// <summary>
            /// The CAN names are split: GeneralCanError, CanBusOffline, CanOpenCommunication and
            /// CanInterpolator here, and a plain CanBus entry further down.
            /// </summary>
            public static DeviceError CanBusOffline = new DeviceError("DeviceError.CanBusOffline");
            public static DeviceError CanOpenCommunication = new DeviceError("DeviceError.CanOpenCommunication");
            public static DeviceError CanInterpolator = new DeviceError("DeviceError.CanInterpolator");
            public static DeviceError CarrierMalfunction = new DeviceError("DeviceError.CarrierMalfunction");
            public static DeviceError Checksum = new DeviceError("DeviceError.Checksum");
            /// <summary>
            /// CommunicationSincosRs485 and TrackSignalSincos further down are separate keys that
            /// share the Sincos part.
            /// </summary>
            public static DeviceError CommunicationSincosRs485 = new DeviceError("DeviceError.CommunicationSincosRs485");
            public static DeviceError CourseProgramInvalidBranch = new DeviceError("DeviceError.CourseProgramInvalidBranch");
            public static DeviceError CourseProgramUnknownCommand = new DeviceError("DeviceError.CourseProgramUnknownCommand");
            public static DeviceError CurrentMeasuring = new DeviceError("DeviceError.CurrentMeasuring");
            /// <summary>
            /// DeviceNet has Communication, Initialization and Piggy keys here, plus a plain
            /// DeviceNet key near the end.
            /// </summary>
            public static DeviceError DeviceNetCommunication = new DeviceError("DeviceError.DeviceNetCommunication");
            public static DeviceError DeviceNetInitialization = new DeviceError("DeviceError.DeviceNetInitialization");
            public static DeviceError DeviceNetPiggy = new DeviceError("DeviceError.DeviceNetPiggy");
            public static DeviceError EncoderSupply = new DeviceError("DeviceError.EncoderSupply");
            public static DeviceError Following = new DeviceError("DeviceError.Following");
            /// <summary>
            /// The I2t errors carry 100 in their names. The Warnings class has I2tController80 but
            /// no I2tMotor80.
            /// </summary>
            public static DeviceError I2tController100 = new DeviceError("DeviceError.I2tController100");
            public static DeviceError I2tMotor100 = new DeviceError("DeviceError.I2tMotor100");
            public static DeviceError IllegalInterrupt = new DeviceError("DeviceError.IllegalInterrupt");
            public static DeviceError Initialization = new DeviceError("DeviceError.Initialization");
            /// <summary>
            /// The internal-supply keys are split by voltage: 12V, 24V and 5V. The voltage is part
            /// of each key.
            /// </summary>
            public static DeviceError InternalSupply12V = new DeviceError("DeviceError.InternalSupply12V");
            public static DeviceError InternalSupply24V = new DeviceError("DeviceError.InternalSupply24V");
            public static DeviceError InternalSupply5V = new DeviceError("DeviceError.InternalSupply5V");
            /// <summary>
            /// The limit-switch keys cover Both, Negative and Positive. They are separate from the
            /// software-limit keys below.
            /// </summary>
            public static DeviceError LimitSwitchBoth = new DeviceError("DeviceError.LimitSwitchBoth");
            public static DeviceError LimitSwitchNegative = new DeviceError("DeviceError.LimitSwitchNegative");
            public static DeviceError LimitSwitchPositive = new DeviceError("DeviceError.LimitSwitchPositive");
            public static DeviceError LoadingTimeLink = new DeviceError("DeviceError.LoadingTimeLink");
            /// <summary>
            /// The memory-card errors are Full, Init, Missing and ParameterSet.
            /// </summary>
            public static DeviceError MemoryCardFull = new DeviceError("DeviceError.MemoryCardFull");
            public static DeviceError MemoryCardInit = new DeviceError("DeviceError.MemoryCardInit");
            public static DeviceError MemoryCardMissing = new DeviceError("DeviceError.MemoryCardMissing");
            public static DeviceError MemoryCardParameterSet = new DeviceError("DeviceError.MemoryCardParameterSet");
            public static DeviceError MotorIdentification = new DeviceError("DeviceError.MotorIdentification");
            public static DeviceError Operation = new DeviceError("DeviceError.Operation");
            public static DeviceError OverCurrentIntermediateCircuit = new DeviceError("DeviceError.OverCurrentIntermediateCircuit");
            public static DeviceError OverheatingMotor = new DeviceError("DeviceError.OverheatingMotor");
            public static DeviceError OverVoltageIntermediateCircuit = new DeviceError("DeviceError.OverVoltageIntermediateCircuit");
            public static DeviceError PolarWheelAngleMonitoring = new DeviceError("DeviceError.PolarWheelAngleMonitoring");
            public static DeviceError PositionPreComputation = new DeviceError("DeviceError.PositionPreComputation");
            public static DeviceError PositionSet = new DeviceError("DeviceError.PositionSet");
            public static DeviceError PowerSupplyOnControllerEnable = new DeviceError("DeviceError.PowerSupplyOnControllerEnable");
            /// <summary>
            /// Profibus has Communication and Piggy here, and ProfibusInit later. The three are
            /// separate keys.
            /// </summary>
            public static DeviceError ProfibusCommunication = new DeviceError("DeviceError.ProfibusCommunication");
            public static DeviceError ProfibusPiggy = new DeviceError("DeviceError.ProfibusPiggy");
            public static DeviceError ProgramExecution = new DeviceError("DeviceError.ProgramExecution");
            public static DeviceError Rs232Communication = new DeviceError("DeviceError.Rs232Communication");
            /// <summary>
            /// Softwarelimit is written with a lowercase l in these keys and in the
            /// TargetPositionBehind keys. The later SWLimitsOutOfWorkingStroke key uses a different
            /// form, so exact spelling matters when matching keys.
            /// </summary>
            public static DeviceError SoftwarelimitNegative = new DeviceError("DeviceError.SoftwarelimitNegative");
            public static DeviceError SoftwarelimitPositive = new DeviceError("DeviceError.SoftwarelimitPositive");
            public static DeviceError StackOverflow = new DeviceError("DeviceError.StackOverflow");
            public static DeviceError TargetPositionBehindSoftwarelimitNegative = new DeviceError("DeviceError.TargetPositionBehindSoftwarelimitNegative");
            public static DeviceError TargetPositionBehindSoftwarelimitPositive = new DeviceError("DeviceError.TargetPositionBehindSoftwarelimitPositive");
            public static DeviceError TemperatureMotor = new DeviceError("DeviceError.TemperatureMotor");
            public static DeviceError TemperatureOutputStage = new DeviceError("DeviceError.TemperatureOutputStage");
            public static DeviceError TemperaturePowerStage = new DeviceError("DeviceError.TemperaturePowerStage");
            /// <summary>
            /// The two timeout keys, NodeGuarding and QuickStop, are separate from
            /// PositioningTimeout further down.
            /// </summary>
            public static DeviceError TimeoutNodeGuarding = new DeviceError("DeviceError.TimeoutNodeGuarding");
            public static DeviceError TimeoutQuickStop = new DeviceError("DeviceError.TimeoutQuickStop");
            public static DeviceError TrackSignalSincos = new DeviceError("DeviceError.TrackSignalSincos");
            public static DeviceError UnderVoltageIntermediateCircuit = new DeviceError("DeviceError.UnderVoltageIntermediateCircuit");
            public static DeviceError UnexpectedState = new DeviceError("DeviceError.UnexpectedState");
            /// <summary>
            /// The two SSIO keys differ in their last part, Partner versus MasterSlave.
            /// PlausibilityDIN4 is separate from PositionPlausibility further down.
            /// </summary>
            public static DeviceError SSIOCommunicationPartner = new DeviceError("DeviceError.SSIOCommunicationPartner");
            public static DeviceError SSIOCommunicationMasterSlave = new DeviceError("DeviceError.SSIOCommunicationMasterSlave");
            public static DeviceError PlausibilityDIN4 = new DeviceError("DeviceError.PlausibilityDIN4");
            /// <summary>
            /// UnknownDriveUnit0 is the only error key with an extra dotted segment. Unknown and
            /// Nothing keep the plain DeviceError. plus field-name form. No DriveUnit1 variant is
            /// declared.
            /// </summary>
            public static DeviceError UnknownDriveUnit0 = new DeviceError("DeviceError.Unknown.DriveUnit0");
            public static DeviceError Unknown = new DeviceError("DeviceError.Unknown");
            public static DeviceError Nothing = new DeviceError("DeviceError.Nothing");
            /// <summary>
            /// From here on the keys cover homing, positioning and record-number errors.
            /// Positioning, PositioningTimeout and PositioningFollowSwitch are three distinct keys.
            /// </summary>
            public static DeviceError EnforceHomingRun = new DeviceError("DeviceError.EnforceHomingRun");
            public static DeviceError PositionOutOfRange = new DeviceError("DeviceError.PositionOutOfRange");
            public static DeviceError IllegalRecordNumber = new DeviceError("DeviceError.IllegalRecordNumber");
            public static DeviceError NotConfiguredRecordNumber = new DeviceError("DeviceError.NotConfiguredRecordNumber");
            public static DeviceError CommandNotExecutable = new DeviceError("DeviceError.CommandNotExecutable");
            public static DeviceError InvalidPreSelection = new DeviceError("DeviceError.InvalidPreSelection");
            public static DeviceError FieldbusInterpolationTime = new DeviceError("DeviceError.FieldbusInterpolationTime");
            public static DeviceError SWLimitsOutOfWorkingStroke = new DeviceError("DeviceError.SWLimitsOutOfWorkingStroke");
            public static DeviceError PositioningTimeout = new DeviceError("DeviceError.PositioningTimeout");
            public static DeviceError Positioning = new DeviceError("DeviceError.Positioning");
            public static DeviceError Homing = new DeviceError("DeviceError.Homing");
            public static DeviceError PositioningFollowSwitch = new DeviceError("DeviceError.PositioningFollowSwitch");
            public static DeviceError InvalidStrokeOnForceMode = new DeviceError("DeviceError.InvalidStrokeOnForceMode");
            public static DeviceError PositionPlausibility = new DeviceError("DeviceError.PositionPlausibility");
            /// <summary>
            /// The two commutation keys differ only in their middle words: SearchPosition versus
            /// Point.
            /// </summary>
            public static DeviceError CommutationSearchPositionInvalid = new DeviceError("DeviceError.CommutationSearchPositionInvalid");
            public static DeviceError CommutationPointInvalid = new DeviceError("DeviceError.CommutationPointInvalid");
            public static DeviceError IdentificationFailed = new DeviceError("DeviceError.IdentificationFailed");
            /// <summary>
            /// NoOperatingSystem, ProfibusInit, CanBus, DeviceNet and Hardware are each plain
            /// one-word or two-word keys that sit beside more specific keys of the same family.
            /// </summary>
            public static DeviceError NoOperatingSystem = new DeviceError("DeviceError.NoOperatingSystem");
            public static DeviceError ProfibusInit = new DeviceError("DeviceError.ProfibusInit");
            public static DeviceError CanBus = new DeviceError("DeviceError.CanBus");
            public static DeviceError DeviceNet = new DeviceError("DeviceError.DeviceNet");
            public static DeviceError Hardware = new DeviceError("DeviceError.Hardware");
            /// <summary>
            /// LastDataNotSaved and LastPositionNotSaved are separate keys.
            /// TargetActualConfigUnequal follows them.
            /// </summary>
            public static DeviceError LastDataNotSaved = new DeviceError("DeviceError.LastDataNotSaved");
            public static DeviceError LastPositionNotSaved = new DeviceError("DeviceError.LastPositionNotSaved");
            public static DeviceError TargetActualConfigUnequal = new DeviceError("DeviceError.TargetActualConfigUnequal");
            /// <summary>
            /// PowerDown and DigitalPowerDown differ only by the Digital prefix.
            /// </summary>
            public static DeviceError PowerDown = new DeviceError("DeviceError.PowerDown");
            public static DeviceError DigitalPowerDown = new DeviceError("DeviceError.DigitalPowerDown");
            public static DeviceError CommunicationErrorCI = new DeviceError("DeviceError.CommunicationErrorCI");
            public static DeviceError OverheatingController = new DeviceError("DeviceError.OverheatingController");
            /// <summary>
            /// The measuring-system keys are NoResponse, LowVoltage and TimeoutCAN.
            /// SensorCableBroken sits among them without the MeasuringSystem prefix.
            /// </summary>
            public static DeviceError MeasuringSystemNoResponse = new DeviceError("DeviceError.MeasuringSystemNoResponse");
            public static DeviceError MeasuringSystemLowVoltage = new DeviceError("DeviceError.MeasuringSystemLowVoltage");
            public static DeviceError SensorCableBroken = new DeviceError("DeviceError.SensorCableBroken");
            public static DeviceError MeasuringSystemTimeoutCAN = new DeviceError("DeviceError.MeasuringSystemTimeoutCAN");
            /// <summary>
            /// The valve keys mirror the measuring-system pattern with NoResponse, LowVoltage and
            /// TimeoutCAN, and add Overheating.
            /// </summary>
            public static DeviceError ValveNoResponse = new DeviceError("DeviceError.ValveNoResponse");
            public static DeviceError ValveLowVoltage = new DeviceError("DeviceError.ValveLowVoltage");
            public static DeviceError ValveOverheating = new DeviceError("DeviceError.ValveOverheating");
            public static DeviceError ValveTimeoutCAN = new DeviceError("DeviceError.ValveTimeoutCAN");
            /// <summary>
            /// Current, Overheating and Motor are plain keys. They stand beside more specific ones
            /// such as OverheatingMotor, OverheatingController and HardwareErrorMotor declared
            /// elsewhere in this class.
            /// </summary>
            public static DeviceError Current = new DeviceError("DeviceError.Current");
            public static DeviceError Overheating = new DeviceError("DeviceError.Overheating");
            public static DeviceError EarthConnection = new DeviceError("DeviceError.EarthConnection");
            public static DeviceError Motor = new DeviceError("DeviceError.Motor");
            public static DeviceError PhaseShortCircuit = new DeviceError("DeviceError.PhaseShortCircuit");
            public static DeviceError MotorCircuitLowHighVoltage = new DeviceError("DeviceError.MotorCircuitLowHighVoltage");
            public static DeviceError MotorStop = new DeviceError("DeviceError.MotorStop");
            public static DeviceError HardwareErrorMotor = new DeviceError("DeviceError.HardwareErrorMotor");
            /// <summary>
            /// The five fieldbus keys, FieldbusWarning included, all use the DeviceError. prefix
            /// even though one is named Warning.
            /// </summary>
            public static DeviceError FieldbusWarning = new DeviceError("DeviceError.FieldbusWarning");
            public static DeviceError FieldbusError = new DeviceError("DeviceError.FieldbusError");
            public static DeviceError FieldbusHardwareError = new DeviceError("DeviceError.FieldbusHardwareError");
            public static DeviceError FieldbusSendReceiveError = new DeviceError("DeviceError.FieldbusSendReceiveError");
            public static DeviceError FieldbusNetManagement = new DeviceError("DeviceError.FieldbusNetManagement");
        }
        #endregion

        #region Warnings
        /// <summary>
        /// The warnings use the same DeviceError type as the errors but take the prefix
        /// DeviceWarning. followed by the field name. The one exception is UnknownDriveUnit0, whose
        /// key is DeviceWarning.Unknown.DriveUnit0. Like Errors, these objects are built when the
        /// class is first initialized and cannot serve as compile-time constants.
        /// </summary>
        [CodeCoverageExcluded]
        public class Warnings
        {
            /// <summary>
            /// I2tController80 has no motor counterpart here. The error side carries both
            /// I2tController100 and I2tMotor100.
            /// </summary>
            public static DeviceError I2tController80 = new DeviceError("DeviceWarning.I2tController80");
            public static DeviceError UnknownDriveUnit0 = new DeviceError("DeviceWarning.Unknown.DriveUnit0");
            /// <summary>
            /// Controller and motor each have a Cold and a Hot warning, making two separate pairs.
            /// </summary>
            public static DeviceError ControllerCold = new DeviceError("DeviceWarning.ControllerCold");
            public static DeviceError ControllerHot = new DeviceError("DeviceWarning.ControllerHot");
            /// <summary>
            /// IndexPulse and Standstill are single warnings without a paired opposite.
            /// </summary>
            public static DeviceError IndexPulse = new DeviceError("DeviceWarning.IndexPulse");
            public static DeviceError MotorCold = new DeviceError("DeviceWarning.MotorCold");
            public static DeviceError MotorHot = new DeviceError("DeviceWarning.MotorHot");
            /// <summary>
            /// Warnings.Unknown and Warnings.Nothing are separate objects from Errors.Unknown and
            /// Errors.Nothing, and their keys differ in prefix.
            /// </summary>
            public static DeviceError Unknown = new DeviceError("DeviceWarning.Unknown");
            public static DeviceError Nothing = new DeviceError("DeviceWarning.Nothing");
            /// <summary>
            /// Standstill is the last warning key and follows the plain DeviceWarning. plus
            /// field-name form.
            /// </summary>
            public static DeviceError Standstill = new DeviceError("DeviceWarning.Standstill");
        }
        #endregion
    }
}
