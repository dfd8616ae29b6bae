/*
 * An ENGT channel error that also carries the technology type and raw tech-specific bytes parsed
 * from a status frame. Its text form reports the error code and technology type but leaves out the
 * payload.
 */
namespace Zallevia.Engp.Engt
{
    using System;

    using Common.Contract;
    using Methods;
    using Zallevia.Engt.Contract.EngtTopology;
    using System.Runtime;

    [Serializable]
    public class EngpEngtInternalTechError : EngpEngtComChannelError
    {
        public EngpEngtInternalTechError(ushort statusCode, TechnologyType techType, byte[] payload)
            : base(statusCode)
        {
            TechType = techType;
            Payload = payload;
        }

        public TechnologyType TechType { get; }

        public byte[] Payload { get; }

        protected override string ToStringImpl ()
        => $"{nameof(EngpEngtInternalTechError)}, " +
           $"error code: {ErrorCode}, " +
           $"technology type: {TechType}";
    }
}
