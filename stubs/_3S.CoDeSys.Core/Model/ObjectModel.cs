// Stand-in for the CODESYS IDE (not part of its SDK): the in-memory object tree of each project, the object manager over
// it, the project structure and the device tree ("structured view") the add-ins walk, and the object factories by GUID.
// Objects are edited in place: GetObjectToModify hands out the object itself, SetObject tells the listeners.
using System;
using System.Collections.Generic;
using System.Linq;
using _3S.CoDeSys.Core.Components;
using _3S.CoDeSys.Core.Objects;

namespace _3S.CoDeSys.Core.StandIn
{
    /// <summary>Base of the stand-in's own objects: the object knows its place in the tree.</summary>
    public abstract class ObjectBase : IObject
    {
        public IMetaObject MetaObject { get; internal set; }
    }

    /// <summary>An object in a project's tree.</summary>
    public class MetaObject : IMetaObject
    {
        internal readonly List<Guid> Children = new List<Guid>();

        internal MetaObject(int projectHandle, Guid objectGuid, Guid parentGuid, IObject obj, string name)
        {
            ProjectHandle = projectHandle;
            ObjectGuid = objectGuid;
            ParentObjectGuid = parentGuid;
            Object = obj;
            Name = name;
        }

        public int ProjectHandle { get; private set; }
        public Guid ObjectGuid { get; private set; }
        public Guid ParentObjectGuid { get; internal set; }
        public Guid[] SubObjectGuids { get { return Children.ToArray(); } }
        public string Name { get; internal set; }
        public Type ObjectType { get { return Object.GetType(); } }
        public Type[] EmbeddedObjectTypes { get { return Type.EmptyTypes; } }
        public IObject Object { get; private set; }
        public bool IsToModify { get; internal set; }
    }

    public class ObjectManager : IObjectManager18
    {
        private readonly Dictionary<int, Dictionary<Guid, MetaObject>> projects = new Dictionary<int, Dictionary<Guid, MetaObject>>();
        private readonly Dictionary<int, List<Guid>> roots = new Dictionary<int, List<Guid>>();
        private readonly FactoryManager factories = new FactoryManager();

        public event ObjectEventHandler ObjectAdded;
        public event ObjectEventHandler ObjectRemoved;
        public event ObjectEventHandler ObjectRenamed;
        /// <summary>An object was changed (SetObject).</summary>
        public event ObjectEventHandler ObjectModified;
        public event ProjectSavingEventHandler ProjectSaving;

        public IObjectFactoryManager ObjectFactoryManager { get { return factories; } }

        internal void AddProject(int handle)
        {
            projects[handle] = new Dictionary<Guid, MetaObject>();
            roots[handle] = new List<Guid>();
        }

        internal void RemoveProject(int handle)
        {
            projects.Remove(handle);
            roots.Remove(handle);
        }

        /// <summary>Tells the add-ins that the project is about to be saved.</summary>
        public void RaiseProjectSaving(int handle)
        {
            ProjectSavingEventHandler handler = ProjectSaving;
            if (handler != null)
                handler(this, new ProjectSavingEventArgs(handle));
        }

        private Dictionary<Guid, MetaObject> Objects(int handle)
        {
            Dictionary<Guid, MetaObject> objects;
            if (!projects.TryGetValue(handle, out objects))
                throw new ArgumentException("No project has the handle " + handle + ".");
            return objects;
        }

        /// <summary>The objects directly below the parent (Guid.Empty: the top of the project).</summary>
        public Guid[] GetChildren(int handle, Guid parentGuid)
        {
            return parentGuid == Guid.Empty ? roots[handle].ToArray() : Find(handle, parentGuid).Children.ToArray();
        }

        private MetaObject Find(int handle, Guid objectGuid)
        {
            MetaObject meta;
            if (!Objects(handle).TryGetValue(objectGuid, out meta))
                throw new ArgumentException("No object " + objectGuid + " in project " + handle + ".");
            return meta;
        }

