/*
 * Builds the device-specific part of a parameter page tree as a list of top-level entries, some of
 * which hold child entries. Every entry comes from the inherited CreateParameterGroupTreeEntry,
 * given the logic object and a page key string. The fixed device pages come first, then at most
 * one fieldbus page chosen by the drive's field bus, then the I/O and encoder pages. Last comes an
 * axis string page that nests the motion pages plus the numbered cam switch and touch probe pages.
 * Entries are added in a fixed sequence, so the list order follows the code order.
 */
using System.Collections.Generic;

using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.Interfaces.Logic.DriveComponents;
using Zallevia.Tool.Drives.Interfaces.Logic.ExtendedProcessData;
using Zallevia.Tool.Drives.LogicBase.ParameterGroupDefinitions;


namespace Zallevia.Tool.CmmtAs.Logic.ParameterGroupDefinitions
{
    /// <summary>
    /// Factory for logic specific structure information
    /// </summary>
    public class CmmtAsParameterGroupTreeFactory : ParameterGroupTreeFactory
    {
        /// <inheritdoc />
        protected override IEnumerable<IParameterGroupTreeEntry> GetSpecificPages(ILogic logic)
        {
            var entries = new List<IParameterGroupTreeEntry>();

            var driveConfigurationEntry = CreateParameterGroupTreeEntry(logic, "DriveConfiguration");
            entries.Add(driveConfigurationEntry);

            var deviceSettingsEntry = CreateParameterGroupTreeEntry(logic, "DeviceSettings");
            entries.Add(deviceSettingsEntry);

            // A fieldbus page is added only when the drive components are electric. A field bus
            // value matched by none of the three cases also adds nothing, and the list goes
            // straight on to the I/O pages.
            if (logic.DriveComponents is IElectricDriveComponents electricDriveComponents)
            {
                switch (electricDriveComponents.GetFieldBus())
                {
                    case FieldBus.EtherCat:
                        var etherCatFieldbusEntry = CreateParameterGroupTreeEntry(logic, "EtherCatFieldbus");
                        entries.Add(etherCatFieldbusEntry);
                        break;
                    case FieldBus.Profinet:
                        var profinetFieldbusEntry = CreateParameterGroupTreeEntry(logic, "ProfiNetFieldbus");
                        entries.Add(profinetFieldbusEntry);
                        // The extended process data page is nested under the Profinet page only
                        // when the process channel configuration reports no error. A null
                        // configuration makes the comparison false, so the child is left out.
                        if (logic?.ProcessChannelConfiguration?.ProcessChannelConfigurationErrorType == ProcessChannelConfigurationErrorType.noError)
                        {
                            var profinetExtendedProcessDataEntry = CreateParameterGroupTreeEntry(logic, "ProfiNetExtendedProcessData");
                            profinetFieldbusEntry.AddChild(profinetExtendedProcessDataEntry);
                        }
                        break;
                    case FieldBus.EthernetIp:
                        var ethernetIpFieldbusEntry = CreateParameterGroupTreeEntry(logic, "EtherNetIpFieldbus");
                        entries.Add(ethernetIpFieldbusEntry);
                        // Same rule as for Profinet: the EtherNet/IP extended process data child
                        // appears only for an error-free, non-null process channel configuration.
                        if (logic?.ProcessChannelConfiguration?.ProcessChannelConfigurationErrorType == ProcessChannelConfigurationErrorType.noError)
                        {
                            var ethernetIpExtendetProcessDataEntry = CreateParameterGroupTreeEntry(logic, "EtherNetIpExtendedProcessData");
                            ethernetIpFieldbusEntry.AddChild(ethernetIpExtendetProcessDataEntry);
                        }
                        break;
                }
            }

            var digitalIo = CreateParameterGroupTreeEntry(logic, "DigitalIo");
            entries.Add(digitalIo);

            var analogueIo = CreateParameterGroupTreeEntry(logic, "AnalogueIo");
            entries.Add(analogueIo);

            var encoderInterface = CreateParameterGroupTreeEntry(logic, "EncoderInterface");
            entries.Add(encoderInterface);


            // AxisString is the last top-level entry in the list. Every entry created after it is
            // attached as a child or grandchild, never added to the returned list.
            var axisString = CreateParameterGroupTreeEntry(logic, "AxisString");
            entries.Add(axisString);

            var motor = CreateParameterGroupTreeEntry(logic, "Motor");
            axisString.AddChild(motor);

            var gearBox = CreateParameterGroupTreeEntry(logic, "Gearbox");
            axisString.AddChild(gearBox);

            var axis = CreateParameterGroupTreeEntry(logic, "Axis");
            axisString.AddChild(axis);

            var recordTable = CreateParameterGroupTreeEntry(logic, "RecordTable");
            axisString.AddChild(recordTable);

            var monitoringFunctions = CreateParameterGroupTreeEntry(logic, "MonitoringFunctions");
            axisString.AddChild(monitoringFunctions);

            var closedLoop = CreateParameterGroupTreeEntry(logic, "ClosedLoop");
            axisString.AddChild(closedLoop);

            var autoTuning = CreateParameterGroupTreeEntry(logic, "Autotuning");
            axisString.AddChild(autoTuning);

            var vibrationCompensation = CreateParameterGroupTreeEntry(logic, "VibrationCompensation");
            axisString.AddChild(vibrationCompensation);

            var feedForwardControl = CreateParameterGroupTreeEntry(logic, "FeedForwardControl");
            axisString.AddChild(feedForwardControl);

            var camController = CreateParameterGroupTreeEntry(logic, "CamController");
            axisString.AddChild(camController);

            // One cam switch child is added per cam table, keyed by appending its
            // ComponentIndexer, so indexer 2 gives "CamSwitch2". A null or empty CamTables leaves
            // the cam controller page without children. Duplicate indexers produce entries with
            // the same key.
            if (logic?.CamTables != null)
            {
                foreach (var camTable in logic.CamTables)
                {
                    var camSwitch = CreateParameterGroupTreeEntry(logic,
                                                                  "CamSwitch" + $"{camTable.ComponentIndexer}");
                    camController.AddChild(camSwitch);
                }
            }

            var touchProbeMain = CreateParameterGroupTreeEntry(logic, "TouchProbeMain");
            axisString.AddChild(touchProbeMain);

            // The indexer collection may be null, in which case the touch probe main page gets no
            // children. Otherwise each indexer yields a child such as "TouchProbe1" for indexer 1.
            var touchProbeComponentIndexers = logic?.GetTouchProbeComponentIndexers();

            if (touchProbeComponentIndexers != null)
            {
                foreach (var touchProbeComponentIndexer in touchProbeComponentIndexers)
                {
                    var touchProbe = CreateParameterGroupTreeEntry(logic,
                                                                     "TouchProbe" + $"{touchProbeComponentIndexer}");
                    touchProbeMain.AddChild(touchProbe);
                }
            }

            var masterSlave = CreateParameterGroupTreeEntry(logic, "MasterSlave");
            axisString.AddChild(masterSlave);

            var jogMode = CreateParameterGroupTreeEntry(logic, "JogMode");
            axisString.AddChild(jogMode);

            // The list holds DriveConfiguration, DeviceSettings, the optional fieldbus page,
            // DigitalIo, AnalogueIo, EncoderInterface and AxisString, in that order.
            return entries;
        }
    }
}
