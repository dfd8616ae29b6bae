using System;
using System.Collections.Generic;
using Zallevia.Commissioning.Common.Interfaces;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.Common.Interfaces.Modules;
using Zallevia.ProductDefinition.Interfaces.Addresses;

namespace Zallevia.Commissioning.DataModel.UI.WPF.Interfaces.ParameterWrapperHandling
{
    /// <summary>
    ///     Parameter wrapper manager central- / dataservice to control the behavior of different parameter wrapper.
    /// </summary>
    public interface IParameterWrapperManager : IManager, IDisposable, INeedMessenger, INeedInitialization, INeedOnlineState
    {
        /// <summary>
        ///     Gets a dictionary of parameter wrapper which can be informed if needed.
        /// </summary>
        /// <value>
        ///     The registered parameter wrapper by token and key.
        /// </value>
        IReadOnlyDictionary<object, IReadOnlyDictionary<string, IReadOnlyList<INotifiedParameterWrapper>>> RegisteredParameterWrapperDictionary { get; }

        /// <summary>
        ///     Registers one or more parameter wrapper for notifications.
        /// </summary>
        /// <param name="token">The token.</param>
        /// <param name="key">The key.</param>
        /// <param name="parameterWrappers">The parameter wrappers.</param>
        void RegisterParameterWrappers(object token, string key, params INotifiedParameterWrapper[] parameterWrappers);

        /// <summary>
        ///     Registers parameter wrappers for notifications.
        /// </summary>
        /// <param name="token">The token.</param>
        /// <param name="key">The key.</param>
        /// <param name="parameterWrappers">The parameter wrappers.</param>
        void RegisterParameterWrappers(
            object token,
            string key,
            IEnumerable<INotifiedParameterWrapper> parameterWrappers);

        /// <summary>
        ///     Deregisters the parameter wrappers.
        /// </summary>
        /// <param name="token">The token.</param>
        /// <param name="key">The key.</param>
        void DeregisterParameterWrappers(object token, string key);

        /// <summary>
        ///     Informs a single parameter wrapper that it could not be applied.
        /// </summary>
        /// <param name="parameterAddress">The parameter address.</param>
        /// <param name="infoText">The information text.</param>
        void InformSingleParameterCouldNotBeWrittenMethod(IParameterAddress parameterAddress, string infoText);

        /// <summary>
        ///     Informs a single parameter wrapper that it could not be reloaded after binding (and could be reloaded because of
        ///     exceptions).
        /// </summary>
        /// <param name="parameterAddress">The parameter address.</param>
        /// <param name="infoText">The information text.</param>
        void InformParameterBindableValueTextCouldNotBeAppliedAndGotResetMethod(IParameterAddress parameterAddress, string infoText);

        /// <summary>
        ///     Informs a single parameter wrapper that it got approximated when bound.
        /// </summary>
        /// <param name="parameterAddress">The parameter address.</param>
        /// <param name="originalValue">The original value.</param>
        /// <param name="approximatedValue">The approximated value.</param>
        void InformParameterApproximatedMethod(IParameterAddress parameterAddress, object originalValue, object approximatedValue);
    }
}
