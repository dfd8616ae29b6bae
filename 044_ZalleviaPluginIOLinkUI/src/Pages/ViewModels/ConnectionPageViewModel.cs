/*
 * Exposes the connection definition of the current IoddDataModel's variant as a wrapper, plus
 * flags for whether a wiring description and a wiring table exist. Initializing, a data-model
 * change and resuming all call one refresh routine. That routine reads the variant and rebuilds
 * the wrapper only when the variant differs from the one seen last. The last-seen variant is the
 * only state kept between refreshes.
 */
#region

using System.Linq;
using Zallevia.Commissioning.DataModel.Iodd;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages.Base;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.VariantDefinition;
using Zallevia.ProductDefinition.IoddHandling.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.IoddHandling.PropertyDefinitions.ConnectionDefinition;
using Zallevia.ProductDefinition.UI.WPF.IoddHandling.Wrappers;
using Zallevia.Plugin.IOLink.Localization;

#endregion

namespace Zallevia.Plugin.IOLink.UI.Pages.ViewModels
{
    public partial class ConnectionPageViewModel : DataPageViewModelBase
    {
        /// <summary>
        /// Null until the first refresh, so a non-null first variant counts as a change.
        /// </summary>
        private IVariantDefinition _oldVariantDefinition;
        /// <summary>
        /// Re-evaluated on every access; First throws on an empty sequence, and the as-cast yields
        /// null for other model types.
        /// </summary>
        private IoddDataModel DataModel => DataModels().First() as IoddDataModel;

        private ConnectionDefinitionWrapper _connectionDefinitionWrapper;

        public ConnectionDefinitionWrapper ConnectionDefinitionWrapper
        {
            get { return _connectionDefinitionWrapper; }
            set
            {
                _connectionDefinitionWrapper = value;
                OnPropertyChanged(nameof(ConnectionDefinitionWrapper));
            }
        }

        private bool _wiringTableAvailable;

        public bool WiringTableAvailable
        {
            get { return _wiringTableAvailable; }
            set
            {
                _wiringTableAvailable = value;
                OnPropertyChanged(nameof(WiringTableAvailable));
            }
        }

        private bool _wiringDescriptionAvailable;

        public bool WiringDescriptionAvailable
        {
            get { return _wiringDescriptionAvailable; }
            set
            {
                _wiringDescriptionAvailable = value;
                OnPropertyChanged(nameof(WiringDescriptionAvailable));
            }
        }

        /// <summary>
        /// Uses the localized fallback when the wrapper or its description is null, or the
        /// description is default or empty.
        /// </summary>
        public string DescriptionText
        {
            get
            {
                if (ConnectionDefinitionWrapper?.Description == null)
                {
                    return LocalizedTexts.ConnectionPageMissingDiscriptionFallbackText;
                }

                return ConnectionDefinitionWrapper.Description.IsDefaultOrEmpty
                    ? LocalizedTexts.ConnectionPageMissingDiscriptionFallbackText
                    : ConnectionDefinitionWrapper.Description.Value;
            }
        }


        protected override void Initialize()
        {
            base.Initialize();
            SetConnectionDefinition();
        }

        protected override void DataModelChanged(Commissioning.DataModel.Interfaces.DataModel.IDataModel dataModel, Commissioning.DataModel.Interfaces.Messenger.DataModelLoadedMessageArgs args)
        {
            base.DataModelChanged(dataModel, args);
            SetConnectionDefinition();
        }

        protected override void Resume()
        {
            base.Resume();
            SetConnectionDefinition();
        }

        /// <summary>
        /// The variant check makes repeated calls with an unchanged variant return without touching
        /// any property.
        /// </summary>
        private void SetConnectionDefinition()
        {
            var variantDefinition = DataModel.VariantDefinition;
            if (!VariantDefinitionChanged(variantDefinition))
            {
                return;
            }

            var connectionDefinition = GetConnectionDefinition(variantDefinition);
            // A variant without a connection definition clears the wrapper to null.
            ConnectionDefinitionWrapper = connectionDefinition == null ? null : new ConnectionDefinitionWrapper(DataModel.HighestPriorityDefinitionId, connectionDefinition);
            // A null wrapper makes the conditional access yield null, so both flags become false.
            WiringDescriptionAvailable = !string.IsNullOrEmpty(ConnectionDefinitionWrapper?.Description.Value);
            WiringTableAvailable = ConnectionDefinitionWrapper?.Wires?.Any() ?? false;
        }

        /// <summary>
        /// Stores the new variant before comparing, so a second call with the same variant returns
        /// false; static Equals treats two nulls as equal.
        /// </summary>
        private bool VariantDefinitionChanged(IVariantDefinition newVariantDefinition)
        {
            var oldVariant = _oldVariantDefinition;
            _oldVariantDefinition = newVariantDefinition;
            bool retValue = !Equals(oldVariant, newVariantDefinition);
            return retValue;
        }
    }
}
