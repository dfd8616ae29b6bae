// Stand-in for TraceInfoViewer.Interface: the interfaces between the CMAX plug-in and the trace info viewer (a separate
// program the plug-in loads by path when it is there): the members the plug-in calls and implements.
using System;

namespace TraceInfoViewer.Interface
{
    /// <summary>The recording data of a trace the viewer shows beside the trace file.</summary>
    public interface ITraceData
    {
        double RecordingRate { get; }
        DateTime RecordingDate { get; }
        byte CylinderType { get; }
        byte SensorType { get; }
        byte ValveType { get; }
        byte MeasurementSystem { get; }
        uint CylinderDiameter { get; }
        uint CylinderLength { get; }
        uint CylinderPistonRodDiameter { get; }
        uint SensorLength { get; }
        byte OptionThroughPistonRod { get; }
        byte OptionInstalledClampingUnit { get; }
        byte OptionDoubleAxis { get; }
        uint FirmwareVersionRaw { get; }
        double XMin { get; }
    }

    /// <summary>Starts and closes the viewer.</summary>
    public interface IApplicationStarter
    {
        void Start(string traceFile, ITraceData traceData);

        void Close();
    }
}
