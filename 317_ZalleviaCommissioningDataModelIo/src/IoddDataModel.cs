using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.Common.TimeMeasurement;
using Zallevia.Commissioning.DataModel.Interfaces.DataModel;
using Zallevia.Commissioning.DataModel.Interfaces.Messenger;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters.Parameter;
using Zallevia.Commissioning.DataModel.Iodd.MessageArgs;
using Zallevia.ProductDefinition.Factory;
using Zallevia.ProductDefinition.Interfaces;
using Zallevia.ProductDefinition.Interfaces.Addresses;
using Zallevia.ProductDefinition.Interfaces.Interpreters;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.MethodDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ParameterDefinition;
using Zallevia.ProductDefinition.Interfaces.UnitConverter;
using Zallevia.ProductDefinition.IoddHandling.Factories;
using Zallevia.ProductDefinition.IoddHandling.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.IoddHandling.PropertyDefinitions.IdentificationDefinition;
using Zallevia.ProductDefinition.IoddHandling.PropertyDefinitions.MethodDefinition;
using Zallevia.ProductDefinition.IoddHandling.PropertyDefinitions.ParameterDefinition;
using Zallevia.ProductDefinition.IoddHandling.ProductPropertyDefinitions;

namespace Zallevia.Commissioning.DataModel.Iodd
{
    public class IoddDataModel : DataModel
    {
        /// <summary>
        /// A lookup for parameters with condition attribute
        /// </summary>
        private ILookup<IParameter, ConditionDefinitionsAttribute> _parametersWithConditions;

        /// <summary>
        /// A lookup for methodDefinitions with condition attribute
        /// </summary>
        private ILookup<IMethodDefinition, ConditionDefinitionsAttribute> _methodDefinitionsWithConditions;

        /// <summary>
        /// The lookup of parameter addresses used in conditions
        /// </summary>
        private ILookup<IParameterAddress, IParameter> _conditionParameterLookup;

        /// <summary>
        /// Create a new instance of the data model based on the given product definition
        /// </summary>
        /// <param name="productDefinitionInitInfo">List of tuples of (productDefinitionFilePath, userOverloadId)</param>
        /// <param name="baseDataModel">The base data model used to the 'isEqual' function</param>
        public IoddDataModel(
            IEnumerable<(string productDefinitionFilePath, uint userOverloadId)> productDefinitionInitInfo,
            IDataModel baseDataModel = null) : base(productDefinitionInitInfo, baseDataModel)
        {
        }

        /// <summary>
        /// Create a new instance of the data model based on the given product definition
        /// </summary>
        /// <param name="dataModelType">The concrete data model type to load</param>
        /// <param name="baseDataModel">The base data model used to the 'isEqual' function</param>
        public IoddDataModel(PredefinedDataModelType dataModelType, IDataModel baseDataModel = null) : base(
            dataModelType, baseDataModel)
        {
        }

        /// <summary>
        /// Provides access to the identification definition
        /// </summary>
        public IdentificationDefinition IdentificationDefinition
        {
            get
            {
                // Returns null when no product definition is loaded or it holds no identification
                // definition.
                var productPropertyDefenition = ProductDefinition?.ProductPropertyDefinitions;

                return productPropertyDefenition?.OfType<ProductPropertyIdentificationDefinitions>()
                    .FirstOrDefault()?.IdentificationDefinition;
            }
        }

        /// <summary>
        /// Gets all known parameters filtered by the application role
        /// </summary>
        /// <param name="filteredByRole">Specifies whether the parameters should be filtered by the current user role</param>
        /// <returns>The product specific parameters</returns>
        public override IReadOnlyList<IParameter> GetParameters(bool filteredByRole = true)
        {
            // The filter runs only once at least one parameter carries a condition; with none
            // loaded, the base list is returned unchanged.
            if (_parametersWithConditions?.Any() == true)
            {
                return base.GetParameters(filteredByRole)?.Where(x =>
                {
                    // Parameters without a condition attribute are absent from the lookup, which
                    // yields an empty group rather than throwing, so they always pass the filter.
                    var conditionDefinitionsAttribute = _parametersWithConditions[x].FirstOrDefault();

                    if (conditionDefinitionsAttribute == null)
                    {
                        return true;
                    }

                    var conditionMatches = false;
                    foreach (var cd in conditionDefinitionsAttribute.ConditionDefinitions)
                    {
                        // Conditions are ORed: the parameter is shown as soon as any one condition
                        // matches. A condition whose address has no parameter in the lookup counts
                        // as not matching, so a parameter whose conditions all point to unknown
                        // addresses is hidden.
                        conditionMatches = ConditionParameterLookup[cd.Address].FirstOrDefault()
                                               ?.IsValueEquivalentTo(cd.ConditionValue) ?? false;
                        if (conditionMatches)
                        {
                            break;
                        }
                    }

                    return conditionMatches;
                }).ToList();
            }

            return base.GetParameters(filteredByRole);
        }

