/*
 * Pairs raw input and output byte buffers, stored as passed without copying. Either may be null.
 */
using Zallevia.SuiteUI.PlugInSide.Annotations;

namespace Zallevia.Plugin.CPX_AP.Interfaces.Communication.ProcessData
{
    public class IOData
    {
        public byte[] Inputs { get; }

        public byte[] Outputs { get; }

        public IOData([CanBeNull] byte[] inputs, [CanBeNull] byte[] outputs)
        {
            Inputs = inputs;
            Outputs = outputs;
        }
    }
}
