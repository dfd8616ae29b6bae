using System;
using Zallevia.Commissioning.Common;
using Zallevia.Plugin.IOLink.Logic.Communication.Smi;
using Zallevia.Smi.Frame;

namespace Zallevia.Plugin.IOLink.UI.Pages.ViewModels;

/// <summary>
/// OutputItem class. For displaying Device Output.
/// </summary>
/// <seealso cref="Zallevia.Commissioning.Common.ObservableBase" />
public class OutputItem : ObservableBase
{
    /// <summary>
    /// Constructor for the <see cref="OutputItem"/> class.
    /// </summary>
    /// <param name="timestamp"><see cref="DateTime"/> Timestamp of the Output item.</param>
    /// <param name="readResult"><see cref="SmiCommunicationResult"/> Response from IO-Link device.</param>
    public OutputItem(DateTime timestamp, SmiCommunicationResult readResult)
    {
        Timestamp = timestamp;
        Successful = readResult.Successful;
        Message = readResult.Message.Value;
        Data = (readResult as SmiDataReadResult)?.Data;
        // A failed request shows its message instead of data, so AnswerText never renders a hex
        // string for failures.
        AnswerText = Successful ? GetDataString() : Message;
        // Every request names its service; the parameter address is appended only for payloads
        // that carry one, e.g. "Read: P16.0".
        CommandText = $"{readResult.SmiRequestResponse.Request.Payload.Service}";
        if (readResult.SmiRequestResponse.Request.Payload is SmiReqResPayload requestPayload)
            CommandText += $": P{requestPayload.Address.Index}.{requestPayload.Address.SubIndex}";
    }

    /// <summary>
    /// Gets and sets the data.
    /// </summary>
    public byte[]? Data { get; set; }

    /// <summary>
    /// Gets and sets the message.
    /// </summary>
    public string Message { get; set; }

    /// <summary>
    /// Gets and sets if the request is successful.
    /// </summary>
    public bool Successful { get; set; }

    /// <summary>
    /// Gets the timestamp.
    /// </summary>
    public DateTime Timestamp { get; }

    /// <summary>
    /// Gets the command text.
    /// </summary>
    public string CommandText { get; }

    /// <summary>
    /// Gets the answer text.
    /// </summary>
    public string AnswerText { get; }

    private string GetDataString()
    {
        var dataString = "0x";
        // Null data yields "--" rather than a bare "0x"; an empty array still yields "0x".
        if (Data is null) return "--";
        // Two uppercase hex digits per byte, so bytes 0x0A and 0xFF give "0x0AFF".
        foreach (var x in Data) dataString += x.ToString("X2");
        return dataString;
    }
}
