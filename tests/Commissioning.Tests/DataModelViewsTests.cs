using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using Xunit;
using Zallevia.Commissioning.DataModel.Parameters.TransientMethodParameter;
using Zallevia.Commissioning.DataModel.UI.WPF.Controls.FilterControls.ViewModels;
using Zallevia.Commissioning.DataModel.UI.WPF.Controls.MethodListControl.ViewModels;
using Zallevia.Commissioning.DataModel.UI.WPF.Controls.ParameterListControl.ViewModels;
using Zallevia.Commissioning.DataModel.UI.WPF.Controls.ProductDefinitionFilesSelectionControl.ViewModels;
using Zallevia.Commissioning.DataModel.UI.WPF.Interfaces;
using Zallevia.Commissioning.DataModel.UI.WPF.ViewModels;
using Zallevia.Commissioning.DataModel.UI.WPF.Wrappers;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;

namespace Commissioning.Tests
{
    // 322: the code under the data model views (the views themselves are WPF and are compiled only).
    public class DataModelViewsTests
    {
        [Fact]
        public void MethodsView_BuildsTheArgumentsOfADriveMethod()
        {
            var drive = DeviceDataModelTests.Drive();
            var home = drive.GetMethodDefinitions(false).Single();
            var offset = home.Arguments.Single();

            var argument = TransientMethodParameterFactory.Create(drive.DataModelId, home.ComponentAddress, offset, null, null);

            Assert.Equal("Home", home.Name.Value);
            Assert.Equal(typeof(ushort), argument.ValueType);
            argument.BindableValueText = "250";
            argument.ApplyBindableValueTextToValue();
            Assert.Equal((ushort)250, argument.ObjectValue);
            argument.BindableValueText = "70000";
            argument.ApplyBindableValueTextToValue();
            Assert.True(argument.HasErrors);
        }

        [Fact]
        public void DiagnosisView_ListsTheDiagnosesOfEachAxis()
        {
            var diagnoses = DeviceDataModelTests.Drive().GetDiagnosisDefinitions();

            Assert.Equal(2, diagnoses.Count);
            Assert.All(diagnoses, x => Assert.Equal("Overcurrent", x.Name.Value));
            Assert.Equal(2, diagnoses.Select(x => x.Address.ToString()).Distinct().Count());
        }

        [Fact]
        public void ProductDescription_ShowsTheRawFile_AndTheFilesSelectionStoresIt()
        {
            var viewModel = new ProductDescriptionViewModel(TestData.Container(TestData.ApddKey, TestData.InputModuleApdd));
            Assert.Equal(TestData.InputModuleApdd, viewModel.Content);
            Assert.Equal(".apdd", viewModel.ContentFileType);
            Assert.NotNull(viewModel.ViewerViewModel);

            var dataModel = TestData.InputModule();
            var directory = Path.Combine(Path.GetTempPath(), $"commissioning-{Guid.NewGuid():N}");
            Directory.CreateDirectory(directory);
            var dialogs = new HostDialogs { FileName = Path.Combine(directory, "stored.apdd") };
            var selection = new DataModelProductDefinitionFilesSelectionViewModel(dataModel, TestData.ApddKey,
                (key, container) => (0, null), key => dataModel.ResetProductDescription(key), x => x)
            {
                Messenger = TestData.NewMessenger(),
                HostDialogService = () => dialogs,
            };
            selection.Initialize();

            selection.StoreProductDefinitionCommand.Execute(null);

            var stored = Path.Combine(directory, "stored.apdd");
            var watch = Stopwatch.StartNew();
            // the file is written on a thread of its own: waited for until it holds the whole definition
            while (Stored(stored) != TestData.InputModuleApdd && watch.Elapsed < TimeSpan.FromSeconds(10))
            {
                Thread.Sleep(20);
            }

            Assert.Equal(TestData.InputModuleApdd, File.ReadAllText(stored));
            Directory.Delete(directory, true);
        }

