using System.ComponentModel;
using Zallevia.Scan.Interfaces;

namespace Zallevia.Scan.Wizard
{
    /// <summary>
    /// Base of the wizard models: holds the current step and walks Next/Previous along the steps' own links;
    /// a step reached by Next remembers where it came from. Finish and Cancel close the wizard's view.
    /// </summary>
    public abstract class Wizard : ModelBase, IWizardModel
    {
        private IWizardStep currentStep;

        protected Wizard(string viewName) : base(viewName)
        {
        }

        public IWizardStep CurrentStep
        {
            get { return currentStep; }
            set
            {
                currentStep = value;
                WizardStep step = value as WizardStep;
                if (step != null)
                    step.Visited = true;
                OnPropertyChanged("CurrentStep");
            }
        }

        /// <summary>
        /// Goes to the next step when the current one is valid and has one.
        /// </summary>
        public virtual void Next()
        {
            if (currentStep == null || !currentStep.IsValid)
                return;
            IWizardStep next = currentStep.Next;
            if (next == null)
                return;
            next.Previous = currentStep;
            CurrentStep = next;
        }

        public virtual void Previous()
        {
            if (currentStep != null && currentStep.Previous != null)
                CurrentStep = currentStep.Previous;
        }

        public virtual void Finish()
        {
            CloseView();
        }

        public virtual void Cancel()
        {
            CloseView();
        }

        private void CloseView()
        {
            IClosableView closable = View as IClosableView;
            if (closable != null)
                closable.Close(false);
            else
            {
                IDialogView dialog = View as IDialogView;
                if (dialog != null)
                    dialog.Close();
            }
        }
    }
}
