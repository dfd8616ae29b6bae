

namespace Zallevia.CoDeSys.Contract
{
    /// <summary>
    /// Contract interface of the CODESYS automation, as its generated adapter implements it.
    /// </summary>
    public interface ICoDeSysControl1 : ICoDeSysControl
    {
        Zallevia.CoDeSys.Contract.ControlResult InitComponentManager(Zallevia.CoDeSys.Contract.View.ICdsWinFormWrapper winFormWrapper, InitParameterSet[] initParameterSets, bool hideSplash, bool silent);
        Zallevia.CoDeSys.Contract.ControlResult InitComponentManager(Zallevia.CoDeSys.Contract.View.ICdsWinFormWrapper winFormWrapper, InitParameterSet[] initParameterSets, bool hideSplash);
        Zallevia.CoDeSys.Contract.ControlResult InitEngine();
        Zallevia.CoDeSys.Contract.ControlResult ShutdownEngine();
        Zallevia.CoDeSys.Contract.CoDeSysState State { get; }
        string LastError { get; }
    }
}
