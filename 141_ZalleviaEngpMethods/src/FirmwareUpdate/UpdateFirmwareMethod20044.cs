namespace Zallevia.Engp.Methods.FirmwareUpdate
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using Zallevia.Engp.Contract;
    using Zallevia.Engp.Factory.Methods.FirmwareUpdate;
    using Zallevia.Engp.Parser.Interface;
    using EngpVersion = Zallevia.Engp.Parser.Interface.EngpVersion;
    using Zallevia.Engp.Parser.Methods.FirmwareUpdate;

    /// <summary>
    /// Implementation of ENGP method '20044 UpdateFirmware'.
    /// </summary>
    public class UpdateFirmwareMethod20044 : ExecutableEngpMethodBase<UpdateFirmwareMethod20044Result>
    {
        /// <summary>
        /// ENGP method description for UpdateFirmware.
        /// </summary>
        public static readonly EngpMethodDescription MethodDescription = new EngpMethodDescription(20044, "UpdateFirmware");

        /// <summary>
        /// Backing field for a lazily initialized property RequestPayload.
        /// </summary>
        private byte[] _requestPayload;

        /// <summary>
        /// Dictionary of the target devices with their corresponding new firmware file offsets.
        /// </summary>
        private readonly Dictionary<ushort, uint> _updateSpecification;

        /// <summary>
        /// Initializes a new instance of the <see cref="UpdateFirmwareMethod20044"/> class.
        /// </summary>
        /// <param name="packageIdProvider">The provider of the ENGP package ID.</param>
        /// <param name="version">The ENGP version.</param>
        /// <param name="disableFirmwareCheck">Flag indicating if the product type and firmware version are verified.</param>
        public UpdateFirmwareMethod20044(
            IEngpPackageIdProvider packageIdProvider,
            EngpVersion version,
            bool disableFirmwareCheck = false)
            : base(packageIdProvider, version)
        {
            // When this constructor is used alone, _updateSpecification stays null, and the
            // payload is then built without a device list.
            this.DisableFirmwareCheck = disableFirmwareCheck;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="UpdateFirmwareMethod20044"/> class.
        /// </summary>
        /// <param name="packageIdProvider">The provider of the ENGP package ID.</param>
        /// <param name="version">The ENGP version.</param>
        /// <param name="updateSpecification">Contains the specification of the devices to flag as target of the new firmware and the location of the new firmware.</param>
        /// <param name="disableFirmwareCheck">Flag indicating if the product type and firmware version are verified.</param>
        public UpdateFirmwareMethod20044(
            IEngpPackageIdProvider packageIdProvider,
            EngpVersion version,
            FirmwareUpdateSpecificationByOffset[] updateSpecification,
            bool disableFirmwareCheck = false)
            : this(packageIdProvider, version, disableFirmwareCheck)
        {
            if (updateSpecification == null)
            {
                throw new ArgumentNullException(nameof(updateSpecification));
            }

            // ToList produces a list with a count, so an empty array can be rejected before the
            // dictionary is built.
            var updateSpecificationList = updateSpecification.ToList();

            if (updateSpecificationList.Count == 0)
            {
                throw new ArgumentException("No devices to update specified");
            }

            // ToDictionary throws ArgumentException if the same logic address appears twice, so
            // each device may appear only once.
            this._updateSpecification = updateSpecificationList.ToDictionary(
                updateItem => updateItem.LogicAddress,
                updateItem => updateItem.FFWPOffset);
        }

        /// <summary>
        /// Gets a value indicating flag if the product type and firmware version are verified.
        /// </summary>
        public bool DisableFirmwareCheck { get; }

        /// <summary>
        /// Contains the specification of the devices to flag as target of the new firmware and the location of the new new firmware.
        /// </summary>
        public IReadOnlyDictionary<ushort, uint> UpdateSpecification => this._updateSpecification;

        /// <summary>
        /// Gets the request payload, assuming that method data version is 01.
        /// </summary>
        public override byte[] RequestPayload
        {
            get
            {
                if (this._requestPayload == null)
                {
                    this._requestPayload = this.CreateRequestPayload();
                }

                return this._requestPayload;
            }
        }

        /// <summary>
        /// Gets the description of the ENGP method.
        /// </summary>
        public override EngpMethodDescription Description => MethodDescription;

        /// <inheritdoc />
        protected override UpdateFirmwareMethod20044Result ParseResponsePayload(
            byte[] responsePayload,
            out ushort engpMethodReturnCode)
        {
            UpdateFirmware20044MethodDataResponse methodData = UpdateFirmware20044MethodDataResponseParser.Default.Parse(responsePayload);
            engpMethodReturnCode = methodData.ReturnCode;
            return new UpdateFirmwareMethod20044Result
                {
                    ReturnCode = engpMethodReturnCode,
                    FirmwareUpdateState = FirmwareUpdateHelper.GetFirmwareUpdateState(methodData.FirmwareUpdateState)
                };
        }

        /// <summary>
        /// Creates the request payload.
        /// </summary>
        /// <returns>Array of bytes.</returns>
        private byte[] CreateRequestPayload()
        {
            var input = new UpdateFirmware20044Input
                            {
                                DevicesToUpdateByOffset = null,
                                DisableFirmwareCheck = this.DisableFirmwareCheck
                            };

            // The null check covers the constructor that takes no specification; an empty
            // dictionary cannot come from the other constructor.
            if (this.UpdateSpecification != null && this.UpdateSpecification.Any())
            {
                // The internal dictionary is passed by reference to the payload creator.
                input.DevicesToUpdateByOffset = this._updateSpecification;
            }

            return UpdateFirmware20044MethodDataCreator.Default.CreateData(input);
        }
    }

    /// <summary>
    /// Returned by <see cref="UpdateFirmwareMethod20044"/>.
    /// </summary>
    public struct UpdateFirmwareMethod20044Result
    {
        private ushort? _returnCode;

        public ushort ReturnCode
        {
            // If ReturnCode was never set, it reads as 0xFFFF, not as 0.
            get => this._returnCode ?? ushort.MaxValue;
            set => this._returnCode = value;
        }

        public FirmwareUpdateState FirmwareUpdateState { get; set; }
    }
}