        /// <summary>
        /// Gets all known method definitions filtered by the application role
        /// </summary>
        /// <param name="filteredByRole">Specifies whether the method definitions should be filtered by the current user role</param>
        /// <returns>The product specific method definitions</returns>
        public override IReadOnlyList<IMethodDefinition> GetMethodDefinitions(bool filteredByRole = true)
        {
            // Same rule as for parameters: methods without conditions are always kept, and those
            // with conditions need at least one matching condition value.
            if (_methodDefinitionsWithConditions?.Any() == true)
            {
                return base.GetMethodDefinitions(filteredByRole)?.Where(x =>
                {
                    var conditionDefinitionsAttribute = _methodDefinitionsWithConditions[x].FirstOrDefault();

                    if (conditionDefinitionsAttribute == null)
                    {
                        return true;
                    }

                    var conditionMatches = false;
                    foreach (var cd in conditionDefinitionsAttribute.ConditionDefinitions)
                    {
                        // The condition is checked against the first parameter at that address;
                        // duplicates at the same address are kept equal by the value syncing in
                        // OnParameterPropertyChangedSpecific.
                        conditionMatches = ConditionParameterLookup[cd.Address].FirstOrDefault()
                                               ?.IsValueEquivalentTo(cd.ConditionValue) ?? false;
                        if (conditionMatches)
                        {
                            break;
                        }
                    }

                    return conditionMatches;
                }).ToList();
            }

            return base.GetMethodDefinitions(filteredByRole);
        }

