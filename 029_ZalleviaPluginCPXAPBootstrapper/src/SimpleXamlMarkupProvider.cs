/*
 * Finds XAML icon markup for a device. It first looks for a catalog item whose main engineering
 * component has the same product order code. If that gives no markup, it uses an embedded fallback
 * file chosen by product family. The fallback file is matched by name, ignoring case, and its
 * stream is read from the start as UTF-8, or in the encoding its byte order mark names.
 */
namespace Zallevia.Plugin.CPX_AP.Bootstrapper
{
#region  Usings

    using Zallevia.Plugin.CPX_AP.Common;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.Composition;
    using System.IO;
    using System.Linq;
    using System.Text;

    using Zallevia.Commissioning.Common.Interfaces.Messenger;
    using Zallevia.ComponentData.Contract;
    using Zallevia.ComponentData.Contract.Device;
    using Zallevia.Plugin.CPX_AP.Interfaces.Common;
    using Zallevia.Plugin.CPX_AP.Interfaces.Data;

#endregion  // Usings

    /// <summary>
    /// Xaml data provider.
    /// </summary>
    [Export(typeof(IXamlMarkupProvider))]
    [PartCreationPolicy(CreationPolicy.Shared)]
    public class SimpleXamlMarkupProvider : DisposableBase, IXamlMarkupProvider
    {
        private CatalogItemData2[] _catalogItems;
        private IEnumerable<FileWrapper> _embeddedFallbackMarkups;
        #region Constructors

        public SimpleXamlMarkupProvider(IDeviceRepository2 deviceRepository,
                                        IEnumerable<FileWrapper> embeddedFallbackMarkups,
                                        CatalogItemData2[] catalogItems)
        {
            _catalogItems = catalogItems;
            // The fallback collection is required, but the catalog array is stored without a
            // check.
            _embeddedFallbackMarkups = embeddedFallbackMarkups ?? throw new ArgumentNullException("embeddedFallbackMarkups");
        }

        #endregion //Constructors

        /// <inheritdoc/>
        public bool TryGetXamlMarkup(string productFamily,
                                     string orderCode,
                                     out string xamlMarkup)
        {
            xamlMarkup = null;

            string fallback;
            if (productFamily.Contains(ApPluginType.AP_A.GetDescription()))
            {
                fallback = "CPX-AP-A_Generic.xaml";
            }
            else if (productFamily.Contains(ApPluginType.AP_I.GetDescription()))
            {
                fallback = "CPX-AP-I_Generic_Standard.xaml";
            }
            else
            {
                fallback = "CPX-AP-I_Generic_Standard.xaml";
            }

            return TryGetXamlMarkupWithFallback(orderCode, fallback, out xamlMarkup);
        }

        private bool TryGetXamlMarkupWithFallback(string orderCode,
                                                  string fallback,
                                                  out string xamlMarkup)
        {
            // The order code must match exactly, and the first match is used. A null catalog array
            // makes FirstOrDefault throw ArgumentNullException. A missing component or product
            // further down gives null markup.
            xamlMarkup = _catalogItems.FirstOrDefault(r => r.MainEngineeringComponent.Product.OrderCode == orderCode)?.MainEngineeringComponent?.Product?.IconMarkup;
            // Empty markup from the catalog counts as missing, so it also falls back.
            if (string.IsNullOrEmpty(xamlMarkup))
            {
                // this behaviour is widely used by all plugins. devices that can't be 
                // found in the remote catalog are indexed using its fallback markups.
                return TryGetXamlMarkupFromFallback(fallback, out xamlMarkup);
            }

            // At this point the markup is non-empty, so this returns true.
            return !string.IsNullOrEmpty(xamlMarkup);
        }

        private bool TryGetXamlMarkupFromFallback(string fallback, out string xamlMarkup)
        {
            xamlMarkup = null;

            // The first file whose name equals the fallback, ignoring case, is used. Entries with
            // a null Info never match.
            var embeddedFallbackMarkup =
                _embeddedFallbackMarkups.FirstOrDefault(
                    f => string.Equals(f.Info?.FileName, fallback, StringComparison.OrdinalIgnoreCase));

            if (embeddedFallbackMarkup == null)
            {
                return false;
            }

            if (embeddedFallbackMarkup.Stream == null)
            {
                return false;
            }

            // Each false return leaves xamlMarkup null or empty. The method returns true only for
            // non-empty markup.
            xamlMarkup = ReadXamlMarkupFromFile(embeddedFallbackMarkup);

            if (string.IsNullOrEmpty(xamlMarkup))
            {
                return false;
            }

            return true;
        }

        private string ReadXamlMarkupFromFile(FileWrapper file)
        {
            // The reader leaves the file's stream open, so one wrapper can be read more than once.
            using (var streamReader = new StreamReader(file.Stream, Encoding.UTF8, true, 1024, true))
            {
                // Rewinding lets the same stream be read again after an earlier read left it at
                // the end. Setting Position throws NotSupportedException if the stream can't seek.
                file.Stream.Position = 0;
                return streamReader.ReadToEnd();
            }
        }
    }
}
