/*
 * Pairs a front formula with a reverse formula so that each one is disabled while the other is
 * calculating. When either formula raises CalculationStarted, the other is disabled; when it
 * raises CalculationStopped, the other is enabled again with automatic calculation held off during
 * the switch. The couple forwards FormulaIsDisabled, DeactivateAutomaticCalculation and data model
 * notifications to both formulas, and Initialize hands each formula to ResolveNeeds once. Setting
 * FormulaIsDisabled on the couple also suspends this coupling, because every handler checks it
 * first.
 */
using System;
using Zallevia.Commissioning.Common;
using Zallevia.Commissioning.Common.Interfaces;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.DataModel.Interfaces.DataModel;
using Zallevia.Commissioning.DataModel.Interfaces.Messenger;
using Zallevia.Commissioning.DataModel.Modules.Interfaces.Formulas;

namespace Zallevia.Commissioning.DataModel.Modules.Formulas
{
    public sealed class FormulaCouple :
        IFormula, IRequireDataModelUpdates
    {
        private bool _formulaIsDisabled;

        /// <summary>
        /// Either factory or its result may be null, and every later member checks for a missing
        /// formula.
        /// </summary>
        public FormulaCouple(Func<Formula> createFrontFormulaFunc, Func<Formula> createReverseFormulaFunc)
        {
            FrontFormula = createFrontFormulaFunc?.Invoke();
            if (FrontFormula != null)
            {
                FrontFormula.CalculationStarted += FrontFormulaOnCalculationStarted;
                FrontFormula.CalculationStopped += FrontFormulaOnCalculationStopped;
                FrontFormula.Parent = this;
            }
            // Calls the reverse-start handler by hand, which disables FrontFormula (when present)
            // while the reverse formula is being created.
            this.ReverseFormulaOnCalculationStarted(this, EventArgs.Empty);

            ReverseFormula = createReverseFormulaFunc?.Invoke();
            if (ReverseFormula != null)
            {
                ReverseFormula.CalculationStarted += ReverseFormulaOnCalculationStarted;
                ReverseFormula.CalculationStopped += ReverseFormulaOnCalculationStopped;
                ReverseFormula.Parent = this;
            }
            // The matching reverse-stop handler enables FrontFormula again with automatic
            // calculation suppressed during the switch; this takes effect because
            // _formulaIsDisabled is still false inside the constructor.
            this.ReverseFormulaOnCalculationStopped(this, EventArgs.Empty);
        }
        
        public bool IsInitialized { get; private set; }
        public Action<object> ResolveNeeds { get; set; }
        public Formula FrontFormula { get; }
        public Formula ReverseFormula { get; }

        /// <summary>
        /// Runs once: later calls return early. ResolveNeeds is invoked even for a null formula.
        /// </summary>
        public void Initialize()
        {
            if (IsInitialized)
            {
                return;
            }

            ResolveNeeds?.Invoke(FrontFormula);
            ResolveNeeds?.Invoke(ReverseFormula);

            IsInitialized = true;
        }

        public void Dispose()
        {
            if (FrontFormula != null)
            {
                FrontFormula.CalculationStarted -= FrontFormulaOnCalculationStarted;
                FrontFormula.CalculationStopped -= FrontFormulaOnCalculationStopped;
                FrontFormula.Dispose();
            }
            if (ReverseFormula != null)
            {
                ReverseFormula.CalculationStarted -= ReverseFormulaOnCalculationStarted;
                ReverseFormula.CalculationStopped -= ReverseFormulaOnCalculationStopped;
                ReverseFormula?.Dispose();
            }
        }

        #region CalculationStarted/CalculationStopped

        public event EventHandler CalculationStarted;

        public event EventHandler CalculationStopped;

        #endregion

        #region Enabling/Disabling logic

        /// <summary>
        /// The stored value also drives the handlers below, which do nothing while it is true.
        /// </summary>
        public bool FormulaIsDisabled
        {
            get => _formulaIsDisabled;
            set
            {
                _formulaIsDisabled = value;
                if (FrontFormula != null)
                {
                    FrontFormula.FormulaIsDisabled = value;
                }
                if (ReverseFormula != null)
                {
                    ReverseFormula.FormulaIsDisabled = value;
                }
            }
        }

        public bool DeactivateAutomaticCalculation
        {
            // Reflects only the front formula and reads false when there is no front formula.
            get => FrontFormula?.DeactivateAutomaticCalculation ?? false;
            set
            {
                if (FrontFormula != null)
                {
                    FrontFormula.DeactivateAutomaticCalculation = value;
                }
                if (ReverseFormula != null)
                {
                    ReverseFormula.DeactivateAutomaticCalculation = value;
                }
            }
        }

        #endregion

        /// <summary>
        /// Disables the partner while the front formula calculates, so that the partner does not
        /// react to the values being written.
        /// </summary>
        private void FrontFormulaOnCalculationStarted(object sender, EventArgs eventArgs)
        {
            if (_formulaIsDisabled || ReverseFormula == null)
            {
                return;
            }
            ReverseFormula.FormulaIsDisabled = true;
        }

        private void FrontFormulaOnCalculationStopped(object sender, EventArgs eventArgs)
        {
            if (!_formulaIsDisabled && ReverseFormula != null)
            {
                // Automatic calculation is switched off before re-enabling, so the re-enable
                // itself runs with automatic calculation off. The flag ends up false whatever it
                // was before.
                ReverseFormula.DeactivateAutomaticCalculation = true;
                ReverseFormula.FormulaIsDisabled = false;
                ReverseFormula.DeactivateAutomaticCalculation = false;
            }
        }

        /// <summary>
        /// Mirror of the front-start handler with the roles swapped: the front formula is disabled
        /// while the reverse formula calculates.
        /// </summary>
        private void ReverseFormulaOnCalculationStarted(object sender, EventArgs eventArgs)
        {
            if (_formulaIsDisabled || FrontFormula == null)
            {
                return;
            }
            FrontFormula.FormulaIsDisabled = true;
        }

        /// <summary>
        /// Mirror of the front-stop handler: it enables the front formula again inside a window
        /// where automatic calculation is deactivated.
        /// </summary>
        private void ReverseFormulaOnCalculationStopped(object sender, EventArgs eventArgs)
        {
            if (!_formulaIsDisabled && FrontFormula != null)
            {
                FrontFormula.DeactivateAutomaticCalculation = true;
                FrontFormula.FormulaIsDisabled = false;
                FrontFormula.DeactivateAutomaticCalculation = false;
            }
        }

        /// <summary>
        /// Forwards each data model notification to both formulas, the front formula first.
        /// </summary>
        public void HandleDataModelLoaded(IDataModel dataModel, DataModelLoadedMessageArgs messageArgs)
        {
            FrontFormula?.HandleDataModelLoaded(dataModel, messageArgs);
            ReverseFormula?.HandleDataModelLoaded(dataModel, messageArgs);
        }

        public void HandleDataModelAdded(IDataModel dataModel)
        {
            FrontFormula?.HandleDataModelAdded(dataModel);
            ReverseFormula?.HandleDataModelAdded(dataModel);
        }

        public void HandleDataModelRemoved(IDataModel dataModel)
        {
            FrontFormula?.HandleDataModelRemoved(dataModel);
            ReverseFormula?.HandleDataModelRemoved(dataModel);
        }
    }
}
