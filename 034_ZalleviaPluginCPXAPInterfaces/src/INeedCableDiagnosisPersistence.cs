/*
 * Gives an implementer the cable diagnosis persistence through ILazyRequest; reading and writing
 * archives needs a non-null Value.
 */
namespace Zallevia.Plugin.CPX_AP.Interfaces
{
    using Zallevia.Plugin.CPX_AP.Interfaces.Common;
    using Zallevia.Plugin.CPX_AP.Interfaces.Communication.Diagnosis;

    public interface INeedCableDiagnosisPersistence
    {
        ILazyRequest<ICableDiagnosisPersistence> CableDiagnosisPersistence { get; set; }
    }
}
