using System;
using System.Reflection;

namespace Zallevia.CoDeSys.Shared
{
    /// <summary>
    /// Base of the wrappers that reach members of IDE objects by name (public or not), so that
    /// the add-ins need no compile-time reference to the IDE's classes.
    /// </summary>
    public abstract class ReflectBase
    {
        private const BindingFlags MemberFlags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.FlattenHierarchy;

        protected ReflectBase(object obj)
        {
            Obj = obj;
        }

        /// <summary>The wrapped object.</summary>
        public object Obj { get; private set; }

        protected object GetPropertyValue(string stName)
        {
            return FindProperty(stName).GetValue(Obj, null);
        }

        protected void SetPropertyValue(string stName, object value)
        {
            PropertyInfo property = FindProperty(stName);
            MethodInfo setter = property.GetSetMethod(true);
            if (setter == null)
                throw new MissingMethodException(Obj.GetType().FullName, stName + ".set");
            setter.Invoke(Obj, new object[] { value });
        }

        protected object InvokeMethod(string stName, params object[] args)
        {
            MethodInfo method = Obj.GetType().GetMethod(stName, MemberFlags);
            if (method == null)
                throw new MissingMethodException(Obj.GetType().FullName, stName);
            return method.Invoke(Obj, args);
        }

        private PropertyInfo FindProperty(string stName)
        {
            PropertyInfo property = Obj.GetType().GetProperty(stName, MemberFlags);
            if (property == null)
                throw new MissingMemberException(Obj.GetType().FullName, stName);
            return property;
        }
    }
}
