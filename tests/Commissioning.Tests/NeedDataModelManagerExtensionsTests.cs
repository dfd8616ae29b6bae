using System;
using Xunit;
using Zallevia.Commissioning.DataModel;
using Zallevia.Commissioning.DataModel.Interfaces;
using Zallevia.Commissioning.DataModel.Interfaces.DataModel;

namespace Commissioning.Tests
{
    // 316: suspending and resuming the dictionary parameter reporting of the manager's data models.
    public class NeedDataModelManagerExtensionsTests
    {
        private sealed class ManagerUser : INeedDataModelManager
        {
            public Func<IDataModelManager> DataModelManager { get; set; }
        }

        [Fact]
        public void Resume_AfterTheManagerLostItsModels_ResumesTheSuspendedModels()
        {
            var dataModel = TestData.InputModule();
            var manager = new DataModelManager(DataModelOrderCriteria.Default) { Messenger = TestData.NewMessenger() };
            manager.AddDataModel(dataModel);
            var user = new ManagerUser { DataModelManager = () => manager };

            var tokens = user.SuspendAddDictionaryParameterReporting();
            Assert.True(dataModel.DictionaryParameterMessengerEventDisabler.IsDisabled);

            user.DataModelManager = () => null;
            user.ResumeAddDictionaryParameterReporting(tokens);

            Assert.False(dataModel.DictionaryParameterMessengerEventDisabler.IsDisabled);
        }
    }
}
