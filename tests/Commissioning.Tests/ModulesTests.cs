using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Xunit;
using Zallevia.Commissioning.Common.Interfaces;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.DataModel;
using Zallevia.Commissioning.DataModel.DataIssues;
using Zallevia.Commissioning.DataModel.Interfaces.DataModel;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters.Parameter;
using Zallevia.Commissioning.DataModel.Modules.Formulas;
using Zallevia.Commissioning.DataModel.Modules.Formulas.Attributes;
using Zallevia.Commissioning.DataModel.Modules.Interfaces.Formulas;
using Zallevia.Commissioning.DataModel.Modules.Interfaces.IssueCorrection;
using Zallevia.Commissioning.DataModel.Modules.Interfaces.Signals;
using Zallevia.Commissioning.DataModel.Modules.Interfaces.TraceConfigurationProfiles.Serializers;
using Zallevia.Commissioning.DataModel.Modules.Interfaces.WatchList;
using Zallevia.Commissioning.DataModel.Modules.IssueCorrection;
using Zallevia.Commissioning.DataModel.Modules.Signals;
using Zallevia.Commissioning.DataModel.Modules.TraceConfiguration;
using Zallevia.Commissioning.DataModel.Modules.TraceConfigurationProfiles;
using Zallevia.Commissioning.DataModel.Modules.TraceConfigurationProfiles.Serializers;
using Zallevia.Commissioning.DataModel.Modules.WatchList;
using Zallevia.ProductDefinition.Interfaces.Addresses;

namespace Commissioning.Tests
{
    // 318: trace configuration and its profiles, watch list, formulas, issue correction and the signal lists.
    public class ModulesTests
    {
        internal sealed class InputModuleWatchList : WatchListManager
        {
            private readonly IDataModel _dataModel;

            public InputModuleWatchList(IDataModel dataModel, uint max = 30) : base(max)
            {
                _dataModel = dataModel;
                DataModels = () => new[] { dataModel };
            }

            public override IEnumerable<IAddress> BitFormatValuesAddresses => Enumerable.Empty<IAddress>();

            // The debounce time is watched from the start.
            protected override IEnumerable<(IDataModel, IAddress)> DefaultWatchListParameterAddresses =>
                new[] { (_dataModel, (IAddress)TestData.Param(_dataModel, "P2.0.0").ParameterAddress) };

            protected override void DeregisterUrgentUpdateSet()
            {
            }

            protected override void RegisterUrgentUpdateSet(IEnumerable<IValueSignal> valueSignals)
            {
            }
        }

        // The filter factor follows the debounce time (factor = time / 4) and the other way round.
        [ParametersInput("P2.0.0")]
        [ParametersTarget("P4.0.0")]
        private sealed class FactorFromTime : Formula
        {
            public FactorFromTime(Func<IEnumerable<IDataModel>> dataModels, IMessenger messenger, bool disabled) : base(dataModels, messenger, disabled)
            {
            }

            protected override void Calculate(IEnumerable<(IDataModel dataModel, IParameter parameterIn)> parametersInputs,
                IEnumerable<(IDataModel dataModel, IParameter parameterOut)> parametersTargets, string addressString, string propertyName)
            {
                var time = parametersInputs?.FirstOrDefault().parameterIn;
                var factor = parametersTargets?.FirstOrDefault().parameterOut;
                if (time != null && factor != null)
                {
                    factor.ObjectValue = (ushort)time.ObjectValue / 4f;
                }
            }
        }

        [ParametersInput("P4.0.0")]
        [ParametersTarget("P2.0.0")]
        private sealed class TimeFromFactor : Formula
        {
            public TimeFromFactor(Func<IEnumerable<IDataModel>> dataModels, IMessenger messenger, bool disabled) : base(dataModels, messenger, disabled)
            {
            }

            protected override void Calculate(IEnumerable<(IDataModel dataModel, IParameter parameterIn)> parametersInputs,
                IEnumerable<(IDataModel dataModel, IParameter parameterOut)> parametersTargets, string addressString, string propertyName)
            {
                var factor = parametersInputs?.FirstOrDefault().parameterIn;
                var time = parametersTargets?.FirstOrDefault().parameterOut;
                if (time != null && factor != null)
                {
                    time.ObjectValue = (ushort)Math.Round((float)factor.ObjectValue * 4);
                }
            }
        }

