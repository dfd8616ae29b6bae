/*
 * Builds the request for method 20007, GetParameter, from a parameter ID, an instance number and
 * an attribute ID. It parses the response into a status code and data. The request payload is
 * built once from the three constructor values, and a response is accepted only when it echoes the
 * same three values.
 */
using System;
using Zallevia.Engp.Contract;
using Zallevia.Engp.Factory.Methods.ParameterOperations;
using Zallevia.Engp.Parser.Methods.ParameterOperations;

namespace Zallevia.Engp.Services.Methods.ParameterOperations
{
    public class GetParameterMethod20007 : EngpMethodBase<GetParameterMethod20007Result>
    {
        private byte[] _requestPayload;

        public GetParameterMethod20007(IEngpPackageIdProvider packageIdProvider, EngpVersion version, uint parameterId, ushort parameterInstanceNo, byte parameterAttributeId)
            : base(packageIdProvider, version)
        {
            ParameterId = parameterId;
            ParameterInstanceNo = parameterInstanceNo;
            ParameterAttributeId = parameterAttributeId;
        }

        public uint ParameterId { get; }

        public ushort ParameterInstanceNo { get; }

        public byte ParameterAttributeId { get; }

        public override byte[] RequestPayload
        {
            get
            {
                // The payload is built on first access and cached. The inputs are read-only after
                // construction, so the cached bytes always match them.
                if (_requestPayload == null)
                {
                    _requestPayload = CreateRequestPayload();
                }

                return _requestPayload;
            }
        }

        public override EngpMethodDescription Description => MethodDescription;

        protected override GetParameterMethod20007Result ParseResponsePayload(byte[] responsePayload, out ushort engpMethodReturnCode)
        {
            var getParameter20007MethodData = GetParameter20007MethodDataResponseParser.Default.Parse(responsePayload);

            // Validation runs before the out return code is assigned, so a mismatched response
            // throws without setting a return code or creating a result.
            ValidateResponse(getParameter20007MethodData);

            engpMethodReturnCode = getParameter20007MethodData.StatusCode;

            return new GetParameterMethod20007Result
            {
                StatusCode = getParameter20007MethodData.StatusCode,
                Data = getParameter20007MethodData.Data
            };
        }

        private void ValidateResponse(GetParameter20007MethodDataResponse methodData)
        {
            // All three values must match. For example, a request for ID 5, instance 1 and
            // attribute 2 that is answered with instance 0 throws, whatever data the response
            // carries.
            if (methodData.ParameterAttribute != ParameterAttributeId ||
                methodData.ParameterId != ParameterId ||
                methodData.ParameterInstance != ParameterInstanceNo)
            {
                throw new Exception(ExceptionMsg_PARAMETER_MUST_BE_EQUAL);
            }
        }
        
        private byte[] CreateRequestPayload()
        {
            var input = new GetParameter20007Input
            {
                ParameterAttributeToRead = ParameterAttributeId,
                ParameterId = ParameterId,
                ParameterInstanceNo = ParameterInstanceNo
            };

            return GetParameter20007MethodDataCreator.Default.CreateData(input);
        }

        /// <summary>
        /// A single static description with number 20007 and name GetParameter, which Description
        /// returns for every instance.
        /// </summary>
        internal static readonly EngpMethodDescription MethodDescription = new EngpMethodDescription(20007, "GetParameter");
    }
}
