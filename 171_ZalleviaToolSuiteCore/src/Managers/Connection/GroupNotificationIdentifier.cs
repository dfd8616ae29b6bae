/*
 * Group notifications are recognised by a shared identifier prefix, which DuplicateAddress
 * carries. Both checks return false for a null or empty identifier.
 */
using Zallevia.Connection.Contract.Device;

namespace Zallevia.ToolSuite.Core.Managers.Connection
{
	public static class GroupNotificationIdentifier
	{
		private static string IdentifierPrefix = "@FAS-";
		public static string DuplicateAddress = $"{IdentifierPrefix}DuplicateAddress";

		public static bool IsGroupNotificationIdentifier(string identifier)
		{
			return !string.IsNullOrEmpty(identifier) && identifier.StartsWith(IdentifierPrefix);
		}

		public static bool IsGroupNotification(DeviceNotification notification)
		{
			return !string.IsNullOrEmpty(notification.Identifier) && notification.Identifier.StartsWith(IdentifierPrefix);
		}
	}
}
