namespace Zallevia.Engp.Methods.ParameterOperations
{
    using Zallevia.Engp.Contract;
    using Zallevia.Engp.Factory.Methods.ParameterOperations;
    using Zallevia.Engp.Methods.Exceptions;
    using Zallevia.Engp.Parser.Interface;
    using EngpVersion = Zallevia.Engp.Parser.Interface.EngpVersion;
    using Zallevia.Engp.Parser.Methods.ParameterOperations;

    /// <summary>
    /// Implementation of ENGP method '20008 setParameter'.
    /// </summary>
    public class SetParameterMethod20008 : ExecutableEngpMethodBase<SetParameterMethod20008Result>
    {
        /// <summary>
        /// ENGP method description for SetParameter.
        /// </summary>
        public static readonly EngpMethodDescription MethodDescription = new EngpMethodDescription(20008, "SetParameter");

        /// <summary>
        /// Backing field for a lazily initialized property RequestPayload.
        /// </summary>
        private byte[] _requestPayload;

        /// <summary>
        /// Initializes a new instance of the <see cref="SetParameterMethod20008"/> class.
        /// </summary>
        /// <param name="packageIdProvider">The provider of the ENGP package ID.</param>
        /// <param name="version">The ENGP version.</param>
        /// <param name="parameterId">The ID of a parameter that will be set. Must match with return value data packet in method response.</param>
        /// <param name="parameterInstanceNo">The number of the parameter instance. Must match with return value data packet in method response.</param>
        /// <param name="parameterAttributeId">The ID of the parameter attribute. Must match with return value data packet in method response.</param>
        /// <param name="parameterAttributeData">The data assigned to parameter attribute.</param>
        public SetParameterMethod20008(
            IEngpPackageIdProvider packageIdProvider,
            EngpVersion version,
            uint parameterId,
            ushort parameterInstanceNo,
            byte parameterAttributeId,
            byte[] parameterAttributeData)
            : base(packageIdProvider, version)
        {
            // These values are kept so that ValidateResponse can check that the device answered
            // for the same parameter.
            this.ParameterId = parameterId;
            this.ParameterInstanceNo = parameterInstanceNo;
            this.ParameterAttributeId = parameterAttributeId;
            // The array reference is stored as given, and the payload is built from it on first
            // access of RequestPayload.
            this.ParameterAttributeData = parameterAttributeData;
        }

        /// <summary>
        /// Gets the ID of a parameter that will be set.
        /// </summary>
        public uint ParameterId { get; }

        /// <summary>
        /// Gets the number of the parameter instance.
        /// </summary>
        public ushort ParameterInstanceNo { get; }

        /// <summary>
        /// Gets the ID of the parameter attribute that will be set.
        /// </summary>
        public byte ParameterAttributeId { get; }

        /// <summary>
        /// Gets the data that will be assigned to the parameter attribute.
        /// </summary>
        public byte[] ParameterAttributeData { get; }

        /// <summary>
        /// Gets the request payload, assuming that method data version is 01.
        /// </summary>
        public override byte[] RequestPayload
        {
            get
            {
                if (this._requestPayload == null)
                {
                    // The payload is built on first access and then reused, so later changes to
                    // ParameterAttributeData after that point are not sent.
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
        protected override SetParameterMethod20008Result ParseResponsePayload(
            byte[] responsePayload,
            out ushort engpMethodReturnCode)
        {
            // Validation runs before the return code is set, so a mismatched response throws
            // instead of reporting a status.
            var methodData = SetParameter20008MethodDataResponseParser.Default.Parse(responsePayload);
            this.ValidateResponse(methodData);
            engpMethodReturnCode = methodData.StatusCode;

            return new SetParameterMethod20008Result
                       {
                           StatusCode = methodData.StatusCode,
                           Data = methodData.Data
                       };
        }

        /// <summary>
        /// Examines if the response is valid.
        /// </summary>
        /// <param name="methodData">The response.</param>
        /// <exception cref="ValidateResponseException">Thrown when the response is invalid.</exception>
        private void ValidateResponse(SetParameter20008MethodDataResponse methodData)
        {
            // Attribute, parameter ID and instance number must all match the request; any single
            // difference makes the condition true and the method throws.
            if (!((methodData.ParameterAttribute == this.ParameterAttributeId) && (methodData.ParameterId == this.ParameterId))
                || !(methodData.ParameterInstance == this.ParameterInstanceNo))
            {
                throw new ValidateResponseException("Parameter must be equal both in request and response");
            }
        }

        /// <summary>
        /// Creates the request payload.
        /// </summary>
        /// <returns>Array of bytes.</returns>
        private byte[] CreateRequestPayload()
        {
            var input = new SetParameter20008Input
                            {
                                ParameterAttributeToWrite = this.ParameterAttributeId,
                                ParameterId = this.ParameterId,
                                ParameterInstance = this.ParameterInstanceNo,
                                Data = this.ParameterAttributeData
                            };

            return SetParameter20008MethodDataCreator.Default.CreateData(input);
        }
    }

    /// <summary>
    /// Returned by <see cref="SetParameterMethod20008"/>.
    /// </summary>
    public struct SetParameterMethod20008Result
    {
        /// <summary>
        /// Gets or sets the status code of the method data response item.
        /// </summary>
        public byte StatusCode { get; set; }

        /// <summary>
        /// Gets or sets the data that was assigned to parameter attribute.
        /// </summary>
        public byte[] Data { get; set; }
    }
}
