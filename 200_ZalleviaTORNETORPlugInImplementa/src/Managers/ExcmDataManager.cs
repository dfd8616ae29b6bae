/*
 * Supplies device-specific data handling on top of the base data manager. At construction it
 * registers calculator types. It runs a closed-loop simulation and writes the clamped, rounded
 * controller settings back into the parameters, and it rebuilds the configurable error-group list.
 * The controller description string is split into four dash-separated parts to fill the
 * identification parameters. A ValueChanged handler attached in AfterOpen and removed in
 * BeforeClose keeps that identification current. The bus protocol set by this parsing decides
 * which error groups are added, so InitializeErrorGroups refreshes identification before it
 * filters any group.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase.Drives.ClosedLoop.Domain;
using Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.Domain;
using Zallevia.TORNETOR.PlugInBase.Drives.FHPPPlusEditor.Interfaces;
using Zallevia.TORNETOR.PlugInBase.Drives.Limits;
using static Zallevia.TORNETOR.PlugInImplementation.CmmoBase.CMMOBaseVarsT;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Managers;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Util;
using ErrorGroupsT = Zallevia.TORNETOR.PlugInImplementation.CmmoBase.CMMOBaseVarsT.CmmoBaseT.DataT.ControllerT.ErrorManagementT.ErrorGroupsT;
using IdentificationMotorTechnology = Zallevia.TORNETOR.PlugInImplementation.CmmoBase.DocumentManagement.Enums.MotorTechnology;
using InputVoltage = Zallevia.TORNETOR.PlugInImplementation.CmmoBase.DocumentManagement.Enums.InputVoltage;
using NominalCurrent = Zallevia.TORNETOR.PlugInImplementation.CmmoBase.DocumentManagement.Enums.NominalCurrent;
using SwitchInputOutput = Zallevia.TORNETOR.PlugInImplementation.CmmoBase.DocumentManagement.Enums.Io;
using IItemT = Zallevia.TORNETOR.PlugInImplementation.CmmoBase.CMMOBaseVarsT.CmmoBaseT.DataT.ControllerT.ErrorManagementT.ErrorGroupsT.IItemT;

namespace Zallevia.TORNETOR.PlugInImplementation.Excm.Managers
{
    internal class ExcmDataManager : CmmoBaseDataManager
    {
        /// <summary>
        /// Product type written in two cases: when the description is empty, null, the
        /// no-configuration text or not four parts, and when its first part matches the accepted
        /// device token.
        /// </summary>
        private const long ProductTypeExcm = 34144525L;
        private const long ProductTypeUndefined = 0L;

        /// <summary>
        /// Maps an error-group number to an item built by InitializeErrorGroups. An entry is
        /// removed when its item is added back to the array, so a stored item is re-added once and
        /// then no longer held here.
        /// </summary>
        private Dictionary<int, IItemT> dictErrorGroups = new Dictionary<int, IItemT>();

        public ExcmDataManager()
        {
            //Register all classes which derive from FunctionCalc by their names
            foreach (Type type in Assembly.GetExecutingAssembly().GetTypes())
            {
                if (type.IsSubclassOf(typeof(FunctionCalc)) &&
                    type.IsAbstract == false)
                {
                    CalculatorFactory.AddFunction(type.Name, type);
                }
            }
        }

        protected override double GetMaximumVelocity()
        {
            // Takes the positioning-mode velocity limit for the current controller and motor.
            return VelocityLimits.GetMaximumVelocity(Controller, Motor, MotorOperationMode.PositioningMode);
        }

        /// <summary>
        /// Runs the closed-loop simulation at the given percent and writes its gains, time
        /// constants and velocity filter into the controller parameters. It returns Failed when no
        /// clutch matches motor, axis and mount type, and NotSimulatable when the simulation marks
        /// its data invalid. It returns Error when anything inside the try throws, which replaces
        /// any earlier result.
        /// </summary>
        protected override SimulationResult ExecuteSimulation(int percent)
        {
            SimulationResult result = SimulationResult.Successful;

            var simulationFactory = new ClosedLoopSimulationFactory();
            IClosedLoopSimulationManager simulationManager = simulationFactory.CreateSimulationManager(RepositoryFactory);
            // The cast makes this a floating-point division: numerator 3 and denominator 2 give
            // 1.5 rather than 1. The same holds for the external gear factor below.
            double gearFactor = (double)Params.CmmoBase.Data.Configuration.Motor.GearRatio.Numerator.Value /
                                Params.CmmoBase.Data.Configuration.Motor.GearRatio.Denominator.Value;
            double externalGearFactor = (double)Params.CmmoBase.Data.Configuration.Axis.ExternalGearRatio.Numerator.Value /
                                         Params.CmmoBase.Data.Configuration.Axis.ExternalGearRatio.Denominator.Value;
            double loadMass = ((DoubleVar)Params.CmmoBase.Data.ApplicationData.Settings.Load).Value;
            // The stored filter value is divided by 1000 before it is passed to the simulation, so
            // 2 becomes 0.002.
            double actualVelocityFilter = ((DoubleVar)Params.CmmoBase.Data.Controller.ClosedLoop.VelocityControl.ActualVelocityFilter).Value / 1000.0;
            bool parallelMountType = Params.CmmoBase.Data.Configuration.Axis.ParallelMount.Value;
            Clutch clutchRepository = RepositoryFactory.GetClutchRepository().GetClutch(Motor, Axis, parallelMountType);
            if (clutchRepository == null)
            {
                // The output-window message is shown only outside build-server generation, while
                // the Failed result is set in both cases.
                if (!((Zallevia.TORNETOR.PlugInBase.PlugIn)Plugin).IsBuildServerGenerated())
                {
                    ((Zallevia.TORNETOR.PlugInBase.PlugIn)Plugin).AddItemToOutputWindow(Zallevia.TORNETOR.Interfaces.PlugInInterface.COutputWindowMessage.eMessageType.mtERROR,
                                                 "Axis/Motor (" + Axis.Id + "/" + Motor.Id + ") not found!");
                }
                result = SimulationResult.Failed;
            }

            try
            {
                ClosedLoopData simulationData = simulationManager.Simulate(Controller, Motor, Axis, clutchRepository, 1e6, gearFactor, externalGearFactor,
                                                                           loadMass, actualVelocityFilter, true, percent);
                Zallevia.EditorSDK.Unit.UnitType gainUnitType = UnitTable["Gain"];
                Zallevia.EditorSDK.Unit.UnitType timeFineUnitType = UnitTable["TimeFine"];

                double currentControlGain = simulationData.CurrentControlGain;
                double speedControlGain = simulationData.SpeedControlGain;
                double positionControlGain = simulationData.PositionControlGain;

                double minimumGain = Params.CmmoBase.Runtime.Limits.Gain.Minimum.Value;
                double maximumGain = Params.CmmoBase.Runtime.Limits.Gain.Maximum.Value;

                double minimumVelocityControlGain = Params.CmmoBase.Runtime.Limits.VelocityControlGain.Minimum.Value;
                double maximumVelocityControlGain = Params.CmmoBase.Runtime.Limits.VelocityControlGain.Maximum.Value;

                // Current and position gains are clamped to the Gain limits and the velocity gain
                // to the VelocityControlGain limits. For example, with limits 1 to 50, a simulated
                // 0.4 becomes 1 and 72 becomes 50, while values inside the range pass unchanged.
                if (currentControlGain < minimumGain)
                {
                    currentControlGain = minimumGain;
                }
                if (currentControlGain > maximumGain)
                {
                    currentControlGain = maximumGain;
                }

                if (speedControlGain < minimumVelocityControlGain)
                {
                    speedControlGain = minimumVelocityControlGain;
                }
                if (speedControlGain > maximumVelocityControlGain)
                {
                    speedControlGain = maximumVelocityControlGain;
                }

                if (positionControlGain < minimumGain)
                {
                    positionControlGain = minimumGain;
                }
                if (positionControlGain > maximumGain)
                {
                    positionControlGain = maximumGain;
                }

                // Each value is rounded to its unit's display precision: with precision 2, 1.23456
                // is stored as 1.23. Time constants and the velocity filter are only rounded, not
                // clamped.
                Params.CmmoBase.Data.Controller.ClosedLoop.CurrentControl.Gain.Value = Math.Round(currentControlGain, gainUnitType.DisplayPrecision);
                Params.CmmoBase.Data.Controller.ClosedLoop.CurrentControl.TimeConstant.Value = Math.Round(simulationData.CurrentControlTime, timeFineUnitType.DisplayPrecision);
                Params.CmmoBase.Data.Controller.ClosedLoop.VelocityControl.Gain.Value = Math.Round(speedControlGain, gainUnitType.DisplayPrecision);
                Params.CmmoBase.Data.Controller.ClosedLoop.VelocityControl.TimeConstant.Value = Math.Round(simulationData.SpeedControlTime, timeFineUnitType.DisplayPrecision);
                Params.CmmoBase.Data.Controller.ClosedLoop.VelocityControl.ActualVelocityFilter.Value = Math.Round(simulationData.SpeedControlFilter, timeFineUnitType.DisplayPrecision);
                Params.CmmoBase.Data.Controller.ClosedLoop.PositionControl.Gain.Value = Math.Round(positionControlGain, gainUnitType.DisplayPrecision);

                // The values above are written back even when the data is invalid, and only the
                // return value reports it.
                if (!simulationData.Valid)
                {
                    result = SimulationResult.NotSimulatable;
                }
            }
            catch
            {
                result = SimulationResult.Error;
            }

            return result;
        }

        protected override void AfterInit()
        {
            // Base initialization runs first, then a fixed default description is set and parsed
            // directly. This fills identification without the ValueChanged handler, which is
            // attached only in AfterOpen.
            base.AfterInit();

            //Init value of simulation device design number var
            Params.CmmoBase.Runtime.Configuration.ControllerDescription.Value = "EXCM-2ST-C3-1";

            UpdatePlugInIdentification();
        }

        protected override void AfterOpen()
        {
            // Subscribing before base.AfterOpen means any description change made while the base
            // opens also refreshes identification.
            Params.CmmoBase.Runtime.Configuration.ControllerDescription.ValueChanged += ControllerDescription_ValueChanged;
            base.AfterOpen();
        }

        protected override void BeforeClose()
        {
            base.BeforeClose();
            // Unsubscribing after base.BeforeClose keeps identification following the description
            // until base closing has finished, and it balances the subscription made in AfterOpen.
            Params.CmmoBase.Runtime.Configuration.ControllerDescription.ValueChanged -= ControllerDescription_ValueChanged;
        }

        public override IFHPPObjectList LoadFhppObjectList()
        {
            // since product doesnt contain fhpp there is no need for fhppobject list
            return null;
        }

        /// <summary>
        /// Clears the error-group array and rebuilds it from ErrorGroupMapping, adding only
        /// configurable groups that pass the fieldbus and version checks. The number of added
        /// groups is stored in ErrorManagement.Count.
        /// </summary>
        public override void InitializeErrorGroups()
        {
            // get array object of error groups
            ErrorGroupsT errorGroups = this.Params.CmmoBase.Data.Controller.ErrorManagement.ErrorGroups.GetVar();
            errorGroups.Clear();

            // Identification must be refreshed before the loop, because each group's fieldbus test
            // reads the bus protocol that this call sets.
            UpdatePlugInIdentification();

            int groupCount = 0;
            foreach (CmmoBaseErrorGroup group in this.ErrorGroupMapping)
            {
                if (group.Configurable == false)
                {
                    continue;
                }

                // An empty dependency splits into a single empty string, which selects the else
                // branch below. A value such as "2,5" gives two entries that are tested in turn.
                string[] arrFieldbusDeps = group.FieldbusDependency.Split(',');
                // Splits at most once, on the first dot, so "1.4" gives major 1 and minor 4. A
                // version without a dot yields one part, and the group is then skipped.
                string[] arrMinCmmoVersion = group.MinCmmoVersion.Split(new[] { '.' }, 2);
                int busProtocol = (int)this.Params.CmmoBase.Data.Identification.BusProtocol.Value;
                bool addGroup = false;

                if (!string.IsNullOrEmpty(arrFieldbusDeps[0]))
                {
                    foreach (string fieldbusDep in arrFieldbusDeps)
                    {
                        // Entries are parsed with invariant culture, and a non-numeric entry makes
                        // int.Parse throw, which ends the whole rebuild.
                        if (busProtocol == int.Parse(fieldbusDep, CultureInfo.InvariantCulture.NumberFormat))
                        {
                            addGroup = true;
                            break;
                        }
                    }
                }
                else
                {
                    // With no dependency listed, the group is added for any bus protocol except
                    // -1.
                    addGroup = busProtocol != -1;
                }

                // valid cmmo version min two entries
                addGroup = addGroup && (arrMinCmmoVersion.Length == 2);

                if (addGroup)
                {
                    IItemT item;
                    // A group built in an earlier call is re-added as its stored item, keeping the
                    // values set on it, instead of being created again with fresh defaults.
                    if (this.dictErrorGroups.ContainsKey(group.Number))
                    {
                        // get item and delete entry from dictionary to prevent double resource deallocation
                        item = this.dictErrorGroups[group.Number].GetVar();
                        this.dictErrorGroups.Remove(group.Number);

                        // add item to array
                        errorGroups.Add((Variable)item, "Item");
                    }
                    else
                    {
                        item = (IItemT)errorGroups.AddNew();
                        item.FaultNumber.Value = group.Number;
                        item.FaultMessage.Value = group.DescriptionTranslationKey; // translation in configfile
                        item.MinFirmwareVersion.Major.Value = int.Parse(arrMinCmmoVersion[0], CultureInfo.InvariantCulture.NumberFormat);
                        item.MinFirmwareVersion.Minor.Value = int.Parse(arrMinCmmoVersion[1], CultureInfo.InvariantCulture.NumberFormat);
                        item.ErrorType.Value = group.ErrorType;
                        item.DiagnosisSave.Value = group.InitializationDiagnosisSave;
                        // Error is allowed only when the group's maximum type is Error.
                        item.ErrorAllowed.Value = group.MaximumErrorType == ErrorTypesEnum.Error;
                        // Warning is refused only when minimum and maximum are equal and are not
                        // Warning. Maximum and minimum both Error give false, maximum Error with
                        // minimum Ignore gives true, and both Warning give true.
                        item.WarningAllowed.Value = !((group.MaximumErrorType == group.MinimumErrorType) && (group.MaximumErrorType != ErrorTypesEnum.Warning)) || group.MinimumErrorType == ErrorTypesEnum.Warning;
                        item.IgnoreAllowed.Value = group.MinimumErrorType == ErrorTypesEnum.Ignore;
                        item.DiagnosisSaveAllowed.Value = group.AdjustabilityDiagnosisSave;
                        item.ErrorReactionSum.Value = group.AvailableErrorReactionsSum;
                        // Reaction codes 1, 2, 4 and 8 and their counterparts 16, 32 and 64 map to
                        // the same motion-end options, and any other code gives None.
                        switch ((int)group.ErrorReaction)
                        {
                            case 1:
                                item.MotionEnd.Value = MotionEndOptionsEnum.MotorReleased;
                                item.DefaultMotionEnd.Value = (int)MotionEndOptionsEnum.MotorReleased;
                                break;
                            case 2:
                            case 16:
                                item.MotionEnd.Value = MotionEndOptionsEnum.QuickStop;
                                item.DefaultMotionEnd.Value = (int)MotionEndOptionsEnum.QuickStop;
                                break;
                            case 4:
                            case 32:
                                item.MotionEnd.Value = MotionEndOptionsEnum.QuickStopWithoutBrakeRampTime;
                                item.DefaultMotionEnd.Value = (int)MotionEndOptionsEnum.QuickStopWithoutBrakeRampTime;
                                break;
                            case 8:
                            case 64:
                                item.MotionEnd.Value = MotionEndOptionsEnum.MotorReleasedForced;
                                item.DefaultMotionEnd.Value = (int)MotionEndOptionsEnum.MotorReleasedForced;
                                break;
                            default:
                                item.MotionEnd.Value = MotionEndOptionsEnum.None;
                                item.DefaultMotionEnd.Value = (int)MotionEndOptionsEnum.None;
                                break;
                        }

                        // This second switch separates the two code sets: 1, 2, 4 and 8 clear
                        // OutputStage, and 16, 32 and 64 set it. So 32 gives
                        // QuickStopWithoutBrakeRampTime with OutputStage true, and other codes
                        // leave OutputStage at the new item's value.
                        switch ((int)group.ErrorReaction)
                        {
                            case 1:
                            case 2:
                            case 4:
                            case 8:
                                item.OutputStage.Value = false;
                                break;
                            case 16:
                            case 32:
                            case 64:
                                item.OutputStage.Value = true;
                                break;
                        }

                        // Stored so that the next rebuild can reuse this item after the array has
                        // been cleared.
                        this.dictErrorGroups.Add(group.Number, item);
                    }

                    ++groupCount;
                }
            }

            // Counts only the added groups; groups that are not configurable or fail the checks
            // are left out.
            this.Params.CmmoBase.Data.Controller.ErrorManagement.Count.Value = groupCount;
        }

        private void ControllerDescription_ValueChanged(object sender, EventArgs e)
        {
            UpdatePlugInIdentification();
        }

        /// <summary>
        /// Parses the controller description into identification values. If the description is
        /// null, empty, the translated no-configuration text, or not exactly four dash-separated
        /// parts, the product type is still set and every other identification field becomes
        /// Undefined.
        /// </summary>
        private void UpdatePlugInIdentification()
        {
            string controllerDescription = Params.CmmoBase.Runtime.Configuration.ControllerDescription.Value;
            // without configuration or invalid description
            string[] items = (controllerDescription ?? string.Empty).Split('-');
            if (string.IsNullOrEmpty(controllerDescription) ||
                (controllerDescription == Translations.ConfigurationPanelNoConfiguration.TranslatedMsg)
                || items.Length != 4)
            {
                Params.CmmoBase.Data.Identification.ProductType.Value = ProductTypeExcm;
                Params.CmmoBase.Data.Identification.MotorTechnology.Value = (int)IdentificationMotorTechnology.Undefined;
                Params.CmmoBase.Data.Identification.NominalCurrent.Value = (int)NominalCurrent.Undefined;
                Params.CmmoBase.Data.Identification.InputVoltage.Value = (int)InputVoltage.Undefined;
                Params.CmmoBase.Data.Identification.BusProtocol.Value = BusProtocolsEnum.Undefined;
                Params.CmmoBase.Data.Identification.SwitchInputOutput.Value = (int)SwitchInputOutput.Undefined;
                return;
            }

            // Each part is matched against one accepted token, and a mismatch sets only that field
            // to Undefined while the remaining parts are still evaluated. For example, a first
            // part other than the device token gives product type 0, with the other three parts
            // still recognized.
            switch (items[0]) // device
            {
                case "EXCM":
                    Params.CmmoBase.Data.Identification.ProductType.Value = ProductTypeExcm;
                    break;
                default:
                    Params.CmmoBase.Data.Identification.ProductType.Value = ProductTypeUndefined;
                    break;
            }

            switch (items[1]) // motor technology
            {
                case "2ST":
                    Params.CmmoBase.Data.Identification.MotorTechnology.Value = (int)IdentificationMotorTechnology.TwoStep;
                    break;
                default:
                    Params.CmmoBase.Data.Identification.MotorTechnology.Value = (int)IdentificationMotorTechnology.Undefined;
                    break;
            }

            switch (items[2]) // nominalcurrent
            {
                case "C3":
                    Params.CmmoBase.Data.Identification.NominalCurrent.Value = (int)NominalCurrent.International;
                    break;
                default:
                    Params.CmmoBase.Data.Identification.NominalCurrent.Value = (int)NominalCurrent.Undefined;
                    break;
            }

            switch (items[3]) // input voltage
            {
                case "1":
                    Params.CmmoBase.Data.Identification.InputVoltage.Value = (int)InputVoltage.HighVoltage;
                    break;
                default:
                    Params.CmmoBase.Data.Identification.InputVoltage.Value = (int)InputVoltage.Undefined;
                    break;
            }

            // Any four-part description sets bus protocol IO and switch I/O NotAvailable, whatever
            // its parts contain.
            Params.CmmoBase.Data.Identification.BusProtocol.Value = BusProtocolsEnum.IO;
            Params.CmmoBase.Data.Identification.SwitchInputOutput.Value = (int)SwitchInputOutput.NotAvailable;
        }
    }
}
