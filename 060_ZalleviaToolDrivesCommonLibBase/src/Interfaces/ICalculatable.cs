using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces;

namespace Zallevia.Tool.Drives.CommonLibBase.Interfaces
{
    /// <summary>
    /// A value that can be read and written as an object or converted to another type.
    /// </summary>
    public interface ICalculatable : INotifyPropertyChanged
    {
        /// <summary>
        /// The associated System.Type for the Values
        /// </summary>
        Type ValueType { get; }
        /// <summary>
        /// Default-Value as a Wrapped System.object
        /// </summary>
        object ObjectDefault { get; }
        /// <summary>
        /// Minimum-Value as a Wrapped System.object
        /// </summary>
        object ObjectMinimum { get; }
        /// <summary>
        /// Maximum-Value as a Wrapped System.object
        /// </summary>
        object ObjectMaximum { get; }
        /// <summary>
        /// Maximum string length
        /// </summary>
        uint? MaxStringLength { get; }
        /// <summary>
        /// Value as a Wrapped System.object
        /// </summary>
        object ObjectValue { get; set; }
        /// <summary>
        /// Calculates the given type
        /// </summary>
        /// <typeparam name="TTarget">the target type</typeparam>
        /// <returns>the calcluated value</returns>
        TTarget GetAs<TTarget>();

        /// <summary>
        /// Setting the value with the target typo
        /// </summary>
        /// <typeparam name="TValue">the target type</typeparam>
        /// <param name="value">calculated value with target unit</param>
        /// <returns>bool-value that indicates the action</returns>
        bool SetAs<TValue>(TValue value);
        /// <summary>
        /// Gets the value from the servoDrive with the addtional offset from the dataIssueManager
        /// </summary>
        /// <typeparam name="TTarget">target type</typeparam>
        /// <returns>value with offset</returns>
        TTarget GetAsWithOffset<TTarget>();
        /// <summary>
        /// Sets the value to the servoDrive with the addtional offset from the dataIssueManager
        /// </summary>
        /// <typeparam name="TValue">target type</typeparam>
        /// <param name="value">calculated value</param>
        /// <returns>indication if successfull</returns>
        bool SetAsWithOffset<TValue>(TValue value);
        /// <summary>
        /// Setting the value to a other value of the interface
        /// </summary>
        /// <param name="calculatable">value to read</param>
        /// <returns>indication if it worked</returns>
        bool SetValueOf(ICalculatable calculatable);
    }
}
