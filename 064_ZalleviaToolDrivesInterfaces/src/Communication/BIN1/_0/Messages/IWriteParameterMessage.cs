namespace Zallevia.Tool.Drives.Interfaces.Communication.BIN1._0.Messages
{
    using System.Collections.Generic;

    using Zallevia.Tool.Drives.Interfaces.Communication.Results;
    using Zallevia.Tool.Drives.Interfaces.DataModel;
    using Zallevia.Tool.Drives.Interfaces.ParameterisationExchange;

    /// <summary>
    ///     The specialized message interface for parameterisation.
    /// </summary>
    public interface IWriteParameterMessage : IMessage
    {
        /// <summary>
        ///     Gets or sets the single parameters that should be parameterized.
        /// </summary>
        List<IToolParameter> Parameters { get; set; }

        /// <summary>
        ///     Gets the value that was entered by the user for the handed over parameter.
        /// </summary>
        List<object> InputValues { get; }

        /// <summary>
        /// Gets the parameterization result.
        /// </summary>
        List<IParameterisationAnswer> Answers { get; set; }
    }
}
