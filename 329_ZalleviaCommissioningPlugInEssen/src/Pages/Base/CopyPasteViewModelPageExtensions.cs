/*
 * Decides, for the two data page view model kinds, whether clipboard paste, clipboard copy,
 * parameter-list merge and parameter-list export may run. Each public extension ignores its
 * receiver or only casts it, then forwards to one of two private checks. Paste needs Unicode text
 * on the WPF clipboard. Copy, merge and export share one rule: no parameter address may appear
 * twice among the parameters owned by each data model's highest priority definition.
 */
using System;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages.Base.ThreeContexts;
using System.Linq;
using System.Windows;
using Zallevia.Commissioning.DataModel.Interfaces.DataModel;
using ParameterDefinition = Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ParameterDefinition.IParameterDefinition;
using MergedParameterDefinition = Zallevia.ProductDefinition.Merge.Interfaces.MergedDefinitions.IMergedPropertyDefinition;

namespace Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages.Base
{
    public static class CopyPasteViewModelPageExtensions
    {
        /// <summary>
        /// The view model is not used; the answer depends only on what the clipboard holds right
        /// now.
        /// </summary>
        public static bool IsPasteFromClipboardPossible(this DataPageViewModelBase viewModel)
        {
            return IsPasteFromClipboardPossible();
        }

        public static bool IsPasteFromClipboardPossible(this ThreeContextsDataPageViewModelBase viewModel)
        {
            return IsPasteFromClipboardPossible();
        }

        private  static bool IsPasteFromClipboardPossible()
        {
            return Clipboard.ContainsText(TextDataFormat.UnicodeText);
        }

        public static bool IsCopyToClipboardPossible(this DataPageViewModelBase viewModel)
        {
            // The receiver is cast to INeedDataModels so both base classes reach the same private
            // check.
            return IsCopyToClipboardPossible((INeedDataModels)viewModel);
        }

        public static bool IsCopyToClipboardPossible(this ThreeContextsDataPageViewModelBase viewModel)
        {
            return IsCopyToClipboardPossible((INeedDataModels)viewModel);
        }

        // Import and export use the same dedicated parameter list as the clipboard, so they are possible under the
        // same rule as copying.
        public static bool IsReadyForMergeParametersList(this DataPageViewModelBase viewModel)
        {
            return IsCopyToClipboardPossible((INeedDataModels)viewModel);
        }

        public static bool IsReadyForMergeParametersList(this ThreeContextsDataPageViewModelBase viewModel)
        {
            return IsCopyToClipboardPossible((INeedDataModels)viewModel);
        }

        public static bool IsReadyForExportParametersList(this DataPageViewModelBase viewModel)
        {
            return IsCopyToClipboardPossible((INeedDataModels)viewModel);
        }

        public static bool IsReadyForExportParametersList(this ThreeContextsDataPageViewModelBase viewModel)
        {
            return IsCopyToClipboardPossible((INeedDataModels)viewModel);
        }

        /// <summary>
        /// Returns false on a null object, or when DataModels or its result is null. Each model
        /// contributes only the definitions that IsInHighestPriorityDefinition keeps. These are
        /// grouped by Address, and copying is allowed when every group has one member. With no
        /// models or no kept definitions, All over the empty lookup gives true. Example: two models
        /// that both keep a definition at the same address form a group of two, so the result is
        /// false.
        /// </summary>
        private static bool IsCopyToClipboardPossible(INeedDataModels needDataModelsObject)
        {
            if (needDataModelsObject is null)
            {
                return false;
            }

            var dataModelsEnum = needDataModelsObject.DataModels?.Invoke();

            // There is no copy to clipboard when there are parameters visible
            // from multiple levels in one table.
            return dataModelsEnum?
                       .SelectMany(x => (x.GetParameterDefinitions(false) ?? Array.Empty<ParameterDefinition>()).Where(y => IsInHighestPriorityDefinition(x, y)))
                       .ToLookup(x => x.Address)
                       .All(x => x.Count() <= 1) ?? false;
        }

        /// <summary>
        /// Only merged definitions pass; a plain definition or null origin infos yield false. The
        /// negated All is true when at least one origin info carries the model's
        /// HighestPriorityDefinitionId and has IsContained set.
        /// </summary>
        private static bool IsInHighestPriorityDefinition(IDataModel dataModel, ParameterDefinition parameterDefinition)
        {
            var productDefinitionOriginMergeInfos = (parameterDefinition as MergedParameterDefinition)?.MergeMetaInfo.ProductDefinitionOriginMergeInfos;
            if (productDefinitionOriginMergeInfos is null)
            {
                return false;
            }

            return !productDefinitionOriginMergeInfos.All(x => x.ProductDefinitionId != dataModel.HighestPriorityDefinitionId || !x.IsContained);
        }
    }
}
