using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Numerics;
using System.Threading.Tasks;
using Xunit;
using Zallevia.Commissioning.DataModel.DataSerialization.CopyPaste.Dedicated.Interfaces;
using Zallevia.Commissioning.DataModel.Interfaces.DataModel;
using Zallevia.Commissioning.DataModel.Modules.Interfaces.Signals;
using Zallevia.Commissioning.DataModel.Modules.UI.WPF.DedicatedParameterListCopyPaste;
using Zallevia.Commissioning.DataModel.Modules.UI.WPF.DedicatedParameterListCopyPaste.Enumerations;
using Zallevia.Commissioning.DataModel.Modules.UI.WPF.DedicatedParameterListCopyPaste.ImportOrPasteParametersComparison;
using Zallevia.Commissioning.DataModel.Modules.UI.WPF.DedicatedParameterListCopyPaste.ImportOrPasteParametersComparison.Interfaces;
using Zallevia.Commissioning.DataModel.Modules.UI.WPF.Extensions;
using Zallevia.Commissioning.DataModel.Modules.UI.WPF.TraceConfigurationProfiles.Wizards;
using Zallevia.Commissioning.DataModel.Modules.UI.WPF.WatchList;
using Zallevia.Commissioning.DataModel.Modules.UI.WPF.WatchList.Headers;
using Zallevia.ProductDefinition.GeneratorClasses;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition;

namespace Commissioning.Tests
{
    // 321: the code under the module views (the views themselves are WPF and are compiled only).
    public class ModuleViewsTests
    {
        private sealed class Page : INeedDataModels
        {
            public Page(params IDataModel[] dataModels)
            {
                DataModels = () => dataModels;
            }

            public Func<IEnumerable<IDataModel>> DataModels { get; set; }
        }

        /// <summary>The plug-in's copy/paste manager; its compare dialog checks all entries and answers as told.</summary>
        private sealed class InputModuleCopyPaste : DedicatedParameterListCopyPasteManager
        {
            public InputModuleCopyPaste(HostDialogs dialogs) : base("InputModulePlugin", "1.0")
            {
                HostDialogService = () => dialogs;
                Messenger = TestData.NewMessenger();
                Initialize();
            }

            public ImportOrPasteParametersCompareResultValue Answer { get; set; } = ImportOrPasteParametersCompareResultValue.Apply;

            public List<IImportOrPasteParameterComparisonEntry> Compared { get; private set; }

            public bool DialogFails { get; set; }

            protected override Task<ImportOrPasteParametersCompareResult> ShowCompareDialog(IDedicatedParameterListCopyPasteData data,
                IEnumerable<IImportOrPasteParameterComparisonEntry> comparisonEntries, bool dataIsImportedFromFile)
            {
                if (DialogFails)
                {
                    throw new InvalidOperationException("The compare dialog could not be shown.");
                }

                Compared = comparisonEntries.ToList();
                return Task.FromResult(new ImportOrPasteParametersCompareResult(Answer, data.GetParameters(), Compared.Where(x => x.IsChecked).ToList()));
            }

            protected override string GetNocCodeForSerialization(Func<IEnumerable<IDataModel>> dataModels) => "IN-4";

            protected override string GetPartNumberForSerialization(Func<IEnumerable<IDataModel>> dataModels) => "5001";
        }

        private static void Set(IDataModel dataModel, string address, string text)
        {
            var parameter = TestData.Param(dataModel, address);
            parameter.BindableValueText = text;
            parameter.ApplyBindableValueText();
        }

        [Fact]
        public void SignalTrees_OfTheChannelAndWatchListWizards_GroupAndFindTheSignals()
        {
            var (_, dataModel, messenger) = ModulesTests.Setup();
            var groups = ModulesTests.TraceConfiguration(dataModel, messenger).GetSignalGroupTree();

            var tree = groups.ParameterTreeCreate("All Signals", Array.Empty<ISignal>());
            Assert.Equal(new[] { ("Module", 5), ("All Signals", 5) }, tree.Select(x => (x.Name, x.ItemsList.Count)));
            var (group, signal) = tree.FindSignal(dataModel, "P4.0.0");
            Assert.Equal("Module", group.Name);
            Assert.Equal("Filter factor", signal.Name);

            // Only unsigned integer signals offer bits (the firmware version and the debounce time).
            var bits = groups.BitParameterTreeCreate("All Signals", Array.Empty<ISignal>());
            Assert.Equal(2, bits.First().ItemsList.Count);
        }