        /// <summary>
        /// The lookup of parameter addresses to the actual parameter used in conditions
        /// </summary>
        private ILookup<IParameterAddress, IParameter> ConditionParameterLookup
        {
            get => _conditionParameterLookup;
            set
            {
                // Handlers are detached from the old lookup before it is replaced, so a rebuilt
                // lookup does not leave earlier parameters still raising change messages against
                // this model.
                if (_conditionParameterLookup != null)
                {
                    // Only the first parameter of each address group gets the handler, matching
                    // the parameter used when conditions are evaluated.
                    foreach (var conditionParameter in _conditionParameterLookup.Select(x => x.First()))
                    {
                        if (conditionParameter != null)
                        {
                            conditionParameter.PropertyChanged -= ConditionParameterOnPropertyChanged;
                        }
                    }
                }

                _conditionParameterLookup = value;

                if (_conditionParameterLookup != null)
                {
                    foreach (var conditionParameter in _conditionParameterLookup.Select(x => x.First()))
                    {
                        if (conditionParameter != null)
                        {
                            conditionParameter.PropertyChanged += ConditionParameterOnPropertyChanged;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Method called before handling the PropertyChanged event for a parameter object in the parameters collection
        /// </summary>
        /// <param name="parameter">The changed parameter</param>
        /// <param name="eventArgs">The arguments of the PropertyChanged event</param>
        protected override void OnParameterPropertyChangedSpecific(IParameter parameter,
                                                                   PropertyChangedEventArgs eventArgs)
        {
            base.OnParameterPropertyChangedSpecific(parameter, eventArgs);

            // Parameters sharing an address are copies of one device value; each value kind is
            // pushed to every parameter at that address so they stay in step. The role filter is
            // bypassed so hidden copies are updated too.
            if (eventArgs.PropertyName == nameof(IParameter.OnlineValue))
            {
                foreach (var g in GetParameters(parameter.ParameterAddress, false))
                {
                    // Setting the value on a copy raises its own change event and comes back here;
                    // this only settles if setting an equal value raises no further change.
                    g.OnlineValue = parameter.OnlineValue;
                }
            }
            else if (eventArgs.PropertyName == nameof(IParameter.ProjectValue))
            {
                foreach (var g in GetParameters(parameter.ParameterAddress, false))
                {
                    g.ProjectValue = parameter.ProjectValue;
                }
            }
            else if (eventArgs.PropertyName == nameof(IParameter.SavedValue))
            {
                foreach (var g in GetParameters(parameter.ParameterAddress, false))
                {
                    g.SavedValue = parameter.SavedValue;
                }
            }
        }

        /// <summary>
        /// Create an instance of the product definition factory
        /// </summary>
        /// <param name="productDefinitionHandlingLogger">The product definition messages logger.</param>
        /// <param name="reportProductDefinitionTimeMeasureInformation">Optional delegate that reports time measurement information while loading product definition.</param>
        /// <returns>the concrete factory implementation</returns>
        protected override IProductDefinitionFactory CreateProductDefinitionFactory(
            IProductDefinitionHandlingLogger productDefinitionHandlingLogger,
            Action<TimeMeasureInformation> reportProductDefinitionTimeMeasureInformation)
        {
            return new ProductDefinitionFactory(
                new IConcreteProductDefinitionFactory[]
                {new IoddProductDefinitionFactory(productDefinitionHandlingLogger, reportProductDefinitionTimeMeasureInformation)});
        }

        /// <summary>
        /// Creates an instance of a unit converter
        /// </summary>
        /// <param name="parameters">A lookup of parameter addresses to the actual parameter (required if a unit converter needs to access other parameters, e.g. of the system unit converter)</param>
        /// <returns>The unit converter</returns>
        protected override IUnitConverter CreateUnitConverter(ILookup<IParameterAddress, IParameter> parameters)
        {
            return new IoddUnitConverter();
        }

        /// <summary>
        /// Called when parameters are loaded.
        /// </summary>
        /// <param name="parameters">The loaded parameters grouped by their parameter address</param>
        protected override void OnParametersLoaded(ILookup<IParameterAddress, IParameter> parameters)
        {
            base.OnParametersLoaded(parameters);
            CreateParameterLookup(parameters);
        }

        /// <summary>
        /// Called when method definitions are loaded
        /// </summary>
        /// <param name="methodDefinitions">The loaded method dermitions grouped by their method address</param>
        protected override void OnMethodDefinitionsLoaded(ILookup<IMethodAddress, IMethodDefinition> methodDefinitions)
        {
            base.OnMethodDefinitionsLoaded(methodDefinitions);
            CreateMethodDefinitionLookup(methodDefinitions);
        }

        /// <summary>
        /// Disposes the managed ressources while object is being disposed.
        /// </summary>
        protected override void DisposeManaged()
        {
            base.DisposeManaged();

            // Assigning null runs the setter, which detaches the condition handlers from every
            // condition parameter.
            ConditionParameterLookup = null;
        }

        /// <summary>
        /// Handler called on the PropertyChange-Event of Parameters which are used in conditions
        /// </summary>
        /// <param name="sender">The sender of the event</param>
        /// <param name="e">The event arguments</param>
        private void ConditionParameterOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only a change of the object value can change which conditions match; other property
            // changes are ignored.
            if (e.PropertyName == nameof(IParameter.ObjectValue))
            {
                // A data-model-loaded message is sent so that listeners fetch the parameter and
                // method lists again, which are filtered by the new condition values.
                Messenger?.Send<DataModelLoadedMessageArgs>(DataModelMessageTypeDefines.DataModelLoaded, this,
                                new ConditionChangedDataModelLoadedMessageArgs(LoggingLevel.Trace,
                                                                               $"Device description in data model has changed"));
            }
        }

        /// <summary>
        /// Creates a lookup of all parameters with parameter assignment
        /// </summary>
        /// <param name="parameters">The list of parameters</param>
        private void CreateParameterLookup(ILookup<IParameterAddress, IParameter> parameters)
        {
            // A null lookup leaves the previous condition lookups untouched.
            var parameterList = parameters?.SelectMany(x => x)?.ToList();

            if (parameterList == null)
            {
                return;
            }

            // Only the first condition attribute of each parameter is stored; ConditionDefinitions
            // inside that attribute are what is ORed.
            _parametersWithConditions = parameterList.Where(x =>
                                                                x?.ParameterDefinition?.GetConditionDefinitions()
                                                                ?.Any() ?? false).ToLookup(
                x => x,
                y => y.ParameterDefinition.AdditionalPropertyDefinitionAttributes
                    .OfType<ConditionDefinitionsAttribute>().First());

            // Parameters and methods load separately, so the condition parameter lookup is rebuilt
            // after each, combining both condition sets.
            SetConditionParametersLookup();
        }

        /// <summary>
        /// Creates a lookup of all methodDefinitions with parameter assignment
        /// </summary>
        /// <param name="methodDefinitions">The list of methodDefinitions</param>
        private void CreateMethodDefinitionLookup(ILookup<IMethodAddress, IMethodDefinition> methodDefinitions)
        {
            var methodDefinitionList = methodDefinitions?.SelectMany(x => x)?.ToList();

            if (methodDefinitionList == null)
            {
                return;
            }

            // Methods with conditions, keyed by the method definition itself, with the first
            // condition attribute as value.
            _methodDefinitionsWithConditions = methodDefinitionList.Where(x =>
                                                                              x?.GetConditionDefinitions()?.Any() ??
                                                                              false).ToLookup(
                x => x,
                y => y.AdditionalPropertyDefinitionAttributes.OfType<ConditionDefinitionsAttribute>().First());

            // Rebuilt here as well so that addresses used only by method conditions are watched.
            SetConditionParametersLookup();
        }

        /// <summary>
        /// Builds the address-to-parameter lookup for every address used in any parameter or method
        /// condition, and through the property setter subscribes to those parameters.
        /// </summary>
        private void SetConditionParametersLookup()
        {
            List<IParameterAddress> addressList = new List<IParameterAddress>();

            if (_parametersWithConditions != null)
            {
                addressList.AddRange(_parametersWithConditions.SelectMany(x =>
                                                                              x.SelectMany(y => y.ConditionDefinitions)
                                                                                  .Select(z => z.Address)));
            }

            if (_methodDefinitionsWithConditions != null)
            {
                addressList.AddRange(_methodDefinitionsWithConditions.SelectMany(x => x.SelectMany(y =>
                                                                                                       y
                                                                                                           .ConditionDefinitions
                                                                                                           .Select(z =>
                                                                                                                       z
                                                                                                                           .Address))));
            }

            ConditionParameterLookup =
                addressList.Distinct().ToLookup(y => y, x => GetParameter(x, true));
        }
    }
}
