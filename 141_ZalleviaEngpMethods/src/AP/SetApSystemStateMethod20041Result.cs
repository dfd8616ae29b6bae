/*
 * Result of method 20041. ReturnCode reads 0xFFFF until it is assigned, which also holds for a
 * default instance.
 */
namespace Zallevia.Engp.Methods.AP
{
    public struct SetApSystemStateMethod20041Result
    {
        private ushort? _returnCode;

        public ushort ReturnCode
        {
            get { return _returnCode ?? 0xFFFF; }
            set { _returnCode = value; }
        }
        public ApSystemState State { get; set; }
    }
}