        public Guid AddObject(int nProjectHandle, Guid parentObjectGuid, Guid objectGuid, IObject obj, string stName, int nIndex)
        {
            Dictionary<Guid, MetaObject> objects = Objects(nProjectHandle);
            if (objects.ContainsKey(objectGuid))
                throw new ArgumentException("The object " + objectGuid + " exists already.");
            List<Guid> siblings = parentObjectGuid == Guid.Empty ? roots[nProjectHandle] : Find(nProjectHandle, parentObjectGuid).Children;
            MetaObject meta = new MetaObject(nProjectHandle, objectGuid, parentObjectGuid, obj, stName);
            objects[objectGuid] = meta;
            if (nIndex < 0 || nIndex > siblings.Count)
                siblings.Add(objectGuid);
            else
                siblings.Insert(nIndex, objectGuid);
            ObjectBase own = obj as ObjectBase;
            if (own != null)
                own.MetaObject = meta;
            Raise(ObjectAdded, nProjectHandle, objectGuid);
            return objectGuid;
        }

        public void RemoveObject(int nProjectHandle, Guid objectGuid)
        {
            MetaObject meta = Find(nProjectHandle, objectGuid);
            foreach (Guid child in meta.Children.ToArray())
                RemoveObject(nProjectHandle, child);
            (meta.ParentObjectGuid == Guid.Empty ? roots[nProjectHandle] : Find(nProjectHandle, meta.ParentObjectGuid).Children).Remove(objectGuid);
            Objects(nProjectHandle).Remove(objectGuid);
            Raise(ObjectRemoved, nProjectHandle, objectGuid);
        }

        public void RenameObject(int nProjectHandle, Guid objectGuid, string stNewName)
        {
            MetaObject meta = Find(nProjectHandle, objectGuid);
            Guid[] siblings = GetChildren(nProjectHandle, meta.ParentObjectGuid);
            if (siblings.Any(s => s != objectGuid && Find(nProjectHandle, s).Name == stNewName))
                throw new ArgumentException("An object named '" + stNewName + "' exists already.");
            meta.Name = stNewName;
            Raise(ObjectRenamed, nProjectHandle, objectGuid);
        }

        public bool ExistsObject(int nProjectHandle, Guid objectGuid)
        {
            return projects.ContainsKey(nProjectHandle) && Objects(nProjectHandle).ContainsKey(objectGuid);
        }

        /// <summary>All objects of the project, parents before their children.</summary>
        public Guid[] GetAllObjects(int nProjectHandle)
        {
            List<Guid> all = new List<Guid>();
            Action<Guid[]> walk = null;
            walk = guids =>
            {
                foreach (Guid g in guids)
                {
                    all.Add(g);
                    walk(Find(nProjectHandle, g).Children.ToArray());
                }
            };
            walk(roots[nProjectHandle].ToArray());
            return all.ToArray();
        }

        public IMetaObjectStub GetMetaObjectStub(int nProjectHandle, Guid objectGuid)
        {
            MetaObject meta;
            return Objects(nProjectHandle).TryGetValue(objectGuid, out meta) ? meta : null;
        }

        public IMetaObject GetObjectToRead(int nProjectHandle, Guid objectGuid)
        {
            MetaObject meta = Find(nProjectHandle, objectGuid);
            meta.IsToModify = false;
            return meta;
        }

        public IMetaObject GetObjectToModify(int nProjectHandle, Guid objectGuid)
        {
            MetaObject meta = Find(nProjectHandle, objectGuid);
            meta.IsToModify = true;
            return meta;
        }

        public void SetObject(IMetaObject metaObject, bool bEndModify, object context)
        {
            MetaObject meta = (MetaObject)metaObject;
            if (bEndModify)
                meta.IsToModify = false;
            Raise(ObjectModified, meta.ProjectHandle, meta.ObjectGuid);
        }

        public IUndoManager GetUndoManager(int nProjectHandle)
        {
            Objects(nProjectHandle);
            return new UndoManager();
        }

        public IProjectStructure GetProjectStructure(int nProjectHandle)
        {
            return new ProjectStructure(this, nProjectHandle);
        }

        public IStructuredView GetStructuredView(int nProjectHandle, Guid viewGuid)
        {
            return new StructuredView(this, nProjectHandle);
        }

