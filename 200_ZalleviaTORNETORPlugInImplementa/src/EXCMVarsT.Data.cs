namespace Zallevia.TORNETOR.PlugInImplementation.Excm
{
	using Zallevia.Common.Parameter;
	using Zallevia.Common.Properties;
	using Zallevia.EditorSDK.Data;
	using Zallevia.TORNETOR.Interfaces.PlugInInterface;
	using Zallevia.TORNETOR.PlugInBase;
	using Zallevia.TORNETOR.PlugInBase.Data;
	using Zallevia.TORNETOR.PlugInBase.Drives;

    /// <summary>
    /// Implementation of EXCMVarsT
    /// </summary>
    public partial class EXCMVarsT : Zallevia.TORNETOR.PlugInBase.Drives.DrivesVarsT, IEXCMVarsT
    {
        public partial class CmmoBaseT : GenBaseComplexVar, ICmmoBaseT
        {
            public partial class DataT : GenBaseComplexVar, CmmoBaseT.IDataT
            {
            }
        }
    }
}
