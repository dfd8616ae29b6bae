namespace Zallevia.ProductDefinition.UI.WPF.SubPages
{
    using System;
    using System.Collections.Generic;
    using Interfaces;
    using Zallevia.ProductDefinition.Interfaces.ProductProperties;
    using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.VariantDefinition;
    using ViewModels;

    /// <summary>
    /// The <see cref="SubViewModelsFactory"/> class.
    /// </summary>
    public class SubViewModelsFactory
    {
        /// <summary>
        /// Creates the sub view models for the specified product properties.
        /// </summary>
        /// <param name="highestPriorityId">The highest priority Id.</param>
        /// <param name="productDefinitionProductPropertyDefinitions">The product definition product property definitions.</param>
        /// <param name="variantDefinition">The variant definition.</param>
        /// <returns>The created sub view models.</returns>
        public IEnumerable<ISubViewModel> Create(
            Guid? highestPriorityId,
            IEnumerable<IProductProperty> productDefinitionProductPropertyDefinitions,
            IVariantDefinition variantDefinition)
        {
            // A new list is built on every call, so callers never share a result, and missing
            // input gives an empty list rather than null.
            var result = new List<ISubViewModel>();

            if (productDefinitionProductPropertyDefinitions == null)
            {
                return result;
            }

            // Each property yields at most one sub view model, in input order, so the page order
            // follows the order of the product properties.
            foreach (var productProperty in productDefinitionProductPropertyDefinitions)
            {
                // Switch arms are tried top to bottom and the first type that matches wins. Each
                // variant-specific arm sits before its general counterpart, so a property
                // implementing both gets the variant-specific page; moving a general arm above it
                // would hide that page. Channel definitions are the exception, with the general
                // arm listed first. Any type not listed falls through to GetSpecificViewModel.
                var viewModel = productProperty switch
                {
                    IProductPropertyDataTypeDefinitions definitions => CreateDataTypesViewModel(highestPriorityId, definitions),
                    IProductPropertyVariantSpecificDiagnosisDefinitions definitions => CreateVariantSpecificDiagnosisDefinitionsViewModel(highestPriorityId, definitions, variantDefinition),
                    IProductPropertyDiagnosisDefinitions definitions => CreateDiagnosisDefinitionsViewModel(highestPriorityId, definitions),
                    IProductPropertyVariantSpecificDynamicParameterCreatorDefinitions definitions => CreateVariantSpecificDynamicParameterCreatorsViewModel(highestPriorityId, definitions, variantDefinition),
                    IProductPropertyDynamicParameterCreatorDefinitions definitions => CreateDynamicParameterCreatorsViewModel(highestPriorityId, definitions),
                    IProductPropertyVariantSpecificMethodDefinitions definitions => CreateVariantSpecificMethodDefinitionsViewModel(highestPriorityId, definitions, variantDefinition),
                    IProductPropertyMethodDefinitions definitions => CreateMethodDefinitionsViewModel(highestPriorityId, definitions),
                    IProductPropertyVariantSpecificParameterDefinitions definitions => CreateVariantSpecificParameterDefinitionsViewModel(highestPriorityId, definitions, variantDefinition),
                    IProductPropertyParameterDefinitions definitions => CreateParameterDefinitionsViewModel(highestPriorityId, definitions),
                    IProductPropertyPhysicalQuantityDefinitions definitions => CreatePhysicalQuantitiesViewModel(highestPriorityId, definitions),
                    IProductPropertyRoleDefinitions definitions => CreateRolesViewModel(highestPriorityId, definitions),
                    IProductPropertyVariantDefinitions definitions => CreateVariantsViewModel(highestPriorityId, definitions),
                    IProductPropertyChannelDefinitions definitions => CreateChannelDefinitionsViewModel(highestPriorityId, definitions),
                    IProductPropertyVariantSpecificChannelDefinitions definitions => CreateVariantSpecificChannelDefinitionsViewModel(highestPriorityId, definitions, variantDefinition),
                    _ => GetSpecificViewModel(highestPriorityId, productProperty, variantDefinition)
                };

                // Types nobody handles give null from GetSpecificViewModel and are dropped instead
                // of added as empty entries.
                if (viewModel != null)
                {
                    result.Add(viewModel);
                }
            }

            return result;
        }
        
        /// <summary>
        /// Creates the channel definitions view model.
        /// </summary>
        /// <param name="highestPriorityId">The highest priority ID.</param>
        /// <param name="productProperty">The product property.</param>
        /// <returns>The <see cref="ChannelDefinitionsViewModel"/>.</returns>
        protected virtual ChannelDefinitionsViewModel CreateChannelDefinitionsViewModel(Guid? highestPriorityId, IProductPropertyChannelDefinitions productProperty)
        {
            // Every factory method here is virtual, so a derived factory can replace the page for
            // one property kind without touching the dispatch in Create.
            return new ChannelDefinitionsViewModel(highestPriorityId)
            {
                ProductPropertyChannelDefinitions = productProperty
            };
        }

        /// <summary>
        /// Creates the variant specific channel definitions view model.
        /// </summary>
        /// <param name="highestPriorityId">The highest priority ID.</param>
        /// <param name="definitions">The definitions.</param>
        /// <param name="variantDefinition">The variant definition.</param>
        /// <returns>The <see cref="VariantSpecificChannelDefinitionsViewModel"/>.</returns>
        protected virtual VariantSpecificChannelDefinitionsViewModel CreateVariantSpecificChannelDefinitionsViewModel(Guid? highestPriorityId, IProductPropertyVariantSpecificChannelDefinitions definitions, IVariantDefinition variantDefinition)
        {
            // The variant is passed through unchanged and may be null when Create was called
            // without one.
            return new VariantSpecificChannelDefinitionsViewModel(highestPriorityId)
            {
                VariantDefinition = variantDefinition,
                ProductPropertyVariantSpecificChannelDefinitions = definitions
            };
        }

        /// <summary>
        /// Creates the variants view model.
        /// </summary>
        /// <param name="highestPriorityId">The highest priority ID.</param>
        /// <param name="productProperty">The product property.</param>
        /// <returns>The <see cref="VariantsViewModel"/>.</returns>
        protected virtual VariantsViewModel CreateVariantsViewModel(Guid? highestPriorityId, IProductPropertyVariantDefinitions productProperty)
        {
            return new VariantsViewModel(highestPriorityId)
            {
                ProductPropertyVariantDefinitions = productProperty
            };
        }

        /// <summary>
        /// Creates the roles view model.
        /// </summary>
        /// <param name="highestPriorityId">The highest priority Id.</param>
        /// <param name="productProperty">The product property.</param>
        /// <returns>The <see cref="RolesViewModel"/>.</returns>
        protected virtual RolesViewModel CreateRolesViewModel(Guid? highestPriorityId, IProductPropertyRoleDefinitions productProperty)
        {
            return new RolesViewModel(highestPriorityId)
            {
                ProductPropertyRoleDefinitions = productProperty
            };
        }

        /// <summary>
        /// Creates the physical quantities view model.
        /// </summary>
        /// <param name="highestPriorityId">The highest priority Id.</param>
        /// <param name="productProperty">The product property.</param>
        /// <returns>
        /// The <see cref="PhysicalQuantitiesViewModel" />.
        /// </returns>
        protected virtual PhysicalQuantitiesViewModel CreatePhysicalQuantitiesViewModel(Guid? highestPriorityId, IProductPropertyPhysicalQuantityDefinitions productProperty)
        {
            return new PhysicalQuantitiesViewModel(highestPriorityId)
            {
                ProductPropertyPhysicalQuantityDefinitions = productProperty
            };
        }

        /// <summary>
        /// Creates the parameters view model.
        /// </summary>
        /// <param name="highestPriorityId">The highest priority Id.</param>
        /// <param name="productProperty">The product property.</param>
        /// <returns>
        /// The <see cref="ParameterDefinitionsViewModel"/>.
        /// </returns>
        protected virtual ParameterDefinitionsViewModel CreateParameterDefinitionsViewModel(Guid? highestPriorityId, IProductPropertyParameterDefinitions productProperty)
        {
            return new ParameterDefinitionsViewModel(highestPriorityId)
            {
                ProductPropertyParameterDefinitions = productProperty
            };
        }

        /// <summary>
        /// Creates the variant specific parameters view model.
        /// </summary>
        /// <param name="highestPriorityId">The highest priority Id.</param>
        /// <param name="productProperty">The product property.</param>
        /// <param name="variantDefinition">The variant definition.</param>
        /// <returns>The <see cref="VariantSpecificParameterDefinitionsViewModel"/>.</returns>
        protected virtual VariantSpecificParameterDefinitionsViewModel CreateVariantSpecificParameterDefinitionsViewModel(Guid? highestPriorityId, IProductPropertyVariantSpecificParameterDefinitions productProperty, IVariantDefinition variantDefinition)
        {
            // Variant-specific pages get both the property and the variant they are shown for; the
            // general pages get only the property.
            return new VariantSpecificParameterDefinitionsViewModel(highestPriorityId)
            {
                ProductPropertyVariantSpecificParameterDefinitions = productProperty,
                VariantDefinition = variantDefinition
            };
        }

        /// <summary>
        /// Creates the method definitions view model.
        /// </summary>
        /// <param name="highestPriorityId">The highest priority Id.</param>
        /// <param name="productProperty">The product property.</param>
        /// <returns>
        /// The <see cref="MethodDefinitionsViewModel" />.
        /// </returns>
        protected virtual MethodDefinitionsViewModel CreateMethodDefinitionsViewModel(Guid? highestPriorityId, IProductPropertyMethodDefinitions productProperty)
        {
            return new MethodDefinitionsViewModel(highestPriorityId)
            {
                ProductPropertyMethodDefinitions = productProperty
            };
        }

        /// <summary>
        /// Creates the variant specific methods view model.
        /// </summary>
        /// <param name="highestPriorityId">The highest priority Id.</param>
        /// <param name="productProperty">The product property.</param>
        /// <param name="variantDefinition">The variant definition.</param>
        /// <returns>The <see cref="VariantSpecificMethodDefinitionsViewModel"/>.</returns>
        protected virtual VariantSpecificMethodDefinitionsViewModel CreateVariantSpecificMethodDefinitionsViewModel(Guid? highestPriorityId, IProductPropertyVariantSpecificMethodDefinitions productProperty, IVariantDefinition variantDefinition)
        {
            return new VariantSpecificMethodDefinitionsViewModel(highestPriorityId)
            {
                ProductPropertyVariantSpecificMethodDefinitions = productProperty,
                VariantDefinition = variantDefinition
            };
        }

        /// <summary>
        /// Creates the dynamic parameter creators view model.
        /// </summary>
        /// <param name="highestPriorityId">The highest priority Id.</param>
        /// <param name="productProperty">The product property.</param>
        /// <returns>
        /// The <see cref="DynamicParameterCreatorDefinitionsViewModel" />.
        /// </returns>
        protected virtual DynamicParameterCreatorDefinitionsViewModel CreateDynamicParameterCreatorsViewModel(Guid? highestPriorityId, IProductPropertyDynamicParameterCreatorDefinitions productProperty)
        {
            return new DynamicParameterCreatorDefinitionsViewModel(highestPriorityId)
            {
                ProductPropertyDynamicParameterCreatorDefinitions = productProperty
            };
        }

        /// <summary>
        /// Creates the variant specific dynamic parameter creators view model.
        /// </summary>
        /// <param name="highestPriorityId">The highest priority Id.</param>
        /// <param name="productProperty">The product property.</param>
        /// <param name="variantDefinition">The variant definition.</param>
        /// <returns>The <see cref="VariantSpecificDynamicParameterCreatorDefinitionsViewModel"/>.</returns>
        protected virtual VariantSpecificDynamicParameterCreatorDefinitionsViewModel CreateVariantSpecificDynamicParameterCreatorsViewModel(Guid? highestPriorityId, IProductPropertyVariantSpecificDynamicParameterCreatorDefinitions productProperty, IVariantDefinition variantDefinition)
        {
            return new VariantSpecificDynamicParameterCreatorDefinitionsViewModel(highestPriorityId)
            {
                ProductPropertyVariantSpecificDynamicParameterCreatorDefinitions = productProperty,
                VariantDefinition = variantDefinition
            };
        }

        /// <summary>
        /// Creates the diagnosis definitions view model.
        /// </summary>
        /// <param name="highestPriorityId">The highest priority Id.</param>
        /// <param name="productProperty">The product property.</param>
        /// <returns>The <see cref="DiagnosisDefinitionsViewModel"/>.</returns>
        protected virtual DiagnosisDefinitionsViewModel CreateDiagnosisDefinitionsViewModel(Guid? highestPriorityId, IProductPropertyDiagnosisDefinitions productProperty)
        {
            return new DiagnosisDefinitionsViewModel(highestPriorityId)
            {
                ProductPropertyDiagnosisDefinitions = productProperty
            };
        }

        /// <summary>
        /// Creates the variant specific diagnosis definitions view model.
        /// </summary>
        /// <param name="highestPriorityId">The highest priority Id.</param>
        /// <param name="productProperty">The product property.</param>
        /// <param name="variantDefinition">The variant definition.</param>
        /// <returns>The <see cref="VariantSpecificDiagnosisDefinitionsViewModel"/>.</returns>
        protected virtual VariantSpecificDiagnosisDefinitionsViewModel CreateVariantSpecificDiagnosisDefinitionsViewModel(Guid? highestPriorityId, IProductPropertyVariantSpecificDiagnosisDefinitions productProperty, IVariantDefinition variantDefinition)
        {
            return new VariantSpecificDiagnosisDefinitionsViewModel(highestPriorityId)
            {
                ProductPropertyVariantSpecificDiagnosisDefinitions = productProperty,
                VariantDefinition = variantDefinition
            };
        }

        /// <summary>
        /// Creates the data types view model.
        /// </summary>
        /// <param name="highestPriorityId">The highest priority Id.</param>
        /// <param name="productProperty">The product property.</param>
        /// <returns>
        /// The <see cref="DataTypesViewModel" />.
        /// </returns>
        protected virtual DataTypesViewModel CreateDataTypesViewModel(Guid? highestPriorityId, IProductPropertyDataTypeDefinitions productProperty)
        {
            return new DataTypesViewModel(highestPriorityId)
            {
                ProductPropertyDataTypeDefinitions = productProperty
            };
        }

        /// <summary>
        /// Gets the specific view model.
        /// </summary>
        /// <param name="highestPriorityId">The highest priority Id.</param>
        /// <param name="productProperty">The product property.</param>
        /// <param name="variantDefinition">The variant definition.</param>
        /// <returns>
        /// The <see cref="ISubViewModel" />.
        /// </returns>
        protected virtual ISubViewModel GetSpecificViewModel(Guid? highestPriorityId, IProductProperty productProperty, IVariantDefinition variantDefinition)
        {
            // Extension point for property kinds the switch does not list. Returning null here
            // makes Create skip that property.
            return null;
        }
    }
}
