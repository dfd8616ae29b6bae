using System;
using System.Collections.Generic;
using System.Linq;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.XMLHandler.TranslationsCSVInterpreter
{
    /// <summary>
    /// Merges the device-file translation tables for the drives data model (062), the way DeviceXmlInterpreterMerger
    /// merges the device files: a default table (from the tool), a firmware table (from the device) and an optional one
    /// (loaded by the user); an item of a later table replaces the item with the same identifier of an earlier one
    /// (optional over firmware over default).
    /// </summary>
    public class TranslationCsvInterpreterMerger : IDisposable
    {
        private string _defaultTranslationCsvText;
        private string _firmwareTranslationCsvText;
        private string _optionalTranslationCsvText;
        private TranslationCsvInterpreter _default;
        private TranslationCsvInterpreter _firmware;
        private TranslationCsvInterpreter _optional;

        public event EventHandler DefaultTranslationCsvInterpreterChanged;
        public event EventHandler FirmwareTranslationCsvInterpreterChanged;
        public event EventHandler OptionalTranslationCsvInterpreterChanged;

        public string DefaultTranslationCsvText
        {
            get => _defaultTranslationCsvText;
            set
            {
                _defaultTranslationCsvText = value;
                _default = Parse(value, out var notParsable);
                DefaultTranslationCsvNotParsable = notParsable;
                DefaultTranslationCsvInterpreterChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public bool DefaultTranslationCsvNotParsable { get; private set; }

        public string FirmwareTranslationCsvText
        {
            get => _firmwareTranslationCsvText;
            set
            {
                _firmwareTranslationCsvText = value;
                _firmware = Parse(value, out var notParsable);
                FirmwareTranslationCsvNotParsable = notParsable;
                FirmwareTranslationCsvInterpreterChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public bool FirmwareTranslationCsvNotParsable { get; private set; }

        public string OptionalTranslationCsvText
        {
            get => _optionalTranslationCsvText;
            set
            {
                _optionalTranslationCsvText = value;
                _optional = Parse(value, out var notParsable);
                OptionalTranslationCsvNotParsable = notParsable;
                OptionalTranslationCsvInterpreterChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public bool OptionalTranslationCsvNotParsable { get; private set; }

        /// <summary>An empty text gives no table; a text the importer can't read gives none either and counts as not parsable.</summary>
        private static TranslationCsvInterpreter Parse(string text, out bool notParsable)
        {
            notParsable = false;
            if (string.IsNullOrEmpty(text))
                return null;
            var interpreter = new TranslationCsvInterpreter(text);
            if (interpreter.FileNotParsable)
            {
                notParsable = true;
                return null;
            }
            return interpreter;
        }

        private IReadOnlyList<T> Merge<T>(Func<TranslationCsvInterpreter, IEnumerable<T>> items, Func<T, string> identifier)
        {
            var merged = new Dictionary<string, T>();
            var order = new List<string>();
            foreach (var table in new[] { _default, _firmware, _optional })
            {
                if (table == null)
                    continue;
                foreach (var item in items(table) ?? Enumerable.Empty<T>())
                {
                    var key = identifier(item) ?? string.Empty;
                    if (!merged.ContainsKey(key))
                        order.Add(key);
                    merged[key] = item;
                }
            }
            return order.Select(k => merged[k]).ToList();
        }

        public IReadOnlyList<ComponentTranslationItem> GetMergedComponentTranslations() => Merge(t => t.ComponentTranslations, x => x.Identifier);

        public IReadOnlyList<DataTypeTranslationItem> GetMergedDataTypeTranslations() => Merge(t => t.DataTypeTranslations, x => x.Identifier);

        public IReadOnlyList<AssociationDefinitionTranslationItem> GetMergedAssociationTranslations() => Merge(t => t.AssociationTranslations, x => x.Identifier);

        public IReadOnlyList<PhysicalQuantityTranslationItem> GetMergedUnitTranslations() => Merge(t => t.UnitTranslations, x => x.Identifier);

        public IReadOnlyList<MethodTranslationItem> GetMergedMethodTranslations() => Merge(t => t.MethodTranslations, x => x.Identifier);

        public IReadOnlyList<ParameterTranslationItem> GetMergedParameterTranslations() => Merge(t => t.ParameterTranslations, x => x.Identifier);

        public IReadOnlyList<DiagnosisTranslationItem> GetMergedDiagnosisTranslations() => Merge(t => t.DiagnosisTranslations, x => x.Identifier);

        public void Dispose()
        {
            _default = null;
            _firmware = null;
            _optional = null;
        }
    }
}