        private void Raise(ObjectEventHandler handler, int handle, Guid objectGuid)
        {
            if (handler != null)
                handler(this, new ObjectEventArgs(handle, objectGuid));
        }

        private class UndoManager : IUndoManager
        {
        }

        /// <summary>The factories by their GUID: the [TypeGuid] classes that are IObjectFactory.</summary>
        private class FactoryManager : IObjectFactoryManager
        {
            private readonly Dictionary<Guid, IObjectFactory> created = new Dictionary<Guid, IObjectFactory>();

            public IObjectFactory GetFactory(Guid factoryGuid)
            {
                IObjectFactory factory;
                if (!created.TryGetValue(factoryGuid, out factory))
                {
                    factory = ComponentManager.Singleton.TryCreateInstance<IObjectFactory>(factoryGuid);
                    if (factory != null)
                        created[factoryGuid] = factory;
                }
                return factory;
            }
        }

        private class ProjectStructure : IProjectStructure
        {
            private readonly ObjectManager manager;
            private readonly int handle;

            internal ProjectStructure(ObjectManager manager, int handle)
            {
                this.manager = manager;
                this.handle = handle;
            }

            public IPSNode[] GetAllNodes()
            {
                return manager.GetChildren(handle, Guid.Empty).Select(g => (IPSNode)new Node(manager, handle, g)).ToArray();
            }

            public IPSNode FindNode(Guid objectGuid, bool bRecursive)
            {
                return manager.ExistsObject(handle, objectGuid) ? new Node(manager, handle, objectGuid) : null;
            }
        }

        private class Node : IPSNode
        {
            private readonly ObjectManager manager;
            private readonly int handle;

            internal Node(ObjectManager manager, int handle, Guid objectGuid)
            {
                this.manager = manager;
                this.handle = handle;
                ObjectGuid = objectGuid;
            }

            public Guid ObjectGuid { get; private set; }
            public Type ObjectType { get { return manager.Find(handle, ObjectGuid).ObjectType; } }

            public IPSNode ParentNode
            {
                get
                {
                    Guid parent = manager.Find(handle, ObjectGuid).ParentObjectGuid;
                    return parent == Guid.Empty ? null : new Node(manager, handle, parent);
                }
            }

            public string GetName(bool bWithParents)
            {
                string name = manager.Find(handle, ObjectGuid).Name;
                IPSNode parent = ParentNode;
                return bWithParents && parent != null ? parent.GetName(true) + "." + name : name;
            }

            public IObject GetObject(bool bToModify)
            {
                return (bToModify ? manager.GetObjectToModify(handle, ObjectGuid) : manager.GetObjectToRead(handle, ObjectGuid)).Object;
            }

            public IPSNode[] GetNodes()
            {
                return manager.GetChildren(handle, ObjectGuid).Select(g => (IPSNode)new Node(manager, handle, g)).ToArray();
            }
        }

        private class StructuredView : IStructuredView
        {
            private readonly ObjectManager manager;
            private readonly int handle;

            internal StructuredView(ObjectManager manager, int handle)
            {
                this.manager = manager;
                this.handle = handle;
            }

            public ISVNode GetNode(Guid objectGuid)
            {
                return manager.ExistsObject(handle, objectGuid) ? new SVNode(manager, handle, objectGuid) : null;
            }
        }

        private class SVNode : ISVNode
        {
            private readonly ObjectManager manager;

            internal SVNode(ObjectManager manager, int handle, Guid objectGuid)
            {
                this.manager = manager;
                ProjectHandle = handle;
                ObjectGuid = objectGuid;
            }

            public int ProjectHandle { get; private set; }
            public Guid ObjectGuid { get; private set; }

            public IMetaObjectStub GetMetaObjectStub()
            {
                return manager.GetMetaObjectStub(ProjectHandle, ObjectGuid);
            }

            public ISVNode Parent
            {
                get
                {
                    Guid parent = manager.Find(ProjectHandle, ObjectGuid).ParentObjectGuid;
                    return parent == Guid.Empty ? null : new SVNode(manager, ProjectHandle, parent);
                }
            }
        }
    }
}
