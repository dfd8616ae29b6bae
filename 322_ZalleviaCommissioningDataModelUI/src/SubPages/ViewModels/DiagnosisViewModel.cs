/*
 * Builds and owns the list of diagnosis rows shown on a data model sub-page. UpdateItems asks the
 * data model for its diagnosis definitions and looks up five related parameters for each one. It
 * wraps every parameter it finds and publishes the rows as a new collection, from which Title and
 * HasItems are derived. Every rebuild and the final dispose first run CleanUp, which disposes each
 * row's parameter wrappers and then the row itself before dropping the collection.
 */
using Zallevia.Commissioning.Common.UI.WPF.ViewModels;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters.Parameter;
using Zallevia.Commissioning.DataModel.UI.WPF.Wrappers;
using Zallevia.ProductDefinition.Merge.Interfaces;
using Zallevia.ProductDefinition.PropertyDefinitions.DataTypeDefinition;
using System.Collections.ObjectModel;
using System.Linq;
using Zallevia.Commissioning.DataModel.Interfaces.DataModel;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DiagnosisDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.DiagnosisDefinition;

namespace Zallevia.Commissioning.DataModel.UI.WPF.SubPages.ViewModels
{
    public class DiagnosisViewModel : ViewModelBase, ISubViewModelWithDataModel
    {
        /// <summary>
        /// Set by the constructor and cleared on dispose; every lookup in UpdateItems goes through
        /// it.
        /// </summary>
        private IDataModel _dataModel;

        private ObservableCollection<DiagnosisWrapper> _diagnosisWrapperCollection;

        public DiagnosisViewModel(IDataModel dataModel)
        {
            _dataModel = dataModel;
        }

        /// <summary>
        /// True when the data model's product definition is a merged product definition.
        /// </summary>
        public bool HasMergedItems => _dataModel.ProductDefinition is IMergedProductDefinition;

        public string Title
        {
            get
            {
                // Shows the row count once a collection exists, e.g. three wrappers give
                // "Diagnosis (3)"; with no collection it is just "Diagnosis". The collection
                // setter does not raise Title, so UpdateItems raises it itself.
                if (DiagnosisWrapperCollection != null)
                    return $"Diagnosis ({DiagnosisWrapperCollection?.Count})";

                return "Diagnosis";
            }
        }

        public ObservableCollection<DiagnosisWrapper> DiagnosisWrapperCollection
        {
            get { return _diagnosisWrapperCollection; }
            private set 
            { 
                // Reference check: assigning the same instance raises no change notifications.
                if (_diagnosisWrapperCollection == value)
                {
                    return;
                }

                _diagnosisWrapperCollection = value;
                OnPropertyChanged(nameof(DiagnosisWrapperCollection));
                // HasItems is computed from this collection, so bindings to it are refreshed here
                // as well.
                OnPropertyChanged(nameof(HasItems));
            }
        }

        public bool HasItems => DiagnosisWrapperCollection?.Any() == true;

        public void UpdateItems()
        {
            // Disposes and drops the previous rows first, so they do not outlive a rebuild; if no
            // definitions come back, the collection stays null and the page shows no items.
            this.CleanUp();

            // Read once into a local so every call in the loop uses the same data model reference.
            var dataModel = _dataModel;

            var availableDiagnoses = dataModel?.GetDiagnosisDefinitions();
            if (availableDiagnoses != null)
            {
                var diagnosisWrapperCollection = new ObservableCollection<Wrappers.DiagnosisWrapper>();
                foreach (var diagnosisDefinition in availableDiagnoses)
                {
                    // A null definition passes a null address here through the null-conditional;
                    // the five lookups are independent and any of them may return null.
                    var logSettingsParameter = dataModel.GetParameter(diagnosisDefinition?.GetDiagnosisLogSettingsParameterAddress(), true);
                    var errorReactionParameter = dataModel.GetParameter(diagnosisDefinition?.GetErrorReactionParameterAddress(), true);
                    var acknowledgementParameter = dataModel.GetParameter(diagnosisDefinition?.GetAcknowledgementTypeParameterAddress(), true);
                    var restartParameter = dataModel.GetParameter(diagnosisDefinition?.GetRestartBehaviourParameterAddress(), true);
                    var severityParameter = dataModel.GetParameter(diagnosisDefinition?.GetSeverityParameterAddress(), true);

                    // create all parameter wrappers
                    ParameterWrapper logSettingsWrapper = null;
                    // Only parameters that were found get a wrapper; missing ones stay null and
                    // are passed to the row as null.
                    if (logSettingsParameter != null)
                    {
                        logSettingsWrapper = new ParameterWrapper(logSettingsParameter);
                    }

                    ParameterWrapper errorReactionWrapper = null;
                    if (errorReactionParameter != null)
                    {
                        errorReactionWrapper = new ParameterWrapper(errorReactionParameter);
                    }

                    ParameterWrapper acknowledgementTypeWrapper = null;
                    if (acknowledgementParameter != null)
                    {
                        acknowledgementTypeWrapper = new ParameterWrapper(acknowledgementParameter);
                    }

                    ParameterWrapper restartBehaviourWrapper = null;
                    if (restartParameter != null)
                    {
                        restartBehaviourWrapper = new ParameterWrapper(restartParameter);
                    }

                    ParameterWrapper severityWrapper = null;
                    if (severityParameter != null)
                    {
                        severityWrapper = new ParameterWrapper(severityParameter);
                    }

                    // Each row gets the data model, its definition and up to five parameter
                    // wrappers, in the order log settings, error reaction, acknowledgement,
                    // restart, severity.
                    diagnosisWrapperCollection.Add(new DiagnosisWrapper(dataModel, diagnosisDefinition, logSettingsWrapper, errorReactionWrapper, acknowledgementTypeWrapper, restartBehaviourWrapper, severityWrapper));
                }

                // Assigned only after all rows are built, so bindings receive one complete
                // collection instead of rows arriving one by one.
                DiagnosisWrapperCollection = diagnosisWrapperCollection;
            }

            // Raised on every path, including when no definitions were found and the collection
            // stayed null.
            OnPropertyChanged(nameof(Title));
        }

        private void CleanUp()
        {
            if (DiagnosisWrapperCollection != null)
            {
                foreach (var diagnosis in DiagnosisWrapperCollection)
                {
                    // Each row's parameter wrappers are disposed before the row itself.
                    foreach (var parameter in diagnosis.Parameters)
                    {
                        parameter.Dispose();
                    }

                    diagnosis.Dispose();
                }
            }

            // Runs even when there was no collection; the setter's reference check then makes it a
            // no-op.
            DiagnosisWrapperCollection = null;
        }

        protected override void DisposeManaged()
        {
            base.DisposeManaged();

            // The data model reference is released before CleanUp, which only touches the
            // wrappers.
            _dataModel = null;
            CleanUp();
        }
    }
}
