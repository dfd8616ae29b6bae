/*
 * Result of method 20100. ReturnCode reads 0xFFFF until it is assigned, and TopologyFilename is
 * null until it is set.
 */
namespace Zallevia.Engp.Methods.Engt
{
    public struct StartEngtTopologyScanMethod20100Result
    {
        private ushort? _returnCode;

        public ushort ReturnCode
        {
            get { return _returnCode ?? 0xFFFF; }
            set { _returnCode = value; }
        }
        public string TopologyFilename{ get; set; }
    }
}
