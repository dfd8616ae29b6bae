/*
 * Wraps one error type definition for the error type list, exposing its Address for display and as
 * the sort key.
 */
using System;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions;
using Zallevia.ProductDefinition.IoddHandling.PropertyDefinitions.ErrorTypeDefinition;
using Zallevia.ProductDefinition.UI.WPF.Wrappers;

namespace Zallevia.ProductDefinition.UI.WPF.IoddHandling.Wrappers
{
    public class ErrorTypeDefinitionWrapper : PropertyDefinitionWrapper
    {
        public ErrorTypeDefinitionWrapper(Guid? highestPriorityId, IErrorTypeDefinition errorTypeDefinition) : base(highestPriorityId, errorTypeDefinition)
        {
            ErrorTypeDefinition = errorTypeDefinition;
        }

        public IErrorTypeDefinition ErrorTypeDefinition { get; }

        /// <summary>
        /// The error type view sorts on this property name, so renaming it changes the list order.
        /// </summary>
        public IErrorTypeAddress Address
        {
            get { return ErrorTypeDefinition.Address; }
        }
    }
}
