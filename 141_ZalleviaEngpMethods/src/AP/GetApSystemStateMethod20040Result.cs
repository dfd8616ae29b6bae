/*
 * Result of method 20040. ReturnCode reads 0xFFFF until it is assigned, which also holds for a
 * default instance.
 */
namespace Zallevia.Engp.Methods.AP
{
    public struct GetApSystemStateMethod20040Result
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
