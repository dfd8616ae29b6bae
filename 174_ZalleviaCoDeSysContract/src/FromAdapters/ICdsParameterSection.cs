using System;
using System.AddIn.Pipeline;
using System.ComponentModel;
using System.Linq;
using Zallevia.CoDeSys.Contract;
using Zallevia.Plugin.Contract.Services;

namespace Zallevia.CoDeSys.Contract.Parameter
{
    /// <summary>
    /// Contract interface of the CODESYS automation, as its generated adapter implements it.
    /// </summary>
    public interface ICdsParameterSection : IInnerObjectInfo
    {
        void SetName(Zallevia.CoDeSys.Contract.StringRef name);
        void SetDescription(Zallevia.CoDeSys.Contract.StringRef description);
        int AddSubSection(Zallevia.CoDeSys.Contract.StringRef name, Zallevia.CoDeSys.Contract.StringRef description, int index);
        void RemoveSubSection(int id);
        string Description { get; }
        int Id { get; }
        string Name { get; }
        System.Collections.Generic.IEnumerable<Zallevia.CoDeSys.Contract.Parameter.ICdsParameterSection> SubSections { get; }
        Zallevia.CoDeSys.Contract.Parameter.ICdsParameterSection Section { get; }
        string InnerTypeName { get; }
        string[] InnerInterfaces { get; }
    }
}
