// Stand-in for the dependency injection of the CODESYS SDK (_3S.CoDeSys.Core.ComponentModel): properties marked
// [InjectSingleInstance] get a provider of the system instance of their type, [InjectSpecificInstance(guid)] a provider
// that creates the component with that GUID (both through the ComponentManager of Components.cs).
using System;
using System.Linq;
using System.Reflection;
using _3S.CoDeSys.Core.Components;

namespace _3S.CoDeSys.Core.ComponentModel
{
    /// <summary>An object whose marked properties the component model fills.</summary>
    public interface IDependencyInjectable
    {
        void InjectionComplete();
    }

    [AttributeUsage(AttributeTargets.Property)]
    public sealed class InjectSingleInstanceAttribute : Attribute
    {
        public bool Shared { get; set; }
    }

    [AttributeUsage(AttributeTargets.Property)]
    public sealed class InjectSpecificInstanceAttribute : Attribute
    {
        public InjectSpecificInstanceAttribute(string stTypeGuid)
        {
            TypeGuid = new Guid(stTypeGuid);
        }

        public Guid TypeGuid { get; private set; }
    }

    /// <summary>Hands out the one system instance of T.</summary>
    public interface ISharedSingleInstanceProvider<T>
    {
        T Value { get; }
    }

    /// <summary>Creates instances of one component.</summary>
    public interface ISingleInstanceProvider<T>
    {
        T Value { get; }
        T Create();
    }

    public sealed class ComponentModel
    {
        private static readonly ComponentModel singleton = new ComponentModel();

        public static ComponentModel Singleton
        {
            get { return singleton; }
        }

        /// <summary>Fills the marked properties of the object (declared on the type) with providers.</summary>
        public void InjectDependencies(IDependencyInjectable target, Type type)
        {
            foreach (PropertyInfo property in type.GetProperties(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
            {
                if (!property.PropertyType.IsGenericType)
                    continue;
                Type valueType = property.PropertyType.GetGenericArguments()[0];
                object provider = null;
                if (property.IsDefined(typeof(InjectSingleInstanceAttribute), false))
                    provider = Activator.CreateInstance(typeof(SystemInstanceProvider<>).MakeGenericType(valueType));
                InjectSpecificInstanceAttribute specific = (InjectSpecificInstanceAttribute)property.GetCustomAttributes(typeof(InjectSpecificInstanceAttribute), false).FirstOrDefault();
                if (specific != null)
                    provider = Activator.CreateInstance(typeof(ComponentProvider<>).MakeGenericType(valueType), specific.TypeGuid);
                if (provider != null)
                    property.GetSetMethod(true).Invoke(target, new[] { provider });
            }
            target.InjectionComplete();
        }

        /// <summary>The system instance set for T, or the one of another interface that implements T.</summary>
        private sealed class SystemInstanceProvider<T> : ISharedSingleInstanceProvider<T> where T : class
        {
            public T Value
            {
                get
                {
                    T instance = ComponentManager.Singleton.GetSystemInstance(typeof(T).FullName) as T;
                    return instance ?? ComponentManager.Singleton.FindSystemInstance<T>();
                }
            }
        }

        private sealed class ComponentProvider<T> : ISingleInstanceProvider<T> where T : class
        {
            private readonly Guid typeGuid;
            private T value;

            public ComponentProvider(Guid typeGuid)
            {
                this.typeGuid = typeGuid;
            }

            public T Value
            {
                get { return value ?? (value = Create()); }
            }

            public T Create()
            {
                return ComponentManager.Singleton.TryCreateInstance<T>(typeGuid);
            }
        }
    }
}
