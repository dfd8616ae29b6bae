// Stand-in for Microsoft.Xaml.Behaviors.Wpf (not served here): the triggers that views put in Interaction.Triggers
// (EventTrigger with its actions, TriggerAction<T> for the actions views write). An EventTrigger invokes its actions with
// the event's arguments when the named event of its element is raised. WPF-only: it compiles.
using System;
using System.Collections.ObjectModel;
using System.Reflection;
using System.Windows;
using System.Windows.Markup;

namespace Microsoft.Xaml.Behaviors
{
    /// <summary>An action a trigger invokes.</summary>
    public abstract class TriggerAction : DependencyObject
    {
        protected DependencyObject AssociatedObject { get; private set; }

        internal void Attach(DependencyObject dependencyObject)
        {
            AssociatedObject = dependencyObject;
            OnAttached();
        }

        internal void Detach()
        {
            OnDetaching();
            AssociatedObject = null;
        }

        internal void CallInvoke(object parameter) => Invoke(parameter);

        protected virtual void OnAttached()
        {
        }

        protected virtual void OnDetaching()
        {
        }

        protected abstract void Invoke(object parameter);
    }

    /// <summary>An action for objects of type <typeparamref name="T"/>.</summary>
    public abstract class TriggerAction<T> : TriggerAction where T : DependencyObject
    {
        protected new T AssociatedObject => (T)base.AssociatedObject;
    }

    /// <summary>A trigger with its actions.</summary>
    [ContentProperty(nameof(Actions))]
    public abstract class TriggerBase : DependencyObject
    {
        public Collection<TriggerAction> Actions { get; } = new Collection<TriggerAction>();

        protected DependencyObject AssociatedObject { get; private set; }

        internal void Attach(DependencyObject dependencyObject)
        {
            AssociatedObject = dependencyObject;
            foreach (var action in Actions)
            {
                action.Attach(dependencyObject);
            }

            OnAttached();
        }

        internal void Detach()
        {
            OnDetaching();
            foreach (var action in Actions)
            {
                action.Detach();
            }

            AssociatedObject = null;
        }

        protected virtual void OnAttached()
        {
        }

        protected virtual void OnDetaching()
        {
        }

        protected void InvokeActions(object parameter)
        {
            foreach (var action in Actions)
            {
                action.CallInvoke(parameter);
            }
        }
    }

    /// <summary>The triggers of one element; added ones attach to it, removed ones detach.</summary>
    public sealed class TriggerCollection : Collection<TriggerBase>
    {
        internal DependencyObject Owner { get; set; }

        protected override void InsertItem(int index, TriggerBase item)
        {
            base.InsertItem(index, item);
            item.Attach(Owner);
        }

        protected override void RemoveItem(int index)
        {
            this[index].Detach();
            base.RemoveItem(index);
        }
    }

    /// <summary>Invokes its actions when the named event of the element is raised.</summary>
    public class EventTrigger : TriggerBase
    {
        private Delegate _handler;
        private EventInfo _event;

        public EventTrigger()
        {
        }

        public EventTrigger(string eventName)
        {
            EventName = eventName;
        }

        public string EventName { get; set; } = "Loaded";

        protected override void OnAttached()
        {
            _event = AssociatedObject?.GetType().GetEvent(EventName);
            if (_event != null)
            {
                var method = typeof(EventTrigger).GetMethod(nameof(OnEventRaised), BindingFlags.NonPublic | BindingFlags.Instance);
                _handler = Delegate.CreateDelegate(_event.EventHandlerType, this, method);
                _event.AddEventHandler(AssociatedObject, _handler);
            }
        }

        protected override void OnDetaching()
        {
            if (_event != null && _handler != null)
            {
                _event.RemoveEventHandler(AssociatedObject, _handler);
            }

            _event = null;
            _handler = null;
        }

        private void OnEventRaised(object sender, EventArgs eventArgs)
        {
            InvokeActions(eventArgs);
        }
    }
}
