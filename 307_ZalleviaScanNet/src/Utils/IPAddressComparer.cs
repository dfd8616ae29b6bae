/*
 * Orders IPv4 addresses numerically for sorting: each address is packed into an integer from its
 * first four bytes, most significant first, and the two integers are compared.
 */
using System.Collections.Generic;
using System.Net;

namespace Zallevia.Scan.Net.Utils
{
	public class IPAddressComparer: IComparer<IPAddress>
	{
		/// <summary>
		/// A shared instance (the comparer keeps no state).
		/// </summary>
		public static IPAddressComparer Default { get; } = new IPAddressComparer();

		private ulong GetIPBackwards(IPAddress address)
		{
			byte[] bytes = address.GetAddressBytes();
			return ((ulong)bytes[0] << 24 |
			        (ulong)bytes[1] << 16 |
			        (ulong)bytes[2] << 8 |
			        (ulong)bytes[3]);
		}

		#region IComparer<IPAddress> Members

		public int Compare(IPAddress x, IPAddress y)
		{
			ulong ip1 = this.GetIPBackwards(x);
			ulong ip2 = this.GetIPBackwards(y);

            // Compare values
            if (ip1 == ip2)
            {
                return 0;
            }
            else if (ip1 < ip2)
            {
                return -1;
            }
            else
            {
                return 1;
            }
		}

		#endregion
	}
}
