/*
 * Exposes the file content a message carries as raw bytes.
 */
using System;

namespace Zallevia.TORNETOR.PlugInBase.Communication.FedpRules.Messages
{
    public interface IFileUploadMessage
    {
        Byte[] FileData { get; }
    }
}
