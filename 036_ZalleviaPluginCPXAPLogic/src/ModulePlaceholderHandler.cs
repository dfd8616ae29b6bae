/*
 * Keeps a placeholder attribute inside each engineering component's icon markup pointing at the Id
 * of the component before it. When the component manager is assigned or a data import finishes,
 * the whole list is rewritten on a background task, pairing each component with its predecessor. A
 * terminal-placeholder message instead walks the modules it carries by position, writing the
 * predecessor Id for slot-in modules and clearing it otherwise. The text edit itself happens in
 * one static helper that finds the attribute's quoted value and replaces it.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Zallevia.ComponentData.Contract;
using Zallevia.Engt.LibEngtWrapper;
using Zallevia.Plugin.CPX_AP.Interfaces;
using Zallevia.Plugin.CPX_AP.Interfaces.Common;
using Zallevia.Plugin.CPX_AP.Interfaces.Data;
using Zallevia.Plugin.CPX_AP.Interfaces.Messenger;
using Zallevia.Plugin.UI.Controls.Interfaces;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using JetBrains.Annotations;

namespace Zallevia.Plugin.CPX_AP.Logic
{
    class ModulePlaceholderHandler : DisposableBase, INeedMessenger, INeedComponentManager
    {
        private ILazyRequest<IComponentManager> _componentManager;
        private IMessenger _messenger;
        private const string PlaceholderProperty = "ModulePlaceHolder=\"";

        public ILazyRequest<IComponentManager> ComponentManager
        {
            get => _componentManager;
            [UsedImplicitly]
            set
            {
                _componentManager  = value;

                // Assigning the manager schedules a full rewrite right away; the task reads Value
                // later, on a pool thread.
                UpdateEngineeringComponents();
            }
        }

        private void OnDataImportFinished(object arg1, DataMessageArgs<bool> arg2)
        {
            UpdateEngineeringComponents();
        }

        private void UpdateEngineeringComponents()
        {
            // Runs off the caller's thread, so the setter and the import handler return before any
            // markup changes.
            Task.Run(() =>
            {
                var engComponents = _componentManager.Value.ComponentDataService.Component.EngineeringComponents.Items.ToList();
                // Starts at 1 because the first component has no predecessor, so its markup is
                // left as it is. For components A, B, C, B gets A's Id and C gets B's.
                for (var i = 1; i < engComponents.Count; i++)
                {
                    SetSlotInIdForPlaceholder(engComponents[i], engComponents[i - 1].Id.ToString());
                }
            });
        }

        private void OnTerminalPlaceholderChanged(object arg1, DataMessageArgs<System.Collections.Generic.IEnumerable<IModule>> arg2)
        {
            // Module i is paired with engineering component i purely by list position.
            var engComponents = ComponentManager.Value.ComponentDataService.Component.EngineeringComponents.Items.ToList();
            var modules = arg2.Data.ToList();

            for (var i = 0; i < modules.Count; i++)
            {
                // Modules with no placeholder are skipped, and their component's markup is not
                // touched.
                if (modules[i].Placeholder == null)
                {
                   continue;
                }

                if (modules[i].SlotIn != null && i > 0)
                {
                    // A module at index 0 has no predecessor, so it falls through to clearing.
                    SetSlotInIdForPlaceholder(engComponents[i], engComponents[i - 1].Id.ToString());
                }
                else
                {
                    // Modules without SlotIn end up with an empty value between the quotes.
                    SetSlotInIdForPlaceholder(engComponents[i], null);
                }
            }
        }

        /// <summary>
        /// Rewrites the value of the ModulePlaceHolder attribute in the component's icon markup and
        /// leaves components without the attribute alone. Example: markup holding
        /// ModulePlaceHolder="old" with slotInGuid "new" becomes ModulePlaceHolder="new"; with null
        /// or empty it becomes ModulePlaceHolder="".
        /// </summary>
        private static void SetSlotInIdForPlaceholder(IEngineeringComponent component, string slotInGuid)
        {
            if (component == null)
            {
                return;
            }

            var placeholderStart = component.IconMarkup.IndexOf(PlaceholderProperty, StringComparison.InvariantCulture);
            if (placeholderStart == -1)
            {
                return;
            }

            var placeholderIdStart = placeholderStart + PlaceholderProperty.Length;
            // The value runs from just after the opening quote up to the next quote, and that span
            // is what gets removed.
            var placeholderIdEnd = component.IconMarkup.IndexOf("\"", placeholderIdStart, StringComparison.InvariantCulture);
            var newIconMarkup = component.IconMarkup;
            newIconMarkup = newIconMarkup.Remove(placeholderIdStart, placeholderIdEnd - placeholderIdStart);
            if (!string.IsNullOrEmpty(slotInGuid))
            {
                newIconMarkup = newIconMarkup.Insert(placeholderIdStart, slotInGuid);
            }

            // Writes back only when the text changed, so re-running with the same Id leaves
            // IconMarkup untouched.
            if (newIconMarkup != component.IconMarkup)
            {
                component.IconMarkup = newIconMarkup;
            }
        }

        public IMessenger Messenger
        {
            get => _messenger;
            [UsedImplicitly]
            set
            {
                _messenger = value;

                // Handlers are registered inside the setter, so assigning the messenger is what
                // connects this object to placeholder and import messages.
                _messenger.Register<DataMessageArgs<System.Collections.Generic.IEnumerable<IModule>>>(MessageTypes.TerminalPlaceholderChanged, OnTerminalPlaceholderChanged);

                _messenger.Register<DataMessageArgs<bool>>(MessageTypes.DataImportFinished, OnDataImportFinished);
            }
        }
    }
}
