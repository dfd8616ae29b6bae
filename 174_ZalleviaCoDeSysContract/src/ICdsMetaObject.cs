/*
 * Describes one project tree object: its identity, project handle, name, namespace, parent, index
 * and sub-object guids, plus the object itself and an IsToModify flag.
 */
using System;
namespace Zallevia.CoDeSys.Contract
{
    public interface ICdsMetaObject : IBaseObject
    {
        Guid ObjectGuid { get; }

        int ProjectHandle { get; }

        ICdsObject Object { get; }

        string Name { get; }

        Guid Namespace { get; }

        Guid[] SubObjectGuids { get; }

        bool OrderedSubObjects { get; }

        int Index { get; }

        Guid ParentObjectGuid { get; }

        bool IsToModify { get; }
    }
}
