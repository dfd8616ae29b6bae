/*
 * Holds the cable-quality state of one port connection: a growing list of per-analysis verdicts
 * and a settled quality. The settled quality starts as NotAnalysed until the analyzer sets it from
 * the latest verdicts.
 */
using System.Collections.Generic;
using Zallevia.Plugin.CPX_AP.Interfaces.Communication.Diagnosis;

namespace Zallevia.Plugin.CPX_AP.Logic.Communication.Diagnosis.System.CableQualityAnalysis
{
    public class ConnectionCableQualityAnalysis : IConnectionCableQualityEvaluation
    {
        public ConnectionCableQualityAnalysis(ushort linkedApAddress)
        {
            LinkedApAddress = linkedApAddress;
            CableQualityAnalyses = new List<CableQuality>();
            CableQuality = CableQuality.NotAnalysed;
        }

        public List<CableQuality> CableQualityAnalyses { get; }

        public ushort LinkedApAddress { get; }

        public CableQuality CableQuality { get; set; }
    }
}
