

namespace Zallevia.CoDeSys.Contract
{
    /// <summary>
    /// Contract interface of the CODESYS automation, as its generated adapter implements it.
    /// </summary>
    public interface IGenericCoDeSys
    {
        T GetInstance<T>();
        Zallevia.CoDeSys.Contract.CoDeSysState State { get; }
        Zallevia.Common.Contract.IEventSource<Zallevia.CoDeSys.Contract.ICoDeSys,string> ActionReported { get; }
    }
}
