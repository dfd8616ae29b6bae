using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using Xunit;
using Zallevia.Commissioning.DataModel.Parameters.TransientMethodParameter;
using Zallevia.Commissioning.DataModel.UI.WPF.Controls.ProductDefinitionFilesSelectionControl.ViewModels;
using Zallevia.Commissioning.DataModel.UI.WPF.ViewModels;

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
    }
}
