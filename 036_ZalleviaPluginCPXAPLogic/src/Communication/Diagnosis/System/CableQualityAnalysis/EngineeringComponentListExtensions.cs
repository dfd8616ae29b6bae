// The neighbour lookup of the cable quality analyzer (a module's left and right neighbour).
using Zallevia.ComponentData;

namespace Zallevia.Plugin.CPX_AP.Logic.Communication.Diagnosis.System.CableQualityAnalysis
{
    internal static class EngineeringComponentListExtensions
    {
        /// <summary>
        /// The engineering component at <paramref name="index"/>, or false with null when the index is outside the list.
        /// </summary>
        public static bool TryGetItemAt(this EngineeringComponentList list, int index, out EngineeringComponent item)
        {
            item = list != null && index >= 0 && index < list.Count ? list[index] : null;
            return item != null;
        }
    }
}
