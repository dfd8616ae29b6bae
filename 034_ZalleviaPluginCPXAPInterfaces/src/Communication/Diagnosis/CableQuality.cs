/*
 * Byte-sized cable rating; an unset value reads as Irrelevant, the zero member.
 */
namespace Zallevia.Plugin.CPX_AP.Interfaces.Communication.Diagnosis
{
    public enum CableQuality : byte
    {
        Irrelevant,
        NotAnalysed,
        Analysing,
        Good,
        Weak
    }
}
