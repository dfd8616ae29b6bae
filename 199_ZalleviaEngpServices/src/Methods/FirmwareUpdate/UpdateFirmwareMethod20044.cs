/*
 * Describes method 20044, which starts a firmware update, optionally limited to specific devices,
 * each given by logic address with the FFWP offset of its firmware data. Without a specification,
 * the request carries no device list and only the DisableFirmwareCheck flag. With one, the
 * constructor turns the array into a dictionary keyed by logic address, and CreateRequestPayload
 * passes that dictionary to the 20044 data creator on the first read of RequestPayload.
 * ParseResponsePayload returns the return code and the firmware update state converted through
 * FirmwareUpdateHelper.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Zallevia.Engp.Contract;
using Zallevia.Engp.Contract.Services.FirmwareUpdate;
using Zallevia.Engp.Factory.Methods.FirmwareUpdate;
using Zallevia.Engp.Parser.Methods.FirmwareUpdate;

namespace Zallevia.Engp.Services.Methods.FirmwareUpdate
{
    public struct UpdateFirmwareMethod20044Result
    {
        private ushort? _returnCode;
        public ushort ReturnCode
        {
            get => _returnCode ?? ushort.MaxValue;
            set => _returnCode = value;
        }

        public FirmwareUpdateState FirmwareUpdateState { get; set; }
    }

    public class UpdateFirmwareMethod20044 : EngpMethodBase<UpdateFirmwareMethod20044Result>
    {
        internal static readonly EngpMethodDescription MethodDescription = new EngpMethodDescription(
            20044u, "UpdateFirmware");

        /// <summary>
        /// Null when the first constructor is used. Otherwise it holds at least one entry, because
        /// the second constructor rejects an empty array.
        /// </summary>
        private readonly Dictionary<ushort, uint> _updateSpecification;

        private byte[] _requestPayload;

        public UpdateFirmwareMethod20044(IEngpPackageIdProvider packageIdProvider, EngpVersion version,
            bool disableFirmwareCheck = false)
            : base(packageIdProvider, version)
        {
            DisableFirmwareCheck = disableFirmwareCheck;
        }

        public UpdateFirmwareMethod20044(IEngpPackageIdProvider packageIdProvider, EngpVersion version,
            FirmwareUpdateSpecificationByOffset[] updateSpecification, bool disableFirmwareCheck = false)
            : this(packageIdProvider, version, disableFirmwareCheck)
        {
            // Null is rejected here rather than treated as no specification; the other constructor
            // covers the no-specification case.
            if (updateSpecification == null)
            {
                throw new ArgumentNullException(nameof(updateSpecification));
            }

            var updateSpecList = updateSpecification.ToList();
            if (updateSpecList.Count == 0)
            {
                throw new ArgumentException("No devices to update specified");
            }

            // ToDictionary throws ArgumentException when two items share a logic address, so each
            // device can appear only once. For example, entries (5, 0x100) and (5, 0x200) fail
            // here.
            _updateSpecification = updateSpecList.ToDictionary(updateItem => updateItem.LogicAddress,
                updateItem => updateItem.FFWPOffset);
        }

        public bool DisableFirmwareCheck { get; }

        public IReadOnlyDictionary<ushort, uint> UpdateSpecification => _updateSpecification;

        public override byte[] RequestPayload
        {
            get
            {
                if (_requestPayload == null)
                {
                    _requestPayload = CreateRequestPayload();
                }

                return _requestPayload;
            }
        }

        public override EngpMethodDescription Description => MethodDescription;

        protected override UpdateFirmwareMethod20044Result ParseResponsePayload(byte[] responsePayload, out ushort engpMethodReturnCode)
        {
            var responseData = UpdateFirmware20044MethodDataResponseParser.Default.Parse(responsePayload);
            engpMethodReturnCode = responseData.ReturnCode;
            return new UpdateFirmwareMethod20044Result
            {
                ReturnCode = engpMethodReturnCode,
                FirmwareUpdateState = FirmwareUpdateHelper.GetFirmwareUpdateState(responseData.FirmwareUpdateState)
            };
        }

        private byte[] CreateRequestPayload()
        {
            var updateFirmwarePayload = new UpdateFirmware20044Input
            {
                DevicesToUpdateByOffset = null,
                DisableFirmwareCheck = DisableFirmwareCheck
            };

            // A device list is attached only when a non-empty specification exists. Otherwise
            // DevicesToUpdateByOffset stays null and only the flag is sent.
            if ((UpdateSpecification != null) && UpdateSpecification.Any())
            {
                updateFirmwarePayload.DevicesToUpdateByOffset = _updateSpecification;
            }

            return UpdateFirmware20044MethodDataCreator.Default.CreateData(updateFirmwarePayload);
        }
    }
}
