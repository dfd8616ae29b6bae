using System;

namespace Zallevia.Common.Contract
{
    /// <summary>
    /// Registration of event handlers, as the CPX-AP CODESYS editor page (045) does it:
    /// obj.EventHelper().AddHandler&lt;TSender, TArgs&gt;(x =&gt; x.SomeEvent, handler): the event source is picked from the object
    /// and the handler goes through <see cref="EventHelper"/>.
    /// </summary>
    public static class EventHelperExtensions
    {
        public static ObjectEventHelper<T> EventHelper<T>(this T instance) => new ObjectEventHelper<T>(instance);
    }

    public readonly struct ObjectEventHelper<T>
    {
        private readonly T _instance;

        public ObjectEventHelper(T instance)
        {
            _instance = instance;
        }

        public void AddHandler<TSender, TArgs>(Func<T, IEventSource<TSender, TArgs>> source, EventHandler<TArgs> handler)
        {
            source(_instance).AddHandler(handler);
        }

        public void RemoveHandler<TSender, TArgs>(Func<T, IEventSource<TSender, TArgs>> source, EventHandler<TArgs> handler)
        {
            source(_instance).RemoveHandler(handler);
        }
    }
}