        [Fact]
        public void WatchListRows_ShowTheWatchedSignals_AndFollowTheirValues()
        {
            var (manager, dataModel, messenger) = ModulesTests.Setup();
            var watchList = new ModulesTests.InputModuleWatchList(dataModel) { Messenger = messenger, DataModelManager = () => manager };
            watchList.Initialize();
            var signals = watchList.GetSignalGroupTree().SelectMany(x => x.SignalGroupList.Items).OfType<IValueSignal>().ToList();
            watchList.AddWatchedParameter(signals.Single(x => x.Address.ToString() == "P4.0.0"));

            var rows = watchList.SelectedSignals.Select(x => new ValueSignalWrapper(x, manager.IndexOf(x.DataModel))).ToList();
            rows.Sort();

            Assert.Equal(new[] { "P2.0.0", "P4.0.0" }, rows.Select(x => x.AddressString));
            Assert.Equal(new[] { "3", "1.50" }, rows.Select(x => x.BindableValueText));
            Assert.Equal("0000000000000011", rows[0].GetObjectValueAsBitString().Replace(" ", string.Empty));
            var changes = new List<string>();
            rows[0].PropertyChanged += (_, e) => changes.Add(e.PropertyName);
            Set(dataModel, "P2.0.0", "5");
            Assert.Equal("5", rows[0].BindableValueText);
            Assert.Contains("BindableValueText", changes);
        }

        [Fact]
        public void ProfileWizard_AsksForNameAndCategory_AndHandsThemOn()
        {
            string result = null;
            var wizard = new AddActiveTraceConfigurationAsProfileWizard((category, name) => result = category + "/" + name, new[] { "Inputs" });
            wizard.ShowWizard = true;
            var step = wizard.WizardViewModels.OfType<WizardTraceConfigurationNameAndGroupViewModel>().Single();

            step.NameText = string.Empty;
            Assert.True(step.HasNameError);
            Assert.Equal("Name cannot be empty", step.NameErrorMessage);
            Assert.False(wizard.ApplyButtonEnabled);

            step.NameText = "Debounce";
            step.CategoryText = "Inputs";
            Assert.True(wizard.ApplyButtonEnabled);
            wizard.ApplyRelayCommand.Execute(null);
            Assert.Equal("Inputs/Debounce", result);
        }

        [Fact]
        public async Task DedicatedListManager_ExportsAFile_AndImportsOnlyTheChangedValuesAfterTheComparison()
        {
            var file = Path.Combine(Path.GetTempPath(), $"commissioning-{Guid.NewGuid():N}.json");
            var dialogs = new HostDialogs { FileName = file };
            var manager = new InputModuleCopyPaste(dialogs);
            var source = TestData.InputModule();
            Set(source, "P2.0.0", "9");
            Set(source, "P4.0.0", "2.5");

            await manager.ExportParametersToFileAsync(new Page(source), new[] { "P2.0.0", "P3.0.0", "P4.0.0" }, "Module");
            Assert.True(File.Exists(file));

            var target = TestData.InputModule();
            Set(target, "P4.0.0", "2.5");
            await manager.ImportParametersFromFileAsync(new Page(target), "Module");

            // The extension switch and the filter factor already have the values of the file: only the debounce time is offered.
            var entry = manager.Compared.Single();
            Assert.Equal("P2.0.0", entry.Address.ToString());
            Assert.True(entry.NewValueIsDifferent);
            Assert.Equal((ushort)9, TestData.Param(target, "P2.0.0").ObjectValue);
            File.Delete(file);
        }

        [Fact]
        public async Task DedicatedListManager_AppliesNothingWhenTheComparisonIsCancelled_AndReportsInvalidFiles()
        {
            var file = Path.Combine(Path.GetTempPath(), $"commissioning-{Guid.NewGuid():N}.json");
            var dialogs = new HostDialogs { FileName = file };
            var manager = new InputModuleCopyPaste(dialogs) { Answer = ImportOrPasteParametersCompareResultValue.Cancelled };
            var source = TestData.InputModule();
            Set(source, "P2.0.0", "9");
            await manager.ExportParametersToFileAsync(new Page(source), new[] { "P2.0.0" }, "Module");

            var target = TestData.InputModule();
            await manager.ImportParametersFromFileAsync(new Page(target), "Module");
            Assert.Single(manager.Compared);
            Assert.Equal((ushort)3, TestData.Param(target, "P2.0.0").ObjectValue);

            File.WriteAllText(file, "not a parameter list");
            await manager.ImportParametersFromFileAsync(new Page(target), "Module");
            Assert.Equal(new[] { "Unable to paste parameters. Clipboard content does not contain valid data" }, dialogs.Messages);
            File.Delete(file);
        }

        [Fact]
        public async Task DedicatedListManager_ResumesDictionaryParameterReporting_WhenTheComparisonFails()
        {
            var file = Path.Combine(Path.GetTempPath(), $"commissioning-{Guid.NewGuid():N}.json");
            var dialogs = new HostDialogs { FileName = file };
            var manager = new InputModuleCopyPaste(dialogs) { DialogFails = true };
            var source = TestData.InputModule();
            Set(source, "P2.0.0", "9");
            await manager.ExportParametersToFileAsync(new Page(source), new[] { "P2.0.0" }, "Module");

            var target = TestData.InputModule();
            await manager.ImportParametersFromFileAsync(new Page(target), "Module");

            Assert.False(target.DictionaryParameterMessengerEventDisabler.IsDisabled);
            File.Delete(file);
        }

