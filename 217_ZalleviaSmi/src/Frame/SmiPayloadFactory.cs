/*
 * Picks the payload class for a service ID and fills it from the reader. Request, response and
 * event payloads read directly from the caller's reader. StateChanged payloads are chosen by their
 * data length. Every other service, ConfigChanged included, becomes a generic payload holding raw
 * bytes.
 */
using System;
using System.IO;
using Zallevia.Smi.Data;
namespace Zallevia.Smi.Frame;

public class SmiPayloadFactory
{
    public static SmiPayloadFactory Default { get; } = new();

    public SmiPayload CreatePayload(ServiceId service, SmiBinaryReader reader)
    {
        SmiPayload payload;

        switch (service)
        {
            case ServiceId.ReadReq:
                payload = new SmiReadReqPayload();
                break;
            case ServiceId.ReadRes:
                payload = new SmiReadResPayload();
                break;
            case ServiceId.WriteReq:
                payload = new SmiWriteReqPayload();
                break;
            case ServiceId.WriteRes:
                payload = new SmiWriteResPayload();
                break;
            case ServiceId.Event:
                payload = new SmiEventPayload();
                break;
            case ServiceId.StateChanged:
                // Reads at most 50 bytes and picks the variant by how many arrived plus 21.
                // Examples: 2 bytes give 23, the plain state change; 4 give 25, port error; 11
                // give 32, operate; 13 give 34, validation error. Any other length throws.
                var data = reader.ReadBytes(50);
                var size = 21 + data.Length;
                using (var rawReader = new SmiBinaryReader(new MemoryStream(data)))
                {
                    switch (size)
                    {
                        case 32:
                            payload = new SmiStateChangedOperatePayload();
                            break;
                        case 34:
                            payload = new SmiStateChangedValidationErrorPayload();
                            break;
                        case 25:
                            payload = new SmiStateChangedPortErrorPayload();
                            break;
                        case 23:
                            payload = new SmiStateChangedPayload();
                            break;
                        default:
                            throw new InvalidOperationException("Invalid state changed data!");
                    }

                    // The variant reads from its own reader over the copied bytes. The early
                    // return keeps the shared ReadFrom below from running on the caller's reader,
                    // whose bytes are already consumed.
                    payload.ReadFrom(rawReader);
                }
                return payload;
            case ServiceId.ConfigChanged:
            default:
                payload = new SmiGenericPayload(service);
                break;
        }

        payload.ReadFrom(reader);
        return payload;
    }
}
