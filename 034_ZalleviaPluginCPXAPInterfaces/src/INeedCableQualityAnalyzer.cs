/*
 * Unlike most sibling interfaces, holds the cable quality provider directly instead of through
 * ILazyRequest.
 */
namespace Zallevia.Plugin.CPX_AP.Interfaces
{
    using Zallevia.Plugin.CPX_AP.Interfaces.Common;
    using Zallevia.Plugin.CPX_AP.Interfaces.Communication.Diagnosis;

    public interface INeedCableQualityAnalyzer
    {
        ISystemCableQualityProvider SystemCableQualityProvider { get; set; }
    }
}
