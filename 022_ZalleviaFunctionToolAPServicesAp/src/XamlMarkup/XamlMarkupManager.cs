using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Zallevia.FunctionTool.APServices.ApddHandling.Interfaces;
using Zallevia.FunctionTool.APServices.ApddHandling.IO;

namespace Zallevia.FunctionTool.APServices.ApddHandling.XamlMarkup
{
    /// <summary>
    /// The product images (XAML markup) embedded in the AP services, found by order code, else by product family, else the
    /// generic image.
    /// </summary>
    public class XamlMarkupManager
    {
        private const string ResourceFolder = "Zallevia.FunctionTool.APServices.ApddHandling.Resources.XamlMarkups";
        private const string GenericMarkup = "Generic.xaml";

        public static XamlMarkupManager Default { get; } = new XamlMarkupManager();

        public IXamlMarkupProvider MarkupProvider { get; } = new EmbeddedXamlMarkupProvider();

        private sealed class EmbeddedXamlMarkupProvider : IXamlMarkupProvider
        {
            public bool TryGetXamlMarkup(string productFamily, string orderCode, out string xamlMarkup,
                IDeviceDescriptionInterpreterManager deviceDescriptionInterpreterManager = null)
            {
                var files = EmbeddedResourceProvider.Get(Assembly.GetExecutingAssembly()).GetEmbeddedFiles(ResourceFolder, ".xaml").ToList();
                var file = files.FirstOrDefault(f => string.Equals(f.Name, orderCode + ".xaml", StringComparison.OrdinalIgnoreCase))
                           ?? files.FirstOrDefault(f => string.Equals(f.Name, productFamily + ".xaml", StringComparison.OrdinalIgnoreCase))
                           ?? files.FirstOrDefault(f => string.Equals(f.Name, GenericMarkup, StringComparison.OrdinalIgnoreCase));

                xamlMarkup = null;
                if (file == null)
                {
                    return false;
                }

                using (var reader = new StreamReader(file.OpenRead()))
                {
                    xamlMarkup = reader.ReadToEnd();
                }

                return !string.IsNullOrEmpty(xamlMarkup);
            }
        }
    }
}
