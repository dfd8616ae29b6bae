namespace Zallevia.Tool.Drives.Interfaces.Communication.BIN1._0.Messages
{
    /// <summary>
    ///     Message to set an application as the startup application (bttr)
    /// </summary>
    public interface ISetStartupParameterSetMessage : IMessage
    {
        /// <summary>
        ///     The requested application slot (ftb).
        /// </summary>
        int SelectedSlotIndex { get;}

        /// <summary>
        ///     The selected application slot (bttr).
        /// </summary>
        int AcknowledgedSlotIndex { get;}
    }
}
