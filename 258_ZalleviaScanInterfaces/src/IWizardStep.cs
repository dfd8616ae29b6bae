/*
 * Declares a wizard model that moves through linked steps. Each step knows its parent wizard, its
 * neighbours, and whether it is last, valid and visited.
 */
using System.ComponentModel;

namespace Zallevia.Scan.Interfaces
{
    public interface IWizardModel : IModel, INotifyPropertyChanged
    {
        IWizardStep CurrentStep { get; set; }

        void Next();

        void Previous();

        void Finish();

        void Cancel();
    }

    public interface IWizardStep : IModel, INotifyPropertyChanged
    {
        IWizardModel Parent { get; }

        IWizardStep Next { get; }

        /// <summary>
        /// Previous can be set while Next cannot, so a step's back link can be assigned from
        /// outside.
        /// </summary>
        IWizardStep Previous { get; set; }

        bool IsLastStep { get; }

        bool IsValid { get; }

        bool Visited { get; }
    }
}
