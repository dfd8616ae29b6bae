using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInBase.Drives;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase {

	/// <summary>
    /// A container for all variables that exist in CMMXBase.
	/// </summary>
	public interface ICMMXBaseVarsT : IDrivesVarsT, IPlugInVars {
		#region VariableCollections
		#region Runtime
		/// <summary>
		/// The runtime group of the plug-in's variables, reached through the nested interface on
		/// CMMXBaseVarsT.
		/// </summary>
		CMMXBaseVarsT.IRuntimeT Runtime { get; }

		/// <summary>
		/// The Cmmx group of the plug-in's variables, reached through the nested interface on
		/// CMMXBaseVarsT.
		/// </summary>
		CMMXBaseVarsT.ICmmxT Cmmx { get; }
        #endregion
        #endregion

        /// <summary>
        /// Returns a new Instance of the Variables
        /// </summary>
        CMMXBaseVarsT GetVariables();
	}
}
