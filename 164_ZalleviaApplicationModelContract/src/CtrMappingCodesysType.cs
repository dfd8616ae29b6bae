/*
 * How a parameter mapping gets its value, held in CtrParameterMappingData.MappingType.
 */
namespace Zallevia.ApplicationModel.Contract
{
    public enum CtrMappingCodesysType
    {
        InheritedFromModelParameter,
        SingleAxisReference
    }
}
