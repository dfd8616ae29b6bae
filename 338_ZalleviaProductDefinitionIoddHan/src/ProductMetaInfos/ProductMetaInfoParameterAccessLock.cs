/*
 * A read-only meta info entry for the parameter access lock flag. It reports Name
 * "ParameterAccessLock" from nameof and ValueText "True" or "False" from bool.ToString.
 */
using Zallevia.ProductDefinition.Interfaces.ProductMetaInfos;

namespace Zallevia.ProductDefinition.IoddHandling.ProductMetaInfos
{
    public class ProductMetaInfoParameterAccessLock : IProductMetaInfo
    {
        public ProductMetaInfoParameterAccessLock(bool parameterAccessLock)
        {
            ParameterAccessLock = parameterAccessLock;
        }
        public bool ParameterAccessLock { get; }

        public string Name => nameof(ParameterAccessLock);

        public string ValueText => ParameterAccessLock.ToString();
    }
}
