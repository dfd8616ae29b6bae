using System;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.Common.ValueHandling;
using Zallevia.Commissioning.DataModel;
using Zallevia.Commissioning.DataModel.Apdd;
using Zallevia.Commissioning.DataModel.DataIssues;
using Zallevia.Commissioning.DataModel.Helpers;
using Zallevia.Commissioning.DataModel.Interfaces.DataModel;
using Zallevia.Commissioning.DataModel.Interfaces.Messenger;
using Zallevia.Commissioning.DataModel.ParameterValueChangedObservers;
using Zallevia.Commissioning.DataModel.Parameters;
using Zallevia.Commissioning.DataModel.Parameters.ParameterValueBase;
using Zallevia.Commissioning.DataModel.Parameters.TransientParameter;

namespace Commissioning.Tests
{
    // 312 and 313: a data model built from a product definition, its values, issues and calculations.
    public class DataModelTests
    {
        [Fact]
        public void ApddDataModel_HoldsTypedParametersOfTheDescription()
        {
            var dataModel = TestData.InputModule();

            var parameters = dataModel.GetParameters(false);
            Assert.Equal(new[] { "P1.0.0", "P2.0.0", "P3.0.0", "P4.0.0", "P5.0.0" }, parameters.Select(x => x.ParameterAddress.ToString()));
            Assert.Equal(new[] { typeof(uint), typeof(ushort), typeof(bool), typeof(float), typeof(string) }, parameters.Select(x => x.ValueType));
            Assert.Equal((ushort)3, TestData.Param(dataModel, "P2.0.0").ObjectValue);
            Assert.Equal("Input debounce time", TestData.Param(dataModel, "P2.0.0").Name.Value);
            Assert.False(TestData.Param(dataModel, "P1.0.0").IsUserWritable);
            Assert.True(TestData.Param(dataModel, "P3.0.0").IsUserWritable);
        }

        [Fact]
        public void Parameter_TakesValuesInRange_AndTheIssueManagerCountsTheOthers()
        {
            var messenger = TestData.NewMessenger();
            var dataModel = TestData.InputModule(messenger);
            var debounce = TestData.Param(dataModel, "P2.0.0");
            var issues = new DataIssueManager(dataModel) { Messenger = messenger };
            issues.Initialize();
            Assert.Equal(0u, issues.ErrorCount);

            debounce.BindableValueText = "25";
            debounce.ApplyBindableValueText();
            issues.Refresh();

            Assert.False(debounce.IsValid);
            Assert.NotEmpty(debounce.Errors);
            Assert.Equal(1u, issues.ErrorCount);
            Assert.Equal(1u, issues.GetParameterIssues(new[] { debounce.ParameterAddress }).Errors);

            debounce.BindableValueText = "12";
            debounce.ApplyBindableValueText();
            issues.Refresh();

            Assert.True(debounce.IsValid);
            Assert.Equal((ushort)12, debounce.ProjectValue);
            Assert.True(dataModel.IsDataModelDirty);
            Assert.Equal(0u, issues.ErrorCount);
        }

        [Fact]
        public void ValidationRegex_MarksTextThatDoesNotMatchAsError()
        {
            var name = TestData.Param(TestData.InputModule(), "P5.0.0");
            name.AddErrorRegex(new ValidationRegex("lower-case", "Lower case letters only", new Regex("^[a-z]*$")));

            name.BindableValueText = "In 1";
            Assert.False(name.IsValid);
            Assert.Contains(name.Errors, x => x.IssueCauseKey == "CheckRegexError" && x.IssueCauseInformationText.Contains("Lower case letters only"));

            name.RemoveErrorRegex("lower-case");
            Assert.True(name.IsValid);
        }

        [Fact]
        public void ValueMatchingAWarningPossibilityIsWarned()
        {
            var name = TestData.Param(TestData.InputModule(), "P5.0.0");
            name.AddWarningPossibility("Spare", this, null);

            name.BindableValueText = "Spare";
            Assert.Contains(name.Warnings, x => x.IssueCauseKey == "PossibilityWarning");
        }

        [Fact]
        public void TransientParameter_IsBuiltFromTheDefinition_AndChecksItsRange()
        {
            var dataModel = TestData.InputModule();
            var factor = TestData.Param(dataModel, "P4.0.0");

            var transient = TransientParameterFactory.Create(dataModel.DataModelId, factor.ParameterDefinition, factor.UnitConverter, factor.SelectedPhysicalUnitDefinition);

            Assert.Equal(1.5f, transient.ObjectValue);
            Assert.Equal(factor.ParameterAddress, transient.ParameterAddress);
            transient.BindableValueText = "9";
            transient.ApplyBindableValueTextToValue();
            Assert.True(transient.HasErrors);
            // The transient copy is not the data model's parameter.
            Assert.Equal(1.5f, factor.ObjectValue);
        }

