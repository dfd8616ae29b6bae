namespace Zallevia.Engp.Factory.Methods.FirmwareUpdate
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Text;
    using Zallevia.Engp.Factory.Interface;
    using Zallevia.Engp.Factory.Interface.Exceptions;

    /// <summary>
    /// Struct representation of method Input '<c>updateFirmware</c>' - Method-ID: '<c>20044</c>'.
    /// 
    /// (From PDF):<br/>
    /// Start or stop update process of selected connected devices.<br/>
    /// The firmware on the selected connected devices will be updated.<br/>
    /// This method is only executable if a serial update process with bit15=false was started before.<br/>
    /// This method is not allowed while reading or writing parameters or executing any file related method.<br/>
    /// The progress of the update can be checked by reading the <c>updateFeedback</c> parameter.
    /// </summary>
    public struct UpdateFirmware20044Input
    {
        /// <summary>
        /// All devices that are to be updated, specified as dictionary using:
        /// <list type="bullet">
        ///     <item>
        ///         <term>Key</term>
        ///         <description>Device offset (16 bit)</description>
        ///     </item>
        ///     <item>
        ///         <term>Value</term>
        ///         <description>Firmware identification (32 bit)</description>
        ///     </item>
        /// </list>
        /// </summary>
        public IDictionary<ushort, uint> DevicesToUpdateByOffset { get; set; }

        /// <summary>
        /// True to disable firmware check (Only valid at startup command).
        /// </summary>
        public bool DisableFirmwareCheck { get; set; }
    }

    /// <summary>
    /// Class for creating method data for Engp method 'updateFirmware' - id: '20044'.
    /// </summary>
    public class UpdateFirmware20044MethodDataCreator : IMethodDataCreator<UpdateFirmware20044Input>
    {
        /// <summary>
        /// The minimum amount of bytes that needs to be created from the Input.
        /// </summary>
        public const uint MinimumMethodDataRequestLength = 2;

        /// <summary>
        /// Gets default instance of UpdateFirmware20044MethodDataCreator.
        /// </summary>
        public static UpdateFirmware20044MethodDataCreator Default { get; } = new UpdateFirmware20044MethodDataCreator();

        /// <inheritdoc/>
        public byte[] CreateData(UpdateFirmware20044Input methodData)
        {
            // Builds the payload as the 2-byte settings word followed by 6 bytes per device
            // (2-byte offset, then 4-byte firmware id). For example, 2 devices give 14 bytes.
            try
            {
                ushort numberOfDevicesByOffsetToUpdate = 0;

                // A null dictionary is allowed. It yields a count of 0 and a payload that is just
                // the 2-byte settings word.
                if (methodData.DevicesToUpdateByOffset != null)
                {
                    numberOfDevicesByOffsetToUpdate = (ushort)methodData.DevicesToUpdateByOffset.Count;

                    // An empty but non-null dictionary is rejected, unlike null. It surfaces as
                    // the wrapped exception below.
                    if (numberOfDevicesByOffsetToUpdate == 0)
                    {
                        throw new Exception("No devices to be updated specified.");
                    }
                }

                // The count shares the settings word with other flags, so only its low 9 bits
                // reach the device.
                ushort deviceUpdateSettings = DeviceUpdateSettingsHelper.CreateDeviceUpdateSettings(numberOfDevicesByOffsetToUpdate, FirmwareIdentificationFormat.Offset, methodData.DisableFirmwareCheck);
                byte[] engpMethodDataBytes;

                using (MemoryStream memoryStream = new MemoryStream())
                {
                    // Use a BinaryWriter to get correct endianness
                    using (BinaryWriter writer = new BinaryWriter(memoryStream, Encoding.ASCII))
                    {
                        writer.Write(deviceUpdateSettings);

                        // Skipping the loop on a count of 0 also avoids enumerating a null
                        // dictionary.
                        if (numberOfDevicesByOffsetToUpdate > 0)
                        {
                            // Entries are written in the dictionary's enumeration order. Each
                            // offset is paired with its own firmware id.
                            foreach (KeyValuePair<ushort, uint> devicesByOffset in methodData.DevicesToUpdateByOffset)
                            {
                                // Offset
                                writer.Write(devicesByOffset.Key);

                                // Firmware identification
                                writer.Write(devicesByOffset.Value);
                            }
                        }

                        writer.Flush();

                        // The writer is flushed first so that the byte array holds every device
                        // entry.
                        engpMethodDataBytes = memoryStream.ToArray();
                    }
                }

                return engpMethodDataBytes;
            }
            catch (Exception ex)
            {
                // Failures, including the empty-dictionary check, are wrapped so that the caller
                // sees a single exception type that names the method.
                throw new CreateEngpMethodDataException("Failed to create method data for ENGP method: updateFirmware, id: 20044.", ex);
            }
        }
    }
}
