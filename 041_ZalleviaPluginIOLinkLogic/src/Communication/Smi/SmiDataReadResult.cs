/*
 * Read result that adds the requested variable address and the bytes read; SmiDataReader fills
 * Data when the read succeeds.
 */
using Zallevia.Smi.Data;
using Zallevia.Smi.Frame;

namespace Zallevia.Plugin.IOLink.Logic.Communication.Smi
{
    public class SmiDataReadResult : SmiCommunicationResult
    {
        public SmiDataReadResult(SmiFrame request) : base(request)
        {
        }

        public VarAddress Address { get; set; }

        public byte[] Data { get; set; }
    }
}
