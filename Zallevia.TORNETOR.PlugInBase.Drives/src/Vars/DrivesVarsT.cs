// The drive plug-ins' variable sets derive from it; the plug-ins read the drive status and plug-in settings
// through IDrivesVarsT. The tree of the Drives variables is in DrivesVarsT.Generated.cs, in the form of the
// generated variable sets.
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInBase.Drives
{
    /// <summary>The variables of every drive plug-in: the host's system variables and the Drives tree.</summary>
    public interface IDrivesVarsT : IPlugInVars
    {
        DrivesVarsT.IDrivesT Drives { get; }
    }

    /// <summary>
    /// The variable collection of a drive plug-in: "System" (the host's system variables) and "Drives" (device status,
    /// plug-in settings); a plug-in's own variable set derives from it and adds its tree.
    /// </summary>
    public partial class DrivesVarsT : VariableCollection, IDrivesVarsT, IPlugInVars
    {
        public DrivesVarsT(string name, VariantFactory varFactory)
        {
            Add(new SystemVars());
            Add(new DrivesT("Drives", varFactory));
            // the version of the plug-in that created the device's data (saved with the project)
            var createVersion = new StringVar("PlugInCreateVersion");
            createVersion.DefaultSaveData = true;
            Add(createVersion);
        }

        /// <summary>An empty collection of this type; the variables are added by the caller (clones of another one).</summary>
        public DrivesVarsT(VariableCollection variables)
        {
            if (variables != null)
            {
                foreach (Variable variable in variables) Add(variable);
            }
        }

        protected DrivesVarsT(DrivesVarsT source, bool beginInit, bool excludeExpressions)
            : base(source, beginInit, excludeExpressions)
        {
        }

        DrivesVarsT.IDrivesT IDrivesVarsT.Drives
        {
            get { return (DrivesT)this["Drives"]; }
        }

        SystemVars IPlugInVars.System
        {
            get { return (SystemVars)this["System"]; }
        }
    }
}
