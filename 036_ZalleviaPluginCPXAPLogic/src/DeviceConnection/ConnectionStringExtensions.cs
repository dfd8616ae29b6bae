/*
 * Compares two connection strings field by field: Value, Type and Name first, then Parameters in
 * order.
 */
using System;
using System.Linq;
using Zallevia.Connection.Contract.Device;

namespace Zallevia.Plugin.CPX_AP.Logic.DeviceConnection
{
    internal static class ConnectionStringExtensions
    {
        public static bool IsEqualTo(this ConnectionString left, ConnectionString right)
        {
            if (!Equals(left.Value, right.Value))
            {
                return false;
            }

            if (!Equals(left.Type, right.Type))
            {
                return false;
            }

            if (!Equals(left.Name, right.Name))
            {
                return false;
            }

            // Null parameters count as an empty array, so null equals empty. Order matters:
            // [(a,1),(b,2)] against [(b,2),(a,1)] gives false.
            var leftParameters = left.Parameters ?? new System.Collections.Generic.KeyValuePair<string, string>[0];
            var rightParameters = right.Parameters ?? new System.Collections.Generic.KeyValuePair<string, string>[0];

            return leftParameters.SequenceEqual(rightParameters);
        }
    }
}
