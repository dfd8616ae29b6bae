/*
 * Holds trace results: a list of timestamps and, per address, the traced parameter with its
 * recorded data values.
 */
using System.Collections.Generic;
using Zallevia.Commissioning.Modules.Trace.Interfaces;
using Zallevia.ProductDefinition.Interfaces.Addresses;

namespace Zallevia.Plugin.IOLink.Interfaces.Messenger
{
    public class TraceData
    {
        public List<double> Timestamps { get; set; }
        public Dictionary<IAddress, TraceValues> TraceParameterValues { get; set; }
    }

    public class TraceValues
    {
        /// <summary>
        /// DataValues starts as an empty list and its property has no setter, so values are added
        /// to that one list rather than replaced.
        /// </summary>
        public TraceValues(TraceParameter traceParameter)
        {
            TraceParameter = traceParameter;
            DataValues = new List<IDataValue>();
        }

        public TraceParameter TraceParameter { get; }
        public List<IDataValue> DataValues { get; }
    }
}
