/*
 * Extension helpers for ConnectionString: a field-by-field equality check and a multi-line text
 * form for logging.
 */
using Zallevia.Connection.Contract.Device;
using System.Linq;
using System.Text;

namespace Zallevia.Plugin.IOLink.Logic.Helper
{
    internal static class ConnectionStringExtensions
    {
        public static bool IsEqualTo(this ConnectionString left, ConnectionString right)
        {
            // This is the static object.Equals, so two null values count as equal.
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

            // A null parameter list is treated as empty, so a null list and an empty list compare
            // equal.
            var leftParam = left.Parameters ?? new System.Collections.Generic.KeyValuePair<string, string>[0];
            var rightParam = right.Parameters ?? new System.Collections.Generic.KeyValuePair<string, string>[0];

            // SequenceEqual is order-sensitive: the same pairs in another order make the strings
            // unequal.
            return leftParam.SequenceEqual(rightParam);
        }

        public static string GetLogString(this ConnectionString cs)
        {
            var buf = new StringBuilder();
            buf.AppendLine("Name: " + cs.Name);
            buf.AppendLine("Type: " + cs.Type);
            buf.AppendLine(cs.Value);
            // Each parameter goes on its own line after the value line.
            if (cs.Parameters != null && cs.Parameters.Any())
            {
                foreach (var pair in cs.Parameters)
                {
                    buf.AppendLine("Parameter: " + pair.Key + ": " + pair.Value);
                }
            }

            return buf.ToString();
        }
    }
}
