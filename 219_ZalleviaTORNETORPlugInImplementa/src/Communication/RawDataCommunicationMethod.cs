using Zallevia.TORNETOR.PlugInBase.Communication;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Communication
{
    /// <summary>
    /// A command text sent to the drive as it is (with its checksum, ended by CR); its answer, up to the CR, is the
    /// method's data.
    /// </summary>
    public class RawDataCommunicationMethod : CommunicationMethod
    {
        public RawDataCommunicationMethod(string command, int sentTimeout, int receivedTimeout)
            : base(command, '\r', sentTimeout, receivedTimeout, receivedTimeout)
        {
            RetryCount = 1;
        }
    }
}
