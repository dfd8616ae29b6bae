using System.IO;
using Xunit;
using Zallevia.TORNETOR.PlugInImplementation.CMAX;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.PNU;

namespace TornetorCmax.Tests
{
    /// <summary>PNU export and import (PNUExportManager, PNUImportManager) of the plug-in's parameters.</summary>
    public class PnuTests
    {
        /// <summary>A page that exports a few PNUs of axis 0.</summary>
        private class Page : IPNUExportable
        {
            public string PageTranslationKey { get { return "Test"; } }

            public int ExportNodeIndex { get { return 0; } }

            public PNUItemCollection PNUItems
            {
                get
                {
                    var items = new PNUItemCollection();
                    items.Add(new PNUItem(1100, 1, 0));
                    items.Add(new PNUItem(507, 1, 0));
                    items.Add(new PNUItem(1140, 1, 0));
                    items.Add(new PNUItem(180, 1, 0));
                    return items;
                }
            }
        }

        [Fact]
        public void ExportedParametersAreImportedBack()
        {
            string file = Path.GetTempFileName();
            try
            {
                using (var cmax = new OpenedCmax())
                {
                    var axis = cmax.Params.CMAX.Axis[0];
                    axis.ApplicationData.StopRamp.Value = 12.5;
                    axis.ApplicationData.FittingPosition.Value = 0.25;
                    axis.Name.Value = "Lift";
                    var configuration = new PNUExportConfiguration(file, new IPNUExportable[] { new Page() }, ';', true, true, true, true, true);
                    Assert.True(new PNUExportManager(cmax.ServiceProvider).Export(configuration));
                    string text = File.ReadAllText(file);
                    Assert.StartsWith("\"Name\";\"PNU\";\"Index\";\"Value\"", text);
                    Assert.Contains(";507;1;", text);
                    Assert.Contains(";180;1;Lift", text);

                    axis.ApplicationData.StopRamp.Value = 1.0;
                    axis.ApplicationData.FittingPosition.Value = 0.0;
                    axis.Name.Value = "Other";
                    cmax.Params.Runtime.Plugin.Configuration.AskUser.Value = false;   // no question on the cylinder type
                    PNUItemCollection items = PNUImportManager.ParseImportFile(file);
                    PNUImportResult result = new PNUImportManager(cmax.ServiceProvider).Import(items);
                    Assert.Equal(PNUImportResult.ImportResult.Success, result.Result);
                    Assert.Equal(items.Count, result.ImportCount);
                    Assert.Equal(12.5, axis.ApplicationData.StopRamp.Value, 6);
                    Assert.Equal(0.25, axis.ApplicationData.FittingPosition.Value, 6);
                    Assert.Equal("Lift", axis.Name.Value);
                }
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void AnImportWithoutTheProjectsSystemOfUnitsIsRefused()
        {
            string file = Path.GetTempFileName();
            try
            {
                File.WriteAllText(file, "\"Name\";\"PNU\";\"Index\";\"Value\"\nStop ramp;507;1;1000\n");
                using (var cmax = new OpenedCmax())
                {
                    var import = new PNUImportManager(cmax.ServiceProvider);
                    PNUImportResult result = import.Import(PNUImportManager.ParseImportFile(file));
                    Assert.Equal(PNUImportResult.ImportResult.SystemOfUnitsMissing, result.Result);

                    // other units and no cylinder type to change them with: refused, nothing written
                    var axis = cmax.Params.CMAX.Axis[0];
                    int other = axis.SystemOfMeasurement.SystemOfUnitsTable.Value == CMAXVarsT.SystemOfUnitsTableEnum.LinearImperial
                        ? (int)CMAXVarsT.SystemOfUnitsTableEnum.LinearMetric : (int)CMAXVarsT.SystemOfUnitsTableEnum.LinearImperial;
                    File.WriteAllText(file, "\"Name\";\"PNU\";\"Index\";\"Value\"\nUnits;1192;6;" + other + "\nStop ramp;507;1;1000\n");
                    double stopRamp = axis.ApplicationData.StopRamp.Value;
                    result = import.Import(PNUImportManager.ParseImportFile(file));
                    Assert.Equal(PNUImportResult.ImportResult.SystemOfUnitsDiffers, result.Result);
                    Assert.Equal(stopRamp, axis.ApplicationData.StopRamp.Value, 6);
                }
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void AnEmptyImportFileGivesNoItems()
        {
            string file = Path.GetTempFileName();
            try
            {
                Assert.Empty(PNUImportManager.ParseImportFile(file));
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
