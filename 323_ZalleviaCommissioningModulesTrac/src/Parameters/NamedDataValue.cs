/*
 * Extends DataValue with an alias name for the value and passes all other data unchanged to the
 * base, so display text and comparison behave as in DataValue.
 */
using System;
using Zallevia.Commissioning.Modules.Trace.Interfaces;

namespace Zallevia.Commissioning.Modules.Trace.Parameters
{
    public class NamedDataValue : DataValue
    {

        public NamedDataValue(string valueAliasName, object value, Type valueType, int decimalPointShift, string channelChannelName, string unit) : base(value, valueType, decimalPointShift, channelChannelName, unit)
        {
            ValueAliasName = valueAliasName;
        }


        public string ValueAliasName { get; }
    }
}
