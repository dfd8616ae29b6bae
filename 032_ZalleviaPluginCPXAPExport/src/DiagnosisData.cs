/*
 * Wraps a diagnosis definition for export. The Id is the first element of its address, and the
 * name and description are converted from the commissioning localized string type to the contract
 * type.
 */
using System.Linq;
using Zallevia.Common.Contract;
using Zallevia.Plugin.CPX_AP.Interfaces.Instance;
using Zallevia.ProductDefinition.Interfaces.Addresses;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DiagnosisDefinition;

namespace Zallevia.Plugin.CPX_AP.Export
{
    internal class DiagnosisData : IDiagnosisData
    {
        public string Id { get; }
        public LocalizedString Name { get; }
        public LocalizedString Description { get; }
        public string Severity { get; }

        public DiagnosisData(IDiagnosisDefinition diagnosis)
        {
            Id = diagnosis.Address[0];
            Name = ConvertLocalizedString(diagnosis.Name);
            Description = ConvertLocalizedString(diagnosis.Description);
        }

        /// <summary>
        /// Passes the default text and every translation into the contract type, turning the
        /// translations into an array at this point.
        /// </summary>
        private LocalizedString ConvertLocalizedString(Commissioning.Common.Interfaces.Types.LocalizedString source)
        {
            return new LocalizedString(source.DefaultValue, source.GetTranslations().ToArray());
        }
    }
}
