/*
 * Maps a numeric development status to a catalog item state in two steps: a cast to the
 * development state enum, then a switch giving Active, Inactive or null.
 */
using System;
using Zallevia.ComponentData.Contract;

namespace Zallevia.FunctionTool.APServices.ApddHandling.Catalog
{
    internal static class DeviceDevelopmentStateHelper
    {
        /// <summary>
        /// Released and deprecated devices are Active, alpha and beta ones Inactive. Any other
        /// value, undefined numbers included, gives null.
        /// </summary>
        public static CatalogItemState? CreateCatalogItemState(ApDeviceDevelopmentState developmentState)
        {
            switch (developmentState)
            {
                case ApDeviceDevelopmentState.TechnicalRelease:
                case ApDeviceDevelopmentState.SalesRelease:
                case ApDeviceDevelopmentState.Deprecated:
                    return CatalogItemState.Active;
                case ApDeviceDevelopmentState.Alpha:
                case ApDeviceDevelopmentState.Beta:
                    return CatalogItemState.Inactive;
                default:
                    return null;
            }
        }

        public static ApDeviceDevelopmentState CreateDeviceDevelopmentState(ushort developmentStatus)
        {
            if (!Enum.IsDefined(typeof(ApDeviceDevelopmentState), developmentStatus))
            {
                DebugHelper.IfDebugAndNotBuildServerOrUnitTest(() =>
                {
                    // This breakpoint have to be set like this (breakpoint + log):
                    // Set breakpoint here
                    // continue
                    // debugger stops at breakpoint
                    // Write on console this "developmentStatus" AND THEN press CONTINUE
                    return;
                });
            }

            // An undefined number is not rejected. It is cast as is and later maps to null in
            // CreateCatalogItemState.
            return (ApDeviceDevelopmentState) developmentStatus;
        }
    }
}
