/*
 * Presents one method definition as a row in a grouped list, exposing its name, address, role
 * restriction, other attributes and flattened argument and return-value entries. The constructor
 * attaches to the definition's change events through the MethodDefinition setter and then builds
 * the argument and return lists once; they are never rebuilt afterwards. A change event from the
 * definition with no property name is passed on as a refresh of every property. DisposeManaged
 * clears the definition, which detaches the handler.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Zallevia.Commissioning.Common.UI.WPF.Interfaces.Controls.ListGroupingBaseControl.Headers;
using Zallevia.ProductDefinition.Interfaces.Addresses;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.MethodDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.MethodParameterDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.RoleDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.UI.WPF.Controls;
using Zallevia.ProductDefinition.UI.WPF.Interfaces;

namespace Zallevia.ProductDefinition.UI.WPF.Wrappers
{
    public class MethodDefinitionWrapper : PropertyDefinitionWrapper, IsHeaderContentMarker, INameFilteredItem,
        IAddressFilteredItem
    {
        /// <summary>
        /// Kept so that each parameter wrapper built below receives the same value the base class
        /// was given.
        /// </summary>
        private readonly Guid? _highestPriorityId;

        private bool _isExpanded;

        private IMethodDefinition _methodDefinition;

        public MethodDefinitionWrapper(Guid? highestPriorityId, IMethodDefinition methodDefinition) : base(
            highestPriorityId, methodDefinition)
        {
            _highestPriorityId = highestPriorityId;

            IsExpanded = true;
            IsArgumentsExpanded = true;

            // Must run before the two Setup calls, which read Arguments and ReturnValues from
            // MethodDefinition without a null check, so the definition passed in must not be null.
            MethodDefinition = methodDefinition;

            Arguments = SetupArguments();
            ReturnValues = SetupReturnValues();
        }

        /// <summary>
        /// Hides the base Address and reads it from the definition, giving null once the definition
        /// is cleared on dispose.
        /// </summary>
        public new IAddress Address => _methodDefinition?.Address;

        /// <summary>
        /// Counts flattened entries, so an argument with an array size of 3 adds 3 here.
        /// </summary>
        public int ArgumentsCount => Arguments.Count();
        public IEnumerable<MethodParameterDefinitionWrapper> Arguments { get; }

        public int ReturnValuesCount => ReturnValues.Count();
        public IEnumerable<MethodParameterDefinitionWrapper> ReturnValues { get; }

        public IMethodDefinition MethodDefinition
        {
            get => _methodDefinition;
            // Detaches from the old definition before attaching to the new one, so at most one
            // subscription is held; assigning null only detaches.
            private set
            {
                if (_methodDefinition is not null)
                {
                    _methodDefinition.PropertyChanged -= MethodDefinitionOnPropertyChanged;
                }

                _methodDefinition = value;

                if (_methodDefinition is not null)
                {
                    _methodDefinition.PropertyChanged += MethodDefinitionOnPropertyChanged;
                }
            }
        }

        public string Name => MethodDefinition?.Name.Value;

        /// <summary>
        /// Only the first execute-role restriction attribute is used; the result is null when there
        /// is no definition, no attribute list or no such attribute.
        /// </summary>
        public IEnumerable<IRoleDefinition> ExecuteRoles => MethodDefinition
            ?.AdditionalPropertyDefinitionAttributes
            ?.OfType<ExecuteRoleRestrictionDefinitionAttribute>()
            .FirstOrDefault()
            ?.ExecuteRoles;

        /// <summary>
        /// The role restriction is left out because ExecuteRoles already shows it; every other
        /// attribute is shown through its ToString text.
        /// </summary>
        public IEnumerable<string> AdditionalAttributes => MethodDefinition
            ?.AdditionalPropertyDefinitionAttributes
            ?.Where(x => x is not ExecuteRoleRestrictionDefinitionAttribute)
            .Select(x => x.ToString());

        /// <summary>
        /// A new header object is built on each read from the definition's component address.
        /// </summary>
        public IListGroupingControlHeader Header => new ComponentAddressListGroupingControlHeader(
            MethodDefinition?.ComponentAddress);

        public bool IsHeader => false;

        public bool IsExpanded
        {
            get => _isExpanded;
            set
            {
                _isExpanded = value;

                OnPropertyChanged(nameof(IsExpanded));
            }
        }

        public bool ShowNotification => false;

        private bool _isArgumentsExpanded;

        public bool IsArgumentsExpanded
        {
            get => _isArgumentsExpanded;
            set
            {
                // Skips notification when the value is unchanged, unlike IsExpanded, which
                // notifies on every assignment.
                if (value == _isArgumentsExpanded)
                {
                    return;
                }

                _isArgumentsExpanded = value;
                OnPropertyChanged(nameof(IsArgumentsExpanded));
            }
        }

        private IEnumerable<MethodParameterDefinitionWrapper> SetupArguments()
        {
            var parameterWrappers = new List<MethodParameterDefinitionWrapper>();
            // A null argument list yields an empty result, never null.
            var arguments = MethodDefinition.Arguments?.ToList();
            if (arguments is null)
            {
                return parameterWrappers;
            }

            foreach (var argument in arguments)
            {
                var arraySize = argument
                    ?.AdditionalPropertyDefinitionAttributes
                    ?.OfType<ArraySizePropertyDefinitionAttribute>()
                    .FirstOrDefault();

                // For example, an ArraySize of 3 adds three wrappers of the same argument, an
                // ArraySize of 0 or less adds none, and an argument without the attribute adds
                // one.
                if (arraySize is not null)
                {
                    for (var i = 0; i < arraySize.ArraySize; i++)
                    {
                        parameterWrappers.Add(new MethodParameterDefinitionWrapper(_highestPriorityId, argument));
                    }
                }
                else
                {
                    parameterWrappers.Add(new MethodParameterDefinitionWrapper(_highestPriorityId, argument));
                }
            }

            return parameterWrappers;
        }

        private IEnumerable<MethodParameterDefinitionWrapper> SetupReturnValues()
        {
            var parameterWrappers = new List<MethodParameterDefinitionWrapper>();
            var returnValues = MethodDefinition.ReturnValues?.ToList();
            if (returnValues is null)
            {
                return parameterWrappers;
            }

            foreach (var returnValue in returnValues)
            {
                // Uses the same array-size flattening as SetupArguments.
                var arraySize = returnValue
                    ?.AdditionalPropertyDefinitionAttributes
                    ?.OfType<ArraySizePropertyDefinitionAttribute>()
                    .FirstOrDefault();

                if (arraySize is not null)
                {
                    for (var i = 0; i < arraySize.ArraySize; i++)
                    {
                        parameterWrappers.Add(new MethodParameterDefinitionWrapper(_highestPriorityId, returnValue));
                    }
                }
                else
                {
                    parameterWrappers.Add(new MethodParameterDefinitionWrapper(_highestPriorityId, returnValue));
                }
            }

            return parameterWrappers;
        }

        private void MethodDefinitionOnPropertyChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
        {
            // Changes that name a property are ignored; only an unnamed change is forwarded, with
            // an empty name, which WPF bindings treat as every property having changed.
            if (string.IsNullOrEmpty(propertyChangedEventArgs?.PropertyName))
            {
                OnPropertyChanged(string.Empty);
            }
        }

        protected override void DisposeManaged()
        {
            base.DisposeManaged();

            // Assigning null through the setter removes the change handler from the definition.
            MethodDefinition = null;
        }
    }
}
