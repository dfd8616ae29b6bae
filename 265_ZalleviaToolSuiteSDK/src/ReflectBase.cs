/*
 * Base for wrappers that reach members of a wrapped object by name through reflection. The runtime
 * type is captured once at construction. Every lookup uses the TypeInfo GetDeclared methods, which
 * see public and non-public members declared on that exact type but none inherited from a base
 * type. The value and invoke methods throw MissingMemberException when a name is not found, and
 * the Avail checks let callers test a name first.
 */
using System;
using System.Reflection;

namespace Zallevia.ToolSuite.SDK
{
    public abstract class ReflectBase<T>
    {
        private readonly T _obj;
        private readonly TypeInfo _objTypeInfo;

        protected ReflectBase(T obj)
        {
            // Null is rejected because the runtime type is read from the instance.
            if (obj == null) throw new ArgumentNullException(nameof(obj));

            _obj = obj;
            _objTypeInfo = obj.GetType().GetTypeInfo();
        }

        #region Reflection support

        protected bool IsPropertyAvail(string name)
        {
            return _objTypeInfo.GetDeclaredProperty(name) != null;
        }

        protected bool IsFieldAvail(string name)
        {
            return _objTypeInfo.GetDeclaredField(name) != null;
        }

        /// <summary>
        /// CanWrite is true whenever a setter exists, even a private one.
        /// </summary>
        protected bool IsPropertySetterAvail(string name)
        {
            var d = _objTypeInfo.GetDeclaredProperty(name);
            return d != null && d.CanWrite;
        }

        protected bool IsPropertyGetterAvail(string name)
        {
            var d = _objTypeInfo.GetDeclaredProperty(name);
            return d != null && d.CanRead;
        }

        protected object GetPropertyValue(string name)
        {
            var p = _objTypeInfo.GetDeclaredProperty(name);
            if (p != null)
                return p.GetValue(_obj, null);
            throw new MissingMemberException(name);
        }

        protected void SetPropertyValue(string name, object value)
        {
            var p = _objTypeInfo.GetDeclaredProperty(name);
            if (p != null)
                p.SetValue(_obj, value, null);
            else
                throw new MissingMemberException(name);
        }

        protected object GetFieldValue(string name)
        {
            var p = _objTypeInfo.GetDeclaredField(name);
            if (p != null)
                return p.GetValue(_obj);
            else
                throw new MissingMemberException(name);
        }

        protected void SetFieldValue(string name, object value)
        {
            var p = _objTypeInfo.GetDeclaredField(name);
            if (p != null)
                p.SetValue(_obj, value);
            else
                throw new MissingMemberException(name);
        }

        protected bool IsMethodAvail(string name)
        {
            return _objTypeInfo.GetDeclaredMethod(name) != null;
        }

        protected object InvokeMethod(string name)
        {
            // Passing null parameters suits methods that take no arguments.
            return InvokeMethod(name, null);
        }
        /// <summary>
        /// GetDeclaredMethod throws AmbiguousMatchException when the name is overloaded on the
        /// type.
        /// </summary>
        protected object InvokeMethod(string name, object[] parameters)
        {
            var m = _objTypeInfo.GetDeclaredMethod(name);
            if (m != null)
                return m.Invoke(_obj, parameters);
            else
                throw new MissingMemberException(name);
        }

        #endregion

        protected T Obj => _obj;
    }
}
