// Stand-in for the object model of the CODESYS SDK (_3S.CoDeSys.Core.Objects): objects placed in a project tree, their
// meta data, the object manager (see Model/ObjectModel.cs for the in-memory one) and object factories.
using System;
using System.Collections.Generic;

namespace _3S.CoDeSys.Core.Objects
{
    /// <summary>An object of a project (device, application, POU, task...).</summary>
    public interface IObject
    {
        /// <summary>The object's place in its project; null until it is added.</summary>
        IMetaObject MetaObject { get; }
    }

    /// <summary>An object of the object model.</summary>
    public interface IGenericObject
    {
    }

    /// <summary>An object that is stored in the project archive.</summary>
    public interface IArchivable
    {
    }

    /// <summary>An object embedded in another object.</summary>
    public interface IEmbeddedObject : IGenericObject
    {
    }

    /// <summary>The light-weight description of an object placed in a project.</summary>
    public interface IMetaObjectStub
    {
        int ProjectHandle { get; }
        Guid ObjectGuid { get; }
        Guid ParentObjectGuid { get; }
        Guid[] SubObjectGuids { get; }
        string Name { get; }
        Type ObjectType { get; }
        /// <summary>The types of the objects embedded in the object.</summary>
        Type[] EmbeddedObjectTypes { get; }
    }

    /// <summary>An object placed in a project, as read or modified.</summary>
    public interface IMetaObject : IMetaObjectStub
    {
        IObject Object { get; }
        bool IsToModify { get; }
    }

    /// <summary>Creates objects of one kind.</summary>
    public interface IObjectFactory
    {
        Type ObjectType { get; }
        string Name { get; }
        string Description { get; }
        bool AcceptsParentObject(IObject parentObject);
        IObject Create();
        IObject Create(params string[] stBatchArguments);
        void ObjectCreated(int nProjectHandle, Guid guidObject);
    }

    /// <summary>The object factories the object manager knows.</summary>
    public interface IObjectFactoryManager
    {
        IObjectFactory GetFactory(Guid factoryGuid);
    }

    /// <summary>Undo of the changes made to a project.</summary>
    public interface IUndoManager
    {
    }

    public class ObjectEventArgs : EventArgs
    {
        public ObjectEventArgs(int nProjectHandle, Guid objectGuid)
        {
            ProjectHandle = nProjectHandle;
            ObjectGuid = objectGuid;
        }

        public int ProjectHandle { get; private set; }
        public Guid ObjectGuid { get; private set; }
    }

    public delegate void ObjectEventHandler(object sender, ObjectEventArgs e);

    public class ProjectSavingEventArgs : EventArgs
    {
        public ProjectSavingEventArgs(int nProjectHandle)
        {
            ProjectHandle = nProjectHandle;
        }

        public int ProjectHandle { get; private set; }
    }

    public delegate void ProjectSavingEventHandler(object sender, ProjectSavingEventArgs e);

    /// <summary>Adds, reads, changes and removes the objects of the open projects.</summary>
    public interface IObjectManager
    {
        Guid AddObject(int nProjectHandle, Guid parentObjectGuid, Guid objectGuid, IObject obj, string stName, int nIndex);
        void RemoveObject(int nProjectHandle, Guid objectGuid);
        void RenameObject(int nProjectHandle, Guid objectGuid, string stNewName);
        bool ExistsObject(int nProjectHandle, Guid objectGuid);
        Guid[] GetAllObjects(int nProjectHandle);
        IMetaObjectStub GetMetaObjectStub(int nProjectHandle, Guid objectGuid);
        IMetaObject GetObjectToRead(int nProjectHandle, Guid objectGuid);
        IMetaObject GetObjectToModify(int nProjectHandle, Guid objectGuid);
        void SetObject(IMetaObject metaObject, bool bEndModify, object context);
        IUndoManager GetUndoManager(int nProjectHandle);
        IObjectFactoryManager ObjectFactoryManager { get; }
        event ObjectEventHandler ObjectAdded;
        event ObjectEventHandler ObjectRemoved;
        event ObjectEventHandler ObjectRenamed;
        event ProjectSavingEventHandler ProjectSaving;
    }

    /// <summary>A node of a tree view of a project (e.g. the device tree).</summary>
    public interface ISVNode
    {
        int ProjectHandle { get; }
        Guid ObjectGuid { get; }
        IMetaObjectStub GetMetaObjectStub();
        /// <summary>The node above (null at the top).</summary>
        ISVNode Parent { get; }
    }

    /// <summary>An object whose children keep an order.</summary>
    public interface IOrderedSubObjects
    {
        /// <summary>The position of the child among the children, -1 when it is none of them.</summary>
        int GetChildIndex(Guid childGuid);
    }

    /// <summary>A tree view of a project (e.g. the device tree).</summary>
    public interface IStructuredView
    {
        ISVNode GetNode(Guid objectGuid);
    }

    /// <summary>The project tree of one project.</summary>
    public interface IProjectStructure
    {
        IPSNode[] GetAllNodes();
        /// <summary>The node of the object (searched below the top nodes too, when recursive), or null.</summary>
        IPSNode FindNode(Guid objectGuid, bool bRecursive);
    }

    /// <summary>One node of a project tree.</summary>
    public interface IPSNode
    {
        Guid ObjectGuid { get; }
        Type ObjectType { get; }
        IPSNode ParentNode { get; }
        string GetName(bool bWithParents);
        IObject GetObject(bool bToModify);
        IPSNode[] GetNodes();
    }

    public interface IObjectManager8 : IObjectManager
    {
        IProjectStructure GetProjectStructure(int nProjectHandle);
    }

    public interface IObjectManager15 : IObjectManager8
    {
        IStructuredView GetStructuredView(int nProjectHandle, Guid viewGuid);
    }

    public interface IObjectManager18 : IObjectManager15
    {
    }

    public interface IObjectFactory3 : IObjectFactory
    {
    }
}
