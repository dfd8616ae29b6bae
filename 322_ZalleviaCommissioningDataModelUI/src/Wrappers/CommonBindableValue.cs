/*
 * Pairs a value text with a localized alias for a parameter-viewer user, and bases identity and
 * ordering on that text alone. Equality, hash code, string form and comparison all use
 * BindableValueText, so two instances with the same text count as equal even when their aliases or
 * parents differ.
 */
using System;
using Zallevia.Commissioning.Common.Interfaces.Types;
using Zallevia.Commissioning.Common.UI.WPF.ViewModels;
using Zallevia.Commissioning.DataModel.UI.WPF.Interfaces;

namespace Zallevia.Commissioning.DataModel.UI.WPF.Wrappers
{
    public class CommonBindableValue:ViewModelBase,IComparable
    {
        public CommonBindableValue(IParameterViewerTemplateUser parent, string bindableValueText, LocalizedString aliasText)
        {
            Parent = parent;
            BindableValueText = bindableValueText;
            AliasText = aliasText;
        }
        public IParameterViewerTemplateUser Parent { get;}
        public virtual string BindableValueText { get; }

        public LocalizedString AliasText { get; }

        public override bool Equals(object obj)
        {
            return (obj as CommonBindableValue)?.BindableValueText == BindableValueText;
        }

        public override int GetHashCode()
        {
            return BindableValueText?.GetHashCode() ?? 0;
        }

        public override string ToString()
        {
            return BindableValueText;
        }
        public int CompareTo(object obj)
        {
            // An argument that is not a CommonBindableValue is compared by its ToString text, and
            // a null text on this side gives -1.
            if (!(obj is CommonBindableValue o))
            {
                return ToString()?.CompareTo(obj.ToString()) ?? -1;
            }
            // When this side's text is null, the fallback calls ToString, which returns that same
            // null text, so the result ends as -1.
            return BindableValueText?.CompareTo(o.BindableValueText) ?? ToString()?.CompareTo(obj.ToString()) ?? -1;
        }
    }
}
