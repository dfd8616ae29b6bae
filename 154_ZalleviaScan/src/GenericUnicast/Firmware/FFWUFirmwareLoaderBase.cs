/*
 * Turns an XML firmware package read from a DataReader into an IFirmwareRoot, using serializers
 * and a factory supplied by the subclass. The outcome is reported as LoadStates rather than
 * exceptions. ParseHeader uses the serializer that leaves out the firmware blob. Parse uses the
 * full serializer and can reject a package whose HardwareTypeId differs from the one given.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using Zallevia.Data;
using Zallevia.Scan.GenericUnicast.Firmware.Data;

namespace Zallevia.Scan.GenericUnicast.Firmware
{
    public abstract class FFWUFirmwareLoaderBase :IFFWUFirmwareLoader
    {
        protected abstract XmlSerializer FirmwareSerializer { get; }
        protected abstract XmlSerializer FirmwareSerializerWithoutFirmwareBlob { get; }

        public abstract IFirmwareRoot CreateFirmware(object data);

        public ITranslator Translator { get; set; }

        /// <summary>
        /// If CreateFirmware throws, the result is FileNotLoaded and firmware stays null.
        /// </summary>
        public LoadStates ParseHeader(DataReader fwData, out IFirmwareRoot firmware)
        {
            firmware = null;
            object data;

            var loadState = Parse(fwData, FirmwareSerializerWithoutFirmwareBlob, out data);
            if (loadState != LoadStates.FileLoaded)
                return loadState;

            try
            {
                firmware = CreateFirmware(data);
            }
            catch (Exception)
            {
                return LoadStates.FileNotLoaded;
            }

            return loadState;
        }

        public LoadStates Parse(DataReader fwData, out IFirmwareRoot firmware)
        {
            return Parse(fwData, null, out firmware);
        }

        public LoadStates Parse(DataReader fwData, string hardwareTypeId, out IFirmwareRoot firmware)
        {
            firmware = null;
            object data;

            var loadState = Parse(fwData, FirmwareSerializer, out data);
            if (loadState != LoadStates.FileLoaded)
                return loadState;

            try
            {
                firmware = CreateFirmware(data);
                // Convert.ToUInt32 throws on a non-numeric id, and the catch turns that into
                // FileNotLoaded. E.g. "12" against a firmware with id 13 gives
                // HardwareTypeIdMismatch and a null firmware.
                if (!string.IsNullOrEmpty(hardwareTypeId) && Convert.ToUInt32(hardwareTypeId) != firmware.HardwareTypeId)
                {
                    firmware = null;
                    loadState = LoadStates.HardwareTypeIdMismatch;
                }
            }
            catch (Exception)
            {
                return LoadStates.FileNotLoaded;
            }

            return loadState;
        }

        /// <summary>
        /// A null serializer gives FileNotLoaded. Any exception while opening the stream or
        /// deserializing gives ExceptionOccuredWhileParsing.
        /// </summary>
        static LoadStates Parse(DataReader fwData, XmlSerializer serializer, out object data)
        {
            data = null;

            if (serializer == null)
                return LoadStates.FileNotLoaded;

            // Serializers may be static and shared by all loaders, so calls using the same
            // serializer run one at a time.
            lock (serializer)
            {
                try
                {
                    using (var stream = fwData.CreateStream())
                    {
                        using (var reader = XmlReader.Create(stream))
                        {
                            data = serializer.Deserialize(reader);
                        }
                    }
                }
                catch (Exception ex)
                {
                    System.Diagnostics.Debug.WriteLine(ex);
                    return LoadStates.ExceptionOccuredWhileParsing;
                }

                return LoadStates.FileLoaded;
            }
        }
    }
}
