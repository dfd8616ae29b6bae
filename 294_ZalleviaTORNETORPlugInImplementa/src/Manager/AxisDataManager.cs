/*
 * Keeps the parameter tree of one drive axis consistent by reacting to its value changes.
 * Unit-system choices set unit factors and indices and rescale stored values, and cylinder, sensor
 * and offset settings set working stroke and hardware limits. Software limits are clamped to and
 * validated against those hardware limits, while trace selections and I/O value choices stay
 * coupled to each other. The constructor attaches every handler to variables under
 * Params.CMAX.Axis[axisIndex] and fills the unit factors once, and Dispose removes the same
 * handlers. All shared state lives in the parameter tree reached through plugin.DataManager.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using Zallevia.Controls.Forms;
using Zallevia.Controls.UI;
using Zallevia.Controls.UI.Docking;
using Zallevia.Controls.UI.Docking.Force;
using Zallevia.Controls.UI.Docking.Position;
using Zallevia.Controls.UI.Editors;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Core;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Gui;
using Zallevia.EditorSDK.Gui.Data;
using Zallevia.EditorSDK.Gui.Options;
using Zallevia.EditorSDK.Pages;
using Zallevia.EditorSDK.Unit;
using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.Manager;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Forms.Gui.Editor;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Monitoring;
using TraceInfoViewer.Interface;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Calculator;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Manager
{
    /// <summary>
    /// Nearly every method reads and writes only Params.CMAX.Axis[axisIndex]. RecalculateValues is
    /// the exception: it walks the whole variable tree and filters by the axis index found in each
    /// variable's full name. The handlers chain through the tree: a write made inside one handler
    /// raises the change event of the written variable, and that can run another handler of this
    /// class. Each chain is noted at the write that starts it.
    /// </summary>
    public class AxisDataManager : IDisposable
    {
        /// <summary>
        /// Set once in the constructor. It is the index into Params.CMAX.Axis and the axis argument
        /// passed to every CommandsManager reset command this class sends.
        /// </summary>
        private int axisIndex;
        /// <summary>
        /// Provides DataManager, which this class uses as the parameter tree, unit table,
        /// translation table and command sender. It also provides GUIManager, which supplies
        /// message boxes and the DisableAskUser value that some handlers check before asking the
        /// user anything.
        /// </summary>
        private CMAXPlugIn plugin;

        /// <summary>
        /// Indicates, if the software limits should be reset afterwards.
        /// </summary>
        private bool resetSoftwareLimits;

        /// <summary>
        /// Order of work: it attaches the system-of-measurement handlers and fills the SI and
        /// device factors of both the axis and device trees from their current Index values. It
        /// then attaches the configuration, measure-data and trace handlers, followed by the E50
        /// delay handler and the four I/O coupling handlers. Every subscription made here has a
        /// matching removal in Dispose. A new subscription needs its removal there too, or the
        /// shared tree keeps calling into a disposed instance.
        /// </summary>
        public AxisDataManager(CMAXPlugIn plugin, int axisIndex)
        {
            this.plugin = plugin;
            this.axisIndex = axisIndex;

            RegisterSystemOfMeasurementEventHandler();
            InitializeSystemOfMeasurement();

            RegisterConfigurationEventHandler();
            RegisterMeasureDataEventHandler();
            RegisterTraceConfigurationEventHandler();

            // The delay selector picks the two E50 time values in E50Delay_ValueChanged.
            Params.CMAX.Axis[axisIndex].OptionsData.Diagnosis.Messages.E50.Delay.ValueChanged += E50Delay_ValueChanged;

            // Both nominal-value selectors share one handler, which tells them apart by comparing
            // sender with each variable.
            Params.CMAX.Axis[axisIndex].OptionsData.IOData.PrimaryNominalValuePosition.ValueChanged += PrimaryNominalValueChanged;
            Params.CMAX.Axis[axisIndex].OptionsData.IOData.PrimaryNominalValueForce.ValueChanged += PrimaryNominalValueChanged;

            // Both actual-value selectors share one handler that mirrors the combined
            // force/position choices between them.
            Params.CMAX.Axis[axisIndex].OptionsData.IOData.PrimaryActualValuePosition.ValueChanged += PrimaryActualValueChanged;
            Params.CMAX.Axis[axisIndex].OptionsData.IOData.PrimaryActualValueForce.ValueChanged += PrimaryActualValueChanged;
        }

        #region Utilities

        /// <summary>
        /// Returns the plugin's data manager through the editor service interface. This class uses
        /// it for UnitTable, TransTable, GlobalVariables and SendCommand.
        /// </summary>
        private IEditorServiceProvider ServiceProvider
        {
            get { return plugin.DataManager; }
        }

        /// <summary>
        /// Untyped view of the parameter tree. RecalculateValues uses it to suspend and resume
        /// change events for the whole tree while it rescales values.
        /// </summary>
        private VariableCollection GlobalVariables
        {
            get { return ServiceProvider.GlobalVariables; }
        }

        /// <summary>
        /// Typed view of the same GlobalVariables object. The cast runs on every access, so nothing
        /// is cached and the property always reflects the plugin's current data manager.
        /// </summary>
        private ICMAXVarsT Params
        {
            get { return (ICMAXVarsT)ServiceProvider.GlobalVariables; }
        }
        /// <summary>
        /// Translation table cast to the plugin's concrete type. It is used only to fetch IDs for
        /// message boxes and validation texts.
        /// </summary>
        private CMAXTranslationTable Translations
        {
            get { return (CMAXTranslationTable)ServiceProvider.TransTable; }
        }
        /// <summary>
        /// Runtime flag checked by SystemOfUnitsChanged and CylinderTypeChanged. When it is true,
        /// they reset the whole set of axis pages instead of only the pages they always reset.
        /// </summary>
        private bool UserWantsToReset
        {
            get { return Params.Runtime.Plugin.Configuration.UserWantsToReset.Value; }
        }
        /// <summary>
        /// Same object as ServiceProvider, cast to the concrete manager to reach UnitTable and the
        /// Virgin flag. CalculateWorkingStroke and CalculateHardwareLimits read UnitTable through
        /// ServiceProvider instead, and both paths lead to the same table.
        /// </summary>
        private CMAXDataManager DataManager
        {
            get { return (CMAXDataManager)plugin.DataManager; }
        }

        #endregion

        #region System of Measurement

        /// <summary>
        /// Attaches eighteen handlers to the axis tree: SystemOfUnits, SystemOfUnitsTable, eight
        /// Index variables and eight Configuration variables. It attaches seventeen to the device
        /// tree, which has no SystemOfUnits subscription. Index handlers refresh SI and device
        /// factors. Configuration handlers derive a new Index, and an effective Index change then
        /// reaches the Index handler, so a configuration edit moves through Configuration, then
        /// Index, then factors.
        /// </summary>
        private void RegisterSystemOfMeasurementEventHandler()
        {
            Params.CMAX.Axis[axisIndex].SystemOfMeasurement.SystemOfUnits.ValueChanged += SystemOfUnitsChanged;
            Params.CMAX.Axis[axisIndex].SystemOfMeasurement.SystemOfUnitsTable.ValueChanged += SystemOfUnitsTableChanged;

            Params.CMAX.Axis[axisIndex].SystemOfMeasurement.Position.Index.ValueChanged += SystemOfMeasurementPositionIndexChanged;
            Params.CMAX.Axis[axisIndex].SystemOfMeasurement.Length.Index.ValueChanged += SystemOfMeasurementLengthIndexChanged;
            Params.CMAX.Axis[axisIndex].SystemOfMeasurement.Velocity.Index.ValueChanged += SystemOfMeasurementVelocityIndexChanged;
            Params.CMAX.Axis[axisIndex].SystemOfMeasurement.Acceleration.Index.ValueChanged += SystemOfMeasurementAccelerationIndexChanged;
            Params.CMAX.Axis[axisIndex].SystemOfMeasurement.Pressure.Index.ValueChanged += SystemOfMeasurementPressureIndexChanged;
            Params.CMAX.Axis[axisIndex].SystemOfMeasurement.Mass.Index.ValueChanged += SystemOfMeasurementMassIndexChanged;
            Params.CMAX.Axis[axisIndex].SystemOfMeasurement.Force.Index.ValueChanged += SystemOfMeasurementForceIndexChanged;
            Params.CMAX.Axis[axisIndex].SystemOfMeasurement.ForceRamp.Index.ValueChanged += SystemOfMeasurementForceRampIndexChanged;

            // Configuration is reached through GetVar(), and
            // UnregisterSystemOfMeasurementEventHandler calls GetVar() the same way for each
            // removal. Changing how the variable is obtained here means changing it there as well.
            Params.CMAX.Axis[axisIndex].SystemOfMeasurement.Position.Configuration.GetVar().ValueChanged += SystemOfMeasurementPositionConfigurationChanged;
            Params.CMAX.Axis[axisIndex].SystemOfMeasurement.Length.Configuration.GetVar().ValueChanged += SystemOfMeasurementLengthConfigurationChanged;
            Params.CMAX.Axis[axisIndex].SystemOfMeasurement.Velocity.Configuration.GetVar().ValueChanged += SystemOfMeasurementVelocityConfigurationChanged;
            Params.CMAX.Axis[axisIndex].SystemOfMeasurement.Acceleration.Configuration.GetVar().ValueChanged += SystemOfMeasurementAccelerationConfigurationChanged;
            Params.CMAX.Axis[axisIndex].SystemOfMeasurement.Pressure.Configuration.GetVar().ValueChanged += SystemOfMeasurementPressureConfigurationChanged;
            Params.CMAX.Axis[axisIndex].SystemOfMeasurement.Mass.Configuration.GetVar().ValueChanged += SystemOfMeasurementMassConfigurationChanged;
            Params.CMAX.Axis[axisIndex].SystemOfMeasurement.Force.Configuration.GetVar().ValueChanged += SystemOfMeasurementForceConfigurationChanged;
            Params.CMAX.Axis[axisIndex].SystemOfMeasurement.ForceRamp.Configuration.GetVar().ValueChanged += SystemOfMeasurementForceRampConfigurationChanged;


            // The device tree has a table subscription but no unit-system selector.
            // SetSystemOfUnitsTable therefore writes only the axis table, and a device table
            // change only triggers the device reset command.
            Params.CMAX.Axis[axisIndex].Device.SystemOfMeasurement.SystemOfUnitsTable.ValueChanged += DeviceSystemOfUnitsTableChanged;

            Params.CMAX.Axis[axisIndex].Device.SystemOfMeasurement.Position.Index.ValueChanged += DeviceSystemOfMeasurementPositionIndexChanged;
            Params.CMAX.Axis[axisIndex].Device.SystemOfMeasurement.Length.Index.ValueChanged += DeviceSystemOfMeasurementLengthIndexChanged;
            Params.CMAX.Axis[axisIndex].Device.SystemOfMeasurement.Velocity.Index.ValueChanged += DeviceSystemOfMeasurementVelocityIndexChanged;
            Params.CMAX.Axis[axisIndex].Device.SystemOfMeasurement.Acceleration.Index.ValueChanged += DeviceSystemOfMeasurementAccelerationIndexChanged;
            Params.CMAX.Axis[axisIndex].Device.SystemOfMeasurement.Pressure.Index.ValueChanged += DeviceSystemOfMeasurementPressureIndexChanged;
            Params.CMAX.Axis[axisIndex].Device.SystemOfMeasurement.Mass.Index.ValueChanged += DeviceSystemOfMeasurementMassIndexChanged;
            Params.CMAX.Axis[axisIndex].Device.SystemOfMeasurement.Force.Index.ValueChanged += DeviceSystemOfMeasurementForceIndexChanged;
            Params.CMAX.Axis[axisIndex].Device.SystemOfMeasurement.ForceRamp.Index.ValueChanged += DeviceSystemOfMeasurementForceRampIndexChanged;
         
            Params.CMAX.Axis[axisIndex].Device.SystemOfMeasurement.Position.Configuration.GetVar().ValueChanged += DeviceSystemOfMeasurementPositionConfigurationChanged;
            Params.CMAX.Axis[axisIndex].Device.SystemOfMeasurement.Length.Configuration.GetVar().ValueChanged += DeviceSystemOfMeasurementLengthConfigurationChanged;
            Params.CMAX.Axis[axisIndex].Device.SystemOfMeasurement.Velocity.Configuration.GetVar().ValueChanged += DeviceSystemOfMeasurementVelocityConfigurationChanged;
            Params.CMAX.Axis[axisIndex].Device.SystemOfMeasurement.Acceleration.Configuration.GetVar().ValueChanged += DeviceSystemOfMeasurementAccelerationConfigurationChanged;
            Params.CMAX.Axis[axisIndex].Device.SystemOfMeasurement.Pressure.Configuration.GetVar().ValueChanged += DeviceSystemOfMeasurementPressureConfigurationChanged;
            Params.CMAX.Axis[axisIndex].Device.SystemOfMeasurement.Mass.Configuration.GetVar().ValueChanged += DeviceSystemOfMeasurementMassConfigurationChanged;
            Params.CMAX.Axis[axisIndex].Device.SystemOfMeasurement.Force.Configuration.GetVar().ValueChanged += DeviceSystemOfMeasurementForceConfigurationChanged;
            Params.CMAX.Axis[axisIndex].Device.SystemOfMeasurement.ForceRamp.Configuration.GetVar().ValueChanged += DeviceSystemOfMeasurementForceRampConfigurationChanged;
        }

        /// <summary>
        /// Mirror of RegisterSystemOfMeasurementEventHandler: each line removes one handler from
        /// the same variable it was added to. Dispose relies on the two methods listing exactly the
        /// same pairs.
        /// </summary>
        private void UnregisterSystemOfMeasurementEventHandler()
        {
            Params.CMAX.Axis[axisIndex].SystemOfMeasurement.SystemOfUnits.ValueChanged -= SystemOfUnitsChanged;
            Params.CMAX.Axis[axisIndex].SystemOfMeasurement.SystemOfUnitsTable.ValueChanged -= SystemOfUnitsTableChanged;

            Params.CMAX.Axis[axisIndex].SystemOfMeasurement.Position.Index.ValueChanged -= SystemOfMeasurementPositionIndexChanged;
            Params.CMAX.Axis[axisIndex].SystemOfMeasurement.Length.Index.ValueChanged -= SystemOfMeasurementLengthIndexChanged;
            Params.CMAX.Axis[axisIndex].SystemOfMeasurement.Velocity.Index.ValueChanged -= SystemOfMeasurementVelocityIndexChanged;
            Params.CMAX.Axis[axisIndex].SystemOfMeasurement.Acceleration.Index.ValueChanged -= SystemOfMeasurementAccelerationIndexChanged;
            Params.CMAX.Axis[axisIndex].SystemOfMeasurement.Pressure.Index.ValueChanged -= SystemOfMeasurementPressureIndexChanged;
            Params.CMAX.Axis[axisIndex].SystemOfMeasurement.Mass.Index.ValueChanged -= SystemOfMeasurementMassIndexChanged;
            Params.CMAX.Axis[axisIndex].SystemOfMeasurement.Force.Index.ValueChanged -= SystemOfMeasurementForceIndexChanged;
            Params.CMAX.Axis[axisIndex].SystemOfMeasurement.ForceRamp.Index.ValueChanged -= SystemOfMeasurementForceRampIndexChanged;

            Params.CMAX.Axis[axisIndex].SystemOfMeasurement.Position.Configuration.GetVar().ValueChanged -= SystemOfMeasurementPositionConfigurationChanged;
            Params.CMAX.Axis[axisIndex].SystemOfMeasurement.Length.Configuration.GetVar().ValueChanged -= SystemOfMeasurementLengthConfigurationChanged;
            Params.CMAX.Axis[axisIndex].SystemOfMeasurement.Velocity.Configuration.GetVar().ValueChanged -= SystemOfMeasurementVelocityConfigurationChanged;
            Params.CMAX.Axis[axisIndex].SystemOfMeasurement.Acceleration.Configuration.GetVar().ValueChanged -= SystemOfMeasurementAccelerationConfigurationChanged;
            Params.CMAX.Axis[axisIndex].SystemOfMeasurement.Pressure.Configuration.GetVar().ValueChanged -= SystemOfMeasurementPressureConfigurationChanged;
            Params.CMAX.Axis[axisIndex].SystemOfMeasurement.Mass.Configuration.GetVar().ValueChanged -= SystemOfMeasurementMassConfigurationChanged;
            Params.CMAX.Axis[axisIndex].SystemOfMeasurement.Force.Configuration.GetVar().ValueChanged -= SystemOfMeasurementForceConfigurationChanged;
            Params.CMAX.Axis[axisIndex].SystemOfMeasurement.ForceRamp.Configuration.GetVar().ValueChanged -= SystemOfMeasurementForceRampConfigurationChanged;
            

            Params.CMAX.Axis[axisIndex].Device.SystemOfMeasurement.SystemOfUnitsTable.ValueChanged -= DeviceSystemOfUnitsTableChanged;

            Params.CMAX.Axis[axisIndex].Device.SystemOfMeasurement.Position.Index.ValueChanged -= DeviceSystemOfMeasurementPositionIndexChanged;
            Params.CMAX.Axis[axisIndex].Device.SystemOfMeasurement.Length.Index.ValueChanged -= DeviceSystemOfMeasurementLengthIndexChanged;
            Params.CMAX.Axis[axisIndex].Device.SystemOfMeasurement.Velocity.Index.ValueChanged-= DeviceSystemOfMeasurementVelocityIndexChanged;
            Params.CMAX.Axis[axisIndex].Device.SystemOfMeasurement.Acceleration.Index.ValueChanged -= DeviceSystemOfMeasurementAccelerationIndexChanged;
            Params.CMAX.Axis[axisIndex].Device.SystemOfMeasurement.Pressure.Index.ValueChanged -= DeviceSystemOfMeasurementPressureIndexChanged;
            Params.CMAX.Axis[axisIndex].Device.SystemOfMeasurement.Mass.Index.ValueChanged -= DeviceSystemOfMeasurementMassIndexChanged;
            Params.CMAX.Axis[axisIndex].Device.SystemOfMeasurement.Force.Index.ValueChanged -= DeviceSystemOfMeasurementForceIndexChanged;
            Params.CMAX.Axis[axisIndex].Device.SystemOfMeasurement.ForceRamp.Index.ValueChanged -= DeviceSystemOfMeasurementForceRampIndexChanged;

            Params.CMAX.Axis[axisIndex].Device.SystemOfMeasurement.Position.Configuration.GetVar().ValueChanged -= DeviceSystemOfMeasurementPositionConfigurationChanged;
            Params.CMAX.Axis[axisIndex].Device.SystemOfMeasurement.Length.Configuration.GetVar().ValueChanged -= DeviceSystemOfMeasurementLengthConfigurationChanged;
            Params.CMAX.Axis[axisIndex].Device.SystemOfMeasurement.Velocity.Configuration.GetVar().ValueChanged -= DeviceSystemOfMeasurementVelocityConfigurationChanged;
            Params.CMAX.Axis[axisIndex].Device.SystemOfMeasurement.Acceleration.Configuration.GetVar().ValueChanged -= DeviceSystemOfMeasurementAccelerationConfigurationChanged;
            Params.CMAX.Axis[axisIndex].Device.SystemOfMeasurement.Pressure.Configuration.GetVar().ValueChanged -= DeviceSystemOfMeasurementPressureConfigurationChanged;
            Params.CMAX.Axis[axisIndex].Device.SystemOfMeasurement.Mass.Configuration.GetVar().ValueChanged -= DeviceSystemOfMeasurementMassConfigurationChanged;
            Params.CMAX.Axis[axisIndex].Device.SystemOfMeasurement.Force.Configuration.GetVar().ValueChanged -= DeviceSystemOfMeasurementForceConfigurationChanged;
            Params.CMAX.Axis[axisIndex].Device.SystemOfMeasurement.ForceRamp.Configuration.GetVar().ValueChanged -= DeviceSystemOfMeasurementForceRampConfigurationChanged;
        }

        /// <summary>
        /// Cylinder and sensor handlers keep the fixed-size selections, piston rod diameter,
        /// working stroke and hardware limits in step. The two slide options get two handlers each.
        /// A ValueChanging handler may ask the user before a slide is switched off. A ValueChanged
        /// handler, shared with the lubrication adapter and the recirculating ball bearing guide,
        /// recomputes the hardware limits.
        /// </summary>
        private void RegisterConfigurationEventHandler()
        {
            Params.CMAX.Axis[axisIndex].Configuration.Cylinder.Type.ValueChanged += CylinderTypeChanged;
            Params.CMAX.Axis[axisIndex].Configuration.Cylinder.Diameter.ValueChanged += CylinderDiameterChanged;
            Params.CMAX.Axis[axisIndex].Configuration.Cylinder.DiameterFixed.ValueChanged += CylinderDiameterFixedChanged;
            Params.CMAX.Axis[axisIndex].Configuration.Cylinder.Length.ValueChanged += CylinderLengthChanged;
            Params.CMAX.Axis[axisIndex].Configuration.Cylinder.LengthFixed.ValueChanged += CylinderLengthFixedChanged;
            Params.CMAX.Axis[axisIndex].Configuration.Sensor.Length.ValueChanged += SensorLengthChanged;
            Params.CMAX.Axis[axisIndex].Configuration.Sensor.LengthFixed.ValueChanged += SensorLengthFixedChanged;

            // Left and right slides share one changing handler. It finds out which slide is
            // changing by comparing the event's variable with each option, then reads the other
            // slide's state.
            Params.CMAX.Axis[axisIndex].Configuration.AdditionalSlideOnLeft.ValueChanging += DgciSlideValueChanging;
            Params.CMAX.Axis[axisIndex].Configuration.AdditionalSlideOnRight.ValueChanging += DgciSlideValueChanging;

            Params.CMAX.Axis[axisIndex].Configuration.AdditionalSlideOnLeft.ValueChanged += DgciOptionsValueChanged;
            Params.CMAX.Axis[axisIndex].Configuration.AdditionalSlideOnRight.ValueChanged += DgciOptionsValueChanged;
            Params.CMAX.Axis[axisIndex].Configuration.LubricationAdapter.ValueChanged += DgciOptionsValueChanged;
            Params.CMAX.Axis[axisIndex].Configuration.ProtectedRecirculatingBallBearingGuide.ValueChanged += DgciOptionsValueChanged;
        }

        /// <summary>
        /// Mirror of RegisterConfigurationEventHandler; each removal matches one subscription
        /// there, for both the ValueChanging and ValueChanged handlers.
        /// </summary>
        private void UnregisterConfigurationEventHandler()
        {
            Params.CMAX.Axis[axisIndex].Configuration.Cylinder.Type.ValueChanged -= CylinderTypeChanged;
            Params.CMAX.Axis[axisIndex].Configuration.Cylinder.Diameter.ValueChanged -= CylinderDiameterChanged;
            Params.CMAX.Axis[axisIndex].Configuration.Cylinder.DiameterFixed.ValueChanged -= CylinderDiameterFixedChanged;
            Params.CMAX.Axis[axisIndex].Configuration.Cylinder.Length.ValueChanged -= CylinderLengthChanged;
            Params.CMAX.Axis[axisIndex].Configuration.Cylinder.LengthFixed.ValueChanged -= CylinderLengthFixedChanged;
            Params.CMAX.Axis[axisIndex].Configuration.Sensor.Length.ValueChanged -= SensorLengthChanged;
            Params.CMAX.Axis[axisIndex].Configuration.Sensor.LengthFixed.ValueChanged -= SensorLengthFixedChanged;

            Params.CMAX.Axis[axisIndex].Configuration.AdditionalSlideOnLeft.ValueChanging -= DgciSlideValueChanging;
            Params.CMAX.Axis[axisIndex].Configuration.AdditionalSlideOnRight.ValueChanging -= DgciSlideValueChanging;

            Params.CMAX.Axis[axisIndex].Configuration.AdditionalSlideOnLeft.ValueChanged -= DgciOptionsValueChanged;
            Params.CMAX.Axis[axisIndex].Configuration.AdditionalSlideOnRight.ValueChanged -= DgciOptionsValueChanged;
            Params.CMAX.Axis[axisIndex].Configuration.LubricationAdapter.ValueChanged -= DgciOptionsValueChanged;
            Params.CMAX.Axis[axisIndex].Configuration.ProtectedRecirculatingBallBearingGuide.ValueChanged -= DgciOptionsValueChanged;
        }

        /// <summary>
        /// The offset and both hardware limits lead to limit recalculation and software-limit
        /// tracking. Each software limit has a Validating handler that checks it against its
        /// hardware limit and the other software limit, and a ValueChanged handler that revalidates
        /// the other limit. DistanceKR and DistanceKL feed only the DGCI branch of
        /// CalculateHardwareLimits.
        /// </summary>
        private void RegisterMeasureDataEventHandler()
        {
            Params.CMAX.Axis[axisIndex].MeasureData.Position.OffsetAxisZeroPoint.ValueChanged += OffsetAxisZeroPointChanged;
            Params.CMAX.Axis[axisIndex].MeasureData.Position.HardwareLimitPositive.ValueChanged += HardwareLimitChanged;
            Params.CMAX.Axis[axisIndex].MeasureData.Position.HardwareLimitNegative.ValueChanged += HardwareLimitChanged;
            Params.CMAX.Axis[axisIndex].MeasureData.Position.SoftwareLimitPositive.ValueChanged += SoftwareLimitPositiveChanged;
            Params.CMAX.Axis[axisIndex].MeasureData.Position.SoftwareLimitNegative.ValueChanged += SoftwareLimitNegativeChanged;
            Params.CMAX.Axis[axisIndex].MeasureData.Position.SoftwareLimitPositive.Validating += SoftwareLimitPositiveValidating;
            Params.CMAX.Axis[axisIndex].MeasureData.Position.SoftwareLimitNegative.Validating += SoftwareLimitNegativeValidating;
            Params.CMAX.Axis[axisIndex].MeasureData.Position.DistanceKR.ValueChanged += DgciOptionsValueChanged;
            Params.CMAX.Axis[axisIndex].MeasureData.Position.DistanceKL.ValueChanged += DgciOptionsValueChanged;
        }

        /// <summary>
        /// Mirror of RegisterMeasureDataEventHandler, covering the same seven variables and nine
        /// subscriptions.
        /// </summary>
        private void UnregisterMeasureDataEventHandler()
        {
            Params.CMAX.Axis[axisIndex].MeasureData.Position.OffsetAxisZeroPoint.ValueChanged -= OffsetAxisZeroPointChanged;
            Params.CMAX.Axis[axisIndex].MeasureData.Position.HardwareLimitPositive.ValueChanged -= HardwareLimitChanged;
            Params.CMAX.Axis[axisIndex].MeasureData.Position.HardwareLimitNegative.ValueChanged -= HardwareLimitChanged;
            Params.CMAX.Axis[axisIndex].MeasureData.Position.SoftwareLimitPositive.ValueChanged -= SoftwareLimitPositiveChanged;
            Params.CMAX.Axis[axisIndex].MeasureData.Position.SoftwareLimitNegative.ValueChanged -= SoftwareLimitNegativeChanged;
            Params.CMAX.Axis[axisIndex].MeasureData.Position.SoftwareLimitPositive.Validating -= SoftwareLimitPositiveValidating;
            Params.CMAX.Axis[axisIndex].MeasureData.Position.SoftwareLimitNegative.Validating -= SoftwareLimitNegativeValidating;
            Params.CMAX.Axis[axisIndex].MeasureData.Position.DistanceKR.ValueChanged -= DgciOptionsValueChanged;
            Params.CMAX.Axis[axisIndex].MeasureData.Position.DistanceKL.ValueChanged -= DgciOptionsValueChanged;
        }

        /// <summary>
        /// Attaches ValueChanging to IsChecked of every entry present in the three trace lists when
        /// this runs; entries added to a list later get no handler. The analog and digital handlers
        /// forward a check to the trace variable whose Id matches their Reference, and that
        /// variable's own handler enforces the minimum and maximum trace counts.
        /// </summary>
        private void RegisterTraceConfigurationEventHandler()
        {
            Params.CMAX.Axis[axisIndex].TraceConfiguration.MeasurementType.ValueChanged += OnMeasurementTypeValueChanged;

            foreach (CMAXVarsT.IAnalogMeasurementParameterT analogMeasurement in Params.CMAX.Axis[axisIndex].TraceConfiguration.AnalogMeasurementList)
            {
                analogMeasurement.IsChecked.ValueChanging += OnAnalogMeasurementCheckedValueChanging;
            }

            foreach (CMAXVarsT.IDigitalMeasurementParameterT digitalMeasurement in Params.CMAX.Axis[axisIndex].TraceConfiguration.DigitalMeasurementList)
            {
                digitalMeasurement.IsChecked.ValueChanging += OnDigitalMeasurementCheckedValueChanging;
            }

            foreach (CMAXVarsT.ITraceVariableT traceVariable in Params.CMAX.Axis[axisIndex].TraceConfiguration.TraceVariableList)
            {
                traceVariable.IsChecked.ValueChanging += OnTraceVariableCheckedValueChanging;
            }
        }

        /// <summary>
        /// Walks the three lists again, so it removes handlers from the entries the lists hold at
        /// disposal time.
        /// </summary>
        private void UnregisterTraceConfigurationEventHandler()
        {
            Params.CMAX.Axis[axisIndex].TraceConfiguration.MeasurementType.ValueChanged -= OnMeasurementTypeValueChanged;

            foreach (CMAXVarsT.IAnalogMeasurementParameterT analogMeasurement in Params.CMAX.Axis[axisIndex].TraceConfiguration.AnalogMeasurementList)
            {
                analogMeasurement.IsChecked.ValueChanging -= OnAnalogMeasurementCheckedValueChanging;
            }

            foreach (CMAXVarsT.IDigitalMeasurementParameterT digitalMeasurement in Params.CMAX.Axis[axisIndex].TraceConfiguration.DigitalMeasurementList)
            {
                digitalMeasurement.IsChecked.ValueChanging -= OnDigitalMeasurementCheckedValueChanging;
            }

            foreach (CMAXVarsT.ITraceVariableT traceVariable in Params.CMAX.Axis[axisIndex].TraceConfiguration.TraceVariableList)
            {
                traceVariable.IsChecked.ValueChanging -= OnTraceVariableCheckedValueChanging;
            }
        }

        /// <summary>
        /// Chooses one of four unit tables from two inputs: the cylinder's IsLinear flag selects
        /// linear or rotation, and SystemOfUnits selects imperial, with metric for every other
        /// value. Example: a non-linear cylinder with Imperial gives RotationImperial. Writing the
        /// table variable leads to SystemOfUnitsTableChanged through the handler registered above,
        /// which resets the system of measurement and converts stored values.
        /// </summary>
        private void SetSystemOfUnitsTable()
        {
            if (Params.CMAX.Axis[axisIndex].Configuration.Cylinder.IsLinear.Value)
            {
                switch (Params.CMAX.Axis[axisIndex].SystemOfMeasurement.SystemOfUnits.Value)
                {
                    case CMAXVarsT.SystemOfUnitsEnum.Imperial:
                        Params.CMAX.Axis[axisIndex].SystemOfMeasurement.SystemOfUnitsTable.Value = CMAXVarsT.SystemOfUnitsTableEnum.LinearImperial;
                        break;

                    case CMAXVarsT.SystemOfUnitsEnum.Metric:
                    // Metric and any unlisted unit system share the metric table, so an unexpected
                    // value still yields a defined table.
                    default:
                        Params.CMAX.Axis[axisIndex].SystemOfMeasurement.SystemOfUnitsTable.Value = CMAXVarsT.SystemOfUnitsTableEnum.LinearMetric;
                        break;
                }
            }
            else
            {
                switch (Params.CMAX.Axis[axisIndex].SystemOfMeasurement.SystemOfUnits.Value)
                {
                    case CMAXVarsT.SystemOfUnitsEnum.Imperial:
                        Params.CMAX.Axis[axisIndex].SystemOfMeasurement.SystemOfUnitsTable.Value = CMAXVarsT.SystemOfUnitsTableEnum.RotationImperial;
                        break;

                    case CMAXVarsT.SystemOfUnitsEnum.Metric:
                    default:
                        Params.CMAX.Axis[axisIndex].SystemOfMeasurement.SystemOfUnitsTable.Value = CMAXVarsT.SystemOfUnitsTableEnum.RotationMetric;
                        break;
                }
            }
        }

        /// <summary>
        /// Runs each factor update once for the axis tree and once for the device tree, so both
        /// factor pairs match their current Index before any index event arrives. It changes no
        /// Index and no OldIndex, so it does not start a value conversion.
        /// </summary>
        private void InitializeSystemOfMeasurement()
        {
            UpdateSystemOfMeasurementPosition(Params.CMAX.Axis[axisIndex].SystemOfMeasurement.Position);
            UpdateSystemOfMeasurementLength(Params.CMAX.Axis[axisIndex].SystemOfMeasurement.Length);
            UpdateSystemOfMeasurementVelocity(Params.CMAX.Axis[axisIndex].SystemOfMeasurement.Velocity);
            UpdateSystemOfMeasurementAcceleration(Params.CMAX.Axis[axisIndex].SystemOfMeasurement.Acceleration);
            UpdateSystemOfMeasurementPressure(Params.CMAX.Axis[axisIndex].SystemOfMeasurement.Pressure);
            UpdateSystemOfMeasurementMass(Params.CMAX.Axis[axisIndex].SystemOfMeasurement.Mass);
            UpdateSystemOfMeasurementForce(Params.CMAX.Axis[axisIndex].SystemOfMeasurement.Force);
            UpdateSystemOfMeasurementForceRamp(Params.CMAX.Axis[axisIndex].SystemOfMeasurement.ForceRamp);

            UpdateSystemOfMeasurementPosition(Params.CMAX.Axis[axisIndex].Device.SystemOfMeasurement.Position);
            UpdateSystemOfMeasurementLength(Params.CMAX.Axis[axisIndex].Device.SystemOfMeasurement.Length);
            UpdateSystemOfMeasurementVelocity(Params.CMAX.Axis[axisIndex].Device.SystemOfMeasurement.Velocity);
            UpdateSystemOfMeasurementAcceleration(Params.CMAX.Axis[axisIndex].Device.SystemOfMeasurement.Acceleration);
            // The pressure and mass updates for the device tree share this one line; both run,
            // pressure first.
            UpdateSystemOfMeasurementPressure(Params.CMAX.Axis[axisIndex].Device.SystemOfMeasurement.Pressure); UpdateSystemOfMeasurementMass(Params.CMAX.Axis[axisIndex].Device.SystemOfMeasurement.Mass);
            UpdateSystemOfMeasurementForce(Params.CMAX.Axis[axisIndex].Device.SystemOfMeasurement.Force);
            UpdateSystemOfMeasurementForceRamp(Params.CMAX.Axis[axisIndex].Device.SystemOfMeasurement.ForceRamp);
        }

        /// <summary>
        /// Sets SIFactor and DeviceFactor of a position measurement from its Index. The two
        /// switches are independent, and an Index not listed in a switch leaves that factor at its
        /// previous value. For the three entries, the device factor is 10 raised to the decimal
        /// places in the entry's name: one place gives 10, two give 100, three give 1000. The
        /// millimeter and degree entries share one SI factor.
        /// </summary>
        private void UpdateSystemOfMeasurementPosition(CMAXVarsT.TypeSystemOfMeasurementT.IPositionT measurement)
        {
            Variable variableSiFactor = measurement.Factor.SIFactor;
            Variable variableDevFactor = measurement.Factor.DeviceFactor;
            Variable variableIndex = measurement.Index;

            // Change events of both factor variables stay suspended until both switches have
            // written, and resume together after the second switch.
            variableSiFactor.SuspendValueChangedEvents();
            variableDevFactor.SuspendValueChangedEvents();
            switch ((CMAXVarsT.SystemOfMeasurementPositionEnum)variableIndex.Value.IntValue)
            {
                case CMAXVarsT.SystemOfMeasurementPositionEnum.MillimeterWith2DecimalPlaces:
                    variableSiFactor.Value = 1000d;
                    break;
                case CMAXVarsT.SystemOfMeasurementPositionEnum.InchWith3DecimalPlaces:
                    variableSiFactor.Value = 39.37007874015748;
                    break;
                case CMAXVarsT.SystemOfMeasurementPositionEnum.DegreeWith1DecimalPlaces:
                    variableSiFactor.Value = 1000d;
                    break;
            }

            switch ((CMAXVarsT.SystemOfMeasurementPositionEnum)variableIndex.Value.IntValue)
            {
                case CMAXVarsT.SystemOfMeasurementPositionEnum.DegreeWith1DecimalPlaces:
                    variableDevFactor.Value = 10;
                    break;
                case CMAXVarsT.SystemOfMeasurementPositionEnum.MillimeterWith2DecimalPlaces:
                    variableDevFactor.Value = 100;
                    break;
                case CMAXVarsT.SystemOfMeasurementPositionEnum.InchWith3DecimalPlaces:
                    variableDevFactor.Value = 1000;
                    break;
                default:
                    break;
            }
            
            variableSiFactor.ResumeValueChangedEvents();
            variableDevFactor.ResumeValueChangedEvents();
        }

        /// <summary>
        /// Same scheme for length, with two entries: degree with one place gives device factor 10,
        /// millimeter with two places gives 100, and both use the same SI factor. It is public and
        /// static and touches only the measurement passed in, so it needs no instance.
        /// </summary>
        public static void UpdateSystemOfMeasurementLength(CMAXVarsT.TypeSystemOfMeasurementT.ILengthT measurement)
        {
            Variable variableSiFactor = measurement.Factor.SIFactor;
            Variable variableDevFactor = measurement.Factor.DeviceFactor;
            Variable variableIndex = measurement.Index;

            variableSiFactor.SuspendValueChangedEvents();
            variableDevFactor.SuspendValueChangedEvents();
            switch ((CMAXVarsT.SystemOfMeasurementLengthEnum)variableIndex.Value.IntValue)
            {
                case CMAXVarsT.SystemOfMeasurementLengthEnum.MillimeterWith2DecimalPlaces:
                    variableSiFactor.Value = 1000d;
                    break;
                case CMAXVarsT.SystemOfMeasurementLengthEnum.DegreeWith1DecimalPlaces:
                    variableSiFactor.Value = 1000d;
                    break;
            }

            switch ((CMAXVarsT.SystemOfMeasurementLengthEnum)variableIndex.Value.IntValue)
            {
                case CMAXVarsT.SystemOfMeasurementLengthEnum.DegreeWith1DecimalPlaces:
                    variableDevFactor.Value = 10;
                    break;
                case CMAXVarsT.SystemOfMeasurementLengthEnum.MillimeterWith2DecimalPlaces:
                    variableDevFactor.Value = 100;
                    break;
                default:
                    break;
            }

            variableSiFactor.ResumeValueChangedEvents();
            variableDevFactor.ResumeValueChangedEvents();
        }

        /// <summary>
        /// Velocity entries give device factor 1, 100 or 1000 for 0, 2 or 3 decimal places. The
        /// meter-per-second and degree-per-second entries share SI factor 1, and only the feet
        /// entry has its own SI factor. An unlisted Index leaves both factors unchanged.
        /// </summary>
        private void UpdateSystemOfMeasurementVelocity(CMAXVarsT.TypeSystemOfMeasurementT.IVelocityT measurement)
        {
            Variable variableSiFactor = measurement.Factor.SIFactor;
            Variable variableDevFactor = measurement.Factor.DeviceFactor;
            Variable variableIndex = measurement.Index;

            variableSiFactor.SuspendValueChangedEvents();
            variableDevFactor.SuspendValueChangedEvents();
            switch ((CMAXVarsT.SystemOfMeasurementVelocityEnum)variableIndex.Value.IntValue)
            {
                case CMAXVarsT.SystemOfMeasurementVelocityEnum.MeterPerSecondWith3DecimalPlaces:
                    variableSiFactor.Value = 1d;
                    break;
                case CMAXVarsT.SystemOfMeasurementVelocityEnum.FeetPerSecondWith2DecimalPlaces:
                    variableSiFactor.Value = 3.280839895013123;
                    break;
                case CMAXVarsT.SystemOfMeasurementVelocityEnum.DegreePerSecondWith0DecimalPlaces:
                    variableSiFactor.Value = 1d;
                    break;
            }

            switch ((CMAXVarsT.SystemOfMeasurementVelocityEnum)variableIndex.Value.IntValue)
            {
                case CMAXVarsT.SystemOfMeasurementVelocityEnum.DegreePerSecondWith0DecimalPlaces:
                    variableDevFactor.Value = 1;
                    break;
                case CMAXVarsT.SystemOfMeasurementVelocityEnum.FeetPerSecondWith2DecimalPlaces:
                    variableDevFactor.Value = 100;
                    break;
                case CMAXVarsT.SystemOfMeasurementVelocityEnum.MeterPerSecondWith3DecimalPlaces:
                    variableDevFactor.Value = 1000;
                    break;
                default:
                    break;
            }

            variableSiFactor.ResumeValueChangedEvents();
            variableDevFactor.ResumeValueChangedEvents();
        }

        /// <summary>
        /// Same shape as velocity for acceleration: device factor 1, 100 or 1000 for 0, 2 or 3
        /// decimal places. The metric and degree entries share SI factor 1, and only the feet entry
        /// differs.
        /// </summary>
        private void UpdateSystemOfMeasurementAcceleration(CMAXVarsT.TypeSystemOfMeasurementT.IAccelerationT measurement)
        {
            Variable variableSiFactor = measurement.Factor.SIFactor;
            Variable variableDevFactor = measurement.Factor.DeviceFactor;
            Variable variableIndex = measurement.Index;

            variableSiFactor.SuspendValueChangedEvents();
            variableDevFactor.SuspendValueChangedEvents();
            switch ((CMAXVarsT.SystemOfMeasurementAccelerationEnum)variableIndex.Value.IntValue)
            {
                case CMAXVarsT.SystemOfMeasurementAccelerationEnum.MeterPerSecondSquaredWith3DecimalPlaces:
                    variableSiFactor.Value = 1d;
                    break;
                case CMAXVarsT.SystemOfMeasurementAccelerationEnum.FeetPerSecondSquaredWith2DecimalPlaces:
                    variableSiFactor.Value = 3.280839895013123;
                    break;
                case CMAXVarsT.SystemOfMeasurementAccelerationEnum.DegreePerSecondSquaredWith0DecimalPlaces:
                    variableSiFactor.Value = 1d;
                    break;
            }

            switch ((CMAXVarsT.SystemOfMeasurementAccelerationEnum)variableIndex.Value.IntValue)
            {
                case CMAXVarsT.SystemOfMeasurementAccelerationEnum.DegreePerSecondSquaredWith0DecimalPlaces:
                    variableDevFactor.Value = 1;
                    break;
                case CMAXVarsT.SystemOfMeasurementAccelerationEnum.FeetPerSecondSquaredWith2DecimalPlaces:
                    variableDevFactor.Value = 100;
                    break;
                case CMAXVarsT.SystemOfMeasurementAccelerationEnum.MeterPerSecondSquaredWith3DecimalPlaces:
                    variableDevFactor.Value = 1000;
                    break;
                default:
                    break;
            }

            variableSiFactor.ResumeValueChangedEvents();
            variableDevFactor.ResumeValueChangedEvents();
        }

        /// <summary>
        /// Two pressure entries: pound per square inch with 0 places gives device factor 1, and bar
        /// with 1 place gives 10. Each has its own SI factor, and any other Index leaves both
        /// factors as they were.
        /// </summary>
        private void UpdateSystemOfMeasurementPressure(CMAXVarsT.TypeSystemOfMeasurementT.IPressureT measurement)
        {
            Variable variableSiFactor = measurement.Factor.SIFactor;
            Variable variableDevFactor = measurement.Factor.DeviceFactor;
            Variable variableIndex = measurement.Index;

            variableSiFactor.SuspendValueChangedEvents();
            variableDevFactor.SuspendValueChangedEvents();
            switch ((CMAXVarsT.SystemOfMeasurementPressureEnum)variableIndex.Value.IntValue)
            {
                case CMAXVarsT.SystemOfMeasurementPressureEnum.BarWith1DecimalPlaces:
                    variableSiFactor.Value = 0.00001;
                    break;
                case CMAXVarsT.SystemOfMeasurementPressureEnum.PoundPerInchSquaredWith0DecimalPlaces:
                    variableSiFactor.Value = 0.0001450377;
                    break;
            }

            switch ((CMAXVarsT.SystemOfMeasurementPressureEnum)variableIndex.Value.IntValue)
            {
                case CMAXVarsT.SystemOfMeasurementPressureEnum.PoundPerInchSquaredWith0DecimalPlaces:
                    variableDevFactor.Value = 1;
                    break;
                case CMAXVarsT.SystemOfMeasurementPressureEnum.BarWith1DecimalPlaces:
                    variableDevFactor.Value = 10;
                    break;
                default:
                    break;
            }

            variableSiFactor.ResumeValueChangedEvents();
            variableDevFactor.ResumeValueChangedEvents();
        }

        /// <summary>
        /// Returns the given names plus the name of each parameter type whose RefType is already in
        /// the list. It makes a single pass, so a type that refers to a name added during the pass
        /// is included only if it comes after the type that added the name. Duplicates among the
        /// inputs are kept, but a found name is added only when absent.
        /// </summary>
        private ArrayList GetTypeNames(params string[] typeNames)
        {
            ArrayList list = new ArrayList();
            list.AddRange(typeNames);

            Zallevia.EditorSDK.ParaManager manager = Zallevia.EditorSDK.ParaManager.GetParaManager(this.ServiceProvider);

            foreach (Zallevia.Common.Parameter.Para type in manager.Parameters.Types)
            {
                if (list.Contains(type.RefType))
                {
                    if (!list.Contains(type.Name))
                        list.Add(type.Name);
                }
            }

            return list;
        }

        /// <summary>
        /// Sends fourteen page reset commands for this axis, in this order. The configuration page
        /// is not among them: SystemOfUnitsChanged sends it just before calling this, and
        /// CylinderTypeChanged sends it together with both measure pages.
        /// </summary>
        private void ResetPages()
        {
            ServiceProvider.SendCommand(CommandsManager.GetResetPageApplicationDataCommand(this.axisIndex), CommandEventArgs.Empty);
            ServiceProvider.SendCommand(CommandsManager.GetResetPageHomingCommand(this.axisIndex), CommandEventArgs.Empty);
            ServiceProvider.SendCommand(CommandsManager.GetResetPageMeasurePositionCommand(this.axisIndex), CommandEventArgs.Empty);
            ServiceProvider.SendCommand(CommandsManager.GetResetPageMeasureForceCommand(this.axisIndex), CommandEventArgs.Empty);
            ServiceProvider.SendCommand(CommandsManager.GetResetPageJogModeCommand(this.axisIndex), CommandEventArgs.Empty);
            ServiceProvider.SendCommand(CommandsManager.GetResetPageDirectModePositionCommand(this.axisIndex), CommandEventArgs.Empty);
            ServiceProvider.SendCommand(CommandsManager.GetResetPageDirectModeForceCommand(this.axisIndex), CommandEventArgs.Empty);
            ServiceProvider.SendCommand(CommandsManager.GetResetPageControllerDataPositionCommand(this.axisIndex), CommandEventArgs.Empty);
            ServiceProvider.SendCommand(CommandsManager.GetResetPageControllerDataForceCommand(this.axisIndex), CommandEventArgs.Empty);
            ServiceProvider.SendCommand(CommandsManager.GetResetPageDriveRecordsCommand(this.axisIndex), CommandEventArgs.Empty);
            ServiceProvider.SendCommand(CommandsManager.GetResetPageOptionsDiagnosisConfigurationCommand(this.axisIndex), CommandEventArgs.Empty);
            ServiceProvider.SendCommand(CommandsManager.GetResetPageOptionsDiagnosisCommand(this.axisIndex), CommandEventArgs.Empty);
            ServiceProvider.SendCommand(CommandsManager.GetResetPageOptionsIODataCommand(this.axisIndex), CommandEventArgs.Empty);
            ServiceProvider.SendCommand(CommandsManager.GetResetPageTraceConfigurationCommand(this.axisIndex), CommandEventArgs.Empty);
        }

        /// <summary>
        /// Rescales the stored values of this axis from the unit entry recorded in each quantity's
        /// OldIndex to its current unit, one quantity after another. It then copies every Index
        /// into OldIndex so the next run starts from the new entry. Change events of the whole tree
        /// stay suspended throughout, so handlers such as limit recalculation do not run on
        /// half-converted values. Each quantity walks the complete variable list again.
        /// </summary>
        private void RecalculateValues()
        {
            GlobalVariables.SuspendValueChangedEvents();

            /* Pressure */
            var unitType = DataManager.UnitTable[UnitTypeManager.GetPressureUnitType(axisIndex)];
            // OldIndex is read as a position in the unit type's item enumeration. CalculateFactor
            // turns it into the ratio used for every matching variable of this quantity.
            var oldIndex = (int)Params.CMAX.Axis[axisIndex].SystemOfMeasurement.Pressure.OldIndex.Value;
            double factor = CalculateFactor(unitType, oldIndex);
            // When the factor is exactly 1, the recursive step returns at once for every variable,
            // so an unchanged quantity costs only the top-level loop.
            foreach (Variable variable in Params.GetVariables())
            {
                RecalculateValues(variable, typeof(CMAXVarsT.TypePressureBaseT), factor, unitType.EditPrecision);
            }
            
            /* Acceleration */
            unitType = DataManager.UnitTable[UnitTypeManager.GetAccelerationUnitType(axisIndex)];
            oldIndex = (int)Params.CMAX.Axis[axisIndex].SystemOfMeasurement.Acceleration.OldIndex.Value;
            factor = CalculateFactor(unitType, oldIndex);
            foreach (Variable variable in Params.GetVariables())
            {
                RecalculateValues(variable, typeof(CMAXVarsT.TypeAccelerationBaseT), factor, unitType.EditPrecision);
            }

            /* Position*/
            unitType = DataManager.UnitTable[UnitTypeManager.GetPositionUnitType(axisIndex)];
            oldIndex = (int)Params.CMAX.Axis[axisIndex].SystemOfMeasurement.Position.OldIndex.Value;
            factor = CalculateFactor(unitType, oldIndex);
            foreach (Variable variable in Params.GetVariables())
            {
                RecalculateValues(variable, typeof(CMAXVarsT.TypePositionBaseT), factor, unitType.EditPrecision);
            }


            /* Velocity */
            unitType = DataManager.UnitTable[UnitTypeManager.GetVelocityUnitType(axisIndex)];
            oldIndex = (int)Params.CMAX.Axis[axisIndex].SystemOfMeasurement.Velocity.OldIndex.Value;
            factor = CalculateFactor(unitType, oldIndex);
            foreach (Variable variable in Params.GetVariables())
            {
                RecalculateValues(variable, typeof(CMAXVarsT.TypeVelocityBaseT), factor, unitType.EditPrecision);
            }



            /* Force */
            unitType = DataManager.UnitTable[UnitTypeManager.GetForceUnitType(axisIndex)];
            oldIndex = (int)Params.CMAX.Axis[axisIndex].SystemOfMeasurement.Force.OldIndex.Value;
            factor = CalculateFactor(unitType, oldIndex);
            foreach (Variable variable in Params.GetVariables())
            {
                RecalculateValues(variable, typeof(CMAXVarsT.TypeForceBaseT), factor, unitType.EditPrecision);
            }

            /* Length */
            unitType = DataManager.UnitTable[UnitTypeManager.GetLengthUnitType(axisIndex)];
            oldIndex = (int)Params.CMAX.Axis[axisIndex].SystemOfMeasurement.Length.OldIndex.Value;
            factor = CalculateFactor(unitType, oldIndex);
            foreach (Variable variable in Params.GetVariables())
            {
                RecalculateValues(variable, typeof(CMAXVarsT.TypeLengthBaseT), factor, unitType.EditPrecision);
            }

            /* Mass */
            unitType = DataManager.UnitTable[UnitTypeManager.GetMassUnitType(axisIndex)];
            oldIndex = (int)Params.CMAX.Axis[axisIndex].SystemOfMeasurement.Mass.OldIndex.Value;
            factor = CalculateFactor(unitType, oldIndex);
            foreach (Variable variable in Params.GetVariables())
            {
                RecalculateValues(variable, typeof(CMAXVarsT.TypeMassBaseT), factor, unitType.EditPrecision);
            }

            /* ForceRamp */
            unitType = DataManager.UnitTable[UnitTypeManager.GetForceRampUnitType(axisIndex)];
            oldIndex = (int)Params.CMAX.Axis[axisIndex].SystemOfMeasurement.ForceRamp.OldIndex.Value;
            factor = CalculateFactor(unitType, oldIndex);
            foreach (Variable variable in Params.GetVariables())
            {
                RecalculateValues(variable, typeof(CMAXVarsT.TypeForceRampBaseT), factor, unitType.EditPrecision);
            }

            // Each quantity's factor was computed from its OldIndex before its loop, so advancing
            // all eight here does not affect this run. A later run without a unit change then
            // starts from the current entry instead of converting again from the old one.
            Params.CMAX.Axis[axisIndex].SystemOfMeasurement.Pressure.OldIndex.Value = Params.CMAX.Axis[axisIndex].SystemOfMeasurement.Pressure.Index.Value;
            Params.CMAX.Axis[axisIndex].SystemOfMeasurement.Acceleration.OldIndex.Value = Params.CMAX.Axis[axisIndex].SystemOfMeasurement.Acceleration.Index.Value;
            Params.CMAX.Axis[axisIndex].SystemOfMeasurement.Position.OldIndex.Value = Params.CMAX.Axis[axisIndex].SystemOfMeasurement.Position.Index.Value;
            Params.CMAX.Axis[axisIndex].SystemOfMeasurement.Velocity.OldIndex.Value = Params.CMAX.Axis[axisIndex].SystemOfMeasurement.Velocity.Index.Value;
            Params.CMAX.Axis[axisIndex].SystemOfMeasurement.Force.OldIndex.Value = Params.CMAX.Axis[axisIndex].SystemOfMeasurement.Force.Index.Value;
            Params.CMAX.Axis[axisIndex].SystemOfMeasurement.Length.OldIndex.Value = Params.CMAX.Axis[axisIndex].SystemOfMeasurement.Length.Index.Value;
            Params.CMAX.Axis[axisIndex].SystemOfMeasurement.Mass.OldIndex.Value = Params.CMAX.Axis[axisIndex].SystemOfMeasurement.Mass.Index.Value;
            Params.CMAX.Axis[axisIndex].SystemOfMeasurement.ForceRamp.OldIndex.Value = Params.CMAX.Axis[axisIndex].SystemOfMeasurement.ForceRamp.Index.Value;

            GlobalVariables.ResumeValueChangedEvents();
        }


        /// <summary>
        /// Recursive step. A ComplexVar is descended into and each child is handled the same way. A
        /// SimpleVar is rescaled only when its runtime type derives from baseType and the axis
        /// index taken from its full name equals this axis. The result is rounded to the unit
        /// type's EditPrecision. Example: factor 0.1, precision 2 and value 123.456 give
        /// Math.Round(12.3456, 2) = 12.35.
        /// </summary>
        private void RecalculateValues(Variable variable, Type baseType, double factor, int precision)
        {
            // A factor of 1 means the scale is unchanged, so neither children nor the variable
            // itself are visited.
            if (factor != 1)
            {
                if (variable is ComplexVar)
                {
                    foreach (Variable subVar in (ComplexVar)variable)
                    {
                        RecalculateValues(subVar, baseType, factor, precision);
                    }
                }

                if (variable is SimpleVar)
                {
                    if (baseType.IsAssignableFrom(variable.GetType()))
                    {
                        // Variables of other axes share the tree and the base types. This name
                        // check keeps a unit change on one axis from rescaling another.
                        if (GetAxisIndex.ExtractAxisIndex(variable.FullName).IntValue == axisIndex)
                        {
                            variable.Value = Math.Round(variable.Value.DoubleValue * factor, precision);
                        }
                    }
                }
                
            }
        }

        

        /// <summary>
        /// Returns unitType.Factor divided by the Factor of the item at position oldIndex in the
        /// unit type's enumeration. Example: unitType.Factor 100 and an item Factor of 1000 at
        /// oldIndex 2 give 0.1. An oldIndex that matches no position, including a negative one,
        /// leaves the divisor at 1, so the result is unitType.Factor itself.
        /// </summary>
        private static double CalculateFactor(UnitType unitType, int oldIndex)
        {
            double _oldIndexUnitItemFactor = 1;

            int counter = 0;

            foreach (UnitItem item in unitType)
            {
                if (counter == oldIndex)
                {
                    _oldIndexUnitItemFactor = item.Factor;
                    // Stops at the first position that matches, so later items are never read.
                    break;
                }

                counter++;
            }

            return unitType.Factor / _oldIndexUnitItemFactor;
        }

        /// <summary>
        /// Four mass entries. Both 0-place entries get device factor 1 and both 1-place entries get
        /// 10. The kilogram and kilogram-centimeter-squared entries share SI factor 1, and each
        /// pound entry has its own. With no default branch, an unlisted Index leaves both factors
        /// unchanged.
        /// </summary>
        private void UpdateSystemOfMeasurementMass(CMAXVarsT.TypeSystemOfMeasurementT.IMassT measurement)
        {
            Variable variableSiFactor = measurement.Factor.SIFactor;
            Variable variableDevFactor = measurement.Factor.DeviceFactor;
            Variable variableIndex = measurement.Index;

            variableSiFactor.SuspendValueChangedEvents();
            variableDevFactor.SuspendValueChangedEvents();
            switch ((CMAXVarsT.SystemOfMeasurementMassEnum)variableIndex.Value.IntValue)
            {
                case CMAXVarsT.SystemOfMeasurementMassEnum.KilogramWith1DecimalPlaces:
                    variableSiFactor.Value = 1d;
                    break;
                case CMAXVarsT.SystemOfMeasurementMassEnum.KilogramCentimeterSquaredWith0DecimalPlaces:
                    variableSiFactor.Value = 1d;
                    break;
                case CMAXVarsT.SystemOfMeasurementMassEnum.PoundInchSquaredWith1DecimalPlaces:
                    variableSiFactor.Value = 0.003417;
                    break;
                case CMAXVarsT.SystemOfMeasurementMassEnum.PoundWith0DecimalPlaces:
                    variableSiFactor.Value = 2.204623;
                    break;
            }

            switch ((CMAXVarsT.SystemOfMeasurementMassEnum)variableIndex.Value.IntValue)
            {
                case CMAXVarsT.SystemOfMeasurementMassEnum.PoundWith0DecimalPlaces:
                case CMAXVarsT.SystemOfMeasurementMassEnum.KilogramCentimeterSquaredWith0DecimalPlaces:
                    variableDevFactor.Value = 1;
                    break;
                case CMAXVarsT.SystemOfMeasurementMassEnum.KilogramWith1DecimalPlaces:
                case CMAXVarsT.SystemOfMeasurementMassEnum.PoundInchSquaredWith1DecimalPlaces:
                    variableDevFactor.Value = 10;
                    break;
            }

            variableSiFactor.ResumeValueChangedEvents();
            variableDevFactor.ResumeValueChangedEvents();
        }

        /// <summary>
        /// All four force entries carry 0 decimal places and get device factor 1. The newton and
        /// newton-meter entries use SI factor 1, and the two pound-force entries have their own. An
        /// unlisted Index leaves the SI factor unchanged.
        /// </summary>
        private void UpdateSystemOfMeasurementForce(CMAXVarsT.TypeSystemOfMeasurementT.IForceT measurement)
        {
            Variable variableSiFactor = measurement.Factor.SIFactor;
            Variable variableDevFactor = measurement.Factor.DeviceFactor;
            Variable variableIndex = measurement.Index;

            variableSiFactor.SuspendValueChangedEvents();
            variableDevFactor.SuspendValueChangedEvents();
            switch ((CMAXVarsT.SystemOfMeasurementForceEnum)variableIndex.Value.IntValue)
            {
                case CMAXVarsT.SystemOfMeasurementForceEnum.NewtonmeterWith0DecimalPlaces:
                    variableSiFactor.Value = 1d;
                    break;
                case CMAXVarsT.SystemOfMeasurementForceEnum.PoundForceFootWith0DecimalPlaces:
                    variableSiFactor.Value = 0.73756;
                    break;
                case CMAXVarsT.SystemOfMeasurementForceEnum.PoundForceWith0DecimalPlaces:
                    variableSiFactor.Value = 0.22481;
                    break;
                case CMAXVarsT.SystemOfMeasurementForceEnum.NewtonWith0DecimalPlaces:
                    variableSiFactor.Value = 1d;
                    break;
            }

            switch ((CMAXVarsT.SystemOfMeasurementForceEnum)variableIndex.Value.IntValue)
            {
                case CMAXVarsT.SystemOfMeasurementForceEnum.NewtonWith0DecimalPlaces:
                case CMAXVarsT.SystemOfMeasurementForceEnum.PoundForceWith0DecimalPlaces:
                case CMAXVarsT.SystemOfMeasurementForceEnum.NewtonmeterWith0DecimalPlaces:
                case CMAXVarsT.SystemOfMeasurementForceEnum.PoundForceFootWith0DecimalPlaces:
                    variableDevFactor.Value = 1;
                    break;
            }

            variableSiFactor.ResumeValueChangedEvents();
            variableDevFactor.ResumeValueChangedEvents();
        }

        /// <summary>
        /// Force ramp follows the force scheme: device factor 1 for all four 0-place entries, SI
        /// factor 1 for both newton entries, and the same two pound-force SI factors as force.
        /// </summary>
        private void UpdateSystemOfMeasurementForceRamp(CMAXVarsT.TypeSystemOfMeasurementT.IForceRampT measurement)
        {
            Variable variableSiFactor = measurement.Factor.SIFactor;
            Variable variableDevFactor = measurement.Factor.DeviceFactor;
            Variable variableIndex = measurement.Index;

            variableSiFactor.SuspendValueChangedEvents();
            variableDevFactor.SuspendValueChangedEvents();
            switch ((CMAXVarsT.SystemOfMeasurementForceRampEnum)variableIndex.Value.IntValue)
            {
                case CMAXVarsT.SystemOfMeasurementForceRampEnum.NewtonPerSecondWith0DecimalPlaces:
                    variableSiFactor.Value = 1d;
                    break;
                case CMAXVarsT.SystemOfMeasurementForceRampEnum.PoundForcePerSecondWith0DecimalPlaces:
                    variableSiFactor.Value = 0.22481;
                    break;
                case CMAXVarsT.SystemOfMeasurementForceRampEnum.NewtonmeterPerSecondWith0DecimalPlaces:
                    variableSiFactor.Value = 1d;
                    break;
                case CMAXVarsT.SystemOfMeasurementForceRampEnum.PoundForceFootPerSecondWith0DecimalPlaces:
                    variableSiFactor.Value = 0.73756;
                    break;
            }

            switch ((CMAXVarsT.SystemOfMeasurementForceRampEnum)variableIndex.Value.IntValue)
            {
                case CMAXVarsT.SystemOfMeasurementForceRampEnum.NewtonPerSecondWith0DecimalPlaces:
                case CMAXVarsT.SystemOfMeasurementForceRampEnum.PoundForcePerSecondWith0DecimalPlaces:
                case CMAXVarsT.SystemOfMeasurementForceRampEnum.NewtonmeterPerSecondWith0DecimalPlaces:
                case CMAXVarsT.SystemOfMeasurementForceRampEnum.PoundForceFootPerSecondWith0DecimalPlaces:
                    variableDevFactor.Value = 1;
                    break;
            }

            variableSiFactor.ResumeValueChangedEvents();
            variableDevFactor.ResumeValueChangedEvents();
        }

        #region UpdateSystemOfMeasurementIndex

        /// <summary>
        /// Derives Index from the configured unit and decimal places. Each unit has one accepted
        /// decimal-place choice, and any other choice leaves Index unchanged. Example: Inch with
        /// Entry3DecimalPlaces sets InchWith3DecimalPlaces, while Inch with Entry2DecimalPlaces
        /// keeps whatever Index held. A unit outside the listed ones is handled as millimeter.
        /// </summary>
        private void UpdateSystemOfMeasurementPositionIndex(CMAXVarsT.TypeSystemOfMeasurementT.IPositionT systemOfMeasurement)
        {
            // Read before the switch, because the Index write inside it raises the Index event,
            // which refreshes the factors from the new value.
            var oldIndex = systemOfMeasurement.Index.Value; //save old value for later check

            switch (systemOfMeasurement.Configuration.Unit.Value)
            {
                case CMAXVarsT.SystemOfMeasurementUnitPositionEnum.Degree:
                    switch (systemOfMeasurement.Configuration.DecimalPlaces.Value)
                    {
                        case CMAXVarsT.SystemOfMeasurementDecimalPlacesEnum.Entry1DecimalPlaces:
                            systemOfMeasurement.Index.Value = CMAXVarsT.SystemOfMeasurementPositionEnum.DegreeWith1DecimalPlaces;
                            break;
                        default:
                            break;
                    }
                    break;
                case CMAXVarsT.SystemOfMeasurementUnitPositionEnum.Inch:
                    switch (systemOfMeasurement.Configuration.DecimalPlaces.Value)
                    {
                        case CMAXVarsT.SystemOfMeasurementDecimalPlacesEnum.Entry3DecimalPlaces:
                            systemOfMeasurement.Index.Value = CMAXVarsT.SystemOfMeasurementPositionEnum.InchWith3DecimalPlaces;
                            break;
                        default:
                            break;
                    }
                    break;
                case CMAXVarsT.SystemOfMeasurementUnitPositionEnum.Millimeter:
                default:
                    switch (systemOfMeasurement.Configuration.DecimalPlaces.Value)
                    {
                        case CMAXVarsT.SystemOfMeasurementDecimalPlacesEnum.Entry2DecimalPlaces:
                            systemOfMeasurement.Index.Value = CMAXVarsT.SystemOfMeasurementPositionEnum.MillimeterWith2DecimalPlaces;
                            break;
                        default:
                            break;
                    }
                    break;
            }

            // OldIndex moves only when Index actually changed. Repeated configuration events
            // without an effect therefore keep the entry that RecalculateValues will convert from.
            if (oldIndex != systemOfMeasurement.Index.Value)
            {
                // OldValue must be current value (can also be new inizialized value)
                systemOfMeasurement.OldIndex.Value = oldIndex;
            }
        }

        /// <summary>
        /// Length accepts two combinations, degree with one place and millimeter with two. Any
        /// other decimal-place choice keeps the current Index, and an unlisted unit goes to the
        /// millimeter branch.
        /// </summary>
        private void UpdateSystemOfMeasurementLengthIndex(CMAXVarsT.TypeSystemOfMeasurementT.ILengthT systemOfMeasurement)
        {
            var oldIndex = systemOfMeasurement.Index.Value; //save old value for later check

            switch (systemOfMeasurement.Configuration.Unit.Value)
            {
                case CMAXVarsT.SystemOfMeasurementUnitLengthEnum.Degree:
                    switch (systemOfMeasurement.Configuration.DecimalPlaces.Value)
                    {
                        case CMAXVarsT.SystemOfMeasurementDecimalPlacesEnum.Entry1DecimalPlaces:
                            systemOfMeasurement.Index.Value = CMAXVarsT.SystemOfMeasurementLengthEnum.DegreeWith1DecimalPlaces;
                            break;
                        default:
                            break;
                    }
                    break;
                case CMAXVarsT.SystemOfMeasurementUnitLengthEnum.Millimeter:
                default:
                    switch (systemOfMeasurement.Configuration.DecimalPlaces.Value)
                    {
                        case CMAXVarsT.SystemOfMeasurementDecimalPlacesEnum.Entry2DecimalPlaces:
                            systemOfMeasurement.Index.Value = CMAXVarsT.SystemOfMeasurementLengthEnum.MillimeterWith2DecimalPlaces;
                            break;
                        default:
                            break;
                    }
                    break;
            }

            if (oldIndex != systemOfMeasurement.Index.Value)
            {
                // OldValue must be current value (can also be new inizialized value)
                systemOfMeasurement.OldIndex.Value = oldIndex;
            }
        }

        /// <summary>
        /// Velocity accepts degree per second with 0 places, feet per second with 2 and meter per
        /// second with 3. Any other combination keeps Index unchanged, and an unlisted unit goes to
        /// the meter branch.
        /// </summary>
        private void UpdateSystemOfMeasurementVelocityIndex(CMAXVarsT.TypeSystemOfMeasurementT.IVelocityT systemOfMeasurement)
        {
            var oldIndex = systemOfMeasurement.Index.Value; //save old value for later check

            switch (systemOfMeasurement.Configuration.Unit.Value)
            {
                case CMAXVarsT.SystemOfMeasurementUnitVelocityEnum.DegreePerSecond:
                    switch (systemOfMeasurement.Configuration.DecimalPlaces.Value)
                    {
                        case CMAXVarsT.SystemOfMeasurementDecimalPlacesEnum.Entry0DecimalPlaces:
                            systemOfMeasurement.Index.Value = CMAXVarsT.SystemOfMeasurementVelocityEnum.DegreePerSecondWith0DecimalPlaces;
                            break;
                        default:
                            break;
                    }
                    break;
                case CMAXVarsT.SystemOfMeasurementUnitVelocityEnum.FeetPerSecond:
                    switch (systemOfMeasurement.Configuration.DecimalPlaces.Value)
                    {
                        case CMAXVarsT.SystemOfMeasurementDecimalPlacesEnum.Entry2DecimalPlaces:
                            systemOfMeasurement.Index.Value = CMAXVarsT.SystemOfMeasurementVelocityEnum.FeetPerSecondWith2DecimalPlaces;
                            break;
                        default:
                            break;
                    }
                    break;
                case CMAXVarsT.SystemOfMeasurementUnitVelocityEnum.MeterPerSecond:
                default:
                    switch (systemOfMeasurement.Configuration.DecimalPlaces.Value)
                    {
                        case CMAXVarsT.SystemOfMeasurementDecimalPlacesEnum.Entry3DecimalPlaces:
                            systemOfMeasurement.Index.Value = CMAXVarsT.SystemOfMeasurementVelocityEnum.MeterPerSecondWith3DecimalPlaces;
                            break;
                        default:
                            break;
                    }
                    break;
            }

            if (oldIndex != systemOfMeasurement.Index.Value)
            {
                // OldValue must be current value (can also be new inizialized value)
                systemOfMeasurement.OldIndex.Value = oldIndex;
            }
        }

        /// <summary>
        /// Acceleration mirrors velocity: degree with 0 places, feet with 2, meter with 3, and the
        /// meter branch for an unlisted unit. OldIndex is updated only when Index actually moved.
        /// </summary>
        private void UpdateSystemOfMeasurementAccelerationIndex(CMAXVarsT.TypeSystemOfMeasurementT.IAccelerationT systemOfMeasurement)
        {
            var oldIndex = systemOfMeasurement.Index.Value; //save old value for later check

            switch (systemOfMeasurement.Configuration.Unit.Value)
            {
                case CMAXVarsT.SystemOfMeasurementUnitAccelerationEnum.DegreePerSecondSquared:
                    switch (systemOfMeasurement.Configuration.DecimalPlaces.Value)
                    {
                        case CMAXVarsT.SystemOfMeasurementDecimalPlacesEnum.Entry0DecimalPlaces:
                            systemOfMeasurement.Index.Value = CMAXVarsT.SystemOfMeasurementAccelerationEnum.DegreePerSecondSquaredWith0DecimalPlaces;
                            break;
                        default:
                            break;
                    }
                    break;
                case CMAXVarsT.SystemOfMeasurementUnitAccelerationEnum.FeetPerSecondSquared:
                    switch (systemOfMeasurement.Configuration.DecimalPlaces.Value)
                    {
                        case CMAXVarsT.SystemOfMeasurementDecimalPlacesEnum.Entry2DecimalPlaces:
                            systemOfMeasurement.Index.Value = CMAXVarsT.SystemOfMeasurementAccelerationEnum.FeetPerSecondSquaredWith2DecimalPlaces;
                            break;
                        default:
                            break;
                    }
                    break;
                case CMAXVarsT.SystemOfMeasurementUnitAccelerationEnum.MeterPerSecondSquared:
                default:
                    switch (systemOfMeasurement.Configuration.DecimalPlaces.Value)
                    {
                        case CMAXVarsT.SystemOfMeasurementDecimalPlacesEnum.Entry3DecimalPlaces:
                            systemOfMeasurement.Index.Value = CMAXVarsT.SystemOfMeasurementAccelerationEnum.MeterPerSecondSquaredWith3DecimalPlaces;
                            break;
                        default:
                            break;
                    }
                    break;
            }

            if (oldIndex != systemOfMeasurement.Index.Value)
            {
                // OldValue must be current value (can also be new inizialized value)
                systemOfMeasurement.OldIndex.Value = oldIndex;
            }
        }

        /// <summary>
        /// Pressure accepts pound per square inch with 0 places and bar with 1 place. An unlisted
        /// unit goes to the bar branch, and a mismatched decimal-place choice keeps the current
        /// Index.
        /// </summary>
        private void UpdateSystemOfMeasurementPressureIndex(CMAXVarsT.TypeSystemOfMeasurementT.IPressureT systemOfMeasurement)
        {
            var oldIndex = systemOfMeasurement.Index.Value; //save old value for later check

            switch (systemOfMeasurement.Configuration.Unit.Value)
            {
                case CMAXVarsT.SystemOfMeasurementUnitPressureEnum.PoundPerInchSquared:
                    switch (systemOfMeasurement.Configuration.DecimalPlaces.Value)
                    {
                        case CMAXVarsT.SystemOfMeasurementDecimalPlacesEnum.Entry0DecimalPlaces:
                            systemOfMeasurement.Index.Value = CMAXVarsT.SystemOfMeasurementPressureEnum.PoundPerInchSquaredWith0DecimalPlaces;
                            break;
                        default:
                            break;
                    }
                    break;
                case CMAXVarsT.SystemOfMeasurementUnitPressureEnum.Bar:
                default:
                    switch (systemOfMeasurement.Configuration.DecimalPlaces.Value)
                    {
                        case CMAXVarsT.SystemOfMeasurementDecimalPlacesEnum.Entry1DecimalPlaces:
                            systemOfMeasurement.Index.Value = CMAXVarsT.SystemOfMeasurementPressureEnum.BarWith1DecimalPlaces;
                            break;

                        default:
                            break;
                    }
                    break;
            }

            if (oldIndex != systemOfMeasurement.Index.Value)
            {
                // OldValue must be current value (can also be new inizialized value)
                systemOfMeasurement.OldIndex.Value = oldIndex;
            }
        }

        /// <summary>
        /// Mass accepts four combinations. There is no default branch, so a unit outside the four
        /// listed keeps the current Index, and so does a decimal-place choice not paired with the
        /// unit.
        /// </summary>
        private void UpdateSystemOfMeasurementMassIndex(CMAXVarsT.TypeSystemOfMeasurementT.IMassT systemOfMeasurement)
        {
            var oldIndex = systemOfMeasurement.Index.Value; //save old value for later check

            switch (systemOfMeasurement.Configuration.Unit.Value)
            {
                case CMAXVarsT.SystemOfMeasurementUnitMassEnum.Pound:
                    switch (systemOfMeasurement.Configuration.DecimalPlaces.Value)
                    {
                        case CMAXVarsT.SystemOfMeasurementDecimalPlacesEnum.Entry0DecimalPlaces:
                            systemOfMeasurement.Index.Value = CMAXVarsT.SystemOfMeasurementMassEnum.PoundWith0DecimalPlaces;
                            break;
                        default:
                            break;
                    }
                    break;
                case CMAXVarsT.SystemOfMeasurementUnitMassEnum.KilogramCentimeterSquared:
                    switch (systemOfMeasurement.Configuration.DecimalPlaces.Value)
                    {
                        case CMAXVarsT.SystemOfMeasurementDecimalPlacesEnum.Entry0DecimalPlaces:
                            systemOfMeasurement.Index.Value = CMAXVarsT.SystemOfMeasurementMassEnum.KilogramCentimeterSquaredWith0DecimalPlaces;
                            break;
                        default:
                            break;
                    }
                    break;
                case CMAXVarsT.SystemOfMeasurementUnitMassEnum.Kilogram:
                    switch (systemOfMeasurement.Configuration.DecimalPlaces.Value)
                    {
                        case CMAXVarsT.SystemOfMeasurementDecimalPlacesEnum.Entry1DecimalPlaces:
                            systemOfMeasurement.Index.Value = CMAXVarsT.SystemOfMeasurementMassEnum.KilogramWith1DecimalPlaces;
                            break;
                        default:
                            break;
                    }
                    break;
                case CMAXVarsT.SystemOfMeasurementUnitMassEnum.PoundInchSquared:
                    switch (systemOfMeasurement.Configuration.DecimalPlaces.Value)
                    {
                        case CMAXVarsT.SystemOfMeasurementDecimalPlacesEnum.Entry1DecimalPlaces:
                            systemOfMeasurement.Index.Value = CMAXVarsT.SystemOfMeasurementMassEnum.PoundInchSquaredWith1DecimalPlaces;
                            break;
                        default:
                            break;
                    }
                    break;
            }

            if (oldIndex != systemOfMeasurement.Index.Value)
            {
                // OldValue must be current value (can also be new inizialized value)
                systemOfMeasurement.OldIndex.Value = oldIndex;
            }
        }

        /// <summary>
        /// All four force units accept only Entry0DecimalPlaces. Any other decimal-place choice, or
        /// an unlisted unit, keeps Index and OldIndex as they were.
        /// </summary>
        private void UpdateSystemOfMeasurementForceIndex(CMAXVarsT.TypeSystemOfMeasurementT.IForceT systemOfMeasurement)
        {
            var oldIndex = systemOfMeasurement.Index.Value; //save old value for later check

            switch (systemOfMeasurement.Configuration.Unit.Value)
            {
                case CMAXVarsT.SystemOfMeasurementUnitForceEnum.PoundForce:
                    switch (systemOfMeasurement.Configuration.DecimalPlaces.Value)
                    {
                        case CMAXVarsT.SystemOfMeasurementDecimalPlacesEnum.Entry0DecimalPlaces:
                            systemOfMeasurement.Index.Value = CMAXVarsT.SystemOfMeasurementForceEnum.PoundForceWith0DecimalPlaces;
                            break;
                        default:
                            break;
                    }
                    break;
                case CMAXVarsT.SystemOfMeasurementUnitForceEnum.PoundForceFoot:
                    switch (systemOfMeasurement.Configuration.DecimalPlaces.Value)
                    {
                        case CMAXVarsT.SystemOfMeasurementDecimalPlacesEnum.Entry0DecimalPlaces:
                            systemOfMeasurement.Index.Value = CMAXVarsT.SystemOfMeasurementForceEnum.PoundForceFootWith0DecimalPlaces;
                            break;
                        default:
                            break;
                    }
                    break;
                case CMAXVarsT.SystemOfMeasurementUnitForceEnum.Newtonmeter:
                    switch (systemOfMeasurement.Configuration.DecimalPlaces.Value)
                    {
                        case CMAXVarsT.SystemOfMeasurementDecimalPlacesEnum.Entry0DecimalPlaces:
                            systemOfMeasurement.Index.Value = CMAXVarsT.SystemOfMeasurementForceEnum.NewtonmeterWith0DecimalPlaces;
                            break;
                        default:
                            break;
                    }
                    break;
                case CMAXVarsT.SystemOfMeasurementUnitForceEnum.Newton:
                    switch (systemOfMeasurement.Configuration.DecimalPlaces.Value)
                    {
                        case CMAXVarsT.SystemOfMeasurementDecimalPlacesEnum.Entry0DecimalPlaces:
                            systemOfMeasurement.Index.Value = CMAXVarsT.SystemOfMeasurementForceEnum.NewtonWith0DecimalPlaces;
                            break;
                        default:
                            break;
                    }
                    break;
            }

            if (oldIndex != systemOfMeasurement.Index.Value)
            {
                // OldValue must be current value (can also be new inizialized value)
                systemOfMeasurement.OldIndex.Value = oldIndex;
            }
        }

        /// <summary>
        /// Force ramp works like force: four units, each accepting only 0 decimal places, and no
        /// default branch.
        /// </summary>
        private void UpdateSystemOfMeasurementForceRampIndex(CMAXVarsT.TypeSystemOfMeasurementT.IForceRampT systemOfMeasurement)
        {
            var oldIndex = systemOfMeasurement.Index.Value; //save old value for later check

            switch (systemOfMeasurement.Configuration.Unit.Value)
            {
                case CMAXVarsT.SystemOfMeasurementUnitForceRampEnum.NewtonmeterPerSecond:
                    switch (systemOfMeasurement.Configuration.DecimalPlaces.Value)
                    {
                        case CMAXVarsT.SystemOfMeasurementDecimalPlacesEnum.Entry0DecimalPlaces:
                            systemOfMeasurement.Index.Value = CMAXVarsT.SystemOfMeasurementForceRampEnum.NewtonmeterPerSecondWith0DecimalPlaces;
                            break;
                        default:
                            break;
                    }
                    break;
                case CMAXVarsT.SystemOfMeasurementUnitForceRampEnum.PoundForceFootPerSecond:
                    switch (systemOfMeasurement.Configuration.DecimalPlaces.Value)
                    {
                        case CMAXVarsT.SystemOfMeasurementDecimalPlacesEnum.Entry0DecimalPlaces:
                            systemOfMeasurement.Index.Value = CMAXVarsT.SystemOfMeasurementForceRampEnum.PoundForceFootPerSecondWith0DecimalPlaces;
                            break;
                        default:
                            break;
                    }
                    break;
                case CMAXVarsT.SystemOfMeasurementUnitForceRampEnum.PoundForcePerSecond:
                    switch (systemOfMeasurement.Configuration.DecimalPlaces.Value)
                    {
                        case CMAXVarsT.SystemOfMeasurementDecimalPlacesEnum.Entry0DecimalPlaces:
                            systemOfMeasurement.Index.Value = CMAXVarsT.SystemOfMeasurementForceRampEnum.PoundForcePerSecondWith0DecimalPlaces;
                            break;
                        default:
                            break;
                    }
                    break;
                case CMAXVarsT.SystemOfMeasurementUnitForceRampEnum.NewtonPerSecond:
                    switch (systemOfMeasurement.Configuration.DecimalPlaces.Value)
                    {
                        case CMAXVarsT.SystemOfMeasurementDecimalPlacesEnum.Entry0DecimalPlaces:
                            systemOfMeasurement.Index.Value = CMAXVarsT.SystemOfMeasurementForceRampEnum.NewtonPerSecondWith0DecimalPlaces;
                            break;
                        default:
                            break;
                    }
                    break;
            }

            if (oldIndex != systemOfMeasurement.Index.Value)
            {
                // OldValue must be current value (can also be new inizialized value)
                systemOfMeasurement.OldIndex.Value = oldIndex;
            }
        }
        #endregion

        /// <summary>
        /// Acts only for cylinder types with fixed diameters and only while DiameterFixed is not
        /// Custom. The integer diameter becomes the new fixed entry when it is a defined member,
        /// valid for the type, and the stored piston rod diameter equals CMAXLogic's result.
        /// Otherwise Custom is written. Once DiameterFixed is Custom, this method leaves it so.
        /// </summary>
        private void UpdateFixedCylinderDiameter()
        {
            CMAXVarsT.CylinderTypeEnum cylinderType = Params.CMAX.Axis[axisIndex].Configuration.Cylinder.Type.Value;

            if (CMAXLogic.HasFixedCylinderDiameter(cylinderType))
            {
                int diameterValue = (int)Params.CMAX.Axis[axisIndex].Configuration.Cylinder.Diameter.Value;
                CMAXVarsT.CylinderDiameterFixedEnum diameterFixedValue = Params.CMAX.Axis[axisIndex].Configuration.Cylinder.DiameterFixed.Value;
                CMAXVarsT.CylinderDiameterFixedEnum newDiameterFixedValue = CMAXVarsT.CylinderDiameterFixedEnum.Custom;
                if (diameterFixedValue != CMAXVarsT.CylinderDiameterFixedEnum.Custom)
                {
                    // A diameter that is not a member of the fixed enum keeps the Custom preset
                    // and ends as Custom.
                    if (Enum.IsDefined(typeof(CMAXVarsT.CylinderDiameterFixedEnum), diameterValue))
                    {
                        newDiameterFixedValue = (CMAXVarsT.CylinderDiameterFixedEnum)diameterValue;
                        // The piston rod comparison is computed from the DiameterFixed value held
                        // before this update, not from the new candidate.
                        if (!CMAXLogic.IsValidCylinderDiameterFixed(Params.CMAX.Axis[axisIndex].Configuration.Cylinder.Type.Value, newDiameterFixedValue) ||
                            Params.CMAX.Axis[axisIndex].Configuration.Cylinder.PistonRodDiameter.Value != CMAXLogic.CalculatePistonRodDiameter(diameterFixedValue, cylinderType, Params.CMAX.Axis[axisIndex].Configuration.Cylinder.PistonRodDiameter.Value))
                        {
                            newDiameterFixedValue = CMAXVarsT.CylinderDiameterFixedEnum.Custom;
                        }
                    }
                    Params.CMAX.Axis[axisIndex].Configuration.Cylinder.DiameterFixed.Value = newDiameterFixedValue;
                }
            }
        }

        /// <summary>
        /// Replaces the piston rod diameter with CMAXLogic's result for the current cylinder type
        /// and fixed diameter. The present rod diameter is passed in as one input to that
        /// calculation.
        /// </summary>
        private void UpdatePistonRodDiameter()
        {
            CMAXVarsT.CylinderTypeEnum cylinderType = Params.CMAX.Axis[axisIndex].Configuration.Cylinder.Type.Value;
            CMAXVarsT.CylinderDiameterFixedEnum diameterFixedValue = Params.CMAX.Axis[axisIndex].Configuration.Cylinder.DiameterFixed.Value;
            double pistonRodDiameter = Params.CMAX.Axis[axisIndex].Configuration.Cylinder.PistonRodDiameter.Value;

            Params.CMAX.Axis[axisIndex].Configuration.Cylinder.PistonRodDiameter.Value = CMAXLogic.CalculatePistonRodDiameter(diameterFixedValue, cylinderType, pistonRodDiameter);
        }

        /// <summary>
        /// Same rule as the cylinder diameter, applied to the sensor length. Validity is checked
        /// against the sensor type, and there is no piston rod comparison. A length that is not a
        /// defined member, or is not valid for the sensor type, ends as Custom.
        /// </summary>
        private void UpdateFixedSensorLength()
        {
            CMAXVarsT.CylinderTypeEnum cylinderType = Params.CMAX.Axis[axisIndex].Configuration.Cylinder.Type.Value;

            if (CMAXLogic.HasFixedSensorLength(cylinderType))
            {
                int lengthValue = (int)Params.CMAX.Axis[axisIndex].Configuration.Sensor.Length.Value;
                CMAXVarsT.SensorLengthFixedEnum lengthFixedValue = Params.CMAX.Axis[axisIndex].Configuration.Sensor.LengthFixed.Value;
                CMAXVarsT.SensorLengthFixedEnum newLengthFixedValue = CMAXVarsT.SensorLengthFixedEnum.Custom;
                if (lengthFixedValue != CMAXVarsT.SensorLengthFixedEnum.Custom)
                {
                    if (Enum.IsDefined(typeof(CMAXVarsT.SensorLengthFixedEnum), lengthValue))
                    {
                        newLengthFixedValue = (CMAXVarsT.SensorLengthFixedEnum)lengthValue;
                        if (!CMAXLogic.IsValidSensorLengthFixed(Params.CMAX.Axis[axisIndex].Configuration.Sensor.Type.Value, newLengthFixedValue))
                        {
                            newLengthFixedValue = CMAXVarsT.SensorLengthFixedEnum.Custom;
                        }
                    }
                    Params.CMAX.Axis[axisIndex].Configuration.Sensor.LengthFixed.Value = newLengthFixedValue;
                }
            }
        }

        /// <summary>
        /// Converts the cylinder length out of the length unit by dividing by its factor, then into
        /// the position unit by multiplying by that factor, rounded to the position precision.
        /// Example: length factor 1000 and length 250 give 0.25; position factor 100 with precision
        /// 2 then gives 25.00.
        /// </summary>
        private void CalculateWorkingStroke()
        {
            UnitType lengthUnitType = ServiceProvider.UnitTable[UnitTypeManager.GetLengthUnitType(axisIndex)];
            double cylinderLength = Params.CMAX.Axis[axisIndex].Configuration.Cylinder.Length.Value / lengthUnitType.Factor;

            UnitType positionUnitType = ServiceProvider.UnitTable[UnitTypeManager.GetPositionUnitType(axisIndex)];
            Params.CMAX.Axis[axisIndex].MeasureData.Position.WorkingStroke.Value = Math.Round(cylinderLength * positionUnitType.Factor, positionUnitType.EditPrecision);
        }

        /// <summary>
        /// Converts cylinder length, sensor length and zero-point offset out of their display
        /// units, chooses both limits by cylinder type, then converts them back into the position
        /// unit with rounding. DGCI limits depend on slides, distances and slide length. DNCI and
        /// DDPC always span the full cylinder length. Every other type clips the cylinder range to
        /// what the sensor covers, given the zero-point offset.
        /// </summary>
        private void CalculateHardwareLimits()
        {
            CMAXVarsT.CylinderTypeEnum cylinderType = Params.CMAX.Axis[axisIndex].Configuration.Cylinder.Type.Value;

            UnitType lengthUnitType = ServiceProvider.UnitTable[UnitTypeManager.GetLengthUnitType(axisIndex)];
            double cylinderLength = Params.CMAX.Axis[axisIndex].Configuration.Cylinder.Length.Value / lengthUnitType.Factor;
            double sensorLength = Params.CMAX.Axis[axisIndex].Configuration.Sensor.Length.Value / lengthUnitType.Factor;

            UnitType positionUnitType = ServiceProvider.UnitTable[UnitTypeManager.GetPositionUnitType(axisIndex)];
            double offsetAxisZeroPoint = Params.CMAX.Axis[axisIndex].MeasureData.Position.OffsetAxisZeroPoint.Value / positionUnitType.Factor;

            double hardwareLimitNegative;
            double hardwareLimitPositive;
            switch (cylinderType)
            {
                // The slide length comes from CMAXLogic and is also divided by the length unit
                // factor, so all terms in this branch share one scale.
                case CMAXVarsT.CylinderTypeEnum.DGCI:
                    CMAXVarsT.CylinderDiameterFixedEnum cylinderTypeDiameter = Params.CMAX.Axis[axisIndex].Configuration.Cylinder.DiameterFixed.Value;
                    bool right = Params.CMAX.Axis[axisIndex].Configuration.AdditionalSlideOnRight.Value;
                    bool left = Params.CMAX.Axis[axisIndex].Configuration.AdditionalSlideOnLeft.Value;
                    bool isPRBB = Params.CMAX.Axis[axisIndex].Configuration.ProtectedRecirculatingBallBearingGuide.Value;
                    bool isLubricationAdapter = Params.CMAX.Axis[axisIndex].Configuration.LubricationAdapter.Value;
                    double distanceKR = Params.CMAX.Axis[axisIndex].MeasureData.Position.DistanceKR.Value / lengthUnitType.Factor;
                    double distanceKL = Params.CMAX.Axis[axisIndex].MeasureData.Position.DistanceKL.Value / lengthUnitType.Factor;
                    double slideLength = CMAXLogic.CalculateSlideLength(cylinderTypeDiameter, isPRBB, isLubricationAdapter) / lengthUnitType.Factor;
                    // A left slide shortens the positive end and a right slide raises the negative
                    // end. Example: cylinder 500, slide 100, KL 20 and KR 10 give 110..380 with
                    // both slides, and 0..500 with none.
                    double dgciLeftsensorLength = (left ? (cylinderLength - (slideLength + distanceKL)) : cylinderLength);
                    hardwareLimitNegative = (right ? slideLength + distanceKR : 0);
                    hardwareLimitPositive = dgciLeftsensorLength;
                    break;
                case CMAXVarsT.CylinderTypeEnum.DNCI:
                case CMAXVarsT.CylinderTypeEnum.DDPC:
                    hardwareLimitNegative = 0;
                    hardwareLimitPositive = cylinderLength;
                    break;
                // Worked cases with cylinder 300. Offset 20 and sensor 400 give 0..300, since 320
                // ≤ 400. Offset 100 and sensor 250 give 0..150. Offset -50 and sensor 200 give
                // 50..250. Offset -50 and sensor 260 give 50..300. An offset of exactly 0 takes
                // the second branch.
                default:
                    if (offsetAxisZeroPoint > 0)
                    {
                        if ((offsetAxisZeroPoint + cylinderLength) <= sensorLength)
                        {
                            hardwareLimitNegative = 0;
                            hardwareLimitPositive = cylinderLength;
                        }
                        else
                        {
                            hardwareLimitNegative = 0;
                            hardwareLimitPositive = (sensorLength - offsetAxisZeroPoint);
                        }
                    }
                    else
                    {
                        if (Math.Abs(offsetAxisZeroPoint) + sensorLength >= cylinderLength)
                        {
                            hardwareLimitNegative = Math.Abs(offsetAxisZeroPoint);
                            hardwareLimitPositive = cylinderLength;
                        }
                        else
                        {
                            hardwareLimitNegative = Math.Abs(offsetAxisZeroPoint);
                            hardwareLimitPositive = Math.Abs(offsetAxisZeroPoint) + sensorLength;
                        }
                    }
                    break;
            }

            // The positive limit is written before the negative one. Each write raises
            // HardwareLimitChanged, which may move the matching software limit and revalidates
            // both.
            Params.CMAX.Axis[axisIndex].MeasureData.Position.HardwareLimitPositive.Value = Math.Round(hardwareLimitPositive * positionUnitType.Factor, positionUnitType.EditPrecision);
            Params.CMAX.Axis[axisIndex].MeasureData.Position.HardwareLimitNegative.Value = Math.Round(hardwareLimitNegative * positionUnitType.Factor, positionUnitType.EditPrecision);
        }

        /// <summary>
        /// Clamps the negative software limit up to the negative hardware limit, and replaces the
        /// positive software limit with the positive hardware limit when it is zero or above it.
        /// Example: hardware 0..150 and software -10..0 give software 0..150.
        /// </summary>
        private void UpdateSoftwareLimits()
        {
            CMAXVarsT.TypeMeasureDataT.IPositionT position = Params.CMAX.Axis[axisIndex].MeasureData.Position;

            if (position.SoftwareLimitNegative.Value < position.HardwareLimitNegative.Value)
            {
                position.SoftwareLimitNegative.Value = position.HardwareLimitNegative.Value;
            }

            // A zero positive limit counts as unset here, so it is replaced even though it lies
            // inside the range.
            if (position.SoftwareLimitPositive.Value == 0 || position.SoftwareLimitPositive.Value > position.HardwareLimitPositive.Value)
            {
                position.SoftwareLimitPositive.Value = position.HardwareLimitPositive.Value;
            }
        }

        #endregion

        #region EventHandler

        /// <summary>
        /// Shows the wait cursor, picks the new unit table, and then, only if the user asked for a
        /// reset, resets the configuration page followed by the other fourteen pages. The table
        /// write itself reaches SystemOfUnitsTableChanged, so converting values does not depend on
        /// the reset flag.
        /// </summary>
        private void SystemOfUnitsChanged(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            SetSystemOfUnitsTable();

            if (UserWantsToReset)
            {
                ServiceProvider.SendCommand(CommandsManager.GetResetPageConfigurationCommand(this.axisIndex), CommandEventArgs.Empty);
                ResetPages();
            }

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Sends the system-of-measurement reset, then converts stored values unless
        /// DataManager.Virgin is set, then sends the limits reset. The conversion sits between the
        /// two commands: it compares each quantity's OldIndex with its current unit, and the limits
        /// are reset only after values already use the new units.
        /// </summary>
        void SystemOfUnitsTableChanged(object sender, EventArgs e)
        {
            ServiceProvider.SendCommand(CommandsManager.GetResetSystemOfMeasurementCommand(this.axisIndex), CommandEventArgs.Empty);

            //recalculate actual values
            if (!DataManager.Virgin)
                RecalculateValues();

            //update limits according to new system of units
            ServiceProvider.SendCommand(CommandsManager.GetResetLimitsCommand(this.axisIndex), CommandEventArgs.Empty);
        }

        /// <summary>
        /// The device tree only gets its reset command; no stored values are converted for a device
        /// table change.
        /// </summary>
        void DeviceSystemOfUnitsTableChanged(object sender, EventArgs e)
        {
            ServiceProvider.SendCommand(CommandsManager.GetResetDeviceSystemOfMeasurementCommand(this.axisIndex), CommandEventArgs.Empty);
        }

        #region IndexChanged
        /// <summary>
        /// Each Index handler in this region refreshes the SI and device factors of its quantity in
        /// the axis tree from the new Index.
        /// </summary>
        private void SystemOfMeasurementPositionIndexChanged(object sender, EventArgs e)
        {
            UpdateSystemOfMeasurementPosition(Params.CMAX.Axis[axisIndex].SystemOfMeasurement.Position);
        }

        private void SystemOfMeasurementLengthIndexChanged(object sender, EventArgs e)
        {
            UpdateSystemOfMeasurementLength(Params.CMAX.Axis[axisIndex].SystemOfMeasurement.Length);
        }

        private void SystemOfMeasurementVelocityIndexChanged(object sender, EventArgs e)
        {
            UpdateSystemOfMeasurementVelocity(Params.CMAX.Axis[axisIndex].SystemOfMeasurement.Velocity);
        }

        private void SystemOfMeasurementAccelerationIndexChanged(object sender, EventArgs e)
        {
            UpdateSystemOfMeasurementAcceleration(Params.CMAX.Axis[axisIndex].SystemOfMeasurement.Acceleration);
        }

        private void SystemOfMeasurementPressureIndexChanged(object sender, EventArgs e)
        {
            UpdateSystemOfMeasurementPressure(Params.CMAX.Axis[axisIndex].SystemOfMeasurement.Pressure);
        }

        private void SystemOfMeasurementMassIndexChanged(object sender, EventArgs e)
        {
            UpdateSystemOfMeasurementMass(Params.CMAX.Axis[axisIndex].SystemOfMeasurement.Mass);
        }

        private void SystemOfMeasurementForceIndexChanged(object sender, EventArgs e)
        {
            UpdateSystemOfMeasurementForce(Params.CMAX.Axis[axisIndex].SystemOfMeasurement.Force);
        }

        private void SystemOfMeasurementForceRampIndexChanged(object sender, EventArgs e)
        {
            UpdateSystemOfMeasurementForceRamp(Params.CMAX.Axis[axisIndex].SystemOfMeasurement.ForceRamp);
        }

        /// <summary>
        /// Each Configuration handler derives the Index of its quantity in the axis tree. An
        /// effective change then reaches the matching Index handler above.
        /// </summary>
        private void SystemOfMeasurementPositionConfigurationChanged(object sender, EventArgs e)
        {
            UpdateSystemOfMeasurementPositionIndex(Params.CMAX.Axis[axisIndex].SystemOfMeasurement.Position);
        }

        private void SystemOfMeasurementLengthConfigurationChanged(object sender, EventArgs e)
        {
            UpdateSystemOfMeasurementLengthIndex(Params.CMAX.Axis[axisIndex].SystemOfMeasurement.Length);
        }

        private void SystemOfMeasurementVelocityConfigurationChanged(object sender, EventArgs e)
        {
            UpdateSystemOfMeasurementVelocityIndex(Params.CMAX.Axis[axisIndex].SystemOfMeasurement.Velocity);
        }

        private void SystemOfMeasurementAccelerationConfigurationChanged(object sender, EventArgs e)
        {
            UpdateSystemOfMeasurementAccelerationIndex(Params.CMAX.Axis[axisIndex].SystemOfMeasurement.Acceleration);
        }

        private void SystemOfMeasurementPressureConfigurationChanged(object sender, EventArgs e)
        {
            UpdateSystemOfMeasurementPressureIndex(Params.CMAX.Axis[axisIndex].SystemOfMeasurement.Pressure);
        }

        private void SystemOfMeasurementMassConfigurationChanged(object sender, EventArgs e)
        {
            UpdateSystemOfMeasurementMassIndex(Params.CMAX.Axis[axisIndex].SystemOfMeasurement.Mass);
        }

        private void SystemOfMeasurementForceConfigurationChanged(object sender, EventArgs e)
        {
            UpdateSystemOfMeasurementForceIndex(Params.CMAX.Axis[axisIndex].SystemOfMeasurement.Force);
        }

        private void SystemOfMeasurementForceRampConfigurationChanged(object sender, EventArgs e)
        {
            UpdateSystemOfMeasurementForceRampIndex(Params.CMAX.Axis[axisIndex].SystemOfMeasurement.ForceRamp);
        }

       
        #endregion

        #region DeviceIndexChanged

        /// <summary>
        /// Device tree counterparts: these Index handlers refresh the device factors, and the
        /// Configuration handlers below derive the device Index. They use the same update methods
        /// as the axis tree.
        /// </summary>
        void DeviceSystemOfMeasurementPositionIndexChanged(object sender, EventArgs e)
        {
            UpdateSystemOfMeasurementPosition(Params.CMAX.Axis[axisIndex].Device.SystemOfMeasurement.Position);
        }

        void DeviceSystemOfMeasurementLengthIndexChanged(object sender, EventArgs e)
        {
            UpdateSystemOfMeasurementLength(Params.CMAX.Axis[axisIndex].Device.SystemOfMeasurement.Length);
        }

        void DeviceSystemOfMeasurementVelocityIndexChanged(object sender, EventArgs e)
        {
            UpdateSystemOfMeasurementVelocity(Params.CMAX.Axis[axisIndex].Device.SystemOfMeasurement.Velocity);
        }

        void DeviceSystemOfMeasurementAccelerationIndexChanged(object sender, EventArgs e)
        {
            UpdateSystemOfMeasurementAcceleration(Params.CMAX.Axis[axisIndex].Device.SystemOfMeasurement.Acceleration);
        }

        void DeviceSystemOfMeasurementPressureIndexChanged(object sender, EventArgs e)
        {
            UpdateSystemOfMeasurementPressure(Params.CMAX.Axis[axisIndex].Device.SystemOfMeasurement.Pressure);
        }

        void DeviceSystemOfMeasurementMassIndexChanged(object sender, EventArgs e)
        {
            UpdateSystemOfMeasurementMass(Params.CMAX.Axis[axisIndex].Device.SystemOfMeasurement.Mass);
        }

        void DeviceSystemOfMeasurementForceIndexChanged(object sender, EventArgs e)
        {
            UpdateSystemOfMeasurementForce(Params.CMAX.Axis[axisIndex].Device.SystemOfMeasurement.Force);
        }

        void DeviceSystemOfMeasurementForceRampIndexChanged(object sender, EventArgs e)
        {
            UpdateSystemOfMeasurementForceRamp(Params.CMAX.Axis[axisIndex].Device.SystemOfMeasurement.ForceRamp);
        }
        	
        /// <summary>
        /// Configuration handlers for the device tree, each deriving one device Index from the
        /// configured unit and decimal places.
        /// </summary>
        void DeviceSystemOfMeasurementPositionConfigurationChanged(object sender, EventArgs e)
        {
            UpdateSystemOfMeasurementPositionIndex(Params.CMAX.Axis[axisIndex].Device.SystemOfMeasurement.Position);
        }

	    void DeviceSystemOfMeasurementLengthConfigurationChanged(object sender, EventArgs e)
        {
            UpdateSystemOfMeasurementLengthIndex(Params.CMAX.Axis[axisIndex].Device.SystemOfMeasurement.Length);
        }

	    void DeviceSystemOfMeasurementVelocityConfigurationChanged(object sender, EventArgs e)
        {
            UpdateSystemOfMeasurementVelocityIndex(Params.CMAX.Axis[axisIndex].Device.SystemOfMeasurement.Velocity);
        }

	    void DeviceSystemOfMeasurementAccelerationConfigurationChanged(object sender, EventArgs e)
        {
            UpdateSystemOfMeasurementAccelerationIndex(Params.CMAX.Axis[axisIndex].Device.SystemOfMeasurement.Acceleration);
        }

	    void DeviceSystemOfMeasurementPressureConfigurationChanged(object sender, EventArgs e)
        {
            UpdateSystemOfMeasurementPressureIndex(Params.CMAX.Axis[axisIndex].Device.SystemOfMeasurement.Pressure);
        }

	    void DeviceSystemOfMeasurementMassConfigurationChanged(object sender, EventArgs e)
        {
            UpdateSystemOfMeasurementMassIndex(Params.CMAX.Axis[axisIndex].Device.SystemOfMeasurement.Mass);
        }

	    void DeviceSystemOfMeasurementForceConfigurationChanged(object sender, EventArgs e)
        {
            UpdateSystemOfMeasurementForceIndex(Params.CMAX.Axis[axisIndex].Device.SystemOfMeasurement.Force);
        }

	    void DeviceSystemOfMeasurementForceRampConfigurationChanged(object sender, EventArgs e)
        {
            UpdateSystemOfMeasurementForceRampIndex(Params.CMAX.Axis[axisIndex].Device.SystemOfMeasurement.ForceRamp);
        }
        #endregion

        #region CylinderConfiguration
        /// <summary>
        /// Sets DisableForce, picks the unit table for the new type, and resets the configuration
        /// page and both measure pages. It then resets the other pages when the user asked for it,
        /// and resets the actuator configuration when DisableAskUser is zero. The wait cursor is
        /// shown for the whole sequence.
        /// </summary>
        private void CylinderTypeChanged(object sender, EventArgs e)
        {
            // Set Waitcursor
            Cursor.Current = Cursors.WaitCursor;

            // Force is disabled exactly when the cylinder type is DSMI, and enabled again for
            // every other type.
            Params.CMAX.Axis[axisIndex].DisableForce.Value = Params.CMAX.Axis[axisIndex].Configuration.Cylinder.Type.Value == CMAXVarsT.CylinderTypeEnum.DSMI;

            // Set SOU-Table
            
            SetSystemOfUnitsTable();

            // first reset configuration afterwards all other pages

            ServiceProvider.SendCommand(CommandsManager.GetResetPageConfigurationCommand(this.axisIndex), CommandEventArgs.Empty);
            // The configuration page comes first, then both measure pages. When ResetPages runs,
            // it sends these two measure resets again among its fourteen commands.
            ServiceProvider.SendCommand(CommandsManager.GetResetPageMeasurePositionCommand(this.axisIndex), CommandEventArgs.Empty);
            ServiceProvider.SendCommand(CommandsManager.GetResetPageMeasureForceCommand(this.axisIndex), CommandEventArgs.Empty);

            if (UserWantsToReset)
            {
                ResetPages();
            }

            // Any non-zero DisableAskUser, positive or negative, skips the actuator configuration
            // reset.
            if (((CMAXGuiManager)plugin.GUIManager).DisableAskUser == 0)
            {
                ServiceProvider.SendCommand(CommandsManager.GetResetActuatorConfigurationCommand(axisIndex), CommandEventArgs.Empty);
            }

            // Set Defaultcursor
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Maps the new diameter back to a fixed entry or Custom, then recomputes the hardware
        /// limits. These depend on the fixed diameter through the DGCI slide length.
        /// </summary>
        private void CylinderDiameterChanged(object sender, EventArgs e)
        {
            UpdateFixedCylinderDiameter();
            CalculateHardwareLimits();
        }

        /// <summary>
        /// For types with fixed diameters and a non-Custom choice, copies the entry's integer value
        /// into Diameter. It then always resets the position gain factor and recomputes the piston
        /// rod diameter, whatever the type or choice.
        /// </summary>
        private void CylinderDiameterFixedChanged(object sender, EventArgs e)
        {
            CMAXVarsT.CylinderTypeEnum cylinderType = Params.CMAX.Axis[axisIndex].Configuration.Cylinder.Type.Value;

            if (CMAXLogic.HasFixedCylinderDiameter(cylinderType))
            {
                CMAXVarsT.CylinderDiameterFixedEnum diameterFixedValue = Params.CMAX.Axis[axisIndex].Configuration.Cylinder.DiameterFixed.Value;
                if (diameterFixedValue != CMAXVarsT.CylinderDiameterFixedEnum.Custom)
                {
                    // Writing Diameter runs CylinderDiameterChanged. That handler maps the value
                    // back to a fixed entry and recomputes the hardware limits before the steps
                    // below run.
                    Params.CMAX.Axis[axisIndex].Configuration.Cylinder.Diameter.Value = (int)Params.CMAX.Axis[axisIndex].Configuration.Cylinder.DiameterFixed.Value;
                }
            }

            ServiceProvider.SendCommand(CommandsManager.GetResetControllerDataPositionGainFactorCommand(this.axisIndex), CommandEventArgs.Empty);
            UpdatePistonRodDiameter();
        }

        /// <summary>
        /// For types with fixed cylinder lengths and a non-Custom choice, copies the entry's
        /// integer value into Length. That write reaches CylinderLengthChanged, which recomputes
        /// the limits and the working stroke. A Custom choice leaves Length as entered.
        /// </summary>
        private void CylinderLengthFixedChanged(object sender, EventArgs e)
        {
            CMAXVarsT.CylinderTypeEnum cylinderType = Params.CMAX.Axis[axisIndex].Configuration.Cylinder.Type.Value;

            if (CMAXLogic.HasFixedCylinderLength(cylinderType))
            {
                CMAXVarsT.CylinderLengthFixedEnum lengthFixedValue = Params.CMAX.Axis[axisIndex].Configuration.Cylinder.LengthFixed.Value;
                if (lengthFixedValue != CMAXVarsT.CylinderLengthFixedEnum.Custom)
                {
                    Params.CMAX.Axis[axisIndex].Configuration.Cylinder.Length.Value = (int)Params.CMAX.Axis[axisIndex].Configuration.Cylinder.LengthFixed.Value;
                }
            }
        }

        /// <summary>
        /// For types with fixed sensor lengths and a non-Custom choice, copies the entry's integer
        /// value into the sensor length. That write reaches SensorLengthChanged.
        /// </summary>
        private void SensorLengthFixedChanged(object sender, EventArgs e)
        {
            CMAXVarsT.CylinderTypeEnum cylinderType = Params.CMAX.Axis[axisIndex].Configuration.Cylinder.Type.Value;

            if (CMAXLogic.HasFixedSensorLength(cylinderType))
            {
                CMAXVarsT.SensorLengthFixedEnum lengthFixedValue = Params.CMAX.Axis[axisIndex].Configuration.Sensor.LengthFixed.Value;
                if (lengthFixedValue != CMAXVarsT.SensorLengthFixedEnum.Custom)
                {
                    Params.CMAX.Axis[axisIndex].Configuration.Sensor.Length.Value = (int)Params.CMAX.Axis[axisIndex].Configuration.Sensor.LengthFixed.Value;
                }
            }
        }

        /// <summary>
        /// Recomputes the hardware limits, then the working stroke. Unlike SensorLengthChanged, it
        /// does not derive the fixed-length selection again from the new value.
        /// </summary>
        private void CylinderLengthChanged(object sender, EventArgs e)
        {
            CalculateHardwareLimits();
            CalculateWorkingStroke();
        }

        /// <summary>
        /// Maps the new sensor length back to a fixed entry or Custom, then recomputes the hardware
        /// limits, since every type outside DGCI, DNCI and DDPC clips them to the sensor.
        /// </summary>
        private void SensorLengthChanged(object sender, EventArgs e)
        {
            UpdateFixedSensorLength();
            CalculateHardwareLimits();
        }

        #endregion

        #region HomingConfigurationEvents
        /// <summary>
        /// The offset changes the hardware limits only in the default cylinder-type branch, but the
        /// limits are recomputed on every change.
        /// </summary>
        private void OffsetAxisZeroPointChanged(object sender, EventArgs e)
        {
            CalculateHardwareLimits();
        }
        #endregion

        #region Measure
        /// <summary>
        /// Runs while a slide option is changing and acts only when one is being switched off,
        /// asking no user when DisableAskUser is positive. If the other slide is also off, so no
        /// slide will remain, it asks whether to clear both software limits. It never cancels the
        /// slide change itself.
        /// </summary>
        private void DgciSlideValueChanging(object sender, EventArgs e)
        {
            if (((CMAXGuiManager)plugin.GUIManager).DisableAskUser > 0)
                return;

            VariableChangedEventArgs eArgs = e as VariableChangedEventArgs;
            if (eArgs != null)
            {
                // Switching a slide on needs no prompt; its limit effects come through
                // DgciOptionsValueChanged and HardwareLimitChanged.
                if ((bool)eArgs.NewValue == false)
                {
                    if (!eArgs.Variable.Valid)
                    {
                        return;
                    }

                    if (eArgs.Variable == Params.CMAX.Axis[axisIndex].Configuration.AdditionalSlideOnLeft)
                    {
                        // Example: left on and right off, with left being switched off, sets the
                        // flag and prompts. If right is still on, there is no prompt.
                        resetSoftwareLimits = !Params.CMAX.Axis[axisIndex].Configuration.AdditionalSlideOnRight.Value;
                    }

                    if (eArgs.Variable == Params.CMAX.Axis[axisIndex].Configuration.AdditionalSlideOnRight)
                    {
                        resetSoftwareLimits = !Params.CMAX.Axis[axisIndex].Configuration.AdditionalSlideOnLeft.Value;
                    }

                    if (resetSoftwareLimits)
                    {
                        DialogResult result = ((DrivesGuiManager)plugin.GUIManager).ShowMessageBox(
                            Translations.MessageBoxChangeSlideOptionsText.ID,
                            Translations.MessageBoxChangeSlideOptionsTitle.ID,
                            MessageBoxButtons.YesNo,
                            MessageBoxIcon.Question);

                        // Yes sets both software limits to zero, which the validation handlers
                        // treat as unset when no slide is checked. No leaves them as they are.
                        if (result == System.Windows.Forms.DialogResult.Yes)
                        {
                            Params.CMAX.Axis[axisIndex].MeasureData.Position.SoftwareLimitNegative.Value = 0;
                            Params.CMAX.Axis[axisIndex].MeasureData.Position.SoftwareLimitPositive.Value = 0;
                        }

                        // The flag is cleared after every prompt, so it is false whenever this
                        // handler is not running.
                        resetSoftwareLimits = false;
                    }
                }
            }
        }

        /// <summary>
        /// Shared by the slides, the lubrication adapter, the ball bearing guide and both
        /// distances. Each of these feeds the DGCI branch of the limit calculation.
        /// </summary>
        private void DgciOptionsValueChanged(object sender, EventArgs e)
        {
            CalculateHardwareLimits();
        }

        /// <summary>
        /// Needs VariableChangedEventArgs for the previous hardware value; other argument types end
        /// the handler at once. With a slide checked, a software limit that equaled the old
        /// hardware value follows the new one, and a limit now outside the hardware range is pulled
        /// onto it. Both software limits are revalidated in every case that reaches the end.
        /// </summary>
        private void HardwareLimitChanged(object sender, EventArgs e)
        {
            VariableChangedEventArgs eArgs = e as VariableChangedEventArgs;
            if (eArgs == null)
                return;

            // Debug output only; Debug.WriteLine calls are dropped from builds without the DEBUG
            // symbol.
            Debug.WriteLine(string.Format("HardwareLimitNegative = {0}", Params.CMAX.Axis[axisIndex].MeasureData.Position.HardwareLimitNegative.Value));
            Debug.WriteLine(string.Format("HardwareLimitPositive = {0}", Params.CMAX.Axis[axisIndex].MeasureData.Position.HardwareLimitPositive.Value));

            // Without either slide, the software limits are not moved; only the validation below
            // runs.
            if (Params.CMAX.Axis[axisIndex].Configuration.AdditionalSlideOnLeft.Value ||
                Params.CMAX.Axis[axisIndex].Configuration.AdditionalSlideOnRight.Value)
            {
                CMAXVarsT.TypeMeasureDataT.IPositionT position = Params.CMAX.Axis[axisIndex].MeasureData.Position;
                if (sender == position.HardwareLimitNegative)
                {
                    // Example: the negative hardware limit moves from 20 to 35. A software limit
                    // of 20 follows to 35, one of 10 is raised to 35, and one of 40 stays.
                    if (((double)position.SoftwareLimitNegative.Value == (double)eArgs.OldValue) ||
                        position.SoftwareLimitNegative.Value < position.HardwareLimitNegative.Value)
                    {
                        position.SoftwareLimitNegative.Value = position.HardwareLimitNegative.Value;
                    }
                }

                if (sender == position.HardwareLimitPositive)
                {
                    // Zero also counts here, so an unset positive limit takes the new hardware
                    // value. Example: hardware 150 moves to 120; software 150, 0 or 130 becomes
                    // 120, while 100 stays.
                    if ((((double)position.SoftwareLimitPositive.Value == (double)eArgs.OldValue) || position.SoftwareLimitPositive.Value == 0) ||
                        position.SoftwareLimitPositive.Value > position.HardwareLimitPositive.Value)
                    {
                        position.SoftwareLimitPositive.Value = position.HardwareLimitPositive.Value;
                    }
                }
            }

            // Validation runs even when nothing moved, since a hardware change alone can put a
            // software limit out of range.
            Params.CMAX.Axis[axisIndex].MeasureData.Position.SoftwareLimitNegative.Validate();
            Params.CMAX.Axis[axisIndex].MeasureData.Position.SoftwareLimitPositive.Validate();

        }

        /// <summary>
        /// The negative limit's validation compares against the positive limit, so a change on one
        /// side must revalidate the other.
        /// </summary>
        private void SoftwareLimitPositiveChanged(object sender, EventArgs e)
        {
            Params.CMAX.Axis[axisIndex].MeasureData.Position.SoftwareLimitNegative.Validate();
        }

        /// <summary>
        /// Revalidates the positive limit, whose check compares it with the negative limit that
        /// just changed.
        /// </summary>
        private void SoftwareLimitNegativeChanged(object sender, EventArgs e)
        {
            Params.CMAX.Axis[axisIndex].MeasureData.Position.SoftwareLimitPositive.Validate();
        }

        /// <summary>
        /// Checks the positive software limit only when a software limit is non-zero or a slide is
        /// checked. Both limits at zero with no slides count as unset and pass. Otherwise it fails
        /// when it exceeds the positive hardware limit, or else when the negative software limit is
        /// not below it. Example: hardware 150 with software 0..160 fails the first check, and
        /// 50..50 fails the second.
        /// </summary>
        private void SoftwareLimitPositiveValidating(object sender, ValidatingEventArgs e)
        {
            double hardwareLimitPositive = Params.CMAX.Axis[axisIndex].MeasureData.Position.HardwareLimitPositive.Value;
            double softwareLimitPositive = Params.CMAX.Axis[axisIndex].MeasureData.Position.SoftwareLimitPositive.Value;
            double softwareLimitNegative = Params.CMAX.Axis[axisIndex].MeasureData.Position.SoftwareLimitNegative.Value;
            bool additionalSlideRightIsChecked = Params.CMAX.Axis[axisIndex].Configuration.AdditionalSlideOnRight.Value;
            bool additionalSlideLeftIsChecked = Params.CMAX.Axis[axisIndex].Configuration.AdditionalSlideOnLeft.Value;

            if ((softwareLimitPositive != 0 || softwareLimitNegative != 0) ||
                 additionalSlideRightIsChecked || additionalSlideLeftIsChecked)
            {
                if (softwareLimitPositive > hardwareLimitPositive)
                {
                    e.ValidationError = true;
                    e.ValidationErrorMsg = Translations.LimitSoftwareLimitMinMaxAbsolute.ID;
                }
                else if (softwareLimitNegative >= softwareLimitPositive)
                {
                    e.ValidationError = true;
                    e.ValidationErrorMsg = Translations.LimitSoftwareLimitPositiveMinMax.ID;
                }
            }
        }

        /// <summary>
        /// Mirror of the positive check: when checking applies, the negative software limit fails
        /// below the negative hardware limit, or else when it is not below the positive software
        /// limit. Example: hardware 10 with software 5..100 fails the first check, and 100..100
        /// fails the second.
        /// </summary>
        private void SoftwareLimitNegativeValidating(object sender, ValidatingEventArgs e)
        {
            double hardwareLimitNegative = Params.CMAX.Axis[axisIndex].MeasureData.Position.HardwareLimitNegative.Value;
            double softwareLimitPositive = Params.CMAX.Axis[axisIndex].MeasureData.Position.SoftwareLimitPositive.Value;
            double softwareLimitNegative = Params.CMAX.Axis[axisIndex].MeasureData.Position.SoftwareLimitNegative.Value;
            bool additionalSlideRightIsChecked = Params.CMAX.Axis[axisIndex].Configuration.AdditionalSlideOnRight.Value;
            bool additionalSlideLeftIsChecked = Params.CMAX.Axis[axisIndex].Configuration.AdditionalSlideOnLeft.Value;

            if ((softwareLimitPositive != 0 || softwareLimitNegative != 0) ||
                 additionalSlideRightIsChecked || additionalSlideLeftIsChecked)
            {
                if (softwareLimitNegative < hardwareLimitNegative)
                {
                    e.ValidationError = true;
                    e.ValidationErrorMsg = Translations.LimitSoftwareLimitMinMaxAbsolute.ID;
                }
                else if (softwareLimitNegative >= softwareLimitPositive)
                {
                    e.ValidationError = true;
                    e.ValidationErrorMsg = Translations.LimitSoftwareLimitPositiveMinMax.ID;
                }
            }
        }
        #endregion

        #region Tracing

        /// <summary>
        /// Handles the change of the measure type.
        /// Resets the measure methods on changes.
        /// </summary>
        /// <param name="sender">changed value</param>
        /// <param name="e">EventArgs</param>
        private void OnMeasurementTypeValueChanged(object sender, EventArgs e)
        {
            ServiceProvider.SendCommand(CommandsManager.GetResetTraceConfigurationMethodsCommand(this.axisIndex), CommandEventArgs.Empty);
        }

        /// <summary>
        /// The analog entry's parent holds a Reference child that names a trace variable Id. The
        /// first trace variable with that Id gets the new checked state. An Id that matches nothing
        /// lets the change through untouched.
        /// </summary>
        private void OnAnalogMeasurementCheckedValueChanging(object sender, VariableChangingEventArgs e)
        {
            int id = e.Variable.Parent["Reference"].Value.IntValue;

            foreach (CMAXVarsT.ITraceVariableT traceVariable in Params.CMAX.Axis[axisIndex].TraceConfiguration.TraceVariableList)
            {
                if (traceVariable.Id.Value == id)
                {
                    // This write raises the trace variable's ValueChanging handler, which may
                    // cancel when the count limits are reached. If the value then differs from the
                    // requested state, the analog change is cancelled too.
                    traceVariable.IsChecked.Value = e.NewValue.BoolValue;
                    if (traceVariable.IsChecked.Value != e.NewValue.BoolValue)
                        e.Cancel = true;

                    break;
                }
            }
        }

        /// <summary>
        /// Checking a digital entry forwards the state the way the analog handler does. Unchecking
        /// clears the trace variable only when no other checked digital entry references the same
        /// Id. If that clear is refused, the digital change is cancelled.
        /// </summary>
        private void OnDigitalMeasurementCheckedValueChanging(object sender, VariableChangingEventArgs e)
        {
            int id = e.Variable.Parent["Reference"].Value.IntValue;

            foreach (CMAXVarsT.ITraceVariableT traceVariable in Params.CMAX.Axis[axisIndex].TraceConfiguration.TraceVariableList)
            {
                if (traceVariable.Id.Value == id)
                {
                    if (e.NewValue.BoolValue)
                    {
                        traceVariable.IsChecked.Value = e.NewValue.BoolValue;
                        if (traceVariable.IsChecked.Value != e.NewValue.BoolValue)
                            e.Cancel = true;
                    }
                    else
                    {
                        // Several digital entries can reference one trace variable, so unchecking
                        // one of them can leave it checked.
                        if (!UncheckTraceVariable(traceVariable, id, e.Variable))
                            e.Cancel = true;
                    }

                    break;
                }
            }
        }

        /// <summary>
        /// Returns true when the trace variable may stay as it is or was cleared successfully. It
        /// returns false when it had to be cleared and the clear did not hold. Example: two checked
        /// entries reference Id 7. Unchecking one keeps trace variable 7 checked and returns true,
        /// and unchecking the last then clears it.
        /// </summary>
        private bool UncheckTraceVariable(CMAXVarsT.ITraceVariableT traceVariable, int id, Variable measurementVariable)
        {
            bool found = false;
            foreach (CMAXVarsT.IDigitalMeasurementParameterT digitalMeasurementParameter in Params.CMAX.Axis[axisIndex].TraceConfiguration.DigitalMeasurementList)
            {
                // The entry being unchecked is skipped by comparing with the changing variable's
                // parent, since its own IsChecked still shows the old state.
                if (digitalMeasurementParameter.Reference.Value == id && digitalMeasurementParameter != measurementVariable.Parent)
                    found |= digitalMeasurementParameter.IsChecked.Value;
            }

            if (!found)
            {
                traceVariable.IsChecked.Value = false;
                // Reached only when nothing else is checked, so this compares with false. It is
                // true only if the trace variable's own handler let the clear through.
                return traceVariable.IsChecked.Value == found;
            }

            return true;
        }

        /// <summary>
        /// Counts the trace variables checked before this change. Checking one more is refused when
        /// the count already equals MaxTraceVariableCount. Unchecking the last one is refused when
        /// MaxTraceVersion is below 4. This also runs when the analog and digital handlers set a
        /// trace variable, so those paths obey the same limits.
        /// </summary>
        private void OnTraceVariableCheckedValueChanging(object sender, VariableChangingEventArgs e)
        {
            int counter = 0;
            foreach (CMAXVarsT.ITraceVariableT traceVariable in Params.CMAX.Axis[axisIndex].TraceConfiguration.TraceVariableList)
            {
                if (traceVariable.IsChecked.Value)
                    counter++;
            }

            int maxTraceVariableCount = Params.CMAX.Axis[axisIndex].TraceConfiguration.MaxTraceVariableCount.Value;

            if (e.NewValue.BoolValue)
            {
                // Example: with a maximum of 4 and four variables checked, checking a fifth shows
                // the message and cancels.
                if (counter == maxTraceVariableCount)
                {
                    ServiceProvider.SendCommand("ShowMessageBoxCommand",
                        new MessageBoxCommandEventArgs(Translations.MessageBoxExceedMaxMeasurementCount.ID,
                                                        Translations.MessageBoxExceedMaxMeasurementCountTitle.ID,
                                                        MessageBoxButtons.OK,
                                                        MessageBoxIcon.Hand));

                    e.Cancel = true;
                }
            }
            else
            {
                // STD precisionlooptrace is needed - no empty graph => keep 1 trace var
                if (counter - 1 == 0 &&
                    Params.Runtime.DeviceSupports.MaxTraceVersion.Value < 4)
                {
                    // Reached when exactly one variable is checked and it is the one being
                    // cleared.
                    ServiceProvider.SendCommand("ShowMessageBoxCommand",
                        new MessageBoxCommandEventArgs(Translations.MessageBoxMinMeasurementCount.ID,
                                                        Translations.MessageBoxExceedMaxMeasurementCountTitle.ID,
                                                        MessageBoxButtons.OK,
                                                        MessageBoxIcon.Hand));

                    e.Cancel = true;
                }
            }
        }
        #endregion

        #region Monitoring

        /// <summary>
        /// Delay values 0 to 6 each select a fixed pair for the pressure-rise time and the
        /// minimum-pressure time; for example, 3 sets 5 and 20. Any other delay value leaves both
        /// times as they were.
        /// </summary>
        private void E50Delay_ValueChanged(object sender, EventArgs e)
        {
            switch (Params.CMAX.Axis[axisIndex].OptionsData.Diagnosis.Messages.E50.Delay.Value)
            {
                case 0:
                    Params.CMAX.Axis[axisIndex].OptionsData.Diagnosis.Messages.E50.MaxTimeForPressureRise.Value = 0.1;
                    Params.CMAX.Axis[axisIndex].OptionsData.Diagnosis.Messages.E50.MaxTimeForMinimumPressure.Value = 1;
                    break;
                case 1:
                    Params.CMAX.Axis[axisIndex].OptionsData.Diagnosis.Messages.E50.MaxTimeForPressureRise.Value = 0.5;
                    Params.CMAX.Axis[axisIndex].OptionsData.Diagnosis.Messages.E50.MaxTimeForMinimumPressure.Value = 2;
                    break;
                case 2:
                    Params.CMAX.Axis[axisIndex].OptionsData.Diagnosis.Messages.E50.MaxTimeForPressureRise.Value = 1;
                    Params.CMAX.Axis[axisIndex].OptionsData.Diagnosis.Messages.E50.MaxTimeForMinimumPressure.Value = 5;
                    break;
                case 3:
                    Params.CMAX.Axis[axisIndex].OptionsData.Diagnosis.Messages.E50.MaxTimeForPressureRise.Value = 5;
                    Params.CMAX.Axis[axisIndex].OptionsData.Diagnosis.Messages.E50.MaxTimeForMinimumPressure.Value = 20;
                    break;
                case 4:
                    Params.CMAX.Axis[axisIndex].OptionsData.Diagnosis.Messages.E50.MaxTimeForPressureRise.Value = 10;
                    Params.CMAX.Axis[axisIndex].OptionsData.Diagnosis.Messages.E50.MaxTimeForMinimumPressure.Value = 40;
                    break;
                case 5:
                    Params.CMAX.Axis[axisIndex].OptionsData.Diagnosis.Messages.E50.MaxTimeForPressureRise.Value = 20;
                    Params.CMAX.Axis[axisIndex].OptionsData.Diagnosis.Messages.E50.MaxTimeForMinimumPressure.Value = 100;
                    break;
                case 6:
                    Params.CMAX.Axis[axisIndex].OptionsData.Diagnosis.Messages.E50.MaxTimeForPressureRise.Value = 30;
                    Params.CMAX.Axis[axisIndex].OptionsData.Diagnosis.Messages.E50.MaxTimeForMinimumPressure.Value = 300;
                    break;
            }
        }

        /// <summary>
        /// Keeps the position and force nominal selectors in step around TwoForcePosition. When
        /// either takes it, the other takes it too, and the secondary nominal value, secondary
        /// actual value and primary actual force are set to the values shown. When either leaves
        /// it, the other returns to Force or Position. Writes to the partner selector run this
        /// handler again with that selector as sender.
        /// </summary>
        private void PrimaryNominalValueChanged(object sender, EventArgs e)
        {
            CMAXVarsT.TypeOptionsDataT.IIODataT ioData = Params.CMAX.Axis[this.axisIndex].OptionsData.IOData;

            if (sender == ioData.PrimaryNominalValuePosition)
            {
                // The handler expects VariableChangedEventArgs to read the previous value; the
                // direct cast throws InvalidCastException for any other argument type.
                CMAXVarsT.PrimaryNominalValuePositionEnum oldValue = (CMAXVarsT.PrimaryNominalValuePositionEnum)((VariableChangedEventArgs)e).OldValue.IntValue;
                if (ioData.PrimaryNominalValuePosition.Value == CMAXVarsT.PrimaryNominalValuePositionEnum.TwoForcePosition)
                {
                    ioData.PrimaryNominalValueForce.Value = CMAXVarsT.PrimaryNominalValueForceEnum.TwoForcePosition;
                    ioData.SecondaryNominalValuePosition.Value = CMAXVarsT.SecondaryNominalValuePositionEnum.Velocity;
                    ioData.SecondaryActualValuePosition.Value = CMAXVarsT.SecondaryActualValueEnum.FaultNumber;
                    // This write reaches PrimaryActualValueChanged, which copies NewForcePosition
                    // to the position actual value as well.
                    ioData.PrimaryActualValueForce.Value = CMAXVarsT.PrimaryActualValueEnum.NewForcePosition;
                }
                else if (oldValue == CMAXVarsT.PrimaryNominalValuePositionEnum.TwoForcePosition)
                {
                    // Only a selector leaving TwoForcePosition resets the partner. Other changes
                    // between plain values leave the force selector as it is.
                    ioData.PrimaryNominalValueForce.Value = CMAXVarsT.PrimaryNominalValueForceEnum.Force;
                }
            }
            else if (sender == ioData.PrimaryNominalValueForce)
            {
                // Same precondition on the event arguments as the position branch.
                CMAXVarsT.PrimaryNominalValueForceEnum oldValue = (CMAXVarsT.PrimaryNominalValueForceEnum)((VariableChangedEventArgs)e).OldValue.IntValue;
                if (ioData.PrimaryNominalValueForce.Value == CMAXVarsT.PrimaryNominalValueForceEnum.TwoForcePosition)
                {
                    ioData.PrimaryNominalValuePosition.Value = CMAXVarsT.PrimaryNominalValuePositionEnum.TwoForcePosition;
                    ioData.SecondaryNominalValuePosition.Value = CMAXVarsT.SecondaryNominalValuePositionEnum.Velocity;
                    ioData.SecondaryActualValuePosition.Value = CMAXVarsT.SecondaryActualValueEnum.FaultNumber;
                    ioData.PrimaryActualValueForce.Value = CMAXVarsT.PrimaryActualValueEnum.NewForcePosition;
                }
                else if (oldValue == CMAXVarsT.PrimaryNominalValueForceEnum.TwoForcePosition)
                {
                    // The position selector goes back to Position when force leaves
                    // TwoForcePosition, matching how the force selector returns to Force in the
                    // mirrored case.
                    ioData.PrimaryNominalValuePosition.Value = CMAXVarsT.PrimaryNominalValuePositionEnum.Position;
                }
            }
        }

        /// <summary>
        /// Keeps the position and force actual values in step for the two combined choices,
        /// OldForcePosition and NewForcePosition. Choosing either on one side copies it to the
        /// other. Leaving them on one side sets the other back to Position. Each partner write runs
        /// this handler again with the partner as sender.
        /// </summary>
        private void PrimaryActualValueChanged(object sender, EventArgs e)
        {
            // The previous value is read before the sender is checked, so both branches need
            // VariableChangedEventArgs.
            CMAXVarsT.PrimaryActualValueEnum oldValue = (CMAXVarsT.PrimaryActualValueEnum)((VariableChangedEventArgs)e).OldValue.IntValue;
            CMAXVarsT.TypeOptionsDataT.IIODataT ioData = Params.CMAX.Axis[this.axisIndex].OptionsData.IOData;

            if (sender == ioData.PrimaryActualValuePosition)
            {
                if (ioData.PrimaryActualValuePosition.Value == CMAXVarsT.PrimaryActualValueEnum.OldForcePosition ||
                    ioData.PrimaryActualValuePosition.Value == CMAXVarsT.PrimaryActualValueEnum.NewForcePosition)
                {
                    // Example: position set to OldForcePosition makes force OldForcePosition. A
                    // later change of position to Position then sets force back to Position
                    // through the branch below.
                    ioData.PrimaryActualValueForce.Value = ioData.PrimaryActualValuePosition.Value;
                }
                else if (oldValue == CMAXVarsT.PrimaryActualValueEnum.OldForcePosition ||
                         oldValue == CMAXVarsT.PrimaryActualValueEnum.NewForcePosition)
                {
                    // Reached only when position leaves a combined choice, so a change between
                    // plain values leaves force alone.
                    ioData.PrimaryActualValueForce.Value = CMAXVarsT.PrimaryActualValueEnum.Position;
                }
            }
            else if (sender == ioData.PrimaryActualValueForce)
            {
                if (ioData.PrimaryActualValueForce.Value == CMAXVarsT.PrimaryActualValueEnum.OldForcePosition ||
                    ioData.PrimaryActualValueForce.Value == CMAXVarsT.PrimaryActualValueEnum.NewForcePosition)
                {
                    ioData.PrimaryActualValuePosition.Value = ioData.PrimaryActualValueForce.Value;
                }
                else if (oldValue == CMAXVarsT.PrimaryActualValueEnum.OldForcePosition ||
                         oldValue == CMAXVarsT.PrimaryActualValueEnum.NewForcePosition)
                {
                    ioData.PrimaryActualValuePosition.Value = CMAXVarsT.PrimaryActualValueEnum.Position;
                }
            }
        }

        #endregion

        #endregion

        private enum VariableType
        {
            Acceleration,
            Pressure,
            Position,
            Velocity,
            Force,
            Length,
            ForceRamp,
            Diameter,
            Time,
            FittingPosition,
            Mass
        }
       
        /// <summary>
        /// Removes every handler the constructor attached, in the same groups. After this the
        /// shared parameter tree no longer calls into or references this instance. Any handler
        /// added to the constructor or to a Register method needs its matching removal here.
        /// </summary>
        public void Dispose()
        {
            UnregisterSystemOfMeasurementEventHandler();
            UnregisterConfigurationEventHandler();
            UnregisterMeasureDataEventHandler();
            UnregisterTraceConfigurationEventHandler();

            Params.CMAX.Axis[axisIndex].OptionsData.Diagnosis.Messages.E50.Delay.ValueChanged -= E50Delay_ValueChanged;

            Params.CMAX.Axis[axisIndex].OptionsData.IOData.PrimaryNominalValuePosition.ValueChanged -= PrimaryNominalValueChanged;
            Params.CMAX.Axis[axisIndex].OptionsData.IOData.PrimaryNominalValueForce.ValueChanged -= PrimaryNominalValueChanged;

            Params.CMAX.Axis[axisIndex].OptionsData.IOData.PrimaryActualValuePosition.ValueChanged -= PrimaryActualValueChanged;
            Params.CMAX.Axis[axisIndex].OptionsData.IOData.PrimaryActualValueForce.ValueChanged -= PrimaryActualValueChanged;
        }
    }
}
