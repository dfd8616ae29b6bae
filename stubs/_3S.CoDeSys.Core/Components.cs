// Stand-in for the component system of the CODESYS SDK (_3S.CoDeSys.Core.Components): the [TypeGuid] attribute by which the
// IDE knows a plug-in class, and the component manager that finds those classes in the loaded plug-in assemblies, creates
// them by GUID and hands out the system instances (the in-memory project model of this stand-in, see Model/).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace _3S.CoDeSys.Core.Components
{
    /// <summary>The GUID under which the component system knows a type.</summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Enum | AttributeTargets.Struct)]
    public sealed class TypeGuidAttribute : Attribute
    {
        public TypeGuidAttribute(string stGuid)
        {
            Guid = new Guid(stGuid);
        }

        public Guid Guid { get; private set; }
    }

    /// <summary>Marks an interface as released API.</summary>
    [AttributeUsage(AttributeTargets.Interface)]
    public sealed class ReleasedInterfaceAttribute : Attribute
    {
    }

    /// <summary>Marks a class as released API.</summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct)]
    public sealed class ReleasedClassAttribute : Attribute
    {
    }

    /// <summary>Marks a delegate as released API.</summary>
    [AttributeUsage(AttributeTargets.Delegate)]
    public sealed class ReleasedDelegateAttribute : Attribute
    {
    }

    /// <summary>Marks an enum member as released API.</summary>
    [AttributeUsage(AttributeTargets.Field)]
    public sealed class ReleasedEnumMemberAttribute : Attribute
    {
    }

    /// <summary>Makes a [TypeGuid] class a system instance of the named interface.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class SystemInterfaceAttribute : Attribute
    {
        public SystemInterfaceAttribute(string stSystemItf)
        {
            SystemItf = stSystemItf;
        }

        public string SystemItf { get; private set; }
    }

    /// <summary>A system instance that is told once all system instances exist.</summary>
    public interface ISystemInstanceRequiresInitialization
    {
        void OnAllSystemInstancesAvailable();
    }

    /// <summary>Hands out the single instances of the system services by interface name.</summary>
    public interface IInstanceFactory
    {
        object GetSystemInstance(string stInterfaceName);
    }

    /// <summary>The cache of the plug-in types the component system knows.</summary>
    public interface IPlugInCache
    {
        /// <summary>The GUIDs of the known types that implement the interface (and the second one, when given).</summary>
        Guid[] GetTypesFast(string stInterfaceName, string stSecondInterfaceName);
    }

    /// <summary>The plug-ins of the active profile.</summary>
    public interface IProfile
    {
        Guid[] GetEntries();
    }

    /// <summary>
    /// Finds the [TypeGuid] classes of the registered assemblies (this stand-in and the plug-ins the host loads), creates
    /// them by GUID, and keeps the system instances.
    /// </summary>
    public sealed class ComponentManager : IInstanceFactory, IPlugInCache, IProfile
    {
        private static readonly ComponentManager singleton = new ComponentManager();
        private readonly Dictionary<Guid, Type> types = new Dictionary<Guid, Type>();
        private readonly Dictionary<string, object> systemInstances = new Dictionary<string, object>();
        private readonly List<Assembly> assemblies = new List<Assembly>();

        private ComponentManager()
        {
            RegisterAssembly(typeof(ComponentManager).Assembly);
        }

        public static ComponentManager Singleton
        {
            get { return singleton; }
        }

        public IInstanceFactory InstanceFactory
        {
            get { return this; }
        }

        public IPlugInCache PlugInCache
        {
            get { return this; }
        }

        public IProfile ActiveProfile
        {
            get { return this; }
        }

        /// <summary>Raised once the host has created all system instances.</summary>
        public event EventHandler AllSystemInstancesCreated;

        /// <summary>The assemblies whose [TypeGuid] classes are known.</summary>
        public IList<Assembly> Assemblies
        {
            get { return assemblies.AsReadOnly(); }
        }

        /// <summary>Makes the [TypeGuid] classes of a plug-in assembly known.</summary>
        public void RegisterAssembly(Assembly assembly)
        {
            if (assemblies.Contains(assembly))
                return;
            assemblies.Add(assembly);
            Type[] candidates;
            try
            {
                candidates = assembly.GetTypes();
            }
            catch (ReflectionTypeLoadException exc)
            {
                candidates = exc.Types.Where(t => t != null).ToArray();
            }
            foreach (Type type in candidates)
            {
                TypeGuidAttribute attribute = (TypeGuidAttribute)Attribute.GetCustomAttribute(type, typeof(TypeGuidAttribute), false);
                if (attribute != null && type.IsClass && !type.IsAbstract)
                    types[attribute.Guid] = type;
            }
        }

        /// <summary>The class known under the GUID, or null.</summary>
        public Type GetType(Guid typeGuid)
        {
            Type type;
            return types.TryGetValue(typeGuid, out type) ? type : null;
        }

        public object CreateInstance(Guid typeGuid)
        {
            Type type = GetType(typeGuid);
            if (type == null)
                throw new ArgumentException("No component is registered under " + typeGuid.ToString("B") + ".", "typeGuid");
            return Activator.CreateInstance(type, true);
        }

        public T TryCreateInstance<T>(Guid typeGuid) where T : class
        {
            Type type = GetType(typeGuid);
            if (type == null || !typeof(T).IsAssignableFrom(type))
                return null;
            try
            {
                return (T)Activator.CreateInstance(type, true);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>Sets the system instance that is handed out for an interface.</summary>
        public void SetSystemInstance(Type interfaceType, object instance)
        {
            SetSystemInstance(interfaceType.FullName, instance);
        }

        public void SetSystemInstance(string stInterfaceName, object instance)
        {
            systemInstances[stInterfaceName] = instance;
        }

        public object GetSystemInstance(string stInterfaceName)
        {
            object instance;
            return systemInstances.TryGetValue(stInterfaceName, out instance) ? instance : null;
        }

        /// <summary>The first system instance that implements T.</summary>
        public T FindSystemInstance<T>() where T : class
        {
            return systemInstances.Values.OfType<T>().FirstOrDefault();
        }

        /// <summary>Called by the host once every system instance is set.</summary>
        public void OnAllSystemInstancesCreated()
        {
            EventHandler handler = AllSystemInstancesCreated;
            if (handler != null)
                handler(this, EventArgs.Empty);
        }

        public Guid[] GetTypesFast(string stInterfaceName, string stSecondInterfaceName)
        {
            return types.Where(kv => Implements(kv.Value, stInterfaceName) && (stSecondInterfaceName == null || Implements(kv.Value, stSecondInterfaceName)))
                        .Select(kv => kv.Key).ToArray();
        }

        private static bool Implements(Type type, string interfaceName)
        {
            return type.GetInterfaces().Any(i => i.FullName == interfaceName);
        }

        /// <summary>The GUIDs of the plug-in assemblies' types: every registered plug-in is part of the profile.</summary>
        public Guid[] GetEntries()
        {
            return types.Keys.ToArray();
        }
    }
}
