/*
 * Keeps its own copy of the bindable value text so it can be replaced after construction,
 * overriding the base getter and raising PropertyChanged for BindableValueText whenever
 * SetBindableValueText stores a different value.
 */
using Zallevia.Commissioning.Common.Interfaces.Types;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters.Parameter;
using Zallevia.Commissioning.DataModel.UI.WPF.Interfaces;

namespace Zallevia.Commissioning.DataModel.UI.WPF.Wrappers
{
    public class TemporaryCommonBindableValue : CommonBindableValue
    {
        private string _bindableValueText;

        public TemporaryCommonBindableValue(IParameterViewerTemplateUser parent, string bindableValueText, LocalizedString aliasText) : base(parent, bindableValueText, aliasText)
        {
            _bindableValueText = bindableValueText;
        }

        public override string BindableValueText => _bindableValueText;

        public void SetBindableValueText(string value)
        {
            // Equal strings, including null compared with null, return early so bindings get no
            // redundant notification.
            if (value == _bindableValueText) return;
            _bindableValueText = value;
            OnPropertyChanged(nameof(BindableValueText));
        }
    }
}
