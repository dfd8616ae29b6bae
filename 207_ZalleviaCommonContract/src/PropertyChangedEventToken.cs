/*
 * Event token whose string arguments are property names, delivered to PropertyChangedEventHandler
 * subscribers given to the constructor or added through Invoked.
 */
using System;
using System.ComponentModel;
using Zallevia.Plugin.Contract.Annotations;

namespace Zallevia.Common.Contract
{
    [IgnoreType]
    public class PropertyChangedEventToken<TSender> : EventTokenBase<TSender, string>
    {
        public event PropertyChangedEventHandler Invoked
        {
            add => AddHander(value);
            remove => RemoveHander(value);
        }

        public PropertyChangedEventToken(IEventSource<TSender, string> source, PropertyChangedEventHandler handler = null)
            : base(source, handler)
        { }

        /// <summary>
        /// Wraps each property name in PropertyChangedEventArgs; OnSingleInvoke's casts expect a
        /// PropertyChangedEventHandler and this converted object.
        /// </summary>
        protected override object ConvertArgs(string originalArgs) => new PropertyChangedEventArgs(originalArgs);

        protected override void OnSingleInvoke(Delegate handler, object sender, object args)
        {
            (((((PropertyChangedEventHandler)handler))))(sender, (PropertyChangedEventArgs)args);
        }
    }
}
