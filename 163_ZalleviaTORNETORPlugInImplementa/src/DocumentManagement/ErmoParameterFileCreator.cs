/*
 * Builds one parameter file per ERMO axis-motor unit for three fixed controllers, walking force
 * transfer principle, size, extension and axis, and using only the first guidance of each size.
 * Before use, each axis is set to an unlimited working stroke of -1.0, and its internal gear is
 * copied into the configuration as the external gear. The configuration also gets the motor, the
 * motor gear looked up by MotorGearNoneDataid and the mounting kits. The plugin then applies,
 * validates and exports it, with a load chosen from the axis size and a negative-closed homing
 * switch, and every outcome is logged. Generation requires the rotative unit "Revolutions".
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Zallevia.EditorSDK;
using Zallevia.TORNETOR.PlugInBase.Drives.ConfigurationWizard.Data;
using Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.Data;
using Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.Data.EnumData;
using Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.Domain;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.DocumentManagement.Enums;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Dialogs;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Util;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.DocumentManagement
{
    /// <summary>
    /// Each Generate call reruns the full walk, and it modifies the Axis objects that the
    /// repository returns.
    /// </summary>
    public class ErmoParameterFileCreator
    {

        public const string AxisMotorUnit = "Drives_Database_DriveSystem_AxisMotorUnit";
        public const string Family = "ERMO";
        public const Int32 MotorGearNoneDataid = 6;
        /// <summary>
        /// Raised with the candidate file name before the release and encoder checks, so the dialog
        /// also shows units that are then skipped.
        /// </summary>
        private event EventHandler<CommandEventArgs> ShowCurrentConfigurationEvent;

        public ErmoParameterFileCreator(IEditorServiceProvider serviceProvider, ErmoParameterFileGenerationInformation infos)
        {
            ServiceProvider = serviceProvider;
            // Every repository used by Generate comes from this factory, which is bound to this
            // fixed controller identifier.
            RepositoryFactory = new RepositoryFactory("CMMO-ST-C5-1");
            ExportPath = infos.ExportPath;
            Comment = infos.Comment;
            OnlyReleased = infos.OnlyReleased;
            // Always true, so a unit whose motor has no encoder is never exported.
            OnlyUnitsWithEncoder = true;
            _controllers = new List<Controller>();
            _axisSizes = new List<int>();
            _extensions = new List<string>();
            // The list fields start empty and are replaced by repository results inside Generate.
            _axes = new List<Axis>();

            // Hooks the dialog's UpdateCurrentConfiguration so that it receives each candidate
            // file name.
            ShowCurrentConfigurationEvent += infos.Dialog.UpdateCurrentConfiguration;
        }

        public RepositoryFactory RepositoryFactory { get; internal set; }
        public DriveSystem DriveSystem { get; internal set; }
        public Controller CurrentController { get; internal set; }
        public Axis CurrentAxis { get; internal set; }
        public Motor CurrentMotor { get; internal set; }

        private IEditorServiceProvider ServiceProvider { get; }
        /// <summary>
        /// Fetched anew through ParamsAccessor on every access.
        /// </summary>
        private ICMMOBaseVarsT Params => ParamsAccessor.GetParams(ServiceProvider);
        private String ExportPath { get; }
        private String Comment { get; }
        private Boolean OnlyReleased { get; }
        private Boolean OnlyUnitsWithEncoder { get; }

        private readonly List<Controller> _controllers;
        private List<DriveSystem> _supportedDriveSystems;
        private List<Int32> _axisSizes;
        private List<String> _extensions;
        private List<Axis> _axes;

        public void Generate()
        {
            LogWriter logWriter = new LogWriter(ExportPath)
            {
                FileFormat = "log_ERMO_ParameterFileCreation_{0:d}.log",
                MessageFormat = "{0:G}: {1}"
            };
            logWriter.WriteMessage("#################### Start generation of ERMO parameter files ####################");
            
            // With any rotative unit other than Revolutions, the error is logged and the exception
            // ends the call before any repository is opened.
            if (Params.CmmoBase.Plugin.SystemOfMeasurements.Rotative.Value != CMMOBaseVarsT.RotativeMeasurementsEnum.Revolutions)
            {
                logWriter.WriteMessage("#################### #ERROR# Parameter files must be created in the rotative measurement system 'Revolutions'. Generation was terminated. ####################");
                throw new Exception("Wrong measurement system selected!");
            }

            IControllerRepository controllerRepository = RepositoryFactory.GetControllerRepository();
            // Must be filled before GetDriveSystem, which searches only this list.
            _supportedDriveSystems = controllerRepository.GetSupportedDriveSystems();
            DriveSystem = GetDriveSystem();

            IEnhancedMotorRepository motorRepository = RepositoryFactory.GetEnhancedMotorRepository(DriveSystem.Id);
            IEnhancedAxisRepository axisRepository = RepositoryFactory.GetEnhancedAxisRepository(DriveSystem.Id);
            IMountingKitRepository mountingKitRepository = RepositoryFactory.GetMountingKitRepository();

            // Cleared so that a repeated call does not list the controllers twice.
            _controllers.Clear();
            _controllers.Add(controllerRepository.GetController("CMMO-ST-C5-1-DIOP"));
            _controllers.Add(controllerRepository.GetController("CMMO-ST-C5-1-DION"));
            _controllers.Add(controllerRepository.GetController("CMMO-ST-C5-1-LKP"));

            foreach (Controller currentController in _controllers)
            {
                CurrentController = currentController;
                logWriter.WriteMessage("########## Start generation for controller: " + currentController.Name + " ##########");

                // The axis queries ignore the controller, so every controller walks the same axes.
                List<ForceTransferPrinciple> axisForceTransferPriciples = axisRepository.GetAxisForceTransferPrinciples(Family);

                foreach (ForceTransferPrinciple ftp in axisForceTransferPriciples)
                {
                    _axisSizes = axisRepository.GetAxisSizes(Family, ftp.Id);

                    foreach (Int32 axisSize in _axisSizes)
                    {
                        logWriter.WriteMessage("##### Current axis size: " + axisSize + " #####");
                        List<Guidance> guidances = axisRepository.GetAxisGuidances(Family, ftp.Id, axisSize);
                        // Only the first guidance of a size is used, and a size with no guidance
                        // gives a null id. The extension and axis queries below both use this id,
                        // so axes of any further guidance are not visited.
                        Int32? guidanceId = guidances.Count > 0 ? guidances[0].Id : (Int32?)null;
                        _extensions = axisRepository.GetAxisExtensions(Family, ftp.Id, axisSize, guidanceId);

                        foreach (String currentExtension in _extensions)
                        {
                            _axes = axisRepository.GetAxes(Family, ftp.Id, axisSize, guidanceId, currentExtension);

                            foreach (Axis tempAxis in _axes)
                            {
                                // These assignments change the Axis objects held in _axes, so the
                                // stroke of -1.0 and the unlimited flag remain on those objects
                                // after Generate.
                                tempAxis.WorkingStroke = -1.0;
                                tempAxis.Unlimited = true;
                                CurrentAxis = tempAxis;
                                // The motor depends on both the controller and the axis; a null
                                // result leads to the "configuration is invalid" entry.
                                CurrentMotor = motorRepository.GetMotorByAxisId(currentController, tempAxis.Id);

                                if (CurrentController != null && CurrentAxis != null && CurrentMotor != null)
                                {
                                    Configuration config = new Configuration() { Controller = currentController, Axis= CurrentAxis, Motor = CurrentMotor};

                                    // Runs on the fresh Configuration before the motor gear and
                                    // mounting kits are set.
                                    SaveExternalGear(config, CurrentAxis);

                                    // Must come before the mounting kit query, which takes
                                    // config.MotorGear as input.
                                    config.MotorGear = motorRepository.GetGearByDataId(MotorGearNoneDataid);

                                    config.MountingKit = mountingKitRepository.GetMountingKitForMotorAxisGearCombinationOrDefaultMountingKit(config.Motor, config.Axis, config.MotorGear);
                                    config.MountingKitConnectionShaft = mountingKitRepository.GetConnectionShaftOrDefaultMountingKitConnectionShaft(config.Axis);

                                    // Unlike the axis loop, the file name has no length segment.
                                    String filename = GetFileName(currentController.Name, axisSize, currentExtension);
                                    ShowCurrentConfigurationEvent?.Invoke(this, new CommandEventArgs(filename));

                                    // A continue here goes on to the next axis; when OnlyReleased
                                    // is set, the controller, the axis and the motor must all be
                                    // released.
                                    if (OnlyReleased && (!currentController.Released || !CurrentAxis.Released || !CurrentMotor.Released))
                                    {
                                        logWriter.WriteMessage("#WARNING# " + filename + " could not be created. Configuration is not released.");
                                        continue; 
                                    }

                                    if (OnlyUnitsWithEncoder && !CurrentMotor.HasEncoder)
                                    {
                                        logWriter.WriteMessage("#INFO# " + filename + " could not be created. Configured Axis-Motor-Unit has no encoder.");
                                        continue;
                                    }

                                    // Set to false before each apply and not restored afterwards.
                                    Params.CmmoBase.Plugin.Configuration.AskUser.Value = false;
                                    // Mass is left unset here and is filled by the size switch
                                    // below.
                                    ParameterFileConfiguration parameterFileConfiguration = new ParameterFileConfiguration() { Configuration = config, ResetMass = true, IncreaseMaxVelocity = true, SoftwareLimitOffset = 0, ActivateInverseRotationPolarity = false, HomingSwitch = CMMOBaseVarsT.AxisOptionsInputSelectedTypeEnum.HomingSwitchNegativeClosed };

                                    // The load comes from the axis's own Size, not from the loop's
                                    // axisSize. Sizes 12, 25 and 32 get fixed values; size 16 gets
                                    // 0 without a warning; any other size gets 0 plus a warning.
                                    // The log reports the value in kgcm².
                                    switch (CurrentAxis.Size)
                                    {
                                        case 12: parameterFileConfiguration.Mass = 3.11;
                                            break;
                                        case 16: parameterFileConfiguration.Mass = 0;
                                            break;
                                        case 25: parameterFileConfiguration.Mass = 29;
                                            break;
                                        case 32: parameterFileConfiguration.Mass = 63;
                                            break;
                                        default: logWriter.WriteMessage("#WARNING# load for " + filename + " could not be detected, because axis size is undefined.");
                                            parameterFileConfiguration.Mass = 0;
                                            break;
                                    }

                                    CommandEventArgs eventArgs = new CommandEventArgs(parameterFileConfiguration);
                                    // The order matters: apply first, then validate, then export,
                                    // so the export writes the configuration that has just been
                                    // applied.
                                    ServiceProvider.SendCommand("ApplyNewConfiguration", eventArgs);

                                    eventArgs = CommandEventArgs.Empty;
                                    ServiceProvider.SendCommand("CheckPluginValidity", eventArgs);

                                    // The validity result is read back from ReturnValue of the
                                    // args passed to "CheckPluginValidity"; only true leads to an
                                    // export.
                                    if ((Boolean)eventArgs.ReturnValue)
                                    {
                                        // The folder and the file name are joined with a
                                        // backslash, so ExportPath is taken as given, without a
                                        // trailing separator.
                                        DeviceDataExportInformation infos = new DeviceDataExportInformation { FilePath = ExportPath + "\\" + filename, ExportFormat = ExportFormat.ZalleviaParameterFile, Comment = Comment };
                                        ServiceProvider.SendCommand("ExportDeviceData", new CommandEventArgs(infos));
                                        // The load is formatted with the current culture, so its
                                        // decimal separator follows the user's settings.
                                        logWriter.WriteMessage(string.Format(CultureInfo.CurrentCulture, "{0} created with load {1} kgcm².", filename, parameterFileConfiguration.Mass));
                                    }
                                    else
                                    {
                                        logWriter.WriteMessage("#WARNING# " + filename + " could not be created. The plugin data are invalid.");
                                    }
                                }
                                else
                                {
                                    // No file is written, and the walk continues with the next
                                    // axis.
                                    String values = "#ERROR# Current configuration is invalid.\n";
                                    logWriter.WriteMessage(values);
                                }
                            }
                        }
                    }
                }
            }

            logWriter.WriteMessage("#################### Generation of parameter files finished. ####################");
        }

        /// <summary>
        /// Builds "ERMO-size-extension-controller.fpf" and turns every comma into a dot. For
        /// example, size 25, extension "0,5" and controller "X" give "ERMO-25-0.5-X.fpf".
        /// </summary>
        private static String GetFileName(String controllerName, Int32 axisSize, String extension)
        {
            if (extension.Contains(","))
            {
                extension = extension.Replace(",", ".");
            }

            return "ERMO-" + axisSize + "-" + extension + "-" + controllerName + ".fpf";
        }

        /// <summary>
        /// Returns the first supported drive system whose TranslationKey exactly equals
        /// AxisMotorUnit, or null when none matches.
        /// </summary>
        private DriveSystem GetDriveSystem()
        {
            String driveSystem = AxisMotorUnit;

            foreach (DriveSystem tempDriveSystem in _supportedDriveSystems)
            {
                if (tempDriveSystem.TranslationKey == driveSystem)
                {
                    return tempDriveSystem;
                }
            }

            return null;
        }

        /// <summary>
        /// Sets AxisOptions.ExternalGear to a Fraction built from InternalGear.Value only when the
        /// axis exists, reports an internal gear and has a gear value. In every other case
        /// ExternalGear is set to null, which clears whatever the Configuration held before.
        /// </summary>
        private void SaveExternalGear(Configuration configuration, Axis currentAxis)
        {
            if (currentAxis != null && currentAxis.InternalGearPresent && currentAxis.InternalGear != null)
            {
                configuration.AxisOptions.ExternalGear = new Fraction(currentAxis.InternalGear.Value);
            }
            else
            {
                configuration.AxisOptions.ExternalGear = null;
            }
        }
    }
}
