/*
 * Keeps parsed product definitions grouped by two-letter language code, each group mapping the
 * Apdd it came from to its product definition. A reader-writer lock guards the nested
 * dictionaries: the constructor taking initial APDDs fills them under the write lock, and queries
 * read them under the read lock. Queries pick a language group through a fallback chain and can
 * then filter by file source. Adding skips an entry whose file version, source, order codes and
 * module codes all equal those of an entry already in the same group.
 */
using Zallevia.Commissioning.Common;
using Zallevia.Commissioning.Common.TimeMeasurement;
using Zallevia.Common.Contract.Log;
using Zallevia.FunctionTool.APServices.ApddHandling.Extensions;
using Zallevia.FunctionTool.APServices.ApddHandling.Interfaces;
using Zallevia.ProductDefinition.ApddHandling.APDDProductDefinition.Factories;
using Zallevia.ProductDefinition.Interfaces;
using Zallevia.ProductDefinition.Interfaces.Interpreters;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;

namespace Zallevia.FunctionTool.APServices.ApddHandling.DeviceDescription
{
    public class DeviceDescriptionInterpreterManager : DisposableBase, IDeviceDescriptionInterpreterManager
    {
        /// <summary>
        /// The outer key is a two-letter ISO language name such as "en"; the inner dictionaries are
        /// keyed by Apdd instance.
        /// </summary>
        private readonly IDictionary<string, Dictionary<Apdd, IProductDefinition>> _interpreters;
        private readonly ReaderWriterLockSlim _interpretersLock = new ReaderWriterLockSlim();
        private static readonly ILogAdapter Logger = LogInstances.Manager.GetLogger("DeviceDescriptionInterpreterManager");

        /// <summary>
        /// Constructor for <see cref="DeviceDescriptionInterpreterManager"/>.
        /// </summary>
        public DeviceDescriptionInterpreterManager()
        {
            this._interpreters = new Dictionary<string, Dictionary<Apdd, IProductDefinition>>();
            this.DeviceDescriptionInterpreterFactory = new APDDProductDefinitionFactory();
        }

        /// <summary>
        /// Constructor for <see cref="DeviceDescriptionInterpreterManager"/> with
        /// initial Apdd files.
        /// </summary>
        /// <param name="initialApdds">The list of initial APDDs.</param>
        public DeviceDescriptionInterpreterManager(IEnumerable<Apdd> initialApdds)
            : this()
        {
            this._interpretersLock.EnterWriteLock();
            try
            {
                foreach (var apdd in initialApdds)
                {
                    // Files whose names fail the name check are logged and skipped rather than
                    // thrown on, so one bad name does not stop the rest.
                    if (!IsValidApddFileName(apdd.File.Name))
                    {
                        Logger?.Warn("Skipped APDD: " + apdd.File.Name + ". Considered no valid APDD file.");
                        continue;
                    }
                    // No override is passed, so each Apdd is filed under its own culture.
                    this.AddInterpreterImpl(apdd.ProductDefinition, apdd);
                }
            }
            finally
            {
                this._interpretersLock.ExitWriteLock();
            }
        }

        /// <inheritdoc />
        /// <remarks>
        /// This implementation <b>must sure</b> that the factory <b>is set</b> on access
        /// to prevent a <see cref="NullReferenceException"/> on APDD access.
        /// </remarks>
        public IProductDefinitionFactory DeviceDescriptionInterpreterFactory { get; set; }

