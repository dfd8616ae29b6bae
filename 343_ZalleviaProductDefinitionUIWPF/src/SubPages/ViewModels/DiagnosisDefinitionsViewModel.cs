/*
 * A diagnosis page fed by an IProductPropertyDiagnosisDefinitions source; each assignment of a
 * different source runs the base Update, which reads the definitions back through
 * GetDiagnosisDefinitions.
 */
using System;
using System.Collections.Generic;
using Zallevia.ProductDefinition.Interfaces.ProductProperties;
using JetBrains.Annotations;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DiagnosisDefinition;

namespace Zallevia.ProductDefinition.UI.WPF.SubPages.ViewModels
{
    public class DiagnosisDefinitionsViewModel : BaseDiagnosisDefinitionsViewModel
    {
        private IProductPropertyDiagnosisDefinitions _productPropertyDiagnosisDefinitions;

        public DiagnosisDefinitionsViewModel(Guid? highestPriorityId) : base(highestPriorityId)
        {
        }

        public IProductPropertyDiagnosisDefinitions ProductPropertyDiagnosisDefinitions
        {
            get { return _productPropertyDiagnosisDefinitions; }
            set
            {
                // Skipping an equal source avoids disposing the current wrappers and building new
                // ones.
                if (Equals(value, _productPropertyDiagnosisDefinitions)) return;
                _productPropertyDiagnosisDefinitions = value;
                Update();
            }
        }

        protected override IEnumerable<IDiagnosisDefinition> GetDiagnosisDefinitions()
        {
            // Returns null when no source is set, and the base then leaves its list as it is.
            return ProductPropertyDiagnosisDefinitions?.GetDiagnosisDefinitions();
        }
    }
}
