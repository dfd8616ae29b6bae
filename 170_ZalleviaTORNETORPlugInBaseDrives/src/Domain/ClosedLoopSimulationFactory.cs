/*
 * Builds a SimulationManager around the supplied repository factory and returns it through the
 * IClosedLoopSimulationManager interface.
 */
using Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess;
using Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.Domain;

namespace Zallevia.TORNETOR.PlugInBase.Drives.ClosedLoop.Domain
{
    public class ClosedLoopSimulationFactory
    {
        public IClosedLoopSimulationManager CreateSimulationManager(RepositoryFactory repositoryFactory)
        {
            // Creates a new instance on each call.
            return new SimulationManager(repositoryFactory);
        }
    }
}
