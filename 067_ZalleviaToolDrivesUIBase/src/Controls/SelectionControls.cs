// The list controls of the drives UI's wizard steps, which report the user's selection; behaviours sync them with the
// wizard steps (signal step, diagnosis step, bit mask step).
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Controls;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Drives.UIBase.Helpers;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces;

namespace Zallevia.Tool.Drives.UIBase.Controls
{
    /// <summary>
    /// A list that allows several items to be selected and reports each change of the selection.
    /// </summary>
    public class ListViewMultiSelectWithItemsClickControl : ListView
    {
        public ListViewMultiSelectWithItemsClickControl()
        {
            SelectionMode = SelectionMode.Multiple;
            SelectionChanged += (s, e) => SelectedItemChanged?.Invoke(this, EventArgs.Empty);
        }

        public event EventHandler SelectedItemChanged;

        public new ObservableCollection<object> SelectedItems
        {
            get => new ObservableCollection<object>(base.SelectedItems.Cast<object>());
            set
            {
                base.SelectedItems.Clear();
                foreach (var item in value ?? new ObservableCollection<object>())
                {
                    base.SelectedItems.Add(item);
                }
            }
        }
    }
}

namespace Zallevia.Tool.Drives.UIBase.Controls.SelectSignalControl
{
    /// <summary>
    /// The grouped list of signals a wizard offers; it reports the selected parameter (and, with several selected, all).
    /// </summary>
    public class SignalsGroupingControl : ExpertsListGroupingBaseControl
    {
        private readonly ListView _listView = new ListView();

        public SignalsGroupingControl()
        {
            Content = _listView;
            _listView.SelectionChanged += (s, e) => SelectedToolParameterChanged?.Invoke(this, EventArgs.Empty);
        }

        public event EventHandler SelectedToolParameterChanged;

        public IToolParameter SelectedToolParameter
        {
            get => (_listView.SelectedItem as ToolParameterWrapper)?.ToolParameter;
            set => _listView.SelectedItem = _listView.Items.OfType<ToolParameterWrapper>().FirstOrDefault(x => Equals(x.ToolParameter, value));
        }

        public IEnumerable<IToolParameter> SelectedToolParameters
        {
            get => _listView.SelectedItems.OfType<ToolParameterWrapper>().Select(x => x.ToolParameter).ToList();
            set
            {
                _listView.SelectedItems.Clear();
                foreach (var item in _listView.Items.OfType<ToolParameterWrapper>().Where(x => value?.Contains(x.ToolParameter) == true))
                {
                    _listView.SelectedItems.Add(item);
                }
            }
        }

        protected override void RegisterInternalListCollectionView(System.Windows.Data.ListCollectionView internalListCollectionView)
        {
            base.RegisterInternalListCollectionView(internalListCollectionView);
            _listView.ItemsSource = internalListCollectionView;
        }
    }
}

namespace Zallevia.Tool.Drives.UIBase.Controls.SelectDiagnosisDefinitionControl
{
    /// <summary>
    /// The list of diagnosis messages a wizard offers; it reports the selected message.
    /// </summary>
    public class WizardDiagnosisListControl : ExpertsListGroupingBaseControl
    {
        private readonly ListView _listView = new ListView();

        public WizardDiagnosisListControl()
        {
            Content = _listView;
            _listView.SelectionChanged += (s, e) => SelectedDiagnosisDefinitionChanged?.Invoke(this, EventArgs.Empty);
        }

        public event EventHandler SelectedDiagnosisDefinitionChanged;

        public IDiagnosisDefinition SelectedDiagnosisDefinition
        {
            get => (_listView.SelectedItem as DiagnosisListControl.DiagnosisListElementWrapper)?.DiagnosisDefinition;
            set => _listView.SelectedItem = _listView.Items.OfType<DiagnosisListControl.DiagnosisListElementWrapper>().FirstOrDefault(x => Equals(x.DiagnosisDefinition, value));
        }

        protected override void RegisterInternalListCollectionView(System.Windows.Data.ListCollectionView internalListCollectionView)
        {
            base.RegisterInternalListCollectionView(internalListCollectionView);
            _listView.ItemsSource = internalListCollectionView;
        }
    }
}
