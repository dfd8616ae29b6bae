/*
 * Mutable description of one traced parameter: its value type, address string, name, unit and
 * decimal point shift.
 */
using System;

namespace Zallevia.Plugin.IOLink.Interfaces.Messenger
{
    public class TraceParameter
    {
        public Type Type { get; set; }

        public string ParameterAddress { get; set; }

        public string Name { get; set; }

        public string Unit { get; set; }

        public int DecimalPointShift { get; set; }
    }
}