        // Pulses per minute from the debounce time: a time of 0 makes the division throw.
        [ParametersInput("P2.0.0")]
        [ParametersTarget("P4.0.0")]
        private sealed class FactorPerTime : Formula
        {
            public FactorPerTime(Func<IEnumerable<IDataModel>> dataModels, IMessenger messenger, bool disabled) : base(dataModels, messenger, disabled)
            {
            }

            protected override void Calculate(IEnumerable<(IDataModel dataModel, IParameter parameterIn)> parametersInputs,
                IEnumerable<(IDataModel dataModel, IParameter parameterOut)> parametersTargets, string addressString, string propertyName)
            {
                var time = parametersInputs?.FirstOrDefault().parameterIn;
                var factor = parametersTargets?.FirstOrDefault().parameterOut;
                if (time != null && factor != null)
                {
                    factor.ObjectValue = (float)(60 / (ushort)time.ObjectValue);
                }
            }
        }

        private sealed class InputModuleFormulas : FormulasManager
        {
            public InputModuleFormulas() : base(null)
            {
            }

            protected override IEnumerable<IFormula> CreateFormulas(Func<IEnumerable<IDataModel>> dataModels, IMessenger messenger, bool formulaIsDisabled)
            {
                yield return new FormulaCouple(() => new FactorFromTime(dataModels, messenger, formulaIsDisabled),
                    () => new TimeFromFactor(dataModels, messenger, formulaIsDisabled));
            }
        }

        private static void Set(IParameter parameter, string text)
        {
            parameter.BindableValueText = text;
            parameter.ApplyBindableValueText();
        }

        internal static (DataModelManager manager, IDataModel dataModel, IMessenger messenger) Setup()
        {
            var messenger = TestData.NewMessenger();
            var manager = new DataModelManager(DataModelOrderCriteria.Default) { Messenger = messenger };
            var dataModel = TestData.InputModule(messenger);
            manager.AddDataModel(dataModel);
            return (manager, dataModel, messenger);
        }

        internal static SimpleTraceConfigurationManager TraceConfiguration(IDataModel dataModel, IMessenger messenger)
        {
            var trace = new SimpleTraceConfigurationManager { Messenger = messenger, MaxCount = 4, DataModels = () => new[] { dataModel } };
            trace.Initialize();
            return trace;
        }

        [Fact]
        public void SignalGroups_OfferTheParametersAsSignals()
        {
            var (_, dataModel, messenger) = Setup();
            var tree = TraceConfiguration(dataModel, messenger).GetSignalGroupTree().ToList();

            var signals = tree.SelectMany(x => x.SignalGroupList.Items).OfType<ParameterSignal>().ToList();
            Assert.Equal(new[] { "P1.0.0", "P2.0.0", "P3.0.0", "P4.0.0", "P5.0.0" }, signals.Select(x => x.Address.ToString()));
            var debounce = signals.Single(x => x.Address.ToString() == "P2.0.0");
            Assert.Equal("Input debounce time", debounce.Name);
            Assert.Equal((ushort)3, debounce.ObjectValue);
            Assert.Equal(typeof(ushort), debounce.ValueType);

            var list = new SignalGroupList(false, signals.Take(1));
            var changed = 0;
            list.ItemsChanged += (_, __) => changed++;
            list.UpdateItems(signals);
            Assert.Equal(1, changed);
            Assert.Equal(5, list.Items.Count);
        }

