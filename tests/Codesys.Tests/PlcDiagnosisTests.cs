using System;
using System.IO;
using System.Linq;
using _3S.CoDeSys.Core.StandIn;
using Xunit;
using Zallevia.PlcDiagnosis;

namespace Codesys.Tests
{
    [Collection("IDE")]
    public class PlcDiagnosisTests
    {
        private readonly Ide ide;

        public PlcDiagnosisTests(Ide ide)
        {
            this.ide = ide;
        }

        /// <summary>The view models of the diagnosis page as its editor makes them (the page itself is WPF).</summary>
        private static PlcDiagnosisLayoutWpfVM Page(CpxProject cpx, out Guid diagnosis)
        {
            var factory = new DeviceObjectFactory();
            diagnosis = Host.ObjectManager.AddObject(cpx.Project.Handle, cpx.Controller, Guid.NewGuid(), factory.Create("33204", "103D 0001", null), "PLC_Diagnosis", -1);
            var frame = new DeviceFrame(cpx.Project.Handle, diagnosis);
            return new PlcDiagnosisLayoutWpfVM(new CpxControlContainerVM(frame, 0, cpx.Device(diagnosis)), new PlcDiagnosisVM(new DiagnosisService(frame, 0)));
        }

        [Fact]
        public void UpdateReadsTheControllersDiagnosisAndTheTerminalAndExportWritesThemAsCsv()
        {
            using (var cpx = new CpxProject(ide))
            {
                cpx.Terminal.SetModuleError(2, 21);
                cpx.Terminal.SetModuleError(1, 2);
                cpx.Terminal.SetModuleError(1, 0);
                string csv = Path.Combine(Ide.NewFolder(), "diagnosis.csv");
                ide.Run(() =>
                {
                    PlcDiagnosisLayoutWpfVM page = Page(cpx, out Guid diagnosis);
                    Assert.True(page.HasCpxControl);
                    page.UpdateCommand.Execute(null);
                    Assert.Equal(new[] { "Module 2 (8DA): error 21", "Module 1 (8DE): error 2" }, page.PlcDiagnosisVM.Messages.Select(m => m.Message));
                    // the fault of the inputs is gone, the one of the outputs is still there
                    Assert.Equal(new[] { DiagDetailClassification.ERROR, DiagDetailClassification.ERROR_INACTIVE }, page.PlcDiagnosisVM.Messages.Select(m => m.Classification).ToArray());
                    page.Export(csv);
                });
                string[] lines = File.ReadAllLines(csv);
                Assert.Equal("Module number;Type", lines[0]);
                Assert.Contains(lines, l => l.Contains("8DA"));
                Assert.Contains("Index;Classification;Uptime;Application;Error number;Message", lines);
                Assert.Contains(lines, l => l.EndsWith(";Application;21;Module 2 (8DA): error 21"));
            }
        }

        [Fact]
        public void UpdateWithoutTheControllerKeepsTheShownMessages()
        {
            using (var cpx = new CpxProject(ide))
            {
                cpx.Terminal.SetModuleError(2, 21);
                ide.Run(() =>
                {
                    PlcDiagnosisLayoutWpfVM page = Page(cpx, out Guid diagnosis);
                    page.UpdateCommand.Execute(null);
                    cpx.Online.Dispose();
                    Assert.False(page.PlcDiagnosisVM.Update());
                    Assert.Single(page.PlcDiagnosisVM.Messages);
                });
            }
        }
    }
}