        [Fact]
        public void ProfileWizard_StaysInvalidWhileTheCategoryIsEmpty_AfterAValidName()
        {
            var wizard = new AddActiveTraceConfigurationAsProfileWizard((category, name) => { }, new[] { "Inputs" });
            wizard.ShowWizard = true;
            var step = wizard.WizardViewModels.OfType<WizardTraceConfigurationNameAndGroupViewModel>().Single();

            step.CategoryText = string.Empty;
            step.NameText = "Debounce";

            Assert.True(step.HasCategoryError);
            Assert.False(step.IsValid);
            Assert.False(wizard.ApplyButtonEnabled);
        }

        [Fact]
        public void CompareView_ClearsTheHeaderBoxAndAnyChecked_WhenTheEntriesAreRemoved()
        {
            var source = TestData.InputModule();
            Set(source, "P2.0.0", "9");
            var manager = new InputModuleCopyPaste(new HostDialogs());
            var serializer = new Zallevia.Commissioning.DataModel.DataSerialization.CopyPaste.Dedicated.DedicatedParameterListCopyPasteSerializer(TestData.NewMessenger(), "InputModulePlugin", "1.0");
            var data = serializer.LoadData(serializer.CreateData(new[] { source }, new[] { "P2.0.0" }, "IN-4", "5001", _ => null));
            var viewModel = new ImportOrPasteParametersCompareControlViewModel
            {
                ParameterComparisonEntries = new System.Collections.ObjectModel.ObservableCollection<IImportOrPasteParameterComparisonEntry>(
                    manager.GetPasteClipboardParameterComparisonEntriesFromData(data, new[] { TestData.InputModule() }))
            };
            Assert.True(viewModel.IsAnyChecked);

            viewModel.ParameterComparisonEntries = null;

            Assert.Null(viewModel.AreAllChecked);
            Assert.False(viewModel.IsAnyChecked);
        }

        [Fact]
        public void WatchListHeaders_WithoutText_AreOrderedByTheirDataModel()
        {
            var first = new WatchlistListGroupingControlHeader(null, 0);
            var second = new WatchlistListGroupingControlHeader(null, 1);

            Assert.Equal(-1, first.CompareTo(second));
            Assert.Equal(1, second.CompareTo(first));
            Assert.Equal(0, first.CompareTo(new WatchlistListGroupingControlHeader(null, 0)));
        }

        [Fact]
        public void CompareView_ChecksAllOrSomeEntries()
        {
            var source = TestData.InputModule();
            Set(source, "P2.0.0", "9");
            Set(source, "P3.0.0", "False");
            var target = TestData.InputModule();
            var manager = new InputModuleCopyPaste(new HostDialogs());
            var serializer = new Zallevia.Commissioning.DataModel.DataSerialization.CopyPaste.Dedicated.DedicatedParameterListCopyPasteSerializer(TestData.NewMessenger(), "InputModulePlugin", "1.0");
            var data = serializer.LoadData(serializer.CreateData(new[] { source }, new[] { "P2.0.0", "P3.0.0" }, "IN-4", "5001", _ => null));
            var entries = manager.GetPasteClipboardParameterComparisonEntriesFromData(data, new[] { target }).ToList();

            var viewModel = new ImportOrPasteParametersCompareControlViewModel
            {
                ParameterComparisonEntries = new System.Collections.ObjectModel.ObservableCollection<IImportOrPasteParameterComparisonEntry>(entries)
            };
            Assert.True(viewModel.AreAllChecked);

            entries[0].IsChecked = false;
            Assert.Null(viewModel.AreAllChecked);
            Assert.True(viewModel.IsAnyChecked);
            Assert.Equal(new[] { "P3.0.0" }, viewModel.GetCheckedEntriesAdresses().Select(x => x.ToString()));

            viewModel.AreAllChecked = false;
            Assert.False(viewModel.IsAnyChecked);
            Assert.Empty(viewModel.GetCheckedEntries());
        }

        /// <summary>An enum whose definition reports the integral type of its entries.</summary>
        private sealed class IntEnum : GeneratorDataTypeDefinition, IEnumDataTypeDefinition
        {
            public IntEnum() : base(1, null, typeof(int), 32, true)
            {
            }

            public IEnumerable<EnumEntry> EnumEntries => Enumerable.Empty<EnumEntry>();

            public IDataTypeDefinition EnumEntryBaseDataTypeDefinition => this;

            public EnumEntry GetEnumEntry(BigInteger index) => null;
        }

        [Fact]
        public void PastedValue_OfAnEnumReportingItsIntegralType_IsHeldAsEnumEntry()
        {
            var debounce = TestData.Param(TestData.InputModule(), "P2.0.0");

            var pasted = ImportOrPasteUnionTransientParameterFactory.Create(debounce.DataModelId, debounce.ParameterDefinition, new IntEnum(), null, null);

            Assert.IsType<ImportOrPasteUnionTransientParameter<EnumEntry>>(pasted);
        }
    }
}