        [Fact]
        public void TraceConfiguration_KeepsChannels_AndProfilesSaveAndRestoreThem()
        {
            var (manager, dataModel, messenger) = Setup();
            var trace = TraceConfiguration(dataModel, messenger);
            var signals = trace.GetSignalGroupTree().SelectMany(x => x.SignalGroupList.Items).ToList();
            var channel = trace.CreateNewTraceChannel();
            channel.Signal = signals.Single(x => x.Address.ToString() == "P2.0.0");
            Assert.True(trace.AddOrUpdateTraceChannel(channel));
            Assert.Equal(0u, channel.ChannelId);
            Assert.False(trace.AddOrUpdateTraceChannel(trace.CreateNewTraceChannel(7)));
            Assert.True(trace.IsTraceSignalConfigurationValid);

            var profiles = new SimpleTraceConfigurationProfilesManager("InputModulePlugin") { Messenger = messenger, TraceConfigurationManager = () => trace };
            profiles.Initialize();
            Assert.True(profiles.AddActiveTraceConfigurationToInstanceTraceConfigurationProfiles("Debounce", "Inputs"));
            var profile = profiles.TraceConfigurationProfiles.Single();
            Assert.Equal("P2.0.0", profile.TraceChannelRowProfiles.Single().AddressString);

            var serializer = new SimpleTraceConfigurationProfilesSerializer();
            foreach (var version in new[] { TraceConfigurationProfilesFileVersion.VS1_0, TraceConfigurationProfilesFileVersion.VS1_1 })
            {
                var bytes = serializer.Serialize(manager, profiles.TraceConfigurationProfiles, version);
                Assert.True(serializer.Supports(bytes));
                var otherTrace = TraceConfiguration(dataModel, messenger);
                var loadedProfiles = new SimpleTraceConfigurationProfilesManager("InputModulePlugin") { Messenger = messenger, TraceConfigurationManager = () => otherTrace };
                loadedProfiles.Initialize();
                Assert.True(serializer.Deserialize(manager, loadedProfiles, bytes));
                var loaded = loadedProfiles.TraceConfigurationProfiles.Single();
                Assert.Equal("Debounce", loaded.Name.Value);

                Assert.True(loadedProfiles.ApplyTraceConfigurationProfilesToActiveTraceConfiguration(loaded));
                Assert.Equal("P2.0.0", otherTrace.TraceChannelsList.Single().Signal.Address.ToString());
            }

            trace.DeleteAllTraceChannels();
            Assert.Empty(trace.TraceChannelsList);
        }

        [Fact]
        public void WatchList_StartsWithItsDefaults_AndIsExportedAndImported()
        {
            var (manager, dataModel, messenger) = Setup();
            var watchList = new InputModuleWatchList(dataModel, 2) { Messenger = messenger, DataModelManager = () => manager };
            watchList.Initialize();
            Assert.Equal(new[] { "P2.0.0" }, watchList.SelectedSignals.Select(x => x.Address.ToString()));

            var signals = watchList.GetSignalGroupTree().SelectMany(x => x.SignalGroupList.Items).OfType<IValueSignal>().ToList();
            watchList.AddWatchedParameter(signals.Single(x => x.Address.ToString() == "P4.0.0"));
            Assert.True(watchList.IsMaxReached);
            watchList.AddWatchedParameter(signals.Single(x => x.Address.ToString() == "P3.0.0"));
            Assert.Equal(new[] { "P2.0.0", "P4.0.0" }, watchList.SelectedSignals.Select(x => x.Address.ToString()));

            var serializer = new WatchListSerializer();
            foreach (var version in new[] { WatchListFileVersion.V1_0, WatchListFileVersion.V2_0 })
            {
                var bytes = serializer.Serialize(manager, watchList, version);
                Assert.True(serializer.Supports(bytes));
                var imported = new InputModuleWatchList(dataModel) { Messenger = messenger, DataModelManager = () => manager };
                Assert.True(serializer.Deserialize(manager, imported, bytes));
                Assert.Equal(new[] { "P2.0.0", "P4.0.0" }, imported.SelectedSignals.Select(x => x.Address.ToString()));
            }

            Assert.False(serializer.Supports(new byte[] { 1, 2, 3 }));
        }

        [Fact]
        public void FormulaCouple_KeepsTwoParametersInStep_InBothDirections()
        {
            var (_, dataModel, messenger) = Setup();
            var formulas = new InputModuleFormulas { Messenger = messenger, DataModels = () => new[] { dataModel } };
            formulas.Initialize();
            var time = TestData.Param(dataModel, "P2.0.0");
            var factor = TestData.Param(dataModel, "P4.0.0");

            Set(time, "8");
            Assert.Equal(2f, factor.ObjectValue);
            Set(factor, "3");
            Assert.Equal((ushort)12, time.ObjectValue);

            var token = new DisableToken();
            formulas.Disable(token);
            Set(time, "4");
            Assert.Equal(3f, factor.ObjectValue);
            formulas.Enable(token);
            Assert.Single(formulas.Formulas);
        }

