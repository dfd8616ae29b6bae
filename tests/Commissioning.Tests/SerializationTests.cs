using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Xunit;
using Zallevia.Commissioning.Common.DataContainers;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.DataModel;
using Zallevia.Commissioning.DataModel.Apdd;
using Zallevia.Commissioning.DataModel.DataSerialization;
using Zallevia.Commissioning.DataModel.DataSerialization.CopyPaste.DataModel;
using Zallevia.Commissioning.DataModel.DataSerialization.CopyPaste.DataModel.Data;
using Zallevia.Commissioning.DataModel.DataSerialization.CopyPaste.Dedicated;
using Zallevia.Commissioning.DataModel.DataSerialization.OnlineFile;
using Zallevia.Commissioning.DataModel.DataSerialization.SaveLoad.DataModel.Interfaces;
using Zallevia.Commissioning.DataModel.Interfaces;
using Zallevia.Commissioning.DataModel.Interfaces.DataModel;

namespace Commissioning.Tests
{
    // 314: saving and loading data models, copy and paste, online files.
    public class SerializationTests
    {
        /// <summary>The plug-in's part of the data models serializer: APDD data models of the input module.</summary>
        private sealed class InputModuleSerializer : DataModelsSerializer
        {
            public InputModuleSerializer(IMessenger messenger) : base(messenger, "InputModulePlugin", "1.0")
            {
            }

            protected override string GetPartNumber(IDataModel dataModel) => "5001";

            protected override string GetOrderCode(IDataModel dataModel) => "IN-4";

            protected override void BeforeApplySavedParameterData(IDataModel dataModel, string variantAddressText, int dataModelIndex,
                IReadOnlyList<IParameterSaveLoadData> data, int? baseDataModelIndex)
            {
            }

            protected override void BeforeApplyCopiedParameterData(IDataModel dataModel, string variantAddressText, int dataModelIndex,
                IReadOnlyList<ParameterCopyPasteData> data, DataState dataState, int? baseDataModelIndex)
            {
                dataModel.VariantDefinition = dataModel.GetVariantDefinitions().Single(x => x.Address.ToString() == variantAddressText);
            }

            protected override IDataModel CreateDataModel(string dataModelTypeKey, IEnumerable<(string, uint, string)> productDefinitionInitInfo, IDataModel baseDataModel)
            {
                var dataModel = new ApddDataModel(productDefinitionInitInfo.Select(x => (x.Item1, x.Item2)), baseDataModel) { Messenger = Messenger };
                dataModel.Initialize();
                return dataModel;
            }
        }

        private static (DataModelManager manager, IDataModel dataModel, IMessenger messenger) ManagerWithInputModule()
        {
            var messenger = TestData.NewMessenger();
            var manager = new DataModelManager(DataModelOrderCriteria.Default) { Messenger = messenger };
            var dataModel = TestData.InputModule(messenger);
            manager.AddDataModel(dataModel);
            return (manager, dataModel, messenger);
        }

        private static void Set(IDataModel dataModel, string address, string text)
        {
            var parameter = TestData.Param(dataModel, address);
            parameter.BindableValueText = text;
            parameter.ApplyBindableValueText();
        }

        [Fact]
        public void CopyPaste_BringsTheDataModelWithItsValuesIntoAnotherManager()
        {
            var (manager, dataModel, messenger) = ManagerWithInputModule();
            Set(dataModel, "P2.0.0", "12");
            Set(dataModel, "P5.0.0", "left");
            var serializer = new InputModuleSerializer(messenger);

            var copied = serializer.CreateCopyData(manager).Single().Value.ToList();
            Assert.Contains(copied, x => x.Name == "Parameters_0.param");

            var target = new DataModelManager(DataModelOrderCriteria.Default) { Messenger = messenger };
            serializer.PasteAndApplyCopiedData(copied, target, out var pasted, out var failed, out var unknown, out var failedParameters);

            Assert.Equal(new[] { "Parameters_0.param" }, pasted);
            Assert.Empty(failed);
            var pastedModel = target.DataModels.Values.Single();
            Assert.NotSame(dataModel, pastedModel);
            Assert.Equal((ushort)12, TestData.Param(pastedModel, "P2.0.0").ObjectValue);
            Assert.Equal("left", TestData.Param(pastedModel, "P5.0.0").ObjectValue);
        }

        [Fact]
        public void DedicatedList_CopiesChosenParameters_AndAppliesThemToAnotherModel()
        {
            var messenger = TestData.NewMessenger();
            var source = TestData.InputModule(messenger);
            Set(source, "P2.0.0", "7");
            Set(source, "P4.0.0", "2.5");
            var serializer = new DedicatedParameterListCopyPasteSerializer(messenger, "InputModulePlugin", "1.0");

            var bytes = serializer.CreateData(new[] { source }, new[] { "P2.0.0", "P4.0.0" }, "IN-4", "5001", _ => null);
            var loaded = serializer.LoadData(bytes);

            Assert.Equal(new[] { "P2.0.0", "P4.0.0" }, loaded.GetParameters().Select(x => x.ParameterID));
            // The signing key of this build is a placeholder: the list is written without a signature and still read.
            Assert.Equal(DedicatedParameterListCopyPasteSerializer.SupportsResult.SupportedButSignatureMissing, serializer.Supports(bytes));

            var target = TestData.InputModule(messenger);
            Assert.True(serializer.ApplyData(loaded, new[] { target }, out var failed));
            Assert.Empty(failed);
            Assert.Equal((ushort)7, TestData.Param(target, "P2.0.0").ObjectValue);
            Assert.Equal(2.5f, TestData.Param(target, "P4.0.0").ObjectValue);
            Assert.Equal(true, TestData.Param(target, "P3.0.0").ObjectValue);
        }

