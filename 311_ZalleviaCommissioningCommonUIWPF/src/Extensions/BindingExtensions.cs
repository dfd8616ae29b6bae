using System.Windows.Data;

namespace Zallevia.Commissioning.Common.UI.WPF.Extensions
{
    // AutoToolTipTextBlockExtension copies a text binding to set one flag on the copy (a binding in use can no longer be
    // changed).

    public static class BindingExtensions
    {
        public static Binding Clone(this Binding binding)
        {
            if (binding == null)
            {
                return null;
            }

            var clone = new Binding
            {
                Path = binding.Path,
                XPath = binding.XPath,
                Mode = binding.Mode,
                UpdateSourceTrigger = binding.UpdateSourceTrigger,
                Converter = binding.Converter,
                ConverterParameter = binding.ConverterParameter,
                ConverterCulture = binding.ConverterCulture,
                StringFormat = binding.StringFormat,
                FallbackValue = binding.FallbackValue,
                TargetNullValue = binding.TargetNullValue,
                NotifyOnSourceUpdated = binding.NotifyOnSourceUpdated,
                NotifyOnTargetUpdated = binding.NotifyOnTargetUpdated,
                NotifyOnValidationError = binding.NotifyOnValidationError,
                ValidatesOnDataErrors = binding.ValidatesOnDataErrors,
                ValidatesOnExceptions = binding.ValidatesOnExceptions,
                IsAsync = binding.IsAsync,
                BindsDirectlyToSource = binding.BindsDirectlyToSource,
            };

            // Only one of the source kinds may be set on a binding.
            if (binding.ElementName != null)
                clone.ElementName = binding.ElementName;
            else if (binding.RelativeSource != null)
                clone.RelativeSource = binding.RelativeSource;
            else if (binding.Source != null)
                clone.Source = binding.Source;

            return clone;
        }
    }
}
