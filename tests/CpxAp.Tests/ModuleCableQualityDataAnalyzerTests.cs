using System;
using Xunit;
using Zallevia.Plugin.CPX_AP.Interfaces.Communication.Diagnosis;
using Zallevia.Plugin.CPX_AP.Logic.Communication.Diagnosis.System.CableQualityAnalysis;

namespace CpxAp.Tests
{
    public class ModuleCableQualityDataAnalyzerTests
    {
        [Fact]
        public void APortWithFewerThanTwelveCrcReadingsIsSkippedWhenAnotherPortIsAnalysed()
        {
            var module = new ModuleCableQualityEvaluation(2);
            module.SetInConnection(1);
            module.SetOutConnection(3);
            var analyzer = new ModuleCableQualityDataAnalyzer(new[] { module });

            // the out port's first CRC reading is missing, so it has 11 when the in port reaches 12
            for (var i = 0; i < 12; i++)
            {
                analyzer.AddModuleCableQualityDataSnapshot(2, Crc(i), i == 0 ? null : Crc(i), null, Evm(i), Evm(i), null,
                    new ApModuleData { ApAddress = 2, apDiagnosticStatus = true });
            }

            Assert.Single(module.InPortCableQualityAnalysis.CableQualityAnalyses);
            Assert.Empty(module.OutPortCableQualityAnalysis.CableQualityAnalyses);
        }

        private static IDataSnapshot<ushort> Crc(int tick) => new ModulePortCableQualityDataSnapshot<ushort>(tick, 0, new byte[2]);

        private static IDataSnapshot<byte> Evm(int tick) => new ModulePortCableQualityDataSnapshot<byte>(tick, 10, new byte[1]);
    }
}
