using System;
using System.ComponentModel;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.Common.Interfaces.Modules;
using Zallevia.Commissioning.DataModel.Interfaces.DataModel;
using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.AssociationDefinition.CompatibilityFlag;
using Zallevia.ProductDefinition.Interfaces;

namespace Zallevia.Commissioning.DataModel.Modules.Drives.Interfaces.CompatibilityFlags
{
    /// <summary>
    /// Public interface to CompatibilityFlagContainer
    /// </summary>
    public interface ICompatibilityFlagContainer : INotifyPropertyChanged, IMergeResult
    {
        /// <summary>
        /// Gets the definition.
        /// </summary>
        ICompatibilityFlag CompatibilityFlag { get; }

        /// <summary>
        /// Gets a value indicating whether this instance is valid.
        /// </summary>
        bool IsValid { get; }

        /// <summary>
        /// Gets or sets the request for the fail info text.
        /// </summary>
        Func<string> FailInfoTextRequest { get; set; }

        /// <summary>
        /// Gets or sets the request for the second fail info text.
        /// </summary>
        Func<string> SecondFailInfoTextRequest { get; set; }

        /// <summary>
        /// Gets the key.
        /// </summary>
        string Key { get; }

        /// <summary>
        /// Gets the value type of compatibility flag.
        /// </summary>
        Type ValueType { get; }

        /// <summary>
        /// Gets the object of value.
        /// </summary>
        object ObjectValue { get; }

        /// <summary>
        /// Gets or sets the additional check action. Returns true if check is ok for this flag.
        /// </summary>
        Func<bool> AdditionalIsValidCheckAction { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is only relevant when online.
        /// </summary>
        bool OnlyRelevantWhenOnline { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this flag can interrupt the connect.
        /// </summary>
        bool CanInterruptConnect { get; set; }

        /// <summary>
        /// Gets or sets the messenger.
        /// </summary>
        /// <value>
        /// The messenger.
        /// </value>
        IMessenger Messenger { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is online.
        /// </summary>
        bool IsOnline { get; set; }

        /// <summary>
        /// Gets the set value as the defined value type.
        /// </summary>
        /// <typeparam name="TTarget">Type of target class to cast for numeric properties!.</typeparam>
        /// <returns>Value corresponding to flag type</returns>
        TTarget GetAs<TTarget>();

        /// <summary>
        ///  Sets the expected minimum value in case it is set to null
        /// </summary>
        /// <typeparam name="TValue"></typeparam>
        /// <param name="expectedValue"></param>
        void SetExpectedValueMinimum<TValue>(TValue expectedValue);

        /// <summary>
        ///  Resets expected minimum value
        /// </summary>
        void ResetExpectedValueMinimum();

        /// <summary>
        ///  Sets the expected maximum value in case it is set to null
        /// </summary>
        /// <typeparam name="TValue"></typeparam>
        /// <param name="expectedValue"></param>
        void SetExpectedValueMaximum<TValue>(TValue expectedValue);

        /// <summary>
        ///  Resets expected maximum value
        /// </summary>
        void ResetExpectedValueMaximum();

        /// <summary>
        /// Adds additional expected values to list of requested values
        /// </summary>
        /// <typeparam name="TValue"></typeparam>
        /// <param name="expectedValue"></param>
        void AddExpectedValue<TValue>(TValue expectedValue);

        /// <summary>
        /// Clears the list of expected values
        /// </summary>
        void ClearExpectedValues();

        /// <summary>
        /// Sets the firmware ignore versions.
        /// </summary>
        /// <param name="firmwareIgnoreVersions">The firmware ignore versions.</param>
        void SetFirmwareIgnoreVersions(params string[] firmwareIgnoreVersions);
    }
}
