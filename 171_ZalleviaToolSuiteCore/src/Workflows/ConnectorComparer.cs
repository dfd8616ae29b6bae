/*
 * Treats two connectors as equal when their role, their connection type and the Inverted bit of
 * their attributes match, ignoring all other attribute bits, for both IConnector and
 * ConnectorData. Both interfaces are implemented explicitly, so the comparer must be used through
 * an interface reference such as the shared Default instance, for example when passed to a
 * dictionary or to Distinct.
 */
using System.Collections.Generic;
using Zallevia.ComponentData.Contract;

namespace Zallevia.ToolSuite.Core.Workflows
{
    public class ConnectorComparer : IEqualityComparer<IConnector>, IEqualityComparer<ConnectorData>
    {
        public static readonly ConnectorComparer Default = new ConnectorComparer();

        bool IEqualityComparer<IConnector>.Equals(IConnector x, IConnector y)
        {
            if (ReferenceEquals(x, y)) return true;
            if (x == null) return false;
            if (y == null) return false;

            return x.Role == y.Role &&
                   x.ConnectionType.Equals(y.ConnectionType) &&
                   (x.Attributes & ConnectorAttributes.Inverted) == (y.Attributes & ConnectorAttributes.Inverted);
        }

        bool IEqualityComparer<ConnectorData>.Equals(ConnectorData x, ConnectorData y)
        {
            if (ReferenceEquals(x, y)) return true;
            if (x == null) return false;
            if (y == null) return false;

            return x.Role == y.Role &&
                   x.ConnectionType.Equals(y.ConnectionType) &&
                   (x.Attributes & ConnectorAttributes.Inverted) == (y.Attributes & ConnectorAttributes.Inverted);
        }

        int IEqualityComparer<IConnector>.GetHashCode(IConnector obj)
        {
            unchecked
            {
                // The hash uses the same three fields as Equals, so equal connectors always hash
                // alike; unchecked lets the multiplication by 397 wrap instead of throwing, and a
                // null obj fails on the member access.
                return ((int) obj.Role*397) ^ obj.ConnectionType.GetHashCode() ^
                       ((int) obj.Attributes & (int) ConnectorAttributes.Inverted);
            }
        }

        int IEqualityComparer<ConnectorData>.GetHashCode(ConnectorData obj)
        {
            unchecked
            {
                return ((int)obj.Role * 397) ^ obj.ConnectionType.GetHashCode() ^
                       ((int)obj.Attributes & (int)ConnectorAttributes.Inverted);
            }
        }
    }
}