        [Fact]
        public void MethodParametersFilter_InOrMode_KeepsEveryMethodWhileTheRowIsEmpty()
        {
            var filter = new MethodParametersFilterViewModel();
            filter.CompareFilterMode = filter.FilterCompareModeComboBoxElements[1];

            filter.CreateEmptySearchParameterItemCommand.Execute(string.Empty);

            Assert.True(filter.FilterApply(new Method()));
        }

        [Fact]
        public void ValueFilter_WithABound_DoesNotFailOnAnEmptyValueText()
        {
            var debounce = TestData.Param(TestData.InputModule(), "P2.0.0");
            var filter = new ValueFilterViewModel();
            filter.ResetFilter();
            filter.NumericMinValueText = "2";

            var item = new ValueItem { DataTypeDefinition = debounce.DataTypeDefinition, BindableValueText = string.Empty };

            Assert.True(filter.FilterApply(item));
        }

        [Fact]
        public void ParameterValueFilter_WithUnparsableBoundText_HidesNoValue()
        {
            var debounce = TestData.Param(TestData.InputModule(), "P2.0.0");
            var filter = new ParameterValueFilterViewModel();

            filter.NumericMinValueText = "abc";

            Assert.True(filter.FilterApply(new ValueItem { DataTypeDefinition = debounce.DataTypeDefinition, BindableValueText = "-5" }));
        }

        [Fact]
        public void UnitFilter_KeepsAnUntickedUnit_WhenTheUnitsAreListedAgain()
        {
            var filter = new ParameterUnitFilterViewModel { UnitsList = new object[] { "mm", "rpm" } };
            filter.UnitsCollection.Single(x => Equals(x.Unit, "mm")).Selected = false;

            filter.UnitsList = new object[] { new string("mm".ToCharArray()), "rpm" };

            Assert.False(filter.UnitsCollection.Single(x => Equals(x.Unit, "mm")).Selected);
            Assert.True(filter.UnitsCollection.Single(x => Equals(x.Unit, "rpm")).Selected);
        }

        [Fact]
        public void FilesSelection_TellsTheUser_WhenTheDefinitionCannotBeStored()
        {
            var dataModel = TestData.InputModule();
            var dialogs = new HostDialogs { FileName = Path.Combine(Path.GetTempPath(), $"commissioning-{Guid.NewGuid():N}", "stored.apdd") };
            var selection = new DataModelProductDefinitionFilesSelectionViewModel(dataModel, TestData.ApddKey,
                (key, container) => (0, null), key => dataModel.ResetProductDescription(key), x => x)
            {
                Messenger = TestData.NewMessenger(),
                HostDialogService = () => dialogs,
            };
            selection.Initialize();

            // the chosen folder does not exist
            selection.StoreProductDefinitionCommand.Execute(null);

            var watch = Stopwatch.StartNew();
            while (dialogs.Messages.Count == 0 && watch.Elapsed < TimeSpan.FromSeconds(5))
            {
                Thread.Sleep(20);
            }

            Assert.Single(dialogs.Messages);
        }

        private static string Stored(string file)
        {
            try
            {
                return File.Exists(file) ? File.ReadAllText(file) : null;
            }
            catch (IOException)
            {
                return null;
            }
        }

        // A method without parameters, as the method list filters see it.
        private sealed class Method : IMethodParametersFilteredItem
        {
            public IEnumerable<TransientMethodParameterWrapper> Parameters
            {
                get { yield break; }
            }
        }

        // A writable parameter row, as the value filter sees it.
        private sealed class ValueItem : IValueFilteredItem
        {
            public bool IsUserWritable => true;

            public IDataTypeDefinition DataTypeDefinition { get; set; }

            public string BindableValueText { get; set; }

            public bool ValueIsCurrentDefaultValue => true;

            public ValueContainerType ValueContainerType => ValueContainerType.Parameter;
        }
    }
}
