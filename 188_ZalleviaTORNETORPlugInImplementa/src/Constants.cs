using Zallevia.TORNETOR.PlugInBase.Drives.Manager;

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR
{
    /// <summary>
    /// Constants available for plugin
    /// </summary>
    [Zallevia.TORNETOR.PlugInBase.CodeCoverageExcludedAttribute]
    public class Constants
    {
        /// <summary>
        /// Names of the unit types.
        /// </summary>
        [Zallevia.TORNETOR.PlugInBase.CodeCoverageExcludedAttribute]
        public class UnitTypes
        {
            /// <summary>
            /// unit type IpAddress.
            /// </summary>
            public const string IpAddress = "IpAddress";
            /// <summary>
            /// unit type Velocity.
            /// </summary>
            public const string Velocity = "Velocity";
            /// <summary>
            /// unit type VelocityDegree.
            /// </summary>
            public const string VelocityDegree = "VelocityDegree";
            /// <summary>
            /// unit type FeedConstantSimple.
            /// </summary>
            public const string FeedConstantSimple = "FeedConstantSimple";
            /// <summary>
            /// unit type Acceleration.
            /// </summary>
            public const string Acceleration = "Acceleration";
            /// <summary>
            /// unit type AccelerationAll.
            /// </summary>
            public const string AccelerationAll = "AccelerationAll";
            /// <summary>
            /// unit type Jerk.
            /// </summary>
            public const string Jerk = "Jerk";
            /// <summary>
            /// unit type VelocityMillimeter.
            /// </summary>
            public const string VelocityMillimeter = "VelocityMillimeter";
            /// <summary>
            /// unit type Length.
            /// </summary>
            public const string Length = "Length";
            /// <summary>
            /// unit type Angle.
            /// </summary>
            public const string Angle = "Angle";
            /// <summary>
            /// unit type PositionSimple.
            /// </summary>
            public const string PositionSimple = "PositionSimple";
            /// <summary>
            /// unit type Percent.
            /// </summary>
            public const string Percent = "Percent";
            /// <summary>
            /// unit type Position.
            /// </summary>
            public const string Position = "Position";
            /// <summary>
            /// unit type JerkAll.
            /// </summary>
            public const string JerkAll = "JerkAll";
            /// <summary>
            /// unit type Empty.
            /// </summary>
            public const string Empty = "Empty";
            /// <summary>
            /// unit type Time.
            /// </summary>
            public const string Time = "Time";
        }

        /// <summary>
        /// The path name of the embedded resource files.
        /// </summary>
        [Zallevia.TORNETOR.PlugInBase.CodeCoverageExcludedAttribute]
        public class EmbeddedResources
        {
            /// <summary>
            /// The path name of the embedded resource files.
            /// </summary>
            public const string EmbeddedResources1Bmp = "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.1.bmp";

            /// <summary>
            /// The path name of the embedded resource files.
            /// </summary>
            public const string EmbeddedResources2Bmp = "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.2.bmp";

            /// <summary>
            /// The path name of the embedded resource files.
            /// </summary>
            public const string EmbeddedResources3Bmp = "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.3.bmp";

            /// <summary>
            /// The path name of the embedded resource files.
            /// </summary>
            public const string EmbeddedResources4Bmp = "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.4.bmp";

            /// <summary>
            /// The path name of the embedded resource files.
            /// </summary>
            public const string EmbeddedResources5Bmp = "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.5.bmp";

            /// <summary>
            /// The path name of the embedded resource files.
            /// </summary>
            public const string EmbeddedResources6Bmp = "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.6.bmp";

            /// <summary>
            /// The path name of the embedded resource files.
            /// </summary>
            public const string EmbeddedResources7Bmp = "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.7.bmp";

            /// <summary>
            /// The path name of the embedded resource files.
            /// </summary>
            public const string EmbeddedResources8Bmp = "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.8.bmp";

            /// <summary>
            /// The path name of the embedded resource files.
            /// </summary>
            public const string EmbeddedResources9Bmp = "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.9.bmp";

            /// <summary>
            /// The path name of the embedded resource files.
            /// </summary>
            public const string EmbeddedResourcesalphaBmp = "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.alpha.bmp";

            /// <summary>
            /// The path name of the embedded resource files.
            /// </summary>
            public const string EmbeddedResourcesCmxrBmp = "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.Cmxr.bmp";

            /// <summary>
            /// The path name of the embedded resource files.
            /// </summary>
            public const string EmbeddedResourcesCompileBmp = "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.Compile.bmp";

            /// <summary>
            /// The path name of the embedded resource files.
            /// </summary>
            public const string EmbeddedResourcesCoordinatesBmp = "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.Coordinates.bmp";

            /// <summary>
            /// The path name of the embedded resource files.
            /// </summary>
            public const string EmbeddedResourceseditBmp = "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.edit.bmp";

            /// <summary>
            /// The path name of the embedded resource files.
            /// </summary>
            public const string EmbeddedResourcesImportExportProgramsWizardFinishedPng = "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.ImportExportProgramsWizard.Finish" +
                    "ed.png";

            /// <summary>
            /// The path name of the embedded resource files.
            /// </summary>
            public const string EmbeddedResourcesKinematicsInterpolatedBmp = "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.Kinematics.Interpolated.bmp";

            /// <summary>
            /// The path name of the embedded resource files.
            /// </summary>
            public const string EmbeddedResourcesKinematicsTripodBmp = "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.Kinematics.Tripod.bmp";

            /// <summary>
            /// The path name of the embedded resource files.
            /// </summary>
            public const string EmbeddedResourcesKinematicsXYBmp = "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.Kinematics.XY.bmp";

            /// <summary>
            /// The path name of the embedded resource files.
            /// </summary>
            public const string EmbeddedResourcesKinematicsXYZBmp = "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.Kinematics.XYZ.bmp";

            /// <summary>
            /// The path name of the embedded resource files.
            /// </summary>
            public const string EmbeddedResourcesKinematicsXZBmp = "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.Kinematics.XZ.bmp";

            /// <summary>
            /// The path name of the embedded resource files.
            /// </summary>
            public const string EmbeddedResourcesKinematicsYZBmp = "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.Kinematics.YZ.bmp";

            /// <summary>
            /// The path name of the embedded resource files.
            /// </summary>
            public const string EmbeddedResourcesOfflineBmp = "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.Offline.bmp";

            /// <summary>
            /// The path name of the embedded resource files.
            /// </summary>
            public const string EmbeddedResourcesOnlineBmp = "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.Online.bmp";

            /// <summary>
            /// The path name of the embedded resource files.
            /// </summary>
            public const string EmbeddedResourcesProgramIconBmp = "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.ProgramIcon.bmp";

            /// <summary>
            /// The path name of the embedded resource files.
            /// </summary>
            public const string EmbeddedResourcesProjectIconBmp = "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.ProjectIcon.bmp";

            /// <summary>
            /// The path name of the embedded resource files.
            /// </summary>
            public const string EmbeddedResourcesthetaBmp = "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.theta.bmp";

            /// <summary>
            /// The path name of the embedded resource files.
            /// </summary>
            public const string EmbeddedResourcesTreeViewAxisLinkBmp = "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.AxisLink.bmp";

            /// <summary>
            /// The path name of the embedded resource files.
            /// </summary>
            public const string EmbeddedResourcesTreeViewCmxrBmp = "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.Cmxr.bmp";

            /// <summary>
            /// The path name of the embedded resource files.
            /// </summary>
            public const string EmbeddedResourcesTreeViewCmxrOfflineBmp = "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.Cmxr.Offline.bmp";

            /// <summary>
            /// The path name of the embedded resource files.
            /// </summary>
            public const string EmbeddedResourcesTreeViewCmxrOnlineBmp = "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.Cmxr.Online.bmp";

            /// <summary>
            /// The path name of the embedded resource files.
            /// </summary>
            public const string EmbeddedResourcesTreeViewConfigurationBmp = "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.Configuration.bmp";

            /// <summary>
            /// The path name of the embedded resource files.
            /// </summary>
            public const string EmbeddedResourcesTreeViewCoordinatesBmp = "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.Coordinates.bmp";

            /// <summary>
            /// The path name of the embedded resource files.
            /// </summary>
            public const string EmbeddedResourcesTreeViewDynamicValuesBmp = "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.DynamicValues.bmp";

            /// <summary>
            /// The path name of the embedded resource files.
            /// </summary>
            public const string EmbeddedResourcesTreeViewKinematicsBmp = "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.Kinematics.bmp";

            /// <summary>
            /// The path name of the embedded resource files.
            /// </summary>
            public const string EmbeddedResourcesTreeViewOptionCardsBmp = "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.OptionCards.bmp";

            /// <summary>
            /// The path name of the embedded resource files.
            /// </summary>
            public const string EmbeddedResourcesTreeViewParametersBmp = "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.Parameters.bmp";

            /// <summary>
            /// The path name of the embedded resource files.
            /// </summary>
            public const string EmbeddedResourcesTreeViewPatchEditorBmp = "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.PatchEditor.bmp";

            /// <summary>
            /// The path name of the embedded resource files.
            /// </summary>
            public const string EmbeddedResourcesTreeViewPeripheralsBmp = "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.Peripherals.bmp";

            /// <summary>
            /// The path name of the embedded resource files.
            /// </summary>
            public const string EmbeddedResourcesTreeViewProgramBmp = "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.Program.bmp";

            /// <summary>
            /// The path name of the embedded resource files.
            /// </summary>
            public const string EmbeddedResourcesTreeViewProgramUnknownBmp = "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.Program.Unknown.bmp";

            /// <summary>
            /// The path name of the embedded resource files.
            /// </summary>
            public const string EmbeddedResourcesTreeViewProgramSetBmp = "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.ProgramSet.bmp";

            /// <summary>
            /// The path name of the embedded resource files.
            /// </summary>
            public const string EmbeddedResourcesTreeViewProgramSetErrorBmp = "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.ProgramSet.Error.bmp";

            /// <summary>
            /// The path name of the embedded resource files.
            /// </summary>
            public const string EmbeddedResourcesTreeViewProgramSetGlobalBmp = "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.ProgramSet.Global.bmp";

            /// <summary>
            /// The path name of the embedded resource files.
            /// </summary>
            public const string EmbeddedResourcesTreeViewProgramSetsBmp = "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.ProgramSets.bmp";

            /// <summary>
            /// The path name of the embedded resource files.
            /// </summary>
            public const string EmbeddedResourcesTreeViewProgramTableBmp = "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.ProgramTable.bmp";

            /// <summary>
            /// The path name of the embedded resource files.
            /// </summary>
            public const string EmbeddedResourcesTreeViewProgramTableErrorBmp = "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.ProgramTable.Error.bmp";

            /// <summary>
            /// The path name of the embedded resource files.
            /// </summary>
            public const string EmbeddedResourcesTreeViewVariablesBmp = "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.Variables.bmp";

            /// <summary>
            /// The path name of the embedded resource files.
            /// </summary>
            public const string EmbeddedResourcesTreeViewVariablesErrorBmp = "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.Variables.Error.bmp";

            /// <summary>
            /// The path name of the embedded resource files.
            /// </summary>
            public const string EmbeddedResourcesTreeViewVariablesUnknownBmp = "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.Variables.Unknown.bmp";

            /// <summary>
            /// The path name of the embedded resource files.
            /// </summary>
            public const string EmbeddedResourcesWarningIconBmp = "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.WarningIcon.bmp";

            /// <summary>
            /// The path name of the embedded resource files.
            /// </summary>
            public const string EmbeddedResourcesTreeViewCodesysBmp = "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.Codesys.bmp";

            /// <summary>
            /// The path name of the embedded resource files.
            /// </summary>
            public const string EmbeddedResourcesControllerPng = "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.Controller.png";

            /// <summary>
            /// The path name of the embedded resource files.
            /// </summary>
            public const string EmbeddedResourcesCardsSmallCECXA4E4AAPng = "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.Cards.Small.CECX-A-4E4A-A.png";

            /// <summary>
            /// The path name of the embedded resource files.
            /// </summary>
            public const string EmbeddedResourcesCardsSmallCECXA4E4AVPng = "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.Cards.Small.CECX-A-4E4A-V.png";

            /// <summary>
            /// The path name of the embedded resource files.
            /// </summary>
            public const string EmbeddedResourcesCardsSmallCECXC2G1Png = "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.Cards.Small.CECX-C-2G1.png";

            /// <summary>
            /// The path name of the embedded resource files.
            /// </summary>
            public const string EmbeddedResourcesCardsSmallCECXC2G2Png = "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.Cards.Small.CECX-C-2G2.png";

            /// <summary>
            /// The path name of the embedded resource files.
            /// </summary>
            public const string EmbeddedResourcesCardsSmallCECXD14A2Png = "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.Cards.Small.CECX-D-14A-2.png";

            /// <summary>
            /// The path name of the embedded resource files.
            /// </summary>
            public const string EmbeddedResourcesCardsSmallCECXD16EPng = "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.Cards.Small.CECX-D-16E.png";

            /// <summary>
            /// The path name of the embedded resource files.
            /// </summary>
            public const string EmbeddedResourcesCardsSmallCECXD6E8APN2Png = "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.Cards.Small.CECX-D-6E8A-PN-2.pn" +
                    "g";

            /// <summary>
            /// The path name of the embedded resource files.
            /// </summary>
            public const string EmbeddedResourcesCardsSmallCECXD8E8ANP2Png = "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.Cards.Small.CECX-D-8E8A-NP-2.pn" +
                    "g";

            /// <summary>
            /// The path name of the embedded resource files.
            /// </summary>
            public const string EmbeddedResourcesCardsSmallCECXE4ETP1Png = "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.Cards.Small.CECX-E-4E-T-P1.png";

            /// <summary>
            /// The path name of the embedded resource files.
            /// </summary>
            public const string EmbeddedResourcesCardsSmallCECXE6ETP2Png = "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.Cards.Small.CECX-E-6E-T-P2.png";

            /// <summary>
            /// The path name of the embedded resource files.
            /// </summary>
            public const string EmbeddedResourcesCardsSmallCECXFPBSV0Png = "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.Cards.Small.CECX-F-PB-S-V0.png";

            /// <summary>
            /// The path name of the embedded resource files.
            /// </summary>
            public const string EmbeddedResourcesCardsSmallCECXS2S1Png = "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.Cards.Small.CECX-S-2S1.png";

            /// <summary>
            /// The path name of the embedded resource files.
            /// </summary>
            public const string EmbeddedResourcesCardsSmallEmptyPng = "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.Cards.Small.Empty.png";

            /// <summary>
            /// The path name of the embedded resource files.
            /// </summary>
            public const string EmbeddedResourcesArrowPng = "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.Arrow.png";

            /// <summary>
            /// The path name of the embedded resource files.
            /// </summary>
            public const string EmbeddedResourcesCardsSmallCECXA4AVJpg = "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.Cards.Small.CECX-A-4A-V.jpg";

            /// <summary>
            /// The path name of the embedded resource files.
            /// </summary>
            public const string EmbeddedResourcesCardsSmallCECXA4EVJpg = "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.Cards.Small.CECX-A-4E-V.jpg";

            /// <summary>
            /// The path name of the embedded resource files.
            /// </summary>
            public const string EmbeddedResourcesKinematicsEXCTTPortalBmp = "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.Kinematics.EXCT_TPortal.BMP";

            /// <summary>
            /// The path name of the embedded resource files.
            /// </summary>
            public const string EmbeddedResourcesKinematicsEXCHhortHPortalWithoutZAxisBmp = "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.Kinematics.EXCH_hort_HPort" +
                    "alWithoutZAxis.BMP";

            /// <summary>
            /// The path name of the embedded resource files.
            /// </summary>
            public const string EmbeddedResourcesKinematicsEXCHhortHPortalWithZAxisBmp = "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.Kinematics.EXCH_hort_HPort" +
                    "alWith_ZAxis.BMP";

            /// <summary>
            /// The path name of the embedded resource files.
            /// </summary>
            public const string EmbeddedResourcesKinematicsEXCHvertHPortalWithoutZAxisBmp = "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.Kinematics.EXCH_vert_HPortal" +
                    "Without_ZAxis.BMP";

            /// <summary>
            /// The path name of the embedded resource files.
            /// </summary>
            public const string EmbeddedResourcesKinematicsEXCHvertHPortalWithZAxisBmp = "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.Kinematics.EXCH_vert_HPortal" +
                    "WithZAxis.BMP";

            /// <summary>
            /// The path name of the embedded resource files.
            /// </summary>
            public const string EmbeddedResourcesCardsSmallCECXFPBV1Png = "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.Cards.Small.CECX-F-PB-V1.png";

            /// <summary>
            /// The path name of the embedded resource files.
            /// </summary>
            public const string EmbeddedResourcesKinematicsHGantryBmp = "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.Kinematics.HGantry.bmp";

            /// <summary>
            /// The path name of the embedded resource files.
            /// </summary>
            public const string EmbeddedResourcesKinematicsHGantryZBmp = "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.Kinematics.HGantryZ.bmp";

            /// <summary>
            /// The path name of the embedded resource files.
            /// </summary>
            public const string EmbeddedResourcesTreeViewProgramSetEncryptedBmp = "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.ProgramSet.Encrypte" +
                    "d.bmp";

            /// <summary>
            /// The path name of the embedded resource files.
            /// </summary>
            public const string EmbeddedResourcesTreeViewProgramSetErrorEncryptedBmp = "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.TreeView.ProgramSet.Error.E" +
                    "ncrypted.bmp";

            /// <summary>
            /// The path name of the embedded resource files.
            /// </summary>
            public const string EmbeddedResourcesLoadingIconGif = "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.LoadingIcon.gif";

            /// <summary>
            /// The path name of the embedded resource files.
            /// </summary>
            public const string EmbeddedResourcesCodesysPng = "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.Codesys.png";
        }

        /// <summary>
        /// collected trigger constants for code synchronization aspects
        /// </summary>
        [Zallevia.TORNETOR.PlugInBase.CodeCoverageExcludedAttribute]
        public class Triggers
        {
            /// <summary>
            /// collected trigger constants for code synchronization aspects
            /// </summary>
            public const string OnCreate = "OnCreate";

            /// <summary>
            /// collected trigger constants for code synchronization aspects
            /// </summary>
            public const string LimitValues = "LimitValues";

            /// <summary>
            /// collected trigger constants for code synchronization aspects
            /// </summary>
            public const string HandlingTypeChanged = "HandlingTypeChanged";

            /// <summary>
            /// collected trigger constants for code synchronization aspects
            /// </summary>
            public const string KinematicSizeExchChanged = "KinematicSizeExchChanged";

            /// <summary>
            /// collected trigger constants for code synchronization aspects
            /// </summary>
            public const string KinematicSizeExctChanged = "KinematicSizeExctChanged";

            /// <summary>
            /// collected trigger constants for code synchronization aspects
            /// </summary>
            public const string KinematicOrientationIsHorizontalChanged = "KinematicOrientationIsHorizontalChanged";

            /// <summary>
            /// collected trigger constants for code synchronization aspects
            /// </summary>
            public const string SoftwareLimitX1Changed = "SoftwareLimitX1Changed";

            /// <summary>
            /// collected trigger constants for code synchronization aspects
            /// </summary>
            public const string SoftwareLimitY1Changed = "SoftwareLimitY1Changed";

            /// <summary>
            /// collected trigger constants for code synchronization aspects
            /// </summary>
            public const string SoftwareLimitZ1Changed = "SoftwareLimitZ1Changed";

            /// <summary>
            /// collected trigger constants for code synchronization aspects
            /// </summary>
            public const string ControllerInterfaceChanged = "ControllerInterfaceChanged";
        }


        /// <summary>
        /// error constants.
        /// </summary>
        [Zallevia.TORNETOR.PlugInBase.CodeCoverageExcludedAttribute]
        public class Errors
        {
            /// <summary>
            /// error constants.
            /// </summary>
            public Errors()
            {

            }
            /// <summary>
            /// error Unknown.
            /// </summary>
            public static DeviceError Unknown = new DeviceError("DeviceError.Unknown");
            /// <summary>
            /// error Nothing.
            /// </summary>
            public static DeviceError Nothing = new DeviceError("DeviceError.Nothing");
            /// <summary>
            /// error EnforceHomingRun.
            /// </summary>
            public static DeviceError EnforceHomingRun = new DeviceError("DeviceError.EnforceHomingRun");
            /// <summary>
            /// error PositionOutOfRange.
            /// </summary>
            public static DeviceError PositionOutOfRange = new DeviceError("DeviceError.PositionOutOfRange");
            /// <summary>
            /// error IllegalRecordNumber.
            /// </summary>
            public static DeviceError IllegalRecordNumber = new DeviceError("DeviceError.IllegalRecordNumber");
            /// <summary>
            /// error NotConfiguredRecordNumber.
            /// </summary>
            public static DeviceError NotConfiguredRecordNumber = new DeviceError("DeviceError.NotConfiguredRecordNumber");
            /// <summary>
            /// error CommandNotExecutable.
            /// </summary>
            public static DeviceError CommandNotExecutable = new DeviceError("DeviceError.CommandNotExecutable");
            /// <summary>
            /// error InvalidPreSelection.
            /// </summary>
            public static DeviceError InvalidPreSelection = new DeviceError("DeviceError.InvalidPreSelection");
            /// <summary>
            /// error FieldbusInterpolationTime.
            /// </summary>
            public static DeviceError FieldbusInterpolationTime = new DeviceError("DeviceError.FieldbusInterpolationTime");
            /// <summary>
            /// error SWLimitsOutOfWorkingStroke.
            /// </summary>
            public static DeviceError SWLimitsOutOfWorkingStroke = new DeviceError("DeviceError.SWLimitsOutOfWorkingStroke");
            /// <summary>
            /// error PositioningTimeout.
            /// </summary>
            public static DeviceError PositioningTimeout = new DeviceError("DeviceError.PositioningTimeout");
            /// <summary>
            /// error Positioning.
            /// </summary>
            public static DeviceError Positioning = new DeviceError("DeviceError.Positioning");
            /// <summary>
            /// error Homing.
            /// </summary>
            public static DeviceError Homing = new DeviceError("DeviceError.Homing");
            /// <summary>
            /// error PositioningFollowSwitch.
            /// </summary>
            public static DeviceError PositioningFollowSwitch = new DeviceError("DeviceError.PositioningFollowSwitch");
            /// <summary>
            /// error InvalidStrokeOnForceMode.
            /// </summary>
            public static DeviceError InvalidStrokeOnForceMode = new DeviceError("DeviceError.InvalidStrokeOnForceMode");
            /// <summary>
            /// error PositionPlausibility.
            /// </summary>
            public static DeviceError PositionPlausibility = new DeviceError("DeviceError.PositionPlausibility");
            /// <summary>
            /// error CommutationSearchPositionInvalid.
            /// </summary>
            public static DeviceError CommutationSearchPositionInvalid = new DeviceError("DeviceError.CommutationSearchPositionInvalid");
            /// <summary>
            /// error CommutationPointInvalid.
            /// </summary>
            public static DeviceError CommutationPointInvalid = new DeviceError("DeviceError.CommutationPointInvalid");
            /// <summary>
            /// error IdentificationFailed.
            /// </summary>
            public static DeviceError IdentificationFailed = new DeviceError("DeviceError.IdentificationFailed");
            /// <summary>
            /// error NoOperatingSystem.
            /// </summary>
            public static DeviceError NoOperatingSystem = new DeviceError("DeviceError.NoOperatingSystem");
            /// <summary>
            /// error ProfibusInit.
            /// </summary>
            public static DeviceError ProfibusInit = new DeviceError("DeviceError.ProfibusInit");
            /// <summary>
            /// error CanBus.
            /// </summary>
            public static DeviceError CanBus = new DeviceError("DeviceError.CanBus");
            /// <summary>
            /// error DeviceNet.
            /// </summary>
            public static DeviceError DeviceNet = new DeviceError("DeviceError.DeviceNet");
            /// <summary>
            /// error Hardware.
            /// </summary>
            public static DeviceError Hardware = new DeviceError("DeviceError.Hardware");
            /// <summary>
            /// error LastDataNotSaved.
            /// </summary>
            public static DeviceError LastDataNotSaved = new DeviceError("DeviceError.LastDataNotSaved");
            /// <summary>
            /// error LastPositionNotSaved.
            /// </summary>
            public static DeviceError LastPositionNotSaved = new DeviceError("DeviceError.LastPositionNotSaved");
            /// <summary>
            /// error TargetActualConfigUnequal.
            /// </summary>
            public static DeviceError TargetActualConfigUnequal = new DeviceError("DeviceError.TargetActualConfigUnequal");
            /// <summary>
            /// error PowerDown.
            /// </summary>
            public static DeviceError PowerDown = new DeviceError("DeviceError.PowerDown");
            /// <summary>
            /// error DigitalPowerDown.
            /// </summary>
            public static DeviceError DigitalPowerDown = new DeviceError("DeviceError.DigitalPowerDown");
            /// <summary>
            /// error CommunicationErrorCI.
            /// </summary>
            public static DeviceError CommunicationErrorCI = new DeviceError("DeviceError.CommunicationErrorCI");
            /// <summary>
            /// error OverheatingController.
            /// </summary>
            public static DeviceError OverheatingController = new DeviceError("DeviceError.OverheatingController");
            /// <summary>
            /// error MeasuringSystemNoResponse.
            /// </summary>
            public static DeviceError MeasuringSystemNoResponse = new DeviceError("DeviceError.MeasuringSystemNoResponse");
            /// <summary>
            /// error MeasuringSystemLowVoltage.
            /// </summary>
            public static DeviceError MeasuringSystemLowVoltage = new DeviceError("DeviceError.MeasuringSystemLowVoltage");
            /// <summary>
            /// error SensorCableBroken.
            /// </summary>
            public static DeviceError SensorCableBroken = new DeviceError("DeviceError.SensorCableBroken");
            /// <summary>
            /// error MeasuringSystemTimeoutCAN.
            /// </summary>
            public static DeviceError MeasuringSystemTimeoutCAN = new DeviceError("DeviceError.MeasuringSystemTimeoutCAN");
            /// <summary>
            /// error ValveNoResponse.
            /// </summary>
            public static DeviceError ValveNoResponse = new DeviceError("DeviceError.ValveNoResponse");
            /// <summary>
            /// error ValveLowVoltage.
            /// </summary>
            public static DeviceError ValveLowVoltage = new DeviceError("DeviceError.ValveLowVoltage");
            /// <summary>
            /// error ValveOverheating.
            /// </summary>
            public static DeviceError ValveOverheating = new DeviceError("DeviceError.ValveOverheating");
            /// <summary>
            /// error ValveTimeoutCAN.
            /// </summary>
            public static DeviceError ValveTimeoutCAN = new DeviceError("DeviceError.ValveTimeoutCAN");
            /// <summary>
            /// error Current.
            /// </summary>
            public static DeviceError Current = new DeviceError("DeviceError.Current");
            /// <summary>
            /// error Overheating.
            /// </summary>
            public static DeviceError Overheating = new DeviceError("DeviceError.Overheating");
            /// <summary>
            /// error EarthConnection.
            /// </summary>
            public static DeviceError EarthConnection = new DeviceError("DeviceError.EarthConnection");
            /// <summary>
            /// error Motor.
            /// </summary>
            public static DeviceError Motor = new DeviceError("DeviceError.Motor");
            /// <summary>
            /// error PhaseShortCircuit.
            /// </summary>
            public static DeviceError PhaseShortCircuit = new DeviceError("DeviceError.PhaseShortCircuit");
            /// <summary>
            /// error MotorCircuitLowHighVoltage.
            /// </summary>
            public static DeviceError MotorCircuitLowHighVoltage = new DeviceError("DeviceError.MotorCircuitLowHighVoltage");
            /// <summary>
            /// error MotorStop.
            /// </summary>
            public static DeviceError MotorStop = new DeviceError("DeviceError.MotorStop");
            /// <summary>
            /// error HardwareErrorMotor.
            /// </summary>
            public static DeviceError HardwareErrorMotor = new DeviceError("DeviceError.HardwareErrorMotor");
            /// <summary>
            /// error FieldbusWarning.
            /// </summary>
            public static DeviceError FieldbusWarning = new DeviceError("DeviceError.FieldbusWarning");
            /// <summary>
            /// error FieldbusError.
            /// </summary>
            public static DeviceError FieldbusError = new DeviceError("DeviceError.FieldbusError");
            /// <summary>
            /// error FieldbusHardwareError.
            /// </summary>
            public static DeviceError FieldbusHardwareError = new DeviceError("DeviceError.FieldbusHardwareError");
            /// <summary>
            /// error FieldbusSendReceiveError.
            /// </summary>
            public static DeviceError FieldbusSendReceiveError = new DeviceError("DeviceError.FieldbusSendReceiveError");
            /// <summary>
            /// error FieldbusNetManagement.
            /// </summary>
            public static DeviceError FieldbusNetManagement = new DeviceError("DeviceError.FieldbusNetManagement");
        }
        /// <summary>
        /// warning constants.
        /// </summary>
        [Zallevia.TORNETOR.PlugInBase.CodeCoverageExcludedAttribute]
        public class Warnings
        {
            /// <summary>
            /// warning constants.
            /// </summary>
            public Warnings()
            {

            }
            /// <summary>
            /// warning ControllerCold.
            /// </summary>
            public static DeviceError ControllerCold = new DeviceError("DeviceWarning.ControllerCold");
            /// <summary>
            /// warning ControllerHot.
            /// </summary>
            public static DeviceError ControllerHot = new DeviceError("DeviceWarning.ControllerHot");
            /// <summary>
            /// warning IndexPulse.
            /// </summary>
            public static DeviceError IndexPulse = new DeviceError("DeviceWarning.IndexPulse");
            /// <summary>
            /// warning MotorCold.
            /// </summary>
            public static DeviceError MotorCold = new DeviceError("DeviceWarning.MotorCold");
            /// <summary>
            /// warning MotorHot.
            /// </summary>
            public static DeviceError MotorHot = new DeviceError("DeviceWarning.MotorHot");
            /// <summary>
            /// warning Unknown.
            /// </summary>
            public static DeviceError Unknown = new DeviceError("DeviceWarning.Unknown");
            /// <summary>
            /// warning Nothing.
            /// </summary>
            public static DeviceError Nothing = new DeviceError("DeviceWarning.Nothing");
            /// <summary>
            /// warning Standstill.
            /// </summary>
            public static DeviceError Standstill = new DeviceError("DeviceWarning.Standstill");
        }


    }
}