        [Fact]
        public void DataModelManager_KeepsTheModels_AndTheIssueManagersFollowThem()
        {
            var messenger = TestData.NewMessenger();
            var manager = new DataModelManager(DataModelOrderCriteria.Default) { Messenger = messenger };
            var first = TestData.InputModule(messenger);
            Assert.True(manager.AddDataModel(first));
            var issueManagers = new DataIssueManagersManager(null) { Messenger = messenger, DataModelManager = () => manager };
            issueManagers.Initialize();
            Assert.Single(issueManagers.DataIssueManagers);

            var second = TestData.InputModule(messenger);
            Assert.True(manager.AddDataModel(second));
            Assert.Equal(1, manager.IndexOf(second));
            Assert.Same(second, manager.GetDataModel(second.DataModelId));
            Assert.Equal(2, issueManagers.DataIssueManagers.Count());

            Assert.True(manager.RemoveDataModel(first));
            Assert.Same(second, issueManagers.DataIssueManagers.Single().DataModel);
        }

        [Fact]
        public void Calculator_ConvertsBetweenValueTypes()
        {
            Assert.Equal((2, true), Calculator.ConvertTo<int>((object)2.6));
            Assert.Equal((1, true), Calculator.ConvertTo<int>((object)true));
            // Narrowing integer conversions wrap.
            Assert.Equal(((byte)44, true), Calculator.ConvertTo<byte>((object)300));
            Assert.Equal((0, false), Calculator.ConvertTo<int>((object)null));
        }

        [Fact]
        public void DataModelManager_AnnouncesTheModelThatWasMoved()
        {
            var messenger = TestData.NewMessenger();
            var manager = new DataModelManager(DataModelOrderCriteria.CloseGaps) { Messenger = messenger };
            var first = TestData.InputModule(messenger);
            Assert.True(manager.AddDataModel(first));
            Assert.True(manager.AddDataModel(TestData.InputModule(messenger)));
            Assert.True(manager.AddDataModel(TestData.InputModule(messenger)));
            IDataModel moved = null;
            messenger.Register<DataMessageArgs<IDataModel>>(DataModelMessageTypeDefines.DataModelMoved, (_, e) => moved = e.Data);

            Assert.True(manager.MoveDataModel(first, 2));

            Assert.Equal(2, manager.IndexOf(first));
            Assert.Same(first, moved);
        }

        [Fact]
        public void DataIssueManagersManager_DisposesWithoutMessenger()
        {
            var issueManagers = new DataIssueManagersManager(null);

            issueManagers.Dispose();

            Assert.True(issueManagers.IsDisposed);
        }

        [Fact]
        public void DataModel_WithoutProductDefinition_FindsNoDefinitionById()
        {
            var dataModel = new ApddDataModel(new[] { (TestData.ApddKey, 1u) });

            Assert.Null(dataModel.GetProductDefinitionById(Guid.NewGuid()));
        }

        [Fact]
        public void SelfDisposingObserver_DoesNotRunTheActionWhenDisposed()
        {
            var address = TestData.Param(TestData.InputModule(), "P2.0.0").ParameterAddress;
            var calls = 0;
            var observer = new SelfDisposingParameterValueChangedObserver(address, _ => { calls++; return false; });

            observer.Dispose();

            Assert.Equal(0, calls);
        }

        [Fact]
        public void TextNumberLimits_CompareTheFractionWhenOnlyOneSideHasIt()
        {
            var separator = CommonValueKnowledge.GetCleanCurrentCultureInfo().NumberFormat.NumberDecimalSeparator;

            Assert.True(ParameterValueBaseHelper.HasTextNumberBiggerThanMaximumText("8" + separator + "5", "8"));
            Assert.True(ParameterValueBaseHelper.HasTextNumberSmallerThanMinimumText("2", "2" + separator + "5"));
            Assert.False(ParameterValueBaseHelper.HasTextNumberBiggerThanMaximumText("8" + separator + "50", "8" + separator + "5"));
        }

        [Fact]
        public void BitString_OfANegativeValueShowsItsOwnBits()
        {
            var value = new BasicParameterValue<sbyte>(null, null, -2, 0, "Offset", "Offset");

            Assert.Equal("1111 1110", value.GetObjectValueAsBitString());
        }

        [Fact]
        public void Calculator_AddsSubtractsAndMultipliesNegativeOperandsToUlong()
        {
            var sum = new BasicParameterValue<ulong>(null, null, 10, 0, "Sum", "Sum");
            Assert.True(Calculator.Add(sum, new BasicParameterValue<int>(null, null, -1, 0, "Step", "Step")));
            Assert.Equal(9ul, sum.ObjectValue);

            Assert.True(Calculator.Subtract(sum, new BasicParameterValue<sbyte>(null, null, -2, 0, "Step", "Step")));
            Assert.Equal(11ul, sum.ObjectValue);

            Assert.True(Calculator.Multiply(sum, new BasicParameterValue<short>(null, null, -1, 0, "Factor", "Factor")));
            Assert.Equal(unchecked((ulong)-11L), sum.ObjectValue);
        }
    }
}
