using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Text;
using CmmtAs.Tests;
using Xunit;
using Zallevia.Tool.CommonUIComponents.Helpers;
using Zallevia.Tool.Drives.CommonLibBase.Interfaces;
using Zallevia.Tool.Drives.Interfaces.Logic.CamTable;
using Zallevia.Tool.Drives.Localisation;
using Zallevia.Tool.Drives.UIBase.Controls.MethodListControl.ViewModels;
using Zallevia.Tool.Drives.UIBase.Controls.ParameterListControl.ViewModels;
using Zallevia.Tool.Drives.UIBase.Helpers;
using Zallevia.Tool.Drives.UIBase.Wizards;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.XMLHandler.XMLInterpreter;
using Zallevia.Tool.XMLHandler.XMLInterpreter.Net45;

namespace Drives.Tests
{
    /// <summary>
    /// 067: the code under the drives UI's WPF screens (WPF does not run here): the parameter list's name filter, the method
    /// list's input variables, the debug page's parameter file reader, over the parameters of a drive's data model, and the
    /// cam set wizard step's switching condition.
    /// </summary>
    public class UIBaseTests
    {
        private static DataModelTests.DriveDataModel Model()
        {
            var model = new DataModelTests.DriveDataModel { Messenger = TestLogger.Messenger() };
            model.DeviceXmlInterpreterMerger = new DeviceXmlInterpreterMerger(new SchemaValidatorFactory(),
                new KeyValuePair<string, byte[]>("Default.xml", Encoding.UTF8.GetBytes(DataModelTests.DeviceXml)));
            return model;
        }

        [Fact]
        public void TheParameterListNameFilterLetsNamesThroughWithinItsEditTolerance()
        {
            var wrappers = Model().GetToolParameterList().Select(p => new ToolParameterWrapper(p, new TranslationContainer())).ToList();
            var filter = new NameFilterViewModel();

            string[] Shown(string text)
            {
                filter.FilterText = text;
                return wrappers.Where(filter.FilterApply).Select(w => w.Name).ToArray();
            }

            // the filter looks for the text anywhere in the name, ignoring case
            Assert.Equal(new[] { "GearMotorSide" }, Shown("motorside"));
            // eight letters allow one edit; four letters none
            Assert.Equal(new[] { "MaxSpeed" }, Shown("maxspead"));
            Assert.Empty(Shown("mdoe"));
            Assert.True(filter.IsFilterActive);
            // an empty filter shows every parameter
            Assert.Equal(6, Shown(string.Empty).Length);
        }

        [Fact]
        public void AMethodInputTakesTheTypedTextAsItsValueAndKeepsItOnAnError()
        {
            var home = Model().GetMethodList().Single(m => m.XmlName == "Home");
            var offset = (UShortVarContainer)VarContainer<ushort>.MethodVarDefinitonToVarContainer(home, home.InputParameters.Single(), null, new TranslationContainer());

            offset.BindableValueText = "42";
            offset.EnterPressesCommand.Execute(null);
            Assert.Equal((ushort)42, offset.Value);

            // text that is no number is not taken: the value stays and the container reports the error
            offset.BindableValueText = "4x2";
            offset.EnterPressesCommand.Execute(null);
            Assert.Equal((ushort)42, offset.Value);
            Assert.True(offset.HasErrors);
        }

        [Fact]
        public void TheDebugPageReadsAParameterFileAndReportsInvalidAndRepeatedLines()
        {
            var path = Path.GetTempFileName();
            try
            {
                File.WriteAllLines(path, new[] { "0.100.0.0;1500", "no separator", "0.101.0.0;Speed;ignored", "0.100.0.0;1600" });

                var errors = CsvDebugReader.Read(path, out var lines);

                Assert.Equal(new[] { "0.100.0.0", "0.101.0.0", "0.100.0.0" }, lines.Select(l => l.KeyString));
                Assert.Equal(new[] { "1500", "Speed", "1600" }, lines.Select(l => l.ValueString));
                Assert.Equal(new[] { CsvDebugReaderErrors.NoError, CsvDebugReaderErrors.NoError, CsvDebugReaderErrors.KeyDuplicate }, lines.Select(l => l.Error).ToArray());
                Assert.Contains(new KeyValuePair<CsvDebugReaderErrors, string>(CsvDebugReaderErrors.InvalidLine, "no separator"), errors);
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void TheCamSetWizardStepShowsTheSwitchingConditionOfTheFirstCamSetAssigned()
        {
            var step = new CamSetChangeParametersWizardStepViewModel();

            step.CamSet = new CamSet(new SwitchingConditionProvider());

            Assert.Equal(SwitchingConditionInformation.OnOffBoth, step.CamSwitchConditionInformation);
        }

        private class SwitchingConditionProvider : ISwitchingConditionInformationProvider
        {
            public SwitchingConditionInformation GetSwitchingConditionInformationFor(ICamSet camSet) => SwitchingConditionInformation.OnOffBoth;

            public ParameterInterpretation GetParameterInterpretation(ParameterAddress parameterAddress) => ParameterInterpretation.Unknown;
        }

        private class CamSet : IConfigCamSet
        {
            public CamSet(ISwitchingConditionInformationProvider provider) => CamSetDefiniton = new CamSetDefinition(null, null, provider);

            public event PropertyChangedEventHandler PropertyChanged { add { } remove { } }

            public ICamTableNotifier CamTableNotifier => null;

            public ushort CamTableRowId => 0;

            public CamSetDefinition CamSetDefiniton { get; }

            public EnumEntry CamCharacteristcsEnumEntry => null;

            public IEnumerable<IConfigValueContainer> ConfigValueContainerList => new IConfigValueContainer[0];

            public IConfigCamSet Clone() => this;
        }
    }
}
