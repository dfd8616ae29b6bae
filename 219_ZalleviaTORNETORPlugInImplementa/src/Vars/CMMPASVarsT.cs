// CmmpAsDataManager creates it; the pages, managers and dialogs read it through ICMMPASVarsT: the variable set of the CMMP-AS plug-in, the drive variables and the CmmpAs, Runtime, Limits, cam and
// factor group trees. The trees are in CMMPASVarsT.Generated.cs, their value types and enumerations in
// CMMPASVarsT.Generated.Types.cs.
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInBase.Drives;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs
{
    /// <summary>A container for all variables that exist in the CMMP-AS plug-in.</summary>
    public interface ICMMPASVarsT : IDrivesVarsT, IPlugInVars
    {
        CMMPASVarsT.ICmmpAsT CmmpAs { get; }
        CMMPASVarsT.IRuntimeT Runtime { get; }
        CMMPASVarsT.ILimitsT Limits { get; }
        CMMPASVarsT.ICamMotionPlanDataT CamMotionPlanData { get; }
        CMMPASVarsT.IFactorGroupT FactorGroup { get; }
        CMMPASVarsT.IUnitFactorGroupT UnitFactorGroup { get; }

        /// <summary>Returns the variable collection itself.</summary>
        CMMPASVarsT GetVariables();
    }

    public partial class CMMPASVarsT : DrivesVarsT, ICMMPASVarsT
    {
        public CMMPASVarsT(string name, VariantFactory varFactory)
            : base(name, varFactory)
        {
            Add(new CmmpAsT("CmmpAs", varFactory));
            Add(new RuntimeT("Runtime", varFactory));
            Add(new LimitsT("Limits", varFactory));
            Add(new CamMotionPlanDataT("CamMotionPlanData", varFactory));
            Add(new FactorGroupT("FactorGroup", varFactory));
            Add(new UnitFactorGroupT("UnitFactorGroup", varFactory));
        }

        /// <summary>A collection of this type holding the given variables (clones are added by the caller).</summary>
        public CMMPASVarsT(VariableCollection variables)
            : base(variables)
        {
        }

        protected CMMPASVarsT(CMMPASVarsT source, bool beginInit, bool excludeExpressions)
            : base(source, beginInit, excludeExpressions)
        {
        }

        CMMPASVarsT.ICmmpAsT ICMMPASVarsT.CmmpAs
        {
            get { return (CmmpAsT)this["CmmpAs"]; }
        }

        CMMPASVarsT.IRuntimeT ICMMPASVarsT.Runtime
        {
            get { return (RuntimeT)this["Runtime"]; }
        }

        CMMPASVarsT.ILimitsT ICMMPASVarsT.Limits
        {
            get { return (LimitsT)this["Limits"]; }
        }

        CMMPASVarsT.ICamMotionPlanDataT ICMMPASVarsT.CamMotionPlanData
        {
            get { return (CamMotionPlanDataT)this["CamMotionPlanData"]; }
        }

        CMMPASVarsT.IFactorGroupT ICMMPASVarsT.FactorGroup
        {
            get { return (FactorGroupT)this["FactorGroup"]; }
        }

        CMMPASVarsT.IUnitFactorGroupT ICMMPASVarsT.UnitFactorGroup
        {
            get { return (UnitFactorGroupT)this["UnitFactorGroup"]; }
        }

        CMMPASVarsT ICMMPASVarsT.GetVariables()
        {
            return this;
        }
    }
}