        [Fact]
        public void SavedAndOnlineFiles_CannotBeSignedWithThePlaceholderKeys_AndUnsignedFilesAreRefused()
        {
            var (manager, dataModel, messenger) = ManagerWithInputModule();
            var serializer = new InputModuleSerializer(messenger);

            Assert.Throws<CryptographicException>(() => serializer.CreateSaveData(manager, null));
            Assert.Throws<CryptographicException>(() => serializer.CreateSaveData(manager, null, DataModelsSerializer.FileFormat.V1_1));
            var online = new OnlineFilesSerializer(messenger, "InputModulePlugin", "1.0");
            Assert.Throws<CryptographicException>(() => online.CreateData(dataModel));

            // A parameter file without a valid signature is not loaded.
            var unsigned = new DataContainerBuffer("Parameters_0.param", Encoding.UTF8.GetBytes("{ \"Version\": \"2.0\" }\nbm8gc2lnbmF0dXJl"));
            var target = new DataModelManager(DataModelOrderCriteria.Default) { Messenger = messenger };
            serializer.LoadAndApplySavedData(new DataContainer[] { unsigned }, target, out var loaded, out var failed, out _, out _);
            Assert.Empty(loaded);
            Assert.Contains("Parameters_0.param", failed);
            Assert.Empty(target.DataModels);
            Assert.Null(online.LoadData(Encoding.UTF8.GetBytes("{ \"Version\": \"1.0\" }\nbm8gc2lnbmF0dXJl")));
        }

        [Fact]
        public void MetaFile_AndStoredValueTexts_RoundTrip()
        {
            var meta = new MetaFileSerializerV1_0(TestData.NewMessenger());
            var bytes = meta.CreateMetaDataFile(new Dictionary<string, string> { { "FileName", "input-module.apdd" }, { "Hash", "0A1B" } });

            Assert.True(meta.IsSavedDataCompatible(bytes));
            Assert.Equal("0A1B", meta.GetMetaDataContent(bytes)["Hash"]);
            Assert.False(meta.IsSavedDataCompatible(Encoding.UTF8.GetBytes("not json")));

            Assert.Equal(42, "0x0000002A".ParseNumericIntTextValue());
            Assert.Equal(1.5f, "0x3FC00000".ParseNumericFloatTextValue());
            Assert.Equal((ushort)7, "7".ParseNumericUShortTextValue());
        }

        [Fact]
        public void CopiedByteArray_IsNotAppliedToAByteParameter()
        {
            var dataModel = TestData.InputModule(TestData.NewMessenger(), TestData.InputModuleApdd.Replace(@"""DataType"": ""UINT16""", @"""DataType"": ""UINT8"""));
            var parameter = TestData.Param(dataModel, "P2.0.0");
            var copied = new ParameterCopyPasteData
            {
                Address = "P2.0.0", DataType = typeof(byte[]).ToString(),
                ProjectValue = "0x0A0B", SavedValue = "0x0A0B", OnlineValue = "0x0A0B",
                ProjectUiValueText = "0A0B", SavedUiValueText = "0A0B", OnlineUiValueText = "0A0B"
            };

            Assert.False(copied.ApplyToParameter(parameter, DataState.ProjectOnly));
            Assert.Equal((byte)3, parameter.ObjectValue);
        }

        [Fact]
        public void CopyData_OfADeviceWhoseBaseIsNotInTheManager_HasNoBaseIndex()
        {
            var (manager, _, messenger) = ManagerWithInputModule();
            var derived = new ApddDataModel(new[] { (TestData.ApddKey, 1u) }, TestData.InputModule()) { Messenger = messenger };
            derived.Initialize();
            derived.SetProductDescriptionDataContainers((TestData.ApddKey, TestData.Container(TestData.ApddKey, TestData.InputModuleApdd)));
            manager.AddDataModel(derived);

            var copied = new InputModuleSerializer(messenger).CreateCopyData(manager)[derived].Single(x => x.Name.StartsWith("Parameters_"));

            Assert.Null(new DataModelSerializerCopyPaste(messenger).LoadData(copied.GetContent()).BaseDataModelIndex);
        }

        [Fact]
        public void Paste_AppliesABaseChainBaseFirst_WhateverTheOrderOfTheFiles()
        {
            var (manager, baseModel, messenger) = ManagerWithInputModule();
            IDataModel Derive(IDataModel from)
            {
                var dataModel = new ApddDataModel(new[] { (TestData.ApddKey, 1u) }, from) { Messenger = messenger };
                dataModel.Initialize();
                dataModel.SetProductDescriptionDataContainers((TestData.ApddKey, TestData.Container(TestData.ApddKey, TestData.InputModuleApdd)));
                dataModel.VariantDefinition = dataModel.GetVariantDefinitions()[0];
                manager.AddDataModel(dataModel);
                return dataModel;
            }
            var child = Derive(baseModel);
            var grandchild = Derive(child);
            var serializer = new InputModuleSerializer(messenger);
            var copyData = serializer.CreateCopyData(manager);
            var copied = new[] { grandchild, child, baseModel }.SelectMany(x => copyData[x]).ToList();

            var target = new DataModelManager(DataModelOrderCriteria.Default) { Messenger = messenger };
            serializer.PasteAndApplyCopiedData(copied, target, out var pasted, out var failed, out _, out _);

            Assert.Equal(3, pasted.Count);
            Assert.Empty(failed);
            var pastedChild = target.GetDataModel(manager.DataModels.Single(x => x.Value == child).Key);
            var pastedGrandchild = target.GetDataModel(manager.DataModels.Single(x => x.Value == grandchild).Key);
            Assert.Same(pastedChild, pastedGrandchild.BaseDataModel);
        }
    }
}
