using System.Collections.Generic;
using Zallevia.Commissioning.Common.UI.WPF.AttachedAdornerFeatures.Interfaces;
using Zallevia.ProductDefinition.Interfaces.Addresses;

namespace Zallevia.Commissioning.DataModel.UI.WPF.Interfaces.ParameterWrapperHandling
{
    /// <summary>
    /// Parameter wrapper which all informations about its state.
    /// </summary>
    public interface INotifiedParameterWrapper
    {
        /// <summary>
        /// Gets the parameter address.
        /// </summary>
        /// <value>
        /// The parameter address.
        /// </value>
        IParameterAddress ParameterAddress { get; }

        /// <summary>
        /// Informs the online state changed.
        /// </summary>
        /// <param name="isOnline">if set to <c>true</c> device is online.</param>
        void InformOnlineStateChanged(bool isOnline);

        /// <summary>
        /// Informs the parameter wrapper about data model saved.
        /// </summary>
        /// <param name="isProjectSaved">if set to <c>true</c> data model is saved.</param>
        void InformDataModelSaved(bool isProjectSaved);

        /// <summary>
        /// Informs the parameter wrapper the parameter could not be applied and got resetted.
        /// </summary>
        /// <param name="infoText">The information text.</param>
        void InformParameterValueTextCouldNotBeApplied(string infoText);

        /// <summary>
        /// Informs the parameter wrapper the parameter could not be applied because of writing problems.
        /// </summary>
        /// <param name="infoText">The information text.</param>
        void InformParameterValueCouldNotBeWritten(string infoText);

        /// <summary>
        /// Informs the parameter wrapper the parameter could not be applied because of writing problems.
        /// </summary>
        /// <param name="originalValue">The original entered value.</param>
        /// <param name="approximatedValue">The approximated set value.</param>
        void InformParameterApproximated(object originalValue, object approximatedValue);

        /// <summary>
        /// Processes the new view models.
        /// </summary>
        /// <param name="viewModels">A number of attached feature view models.</param>
        void SetAttachedAdornerFeatureViewModel(IEnumerable<IAttachedAdornerFeatureViewModel> viewModels);
    }
}
