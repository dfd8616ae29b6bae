using System;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Windows.Data;
using Zallevia.ClosedLoopSimulation.Interfaces;
using Zallevia.Tool.CommonUIComponents.PopupWizard.WizardPages;
using Zallevia.Tool.Drives.CommonLibBase;
using Zallevia.Tool.Drives.CommonLibBase.Extensions;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.Interfaces.ToolService;
using Zallevia.Tool.Drives.UIBase.Helpers;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase;

namespace Zallevia.Tool.Drives.UIBase.Wizards.WizardPages
{
    /// <summary>
    /// ViewModel to synchronize all parameters having values with a CLA from active or closed loop sets if CLA is available
    /// </summary>
    public class WizardActiveParametersToClosedLoopSetViewModel : DrivesBaseWizardViewModel
    {
        #region Fields
        private ILogic _logic;
        private ListCollectionView _closedLoopSetWrappersListCollectionView;
        private ClosedLoopSetWrapper _selectedItem;
        #endregion

        #region Methods
        /// <inheritdoc />
        public void Initialise(ILogic logic, Action<IWizardViewModel> prepareNextItemAction)
        {
            base.Initialise(prepareNextItemAction);

            // A null logic leaves TranslationContainer null rather than throwing.
            _logic = logic;
            TranslationContainer = _logic?.TranslationContainer;
            // The page counts as valid straight away, so the wizard can move on without a
            // selection.
            IsValid = true;
        }
        #endregion

        #region Properties
        /// <summary>
        /// Gets or sets the view of the closed loop set wrappers.
        /// </summary>
        /// <value>
        /// The closed loop set wrappers view.
        /// </value>
        public ListCollectionView ClosedLoopSetWrappersListCollectionView
        {
            get { return _closedLoopSetWrappersListCollectionView; }
            set
            {
                _closedLoopSetWrappersListCollectionView = value;
                OnPropertyChanged(nameof(ClosedLoopSetWrappersListCollectionView));
            }
        }

        /// <summary>
        /// Gets or sets the selected item.
        /// </summary>
        /// <value>
        /// The selected item.
        /// </value>
        public ClosedLoopSetWrapper SelectedItem
        {
            get { return _selectedItem; }
            set
            {
                _selectedItem = value;
                OnPropertyChanged(nameof(SelectedItem));
            }
        }
        #endregion

        /// <inheritdoc />
        protected override void Reset()
        {
        }

        /// <inheritdoc />
        protected override bool ShallExecuteNextItemAction()
        {
            // The next-item action always runs, with or without a selected set.
            return true;
        }

        /// <inheritdoc />
        public override void Dispose()
        {
        }

        /// <summary>
        /// Used to apply active parameters to closed loop sets
        /// </summary>
        public void Apply()
        {
            // Does nothing when no set is selected; otherwise the selected wrapper copies the
            // active parameters into its closed loop set.
            SelectedItem?.ApplyActiveParametersToClosedLoopSet();
        }
    }
}
