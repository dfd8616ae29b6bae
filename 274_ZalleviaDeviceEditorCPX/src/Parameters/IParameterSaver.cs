/*
 * Abstracts where numbered, typed parameter values are added and removed, so the same generated
 * values can go to different targets.
 */
using _3S.CoDeSys.DeviceObject;
using Zallevia.CPX.Control;
using Zallevia.CPX.IniParser;

namespace Zallevia.DeviceEditorCPX.Parameters
{
    public interface IParameterSaver
    {
        void AddParameter(long id, string type, string value);
        void RemoveParameter(long id);
    }
}