        /// <inheritdoc />
        public IReadOnlyDictionary<Apdd, IProductDefinition> GetProductDefinitions(FileSource? originFilter, CultureInfo cultureFilter = default)
        {
            this._interpretersLock.EnterReadLock();
            try
            {
                Dictionary<Apdd, IProductDefinition> selectedInterpreters;
                // Without a culture filter, all groups are merged into one new dictionary.
                if (cultureFilter == null)
                {
                    selectedInterpreters = this._interpreters.SelectMany(x => x.Value).ToDictionary(x => x.Key, x => x.Value);
                }
                else
                {
                    // The fallback chain tries the filter's language, then the invariant culture's
                    // two-letter name, then the default APDD culture. A de-DE filter looks up "de"
                    // first and ends at "en" if neither earlier key exists; if all three miss,
                    // selectedInterpreters is null.
                    if (!this._interpreters.TryGetValue(cultureFilter.TwoLetterISOLanguageName, out selectedInterpreters) &&
                        !this._interpreters.TryGetValue(CultureInfo.InvariantCulture.TwoLetterISOLanguageName, out selectedInterpreters))
                    {
                        _ = this._interpreters.TryGetValue(Constants.DefaultApddCulture.TwoLetterISOLanguageName, out selectedInterpreters);
                    }
                }

                // When no group matched, an empty dictionary is returned instead of null.
                if (selectedInterpreters == null)
                {
                    selectedInterpreters = new Dictionary<Apdd, IProductDefinition>();
                }

                if (originFilter != null)
                {
                    // The source filter copies the matching entries into a new dictionary.
                    selectedInterpreters = selectedInterpreters.Where(i => i.Key.Source == originFilter).ToDictionary(x => x.Key, x => x.Value);
                }

                return selectedInterpreters;
            }
            finally
            {
                this._interpretersLock.ExitReadLock();
            }
        }

        /// <summary>
        /// Called under the write lock, since it reads and replaces entries of the shared
        /// dictionary.
        /// </summary>
        private void AddInterpreterImpl(IProductDefinition interpreter, Apdd associatedApdd, CultureInfo cultureOverride = null)
        {
            string cultureName;
            // An override culture, when given, decides the group; otherwise the Apdd's own culture
            // does.
            if (cultureOverride != null && !cultureOverride.Equals(default(CultureInfo)))
            {
                cultureName = cultureOverride.TwoLetterISOLanguageName;
            }
            else
            {
                cultureName = associatedApdd.Culture.TwoLetterISOLanguageName;
            }

            if (!this._interpreters.TryGetValue(cultureName, out var interpretersForCulture))
            {
                // A new group reaches the outer dictionary only through the assignment at the end
                // of this method.
                interpretersForCulture = new Dictionary<Apdd, IProductDefinition>();
            }

            // skip interpreter if already existing
            IProductDefinition existingInterpreter = null;
            foreach (var existingInterpreterPair in interpretersForCulture)
            {
                // Order codes and module codes are compared with SequenceEqual, so the same codes
                // in a different order count as a different interpreter and get added.
                if ((existingInterpreterPair.Value.GetDeviceDescriptionFileVersion() == interpreter.GetDeviceDescriptionFileVersion())
                    && (existingInterpreterPair.Key.Source == associatedApdd.Source)
                    && existingInterpreterPair.Value.GetSupportedOrderCodes().SequenceEqual(interpreter.GetSupportedOrderCodes())
                    && existingInterpreterPair.Value.GetSupportedModuleCodes().SequenceEqual(interpreter.GetSupportedModuleCodes()))
                {
                    existingInterpreter = existingInterpreterPair.Value;
                }
            }

            // A duplicate is dropped silently, so the incoming Apdd appears in no query result.
            if (existingInterpreter == null)
            {
                interpretersForCulture.Add(associatedApdd, interpreter);
            }

            this._interpreters[cultureName] = interpretersForCulture;
        }

        private static bool IsValidApddFileName(string fileName)
        {
            // Accepts names ending in .json that are not schema, startup or index files.
            return fileName.EndsWith(".json")
                   && !fileName.Contains("ap.schema")
                   && !fileName.EndsWith("_startup.json")
                   && !fileName.EndsWith("_index.json");
        }

        protected override void DisposeManaged()
        {
            base.DisposeManaged();
            // Disposal empties the groups, so later queries find nothing.
            this._interpreters?.Clear();
        }
    }
}
