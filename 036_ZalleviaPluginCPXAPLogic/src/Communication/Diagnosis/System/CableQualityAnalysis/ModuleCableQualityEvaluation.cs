/*
 * Holds the cable quality analysis for one module, identified by its AP address, with module-level
 * data created in the constructor. Each of the three ports (in, out and T) gets its own connection
 * analysis, bound to the address of the module linked on that port. The interface properties
 * return the same objects as the port properties.
 */
using Zallevia.Plugin.CPX_AP.Interfaces.Communication.Diagnosis;


namespace Zallevia.Plugin.CPX_AP.Logic.Communication.Diagnosis.System.CableQualityAnalysis
{
    public class ModuleCableQualityEvaluation : IModuleCableQualityEvaluation
    {
        public ModuleCableQualityEvaluation(ushort apAddress)
        {
            this.ApAddress = apAddress;
            this.ModuleCableQualityData = new ModuleCableQualityData(apAddress);
        }

        public ushort ApAddress { get; }

        /// <summary>
        /// Calling again replaces the earlier analysis for this port, and the new one starts from
        /// the new linked address.
        /// </summary>
        public void SetInConnection(ushort linkedApAddress)
        {
            this.InPortCableQualityAnalysis = new ConnectionCableQualityAnalysis(linkedApAddress);
        }

        public void SetOutConnection(ushort linkedApAddress)
        {
            this.OutPortCableQualityAnalysis = new ConnectionCableQualityAnalysis(linkedApAddress);
        }

        public void SetTConnection(ushort linkedApAddress)
        {
            this.TPortCableQualityAnalysis = new ConnectionCableQualityAnalysis(linkedApAddress);
        }

        /// <summary>
        /// Returns null until SetInConnection has been called; the same holds for the out and T
        /// ports.
        /// </summary>
        public IConnectionCableQualityEvaluation InConnectionCableQualityAnalysis => this.InPortCableQualityAnalysis;

        public IConnectionCableQualityEvaluation OutConnectionCableQualityAnalysis => this.OutPortCableQualityAnalysis;

        public IConnectionCableQualityEvaluation TConnectionCableQualityAnalysis => this.TPortCableQualityAnalysis;

        public ModuleCableQualityData ModuleCableQualityData { get; }

        public ConnectionCableQualityAnalysis InPortCableQualityAnalysis { get; private set; }

        public ConnectionCableQualityAnalysis OutPortCableQualityAnalysis { get; private set; }

        public ConnectionCableQualityAnalysis TPortCableQualityAnalysis { get; private set; }
    }
}
