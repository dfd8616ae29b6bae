// The CMMO device plug-ins' data managers return it from ExecuteSimulation (the closed-loop simulation of a load case).
// Each plug-in names its outcomes.
namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Managers
{
    /// <summary>The outcome of a closed-loop simulation.</summary>
    public enum SimulationResult
    {
        /// <summary>Simulated; the gains were taken over.</summary>
        Successful,
        Ok = Successful,
        /// <summary>Simulated; the values changed.</summary>
        Changed,
        /// <summary>The mounting kit of motor and axis is not in the database.</summary>
        MountingKitNotFound,
        /// <summary>The simulation gave no valid data (the fall-back calculation applies).</summary>
        Failed,
        ErrorSimulation,
        /// <summary>The project data do not allow a simulation.</summary>
        ErrorData,
        /// <summary>The simulation gave no valid data (the EXCM's name).</summary>
        NotSimulatable = Failed,
        /// <summary>The simulation threw.</summary>
        Exception,
        Error = Exception
    }
}
