

namespace Zallevia.CoDeSys.Contract
{
    /// <summary>
    /// Contract interface of the CODESYS automation, as its generated adapter implements it.
    /// </summary>
    public interface ICoDeSysControl2 : ICoDeSysControl1, ICoDeSysControl
    {
        System.Threading.Tasks.Task<Zallevia.CoDeSys.Contract.ControlResult> InitEngineAsync();
        System.Threading.Tasks.Task<Zallevia.CoDeSys.Contract.ControlResult> ShutdownEngineAsync();
        Zallevia.CoDeSys.Contract.ControlResult InitComponentManager(Zallevia.CoDeSys.Contract.View.ICdsWinFormWrapper winFormWrapper, InitParameterSet[] initParameterSets, bool hideSplash, bool silent);
        Zallevia.CoDeSys.Contract.ControlResult InitComponentManager(Zallevia.CoDeSys.Contract.View.ICdsWinFormWrapper winFormWrapper, InitParameterSet[] initParameterSets, bool hideSplash);
        Zallevia.CoDeSys.Contract.ControlResult InitEngine();
        Zallevia.CoDeSys.Contract.ControlResult ShutdownEngine();
        Zallevia.CoDeSys.Contract.CoDeSysState State { get; }
        string LastError { get; }
    }
}
