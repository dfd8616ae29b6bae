namespace Zallevia.ParameterObserver.Contract
{
    using System;

    /// <summary>
    /// This class defines an event delivering all observed parameters
    /// </summary>
    public class ObservedParametersChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ObservedParametersChangedEventArgs"/> class.
        /// </summary>
        public ObservedParametersChangedEventArgs()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ObservedParametersChangedEventArgs"/> class.
        /// </summary>
        /// <param name="parameters">Initial list of all <see cref="ObservableParameter"/> instances </param>
        public ObservedParametersChangedEventArgs(ObservableParameter[] parameters) =>
            this.Parameters = parameters;

        /// <summary>
        /// Gets the list of all <see cref="ObservableParameter"/> instances
        /// </summary>
        public virtual ObservableParameter[] Parameters { get; }
    }
}
