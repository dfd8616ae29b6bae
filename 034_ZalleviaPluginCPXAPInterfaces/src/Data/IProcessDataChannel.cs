using Zallevia.Plugin.CPX_AP.Interfaces.Communication.ProcessData;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ChannelDefinition;
using System.ComponentModel;

namespace Zallevia.Plugin.CPX_AP.Interfaces.Data
{
    /// <summary>
    /// Provides process data for force mode in the view.
    /// </summary>
    public interface IProcessDataChannel : INotifyPropertyChanged
    {
        /// <summary>
        /// Gets the original channel definition for this channel.
        /// </summary>
        IChannelDefinition ChannelDefinition { get; }

        /// <summary>
        /// Gets or sets the factor for scaling (e.g. force mode)
        /// </summary>
        float Factor { get; set; }

        /// <summary>
        /// Gets a value indicating whether [is forced].
        /// </summary>
        bool IsForced { get; }

        /// <summary>
        /// Gets a value indicating whether [is forcing allowed].
        /// </summary>
        bool IsForcingAllowed { get; }

        /// <summary>
        /// Gets the value in as a given type.
        /// </summary>
        /// <typeparam name="TTarget">The target type.</typeparam>
        /// <returns>The value for a given type.</returns>
        TTarget GetValueInAs<TTarget>();

        /// <summary>
        /// Gets the bindable value text in an appropriate string representation.
        /// </summary>
        string BindableValueText { get; }

        /// <summary>
        /// Gets the bindable value in text.
        /// </summary>
        string BindableValueInText { get; }

        /// <summary>
        /// Gets the bindable value out text.
        /// </summary>
        string BindableValueOutText { get; }

        /// <summary>
        /// Gets the incoming value.
        /// </summary>
        byte[] ValueIn { get; }

        /// <summary>
        /// Gets the outgoing value.
        /// </summary>
        byte[] ValueOut { get; }

        /// <summary>
        /// Gets the forced value.
        /// </summary>
        byte[] ForcedValue { get; }

        /// <summary>
        /// Gets the effective outgoing value.
        /// </summary>
        /// <returns>The value with forced data and current data applied.</returns>
        byte[] GetEffectiveValueOut();

        /// <summary>
        /// Sets the forced value that overrides the output value.
        /// </summary>
        /// <param name="forceValueBytes">The raw data of the forcing value.</param>
        void SetForceValue(byte[] forceValueBytes);

        /// <summary>
        /// Clears the forced value so the real output value is in effect.
        /// </summary>
        void ClearForceValue();

        /// <summary>
        /// Updates the process data with the incoming process image.
        /// </summary>
        /// <param name="ioData">The process image.</param>
        void UpdateProcessData(IOData ioData);

        /// <summary>
        /// Sets the processdata of the channel to zero
        /// </summary>
        void ClearProcessData();
    }
}
