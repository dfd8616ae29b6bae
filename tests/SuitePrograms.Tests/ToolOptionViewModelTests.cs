using Newtonsoft.Json.Linq;
using Xunit;
using Zallevia.ToolSuite;
using Zallevia.ToolSuite.Core.Managers.Configuration;
using Zallevia.ToolSuite.ViewModels.Backstage.Options;

namespace SuitePrograms.Tests
{
    /// <summary>
    /// A tool option edited as text on the options page: text that gives no value of the option is shown as an error, and
    /// the option keeps its value.
    /// </summary>
    public class ToolOptionViewModelTests
    {
        [Fact]
        public void AnEnumOptionWithoutTextShowsAnErrorAndKeepsItsValue()
        {
            var option = new ChoiceOption();
            var viewModel = new ToolOptionViewModel(option, new SystemInstances());

            viewModel.Value = null;

            Assert.True(viewModel.IsErrorTriggered);
            Assert.Equal(1, option.GetValue());
        }

        private sealed class ChoiceOption : IToolOption
        {
            private object _value = 1;

            public string Name => "mode";
            public string GroupName => null;
            public string GroupTitle => null;
            public string Action => null;
            public string Description => null;
            public int Order => 0;
            public ToolOptionType OptionType { get; } = new ToolOptionType(new ToolOptionService(), JArray.Parse("[[1, \"fast\"], [2, \"safe\"]]"));
            public object GetValue() => _value;
            public void SetValue(object value) => _value = value;
        }
    }
}
