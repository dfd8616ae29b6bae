/*
 * Writes straight into a host parameter set held in HostParameterSet; RemoveParameter deletes the
 * parameter with the given id from that set.
 */
using _3S.CoDeSys.DeviceObject;
using Zallevia.CPX.Control;
using Zallevia.CPX.IniParser;

namespace Zallevia.DeviceEditorCPX.Parameters
{
    internal partial class ParameterSaverProject : IParameterSaver
    {

        public IParameterSet HostParameterSet
        {
            get;
            set;
        }

        public void RemoveParameter(long id)
        {
            HostParameterSet.RemoveParameter(id);
        }

        public ParameterSaverProject(IParameterSet hostParameterSet)
        {
            this.HostParameterSet = hostParameterSet;
        }

        
    }
}
