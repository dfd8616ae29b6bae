using Zallevia.ComponentData.Contract;
using Zallevia.Plugin.CPX_AP.Interfaces.Common;

namespace Zallevia.Plugin.CPX_AP.Interfaces.Data
{
    /// <summary>
    /// Provides engineering product in combination with a result.
    /// </summary>
    public interface IEngineeringProductDataResult
    {
        /// <summary>
        /// Gets or sets the engineering product data result.
        /// </summary>
        EngineeringProductData EngineeringProductData { get; }

        /// <summary>
        /// Gets or sets the result type.
        /// </summary>
        ResultType Type { get; }

        /// <summary>
        /// Gets the message.
        /// </summary>
        /// <value>
        /// The message.
        /// </value>
        string Message { get; }

        /// <summary>
        /// Gets a value indicating whether the result succeeded.
        /// </summary>
        bool Succeeded { get; }

        /// <summary>Sets the result to warning with a specified message.</summary>
        /// <param name="message">The warning message.</param>
        void SetWarning(string message);

        /// <summary>Sets the result to error with a specified message.</summary>
        /// <param name="message">The error message.</param>
        void SetError(string message);
    }
}
