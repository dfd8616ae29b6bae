/*
 * Builds a one-page popup wizard that lets the user pick a color for an IColorable item. The
 * constructor stores the item and the entry mode, and then InitWizardSteps seeds the color page
 * with the default colors, the item's current color and that mode. When the wizard is applied, the
 * chosen color is written to the item, the page's mode is copied back, and Finished is raised.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System;
using System.Windows.Media;
using Zallevia.Commissioning.Common.UI.WPF.PopupWizard;
using Zallevia.Commissioning.Common.UI.WPF.PopupWizard.Interfaces;
using Zallevia.Commissioning.Modules.Trace.UI.WPF.Enumerations;
using Zallevia.Commissioning.Modules.Trace.UI.WPF.Interfaces;
using Zallevia.Commissioning.Modules.Trace.UI.WPF.Localization;
using Zallevia.Commissioning.Modules.Trace.UI.WPF.Wizards.WizardPages;

namespace Zallevia.Commissioning.Modules.Trace.UI.WPF.Wizards
{
    public class ChangeColorWizard : BaseWizard
    {
        public ChangeColorWizard(IColorable item, IEnumerable<Color> defaultColors,
            ColorEnterMode colorEnterMode)
        {
            Item = item;
            // This must be set before InitWizardSteps, because the page copies the mode from this
            // property.
            ColorEnterMode = colorEnterMode;

            InitWizardSteps(defaultColors);
        }

        public IColorable Item { get; }

        public WizardSelectColorStepViewModel SelectColorStep { get; set; }

        public ColorEnterMode ColorEnterMode { get; private set; }

        public event EventHandler Finished;

        protected override void Apply()
        {
            Item.Color = SelectColorStep.SelectedColor;
            // The mode is copied back so that a Finished handler can read the mode the user ended
            // with.
            ColorEnterMode = SelectColorStep.ColorEnterMode;
            Finished?.Invoke(this, EventArgs.Empty);
        }

        protected override void AfterCurrentWizardViewModelChanged()
        {
        }

        private void InitWizardSteps(IEnumerable<Color> defaultColors)
        {
            // The default colors are copied into a list once, and the seed falls back to black
            // when Item is null.
            SelectColorStep = new WizardSelectColorStepViewModel
            {
                DefaultColors = defaultColors.ToList(),
                SelectedColor = Item?.Color ?? Colors.Black,
                ColorEnterMode = ColorEnterMode
            };
            SelectColorStep.Initialize(null);

            WizardViewModels = new ObservableCollection<IWizardViewModel>
            {
                SelectColorStep
            };

            // With only one page in the list, moving to the last element opens the color page
            // directly.
            GoToLastElement();
        }
    }
}
