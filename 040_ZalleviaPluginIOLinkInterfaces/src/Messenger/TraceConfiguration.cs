/*
 * Mutable description of what a trace should record: parameters, input and output process data,
 * and a mode.
 */
using System.Collections.Generic;
using System.Linq;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters.Parameter;
using Zallevia.Plugin.IOLink.Interfaces.ProcessData;

namespace Zallevia.Plugin.IOLink.Interfaces.Messenger
{
    public class TraceConfiguration
    {
        public List<IParameter> Parameters { get; set; }
        public List<IProcessDataItem> ProcessDataIn { get; set; }
        public List<IProcessDataItem> ProcessDataOut { get; set; }
        public TraceModeType Mode { get; set; }

        /// <summary>
        /// Returns true as soon as any of the three lists is non-null and non-empty, and Mode is
        /// never checked; for example, null Parameters with one ProcessDataIn item gives true,
        /// while all three null or empty gives false.
        /// </summary>
        public bool IsValid()
        {
            if (Parameters != null && Parameters.Any())
            {
                return true;
            }

            if (ProcessDataOut != null && ProcessDataOut.Any())
            {
                return true;
            }

            if (ProcessDataIn != null && ProcessDataIn.Any())
            {
                return true;
            }

            return false;
        }
    }
}
