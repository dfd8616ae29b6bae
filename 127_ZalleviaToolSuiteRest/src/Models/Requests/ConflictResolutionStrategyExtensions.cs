/*
 * Maps a ConflictResolutionStrategy onto the device layer's ConflictResolution, one to one for the
 * two known values.
 */
using Zallevia.Connection.Contract.DeviceConnection;
using System;

namespace Zallevia.ToolSuite.Rest.Models.Requests
{
    public static class ConflictResolutionStrategyExtensions
    {
        public static ConflictResolution ToDeviceConflictResolution(this ConflictResolutionStrategy conflictResolutionStrategy)
        {
            switch (conflictResolutionStrategy)
            {
                case ConflictResolutionStrategy.WriteToDevice:
                    return ConflictResolution.WriteToDevice;
                case ConflictResolutionStrategy.ReadFromDevice:
                    return ConflictResolution.ReadFromDevice;
                // Any other value, including an undefined integer cast to the enum, throws instead
                // of falling back to a default.
                default:
                    throw new InvalidOperationException("The given ConflictResolutionStrategy cannot be mapped.");
            }
        }
    }
}
