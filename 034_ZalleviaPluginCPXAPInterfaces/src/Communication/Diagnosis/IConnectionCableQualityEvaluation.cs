namespace Zallevia.Plugin.CPX_AP.Interfaces.Communication.Diagnosis
{
   public interface IConnectionCableQualityEvaluation
    {
        /// <summary>
        /// Physical address of the linked module to which this evaluation belongs. Typically a single discrete number, 
        /// but may also be an abstract number if one sensor evaluates multiple modules.
        /// </summary>
        ushort LinkedApAddress { get; }

        /// <summary>
        /// Quality of the cable linked at LinkedApAddress.
        /// </summary>
        CableQuality CableQuality { get; }

    }
}
