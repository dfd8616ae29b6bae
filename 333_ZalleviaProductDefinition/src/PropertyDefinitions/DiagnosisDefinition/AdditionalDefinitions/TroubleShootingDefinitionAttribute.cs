using System.Linq;
using Zallevia.Commissioning.Common.Interfaces.Types;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;
using System.Collections.Generic;

namespace Zallevia.ProductDefinition.PropertyDefinitions.DiagnosisDefinition.AdditionalDefinitions
{
    /// <summary>
    /// Defines an array of strings providing information on how to trouble shoot the corresponding diagnosis.
    /// </summary>
    public sealed class TroubleShootingDefinitionAttribute : IPropertyDefinitionAttribute
    {
        #region Constructor

        /// <summary>
        /// Initializes a new instanciation of <see cref="TroubleShootingDefinitionAttribute"/>
        /// </summary>
        /// <param name="troubleShootings">The trouble shootings enumerable to be stored as a <see cref="LocalizedString"/>.</param>
        public TroubleShootingDefinitionAttribute(IEnumerable<LocalizedString> troubleShootings)
        {
            this.TroubleShootings = troubleShootings.ToList();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets a trouble shootings <see cref="LocalizedString"/> enumerable.
        /// </summary>
        public IEnumerable<LocalizedString> TroubleShootings { get; }

        #endregion

        #region Basic Members

        public override string ToString()
        {
            return $"{nameof(TroubleShootingDefinitionAttribute)}\n" +
                   $"{nameof(TroubleShootings)} : {string.Join("\n", TroubleShootings.Select(x => x))}";
        }

        #endregion
    }
}
