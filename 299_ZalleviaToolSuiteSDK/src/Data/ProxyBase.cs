namespace Zallevia.ToolSuite.SDK.Data
{
    /// <summary>
    /// Base of the serialization proxies: CreateObject makes the object (InnerCreateObject) and
    /// fills it; BuildObject fills a given one. Filling runs BeginInit, BuildMembers, EndInit.
    /// </summary>
    public abstract class ProxyBase<T> : IProxy<T>
    {
        public T CreateObject()
        {
            return BuildObject(InnerCreateObject());
        }

        public T BuildObject(T obj)
        {
            BeginInit(obj);
            BuildMembers(obj);
            EndInit(obj);
            return obj;
        }

        protected abstract T InnerCreateObject();

        protected virtual void BeginInit(T obj)
        {
        }

        protected virtual void BuildMembers(T obj)
        {
        }

        protected virtual void EndInit(T obj)
        {
        }
    }
}
