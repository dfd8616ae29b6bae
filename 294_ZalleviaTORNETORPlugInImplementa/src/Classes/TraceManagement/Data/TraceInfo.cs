/*
 * Pairs a trace file name with its loaded TraceData. The name can be changed later, but the data
 * can only be set in the constructor.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.TraceManagement.Data
{
    class TraceInfo
    {
        public TraceInfo(string fileName, TraceData traceData)
        {
            TraceFile = fileName;
            TraceData = traceData;
        }

        public string TraceFile { get; set; }
        public TraceData TraceData { get; private set; }
    }
}
