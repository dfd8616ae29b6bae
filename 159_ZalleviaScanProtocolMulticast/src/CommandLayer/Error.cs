// The error record of an error answer (CommandData.Error, CommandHandlerEventArgs.Error). Native layout: errorCode u32,
// description char[128] (ANSI), so Marshal.ToObject reads it from the answer's data.
using System.Runtime.InteropServices;

namespace Zallevia.Scan.Protocol.Multicast.CommandLayer
{
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public class Error
    {
        private uint errorCode;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
        private string errorDescription;

        public Error()
        {
        }

        public Error(uint errorCode, string errorDescription)
        {
            this.errorCode = errorCode;
            this.errorDescription = errorDescription;
        }

        public uint ErrorCode => errorCode;

        public string ErrorDescription => errorDescription;

        public override string ToString()
        {
            return string.Format("{0}: {1}", errorCode, errorDescription);
        }
    }
}
