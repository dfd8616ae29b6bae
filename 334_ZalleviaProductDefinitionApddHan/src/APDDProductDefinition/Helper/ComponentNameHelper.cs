/*
 * Removes or fills the "%d" placeholder in names. ClearComponentName drops it together with one
 * preceding space, and GetPreparedChannelName inserts the instance id, so "Channel %d" with 3
 * gives "Channel 3". A null name stays null.
 */
using System;

namespace Zallevia.ProductDefinition.ApddHandling.APDDProductDefinition.Helper
{
    internal static class ComponentNameHelper
    {
        public static string ClearComponentName(string componentName)
        {
            return componentName?.Replace(" %d", "").Replace("%d", "");
        }

        public static string GetPreparedChannelName(string channelName, ushort channelInstanceId)
        {
            return channelName?.Replace(" %d", $" {channelInstanceId}").Replace("%d", $"{channelInstanceId}").Replace(" %d ", $" {channelInstanceId} ");
        }
    }
}
