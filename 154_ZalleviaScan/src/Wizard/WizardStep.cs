using System.Collections.Generic;
using Zallevia.Scan.Interfaces;

namespace Zallevia.Scan.Wizard
{
    /// <summary>
    /// Base of the wizard steps: the step's view is created by name; the steps that may follow are kept in nextSteps
    /// (created once by the derived step, so their state survives going back and forth) and Next gives the first.
    /// </summary>
    public abstract class WizardStep : ModelBase, IWizardStep
    {
        protected readonly List<IWizardStep> nextSteps = new List<IWizardStep>();
        private bool visited;

        protected WizardStep(IWizardModel parent, string viewName) : base(viewName)
        {
            Parent = parent;
        }

        public IWizardModel Parent { get; private set; }

        public virtual IWizardStep Next
        {
            get { return nextSteps.Count > 0 ? nextSteps[0] : null; }
        }

        public IWizardStep Previous { get; set; }

        public bool IsLastStep { get; protected set; }

        public virtual bool IsValid
        {
            get { return true; }
        }

        public bool Visited
        {
            get { return visited; }
            internal set
            {
                visited = value;
                OnPropertyChanged("Visited");
            }
        }
    }
}
