// The variable set of the CMMO base, the drive variables and the CmmoBase tree (CmmoBaseDataManager creates it;
// the plug-in reads it through ICMMOBaseVarsT). The tree is in CMMOBaseVarsT.Generated.cs, its value types and
// enumerations in CMMOBaseVarsT.Generated.Types.cs.
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase.Drives;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase
{
    public partial class CMMOBaseVarsT : DrivesVarsT, ICMMOBaseVarsT
    {
        public CMMOBaseVarsT(string name, VariantFactory varFactory)
            : base(name, varFactory)
        {
            Add(new CmmoBaseT("CmmoBase", varFactory));
        }

        /// <summary>A collection of this type holding the given variables (clones are added by the caller).</summary>
        public CMMOBaseVarsT(VariableCollection variables)
            : base(variables)
        {
        }

        protected CMMOBaseVarsT(CMMOBaseVarsT source, bool beginInit, bool excludeExpressions)
            : base(source, beginInit, excludeExpressions)
        {
        }

        CMMOBaseVarsT.ICmmoBaseT ICMMOBaseVarsT.CmmoBase
        {
            get { return (CmmoBaseT)this["CmmoBase"]; }
        }

        CMMOBaseVarsT ICMMOBaseVarsT.GetVariables()
        {
            return this;
        }
    }
}
