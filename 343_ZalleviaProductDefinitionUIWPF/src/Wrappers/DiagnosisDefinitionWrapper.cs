/*
 * Presents a diagnosis definition for a grouped list. Name, description, troubleshooting texts and
 * output parameter count are read live from the definition, and the header is built from its
 * component address. The DiagnosisDefinition setter subscribes to the definition's
 * PropertyChanged, and only whole-object notifications are forwarded as this wrapper's own, so
 * bindings refresh every computed property. Disposal clears the definition, which detaches that
 * handler.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Zallevia.Commissioning.Common.UI.WPF.Controls.ListGroupingBaseControl.Headers;
using Zallevia.Commissioning.Common.UI.WPF.Interfaces.Controls.ListGroupingBaseControl.Headers;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DiagnosisDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.DiagnosisDefinition.AdditionalDefinitions;
using Zallevia.ProductDefinition.UI.WPF.Controls;

namespace Zallevia.ProductDefinition.UI.WPF.Wrappers
{
    public class DiagnosisDefinitionWrapper : PropertyDefinitionWrapper, IsHeaderContentMarker, INotifyPropertyChanged
    {
        /// <summary>
        /// Backing field. Assign it only through the DiagnosisDefinition setter so that the event
        /// subscription moves with the value.
        /// </summary>
        private IDiagnosisDefinition _diagnosisDefinition;
        private bool _isExpanded;

        public DiagnosisDefinitionWrapper(Guid? highestPriorityId, IDiagnosisDefinition diagnosisDefinition) : base(highestPriorityId, diagnosisDefinition)
        {
            // Set through the property, so PropertyChanged is raised even during construction.
            IsExpanded       = true;
            DiagnosisDefinition = diagnosisDefinition;
        }

        public IDiagnosisDefinition DiagnosisDefinition
        {
            get => _diagnosisDefinition;
            // Unsubscribes from the old definition before subscribing to the new one. Reassigning
            // the same instance therefore still leaves exactly one handler attached.
            private set
            {
                if (_diagnosisDefinition != null)
                {
                    _diagnosisDefinition.PropertyChanged -= DiagnosisDefinitionOnPropertyChanged;
                }

                _diagnosisDefinition = value;

                if (_diagnosisDefinition != null)
                {
                    _diagnosisDefinition.PropertyChanged += DiagnosisDefinitionOnPropertyChanged;
                }
            }
        }
        public string Name                                                                                                                                   => DiagnosisDefinition?.Name.Value;
        /// <summary>
        /// Falls back to an empty string when there is no description, while Name yields null in
        /// the matching case.
        /// </summary>
        public string Description                                                                                                                            => DiagnosisDefinition?.Description != null ? DiagnosisDefinition.Description.Value : string.Empty;
        /// <summary>
        /// Uses only the first troubleshooting attribute. Yields a new empty list when the
        /// definition, its attribute list or the troubleshooting collection is null, and builds a
        /// fresh list on every read.
        /// </summary>
        public List<string> TroubleShootingDefinitions => DiagnosisDefinition?.AdditionalPropertyDefinitionAttributes?.OfType<TroubleShootingDefinitionAttribute>().FirstOrDefault()?.TroubleShootings?.Select(x => x.Value).ToList() ?? new List<string>();
        /// <summary>
        /// Counts attribute instances of the output parameter type, not entries inside them, so two
        /// such attributes give 2 whatever they contain.
        /// </summary>
        public int ParametersCount                                                                                                                           => DiagnosisDefinition.AdditionalPropertyDefinitionAttributes.OfType<DiagnosisOutputParameterDefinitionsAttribute>().Count();
        public bool IsHeader                                                                                                          => false;
        /// <summary>
        /// Creates a new header object on each read.
        /// </summary>
        public IListGroupingControlHeader Header                                                                                      => new ComponentAddressListGroupingControlHeader(DiagnosisDefinition?.ComponentAddress);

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

        private void DiagnosisDefinitionOnPropertyChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
        {
            // Only a null or empty property name, which signals that every property changed, is
            // forwarded; changes to single named properties of the definition are not passed on.
            if (string.IsNullOrEmpty(propertyChangedEventArgs.PropertyName))
            {
                // An empty name makes bindings re-read every property of this wrapper, since all
                // of them derive from the definition.
                OnPropertyChanged(string.Empty);
            }
        }

        protected override void DisposeManaged()
        {
            base.DisposeManaged();
            // Assigning null runs the setter, which removes this wrapper's handler from the
            // definition's PropertyChanged event.
            DiagnosisDefinition = null;
        }
    }
}
