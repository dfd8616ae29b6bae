/*
 * Builds a flat list of text entries that describe every registered parameter wrapper, for a debug
 * page. The list is rebuilt in three cases: when the update command runs, when a new manager
 * factory is assigned, and when the page resumes. Each rebuild asks the factory for the current
 * manager and walks its registered dictionary in two levels. The outer key is the owning object,
 * and each outer value is enumerated as key/list pairs. Every non-null wrapper becomes one entry,
 * with a header built from the owner and the inner key, and its parameter address as the text.
 */
using Zallevia.Commissioning.Common.UI.WPF.Controls.ListGroupingBaseControl.Headers;
using Zallevia.Commissioning.Common.UI.WPF.Helpers;
using Zallevia.Commissioning.PlugInEssentials.Interfaces.AutomationSuite;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages.Base;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.Base.Controls.TextListControl;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Zallevia.Commissioning.DataModel.UI.WPF.Interfaces.ParameterWrapperHandling;

namespace Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages.ParameterWrapperManagerDebugPage
{
    [ExcludeFromCodeCoverage]
    public class ParameterWrapperManagerDebugPageViewModel : PageViewModelBase, INeedParameterWrapperManager
    {
        private System.Collections.Generic.List<TextContent> _parameterWrapperInfos;
        private RelayCommand _updateRelayCommand;
        private Func<IParameterWrapperManager> _parameterWrapperManager;

        public ParameterWrapperManagerDebugPageViewModel()
        {
            // The command ignores its parameter and only triggers a rebuild, so the view can
            // refresh the list on demand.
            UpdateRelayCommand = new RelayCommand(o => UpdateLists());
        }

        public List<TextContent> ParameterWrapperInfos
        {
            get => _parameterWrapperInfos;
            private set
            {
                _parameterWrapperInfos = value;
                OnPropertyChanged();
            }
        }

        public RelayCommand UpdateRelayCommand
        {
            get => _updateRelayCommand;
            private set
            {
                _updateRelayCommand = value;
                OnPropertyChanged();
            }
        }

        public Func<IParameterWrapperManager> ParameterWrapperManager
        {
            get => _parameterWrapperManager;
            set
            {
                _parameterWrapperManager = value;
                OnPropertyChanged();
                // Assigning a factory rebuilds at once, so the list reflects the new manager
                // without waiting for the next Resume.
                UpdateLists();
            }
        }

        /// <inheritdoc />
        protected override void Resume()
        {
            UpdateLists();
        }

        private void UpdateLists()
        {
            // The factory is invoked on every rebuild rather than cached. A null factory or a null
            // manager sets the list to null, not to an empty list.
            var manager = ParameterWrapperManager?.Invoke();

            if (manager == null)
            {
                ParameterWrapperInfos = null;
                return;
            }

            var list = new List<TextContent>();

            foreach (var parameterWrapperPair in manager.RegisteredParameterWrapperDictionary)
            {
                if (parameterWrapperPair.Value == null)
                {
                    continue;
                }

                foreach (var parameterWrapperList in parameterWrapperPair.Value)
                {
                    if (parameterWrapperList.Value == null)
                    {
                        continue;
                    }

                    // One header object is created per inner pair and shared by all of its
                    // wrappers. Example: ContextKey "Axis1", owner type MotorViewModel and inner
                    // key "Speed" give "Axis1/MotorViewModel: Speed". Without IViewModel, or with
                    // a null ContextKey, the header is "MotorViewModel: Speed".
                    TextListGroupingControlHeader dictionaryKey;

                    if (parameterWrapperPair.Key is IViewModel listItem && listItem.ContextKey != null)
                    {
                        dictionaryKey = new TextListGroupingControlHeader(
                            $"{listItem.ContextKey}/{parameterWrapperPair.Key.GetType().Name}: {parameterWrapperList.Key}");
                    }
                    else
                    {
                        dictionaryKey = new TextListGroupingControlHeader(
                            $"{parameterWrapperPair.Key.GetType().Name}: {parameterWrapperList.Key}");
                    }

                    foreach (var parameterWrapper in parameterWrapperList.Value)
                    {
                        if (parameterWrapper == null)
                        {
                            continue;
                        }

                        // A wrapper whose ParameterAddress is null still gets an entry, with null
                        // text.
                        list.Add(new TextContent(dictionaryKey, parameterWrapper.ParameterAddress?.ToString()));
                    }
                }
            }

            // A new list is assigned instead of the old one being changed, so the setter raises
            // the property change that rebinds the view.
            ParameterWrapperInfos = list;
        }
    }
}
