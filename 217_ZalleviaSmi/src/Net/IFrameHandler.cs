/*
 * Converts between raw bytes and a frame type, and checks whether a response matches its request.
 */
namespace Zallevia.Smi.Net
{
    public interface IFrameHandler<TFrame>
    {
        TFrame ToFrame(byte[] frameData);

        byte[] ToFrameData(TFrame frame);

        bool CheckResponse(TFrame request, TFrame response);
    }
}