        [Fact]
        public void Formula_CalculatesAgain_AfterACalculationThrew()
        {
            var (_, dataModel, messenger) = Setup();
            var time = TestData.Param(dataModel, "P2.0.0");
            var factor = TestData.Param(dataModel, "P4.0.0");
            var formula = new FactorPerTime(() => new[] { dataModel }, messenger, false);

            Assert.Throws<DivideByZeroException>(() => time.ObjectValue = (ushort)0);
            Assert.False(formula.IsCalculating);
            time.ObjectValue = (ushort)6;
            Assert.Equal(10f, factor.ObjectValue);
        }

        [Fact]
        public void TraceConfiguration_RemovingAChannel_ReportsTheValidity()
        {
            var (_, dataModel, messenger) = Setup();
            var trace = TraceConfiguration(dataModel, messenger);
            var channel = trace.CreateNewTraceChannel();
            trace.AddOrUpdateTraceChannel(channel);
            Assert.False(trace.IsTraceSignalConfigurationValid);

            var changed = new List<string>();
            trace.PropertyChanged += (_, e) => changed.Add(e.PropertyName);
            Assert.True(trace.RemoveTraceChannel(channel));
            Assert.True(trace.IsTraceSignalConfigurationValid);
            Assert.Contains(nameof(trace.IsTraceSignalConfigurationValid), changed);
        }

        [Fact]
        public void TraceConfigurationProfiles_FileWithoutItems_IsNotImported()
        {
            var (manager, dataModel, messenger) = Setup();
            var trace = TraceConfiguration(dataModel, messenger);
            var profiles = new SimpleTraceConfigurationProfilesManager("InputModulePlugin") { Messenger = messenger, TraceConfigurationManager = () => trace };
            profiles.Initialize();
            var serializer = new SimpleTraceConfigurationProfilesSerializer();

            foreach (var version in new[] { "S1.0", "S1.1" })
            {
                var bytes = Encoding.UTF8.GetBytes("{ \"Version\": \"" + version + "\" }");
                Assert.True(serializer.Supports(bytes));
                Assert.False(serializer.Deserialize(manager, profiles, bytes));
            }
            Assert.Empty(profiles.TraceConfigurationProfiles);
        }

        [Fact]
        public void WatchList_TakesASignal_BeforeItIsInitialized()
        {
            var (manager, dataModel, messenger) = Setup();
            var watchList = new InputModuleWatchList(dataModel) { Messenger = messenger, DataModelManager = () => manager };
            var factor = watchList.GetSignalGroupTree().SelectMany(x => x.SignalGroupList.Items).OfType<IValueSignal>().Single(x => x.Address.ToString() == "P4.0.0");

            watchList.AddWatchedParameter(factor);
            Assert.Equal(new[] { "P4.0.0" }, watchList.SelectedSignals.Select(x => x.Address.ToString()));
        }

        [Fact]
        public void WatchList_ImportOfTheFirstFormat_SkipsUnknownAddresses()
        {
            var (manager, dataModel, messenger) = Setup();
            var watchList = new InputModuleWatchList(dataModel) { Messenger = messenger, DataModelManager = () => manager };
            var bytes = Encoding.UTF8.GetBytes("[ { \"AddressString\": \"P4.0.0\" }, { \"AddressString\": \"P9.0.0\" } ]");

            Assert.True(new WatchListSerializer().Deserialize(manager, watchList, bytes));
            Assert.Equal(new[] { "P4.0.0" }, watchList.SelectedSignals.Select(x => x.Address?.ToString()));
        }

        [Fact]
        public void IssueCorrection_ProposesTheLimit_AndAppliesIt()
        {
            var (_, dataModel, messenger) = Setup();
            var time = TestData.Param(dataModel, "P2.0.0");
            Set(time, "25");
            var issues = new DataIssueManager(dataModel) { Messenger = messenger };
            issues.Initialize();
            var corrections = new IssueCorrectionManager { Messenger = messenger, DataModels = () => new[] { dataModel }, DataIssueManagers = () => new[] { issues } };
            corrections.Initialize();

            var correction = corrections.GenerateIssueCorrections().Single();
            Assert.Same(time, correction.Parameter);
            Assert.Equal(IssueCorrectionSolution.AdjustValueToMaximum, correction.Solution);
            Assert.Equal((ushort)20, correction.TransientParameter.ObjectValue);

            corrections.ApplyIssueCorrections(new[] { correction });
            Assert.Equal((ushort)20, time.ObjectValue);
            Assert.True(time.IsValid);
            Assert.Empty(corrections.GenerateIssueCorrections());
        }
    }
}
