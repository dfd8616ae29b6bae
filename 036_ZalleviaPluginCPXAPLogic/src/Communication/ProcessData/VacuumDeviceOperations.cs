namespace Zallevia.Plugin.CPX_AP.Logic.Communication.ProcessData
{
    using System;
    using System.Threading.Tasks;
    using Zallevia.Common.Contract.Log;
    using Zallevia.Plugin.CPX_AP.Interfaces.Communication.ProcessData;
    using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ChannelDefinition;

    /// <summary>
    /// Factory class for creating pre-configured vacuum device force data objects.
    /// Provides convenient methods for common vacuum operations like teaching, suction, and ejection.
    /// </summary>
    public static class VacuumDeviceOperations
    {
        // Channel IDs for CPX-AP-10 vacuum device
        public const int PressureChannelId = 0;  // Vacuum value (read-only)
        public const int StatusChannelId = 1;    // Status register (read-only)
        public const int QualityChannelId = 2;   // Vacuum quality (read-only)
        /// <summary>
        /// All commands in this class are built for the command channel. The other three channels
        /// are only read, and nothing here writes them.
        /// </summary>
        public const int CommandChannelId = 3;   // Command channel (read-write, primary control)
        private static readonly ILogAdapter Logger =
            LogInstances.Manager.GetLogger(nameof(VacuumDeviceOperations));
        /// <summary>
        /// Starts teaching mode for the vacuum device.
        /// </summary>
        /// <param name="device">The IO device.</param>
        /// <param name="channelDefinition">The channel definition for the device.</param>
        /// <param name="selectChannel">The ID of the channel to select.</param>
        /// <param name="teachInMode">The teach-in mode. 1 for point 2.</param>
        /// <param name="outOption">The out option. 1 for sign out switch point.</param>
        /// <param name="isSucking">Verwendung des Ausgangs Ansaugvorgang.</param>
        /// <param name="isEjecting">Verwendung des Ausgangs Unterdruck aufheben.</param>
        /// <param name="deviceName">Device name to show in logging.</param>
        /// <returns>True if force was successful, false otherwise.</returns>
        public static async Task<bool> StartTeach(IIODevice device, IChannelDefinition channelDefinition, int selectChannel, int teachInMode, int outOption, bool isSucking, bool isEjecting, string deviceName)
        {
            // The first write sends the teach selection with the keep-teach-mode bit at 0. Only if
            // that write succeeds is the same selection sent again with the bit at 1. Writing both
            // in one step would skip the start edge the device needs first.
            var forceSuccessful = await WriteForceAsync(cd => VacuumForceDataFactory.CreateVacuumTeachForceData(cd, false, selectChannel == 1, teachInMode == 1, outOption == 1, isSucking, isEjecting), device, channelDefinition, deviceName);

            // Only set keep teach mode bit to 1 after teaching was started
            return forceSuccessful && await WriteForceAsync(cd => VacuumForceDataFactory.CreateVacuumTeachForceData(cd, true, selectChannel == 1, teachInMode == 1, outOption == 1, isSucking, isEjecting), device, channelDefinition, deviceName);
        }

        /// <summary>
        /// Stops teaching mode for the vacuum device.
        /// Sets both keep teach mode and start/stop teach bits to 0.
        /// Command channel (ID 3) remains with the status of selected vacuum channel.
        /// </summary>
        /// <param name="device">The IO device.</param>
        /// <param name="channelDefinition">The channel definition for the device.</param>
        /// <param name="isSucking">Verwendung des Ausgangs Ansaugvorgang.</param>
        /// <param name="isEjecting">Verwendung des Ausgangs Unterdruck aufheben.</param>
        /// <param name="deviceName">Device name to show in logging.</param>
        /// <returns>True if both stop operations were successful, false otherwise.</returns>
        public static async Task<bool> StopTeach(IIODevice device, IChannelDefinition channelDefinition, bool isSucking,
            bool isEjecting, string deviceName)
        {
            // Stop all teaching operations (start/stop, keep mode) and reset to default configuration
            var setTeachToZeroResult = await WriteForceAsync(
                cd => VacuumForceDataFactory.CreateVacuumStopTeachForceData(cd, isSucking, isEjecting), device, channelDefinition, deviceName);

            // Reset to default command configuration (status of selected channel, no sucking/ejecting)
            var resetCommandResult = setTeachToZeroResult && await WriteForceAsync(
                cd => VacuumForceDataFactory.CreateVacuumResetAfterTeachForceData(cd, isSucking, isEjecting), device, channelDefinition, deviceName);

            // Return success only if both operations succeeded
            return setTeachToZeroResult && resetCommandResult;
        }

        /// <summary>
        /// Resets the vacuum device taught values to default.
        /// Sets command channel bit 1 to 1 to enable resetting the values to the default.
        /// Sets command channel bit 0 to 1 to keep teach mode enabled.
        /// </summary>
        /// <param name="device">The IO device.</param>
        /// <param name="channelDefinition">The channel definition for the device.</param>
        /// <param name="isSucking">Verwendung des Ausgangs Ansaugvorgang.</param>
        /// <param name="isEjecting">Verwendung des Ausgangs Unterdruck aufheben.</param>
        /// <param name="deviceName">Device name to show in logging.</param>
        /// <returns>True if the operation was successful, false otherwise.</returns>
        public static async Task<bool> ResetTeach(IIODevice device, IChannelDefinition channelDefinition, bool isSucking,
            bool isEjecting, string deviceName)
        {
            // This is a single write. Whether the keep-teach bit stays set depends on the force
            // data the factory builds, not on any check in this method.
            return await WriteForceAsync(
                cd => VacuumForceDataFactory.CreateVacuumResetTeachForceData(cd, isSucking, isEjecting), device, channelDefinition, deviceName);
        }

        /// <summary>
        /// Starts vacuum suction mode.
        /// </summary>
        /// <param name="device">The IO device.</param>
        /// <param name="channelDefinition">The channel definition for the device.</param>
        /// <param name="isSucking">Verwendung des Ausgangs Ansaugvorgang.</param>
        /// <param name="isEjecting">Verwendung des Ausgangs Unterdruck aufheben.</param>
        /// <param name="deviceName">Device name to show in logging.</param>
        /// <returns>True if the operation was successful, false otherwise.</returns>
        public static async Task<bool> StartSuction(IIODevice device, IChannelDefinition channelDefinition, bool isSucking,
            bool isEjecting, string deviceName)
        {
            // Only isEjecting goes to the factory, so the ejection output keeps its current state
            // while suction starts. The isSucking argument is not used here, because this call
            // decides the suction output itself.
            return await WriteForceAsync(cd => VacuumForceDataFactory.CreateVacuumStartSuctionForceData(cd, isEjecting), device, channelDefinition, deviceName);
        }

        /// <summary>
        /// Stops vacuum suction mode.
        /// </summary>
        /// <param name="device">The IO device.</param>
        /// <param name="channelDefinition">The channel definition for the device.</param>
        /// <param name="isSucking">Verwendung des Ausgangs Ansaugvorgang.</param>
        /// <param name="isEjecting">Verwendung des Ausgangs Unterdruck aufheben.</param>
        /// <param name="deviceName">Device name to show in logging.</param>
        /// <returns>True if the operation was successful, false otherwise.</returns>
        public static async Task<bool> StopSuction(IIODevice device, IChannelDefinition channelDefinition, bool isSucking,
            bool isEjecting, string deviceName)
        {
            // Only isEjecting goes to the factory, so stopping suction keeps the ejection output
            // as the caller reports it. The isSucking argument is not used.
            return await WriteForceAsync(cd => VacuumForceDataFactory.CreateVacuumStopSuctionForceData(cd, isEjecting), device, channelDefinition, deviceName);
        }

        /// <summary>
        /// Starts vacuum ejection mode.
        /// </summary>
        /// <param name="device">The IO device.</param>
        /// <param name="channelDefinition">The channel definition for the device.</param>
        /// <param name="isSucking">Verwendung des Ausgangs Ansaugvorgang.</param>
        /// <param name="isEjecting">Verwendung des Ausgangs Unterdruck aufheben.</param>
        /// <param name="deviceName">Device name to show in logging.</param>
        /// <returns>True if the operation was successful, false otherwise.</returns>
        public static async Task<bool> StartEjection(IIODevice device, IChannelDefinition channelDefinition,
            bool isSucking, bool isEjecting, string deviceName)
        {
            // Only isSucking goes to the factory, so starting ejection keeps the suction output as
            // the caller reports it. The isEjecting argument is not used, because this call
            // decides the ejection output itself.
            return await WriteForceAsync(cd => VacuumForceDataFactory.CreateVacuumStartEjectionForceData(cd, isSucking), device, channelDefinition, deviceName);
        }

        /// <summary>
        /// Stops vacuum ejection mode.
        /// </summary>
        /// <param name="device">The IO device.</param>
        /// <param name="channelDefinition">The channel definition for the device.</param>
        /// <param name="isSucking">Verwendung des Ausgangs Ansaugvorgang.</param>
        /// <param name="isEjecting">Verwendung des Ausgangs Unterdruck aufheben.</param>
        /// <param name="deviceName">Device name to show in logging.</param>
        /// <returns>True if the operation was successful, false otherwise.</returns>
        public static async Task<bool> StopEjection(IIODevice device, IChannelDefinition channelDefinition, bool isSucking,
            bool isEjecting, string deviceName)
        {
            // Only isSucking goes to the factory, so stopping ejection keeps the suction output as
            // the caller reports it. The isEjecting argument is not used.
            return await WriteForceAsync(cd => VacuumForceDataFactory.CreateVacuumStopEjectionForceData(cd, isSucking), device, channelDefinition, deviceName);
        }

        /// <summary>
        /// Performs teach-in for reference value 1 (vacuum wait time).
        /// </summary>
        /// <param name="device">The IO device.</param>
        /// <param name="channelDefinition">The channel definition for the device.</param>
        /// <param name="isSucking">Verwendung des Ausgangs Ansaugvorgang.</param>
        /// <param name="isEjecting">Verwendung des Ausgangs Unterdruck aufheben.</param>
        /// <param name="deviceName">Device name to show in logging.</param>
        /// <returns>True if the operation was successful, false otherwise.</returns>
        public static async Task<bool> TeachPoint1(IIODevice device, IChannelDefinition channelDefinition, bool isSucking,
            bool isEjecting, string deviceName)
        {
            // Teaching point 1 is one force write with the current output states. This method does
            // not check that teach mode was started first.
            return await WriteForceAsync(cd => VacuumForceDataFactory.CreateTeachPoint1ForceData(cd, isSucking, isEjecting), device, channelDefinition, deviceName);
        }

        /// <summary>
        /// Performs teach-in for reference value 2 (valve off delay).
        /// </summary>
        /// <param name="device">The IO device.</param>
        /// <param name="channelDefinition">The channel definition for the device.</param>
        /// <param name="isSucking">Verwendung des Ausgangs Ansaugvorgang.</param>
        /// <param name="isEjecting">Verwendung des Ausgangs Unterdruck aufheben.</param>
        /// <param name="deviceName">Device name to show in logging.</param>
        /// <returns>True if the operation was successful, false otherwise.</returns>
        public static async Task<bool> TeachPoint2(IIODevice device, IChannelDefinition channelDefinition, bool isSucking,
            bool isEjecting, string deviceName)
        {
            // Teaching point 2 is one force write with the current output states. This method does
            // not check that teach mode was started first.
            return await WriteForceAsync(cd => VacuumForceDataFactory.CreateTeachPoint2ForceData(cd, isSucking, isEjecting), device, channelDefinition, deviceName);
        }

        /// <summary>
        /// Resets teach point 1 to default value.
        /// </summary>
        /// <param name="device">The IO device.</param>
        /// <param name="channelDefinition">The channel definition for the device.</param>
        /// <param name="isSucking">Verwendung des Ausgangs Ansaugvorgang.</param>
        /// <param name="isEjecting">Verwendung des Ausgangs Unterdruck aufheben.</param>
        /// <param name="deviceName">Device name to show in logging.</param>
        /// <returns>True if the operation was successful, false otherwise.</returns>
        public static async Task<bool> ResetTeachPoint1(IIODevice device, IChannelDefinition channelDefinition,
            bool isSucking, bool isEjecting, string deviceName)
        {
            // Passing the current suction and ejection states lets the reset write keep those
            // outputs as they are.
            return await WriteForceAsync(cd => VacuumForceDataFactory.CreateTeachPoint1ResetForceData(cd, isSucking, isEjecting), device, channelDefinition, deviceName);
        }

        /// <summary>
        /// Resets teach point 2 to default value.
        /// </summary>
        /// <param name="device">The IO device.</param>
        /// <param name="channelDefinition">The channel definition for the device.</param>
        /// <param name="isSucking">Verwendung des Ausgangs Ansaugvorgang.</param>
        /// <param name="isEjecting">Verwendung des Ausgangs Unterdruck aufheben.</param>
        /// <param name="deviceName">Device name to show in logging.</param>
        /// <returns>True if the operation was successful, false otherwise.</returns>
        public static async Task<bool> ResetTeachPoint2(IIODevice device, IChannelDefinition channelDefinition,
            bool isSucking, bool isEjecting, string deviceName)
        {
            // Passing the current suction and ejection states lets the reset write keep those
            // outputs as they are.
            return await WriteForceAsync(cd => VacuumForceDataFactory.CreateTeachPoint2ResetForceData(cd, isSucking, isEjecting), device, channelDefinition, deviceName);
        }

        /// <summary>
        /// Saves taught values permanently.
        /// </summary>
        /// <param name="device">The IO device.</param>
        /// <param name="channelDefinition">The channel definition for the device.</param>
        /// <param name="isSucking">Verwendung des Ausgangs Ansaugvorgang.</param>
        /// <param name="isEjecting">Verwendung des Ausgangs Unterdruck aufheben.</param>
        /// <param name="deviceName">Device name to show in logging.</param>
        /// <returns>True if the operation was successful, false otherwise.</returns>
        public static async Task<bool> SavePermanently(IIODevice device, IChannelDefinition channelDefinition,
            bool isSucking, bool isEjecting, string deviceName)
        {
            // Bit 5 set to 1 to enable permanent save operation
            // Bit 4 set to 0 for Automatization process
            Logger.Debug($"[{DateTime.Now:yyyy-MM-dd HH:mm:ss.fff}] Saving taught data permanently");

            // Two writes, in this order: the first raises the save bit, the second drops it again.
            // The && skips the second write when the first fails, so a failed first write leaves
            // no save pulse. A failed second write can leave the save bit raised on the command
            // channel.
            return await WriteForceAsync(cd => VacuumForceDataFactory.CreateVacuumSavePermanentlyAfterTeachInForceData(cd, isSucking, isEjecting), device, channelDefinition, deviceName) &&
                // Bit 5 set to 0 to turn off permanent save operation (important!)
                await WriteForceAsync(cd => VacuumForceDataFactory.CreateVacuumSavePermanentlyDefaultForceData(cd, isSucking, isEjecting), device, channelDefinition, deviceName);
        }

        /// <summary>
        /// Writes force data to the vacuum device async.
        /// </summary>
        /// <param name="dataFactory">The factory function to create IO force data.</param>
        /// <param name="device">The IO device.</param>
        /// <param name="channelDefinition">The channel definition for the device.</param>
        /// <param name="deviceName">Device name to show in logging.</param>
        /// <returns>True if the data has been written, false otherwise.</returns>
        private static async Task<bool> WriteForceAsync(Func<IChannelDefinition, IIoForceData> dataFactory, IIODevice device, IChannelDefinition channelDefinition, string deviceName)
        {
            // The null checks run outside the try, so a missing device or channel definition
            // throws to the caller. It is not logged and is not turned into false like a failed
            // force.
            if (device == null)
            {
                throw new ArgumentNullException(nameof(device));
            }
            if (channelDefinition == null)
            {
                throw new ArgumentNullException(nameof(channelDefinition));
            }

            try
            {
                // One force call sends a single force-data item that the factory builds. Every
                // operation in this class ends up here, so each public method turns into one or
                // two such calls.
                var forceResult = await device.ForceAsync(
                    new[]
                    {
                        dataFactory(channelDefinition)
                    });
                // A force that returns without an exception but reports no success is passed back
                // as false. Callers can't tell it apart from a caught exception.
                return forceResult.Successful;
            }
            catch (Exception ex)
            {
                // Exceptions from the factory or from the device force are logged and turned into
                // false, so callers see only a bool. The log carries deviceName, which may be
                // null; interpolation then writes it as empty.
                Logger.Error($"Failed to force channels of device: {deviceName} - {ex.Message}");
            }

            // This line is reached only after an exception was caught.
            return false;
        }
    }
}
