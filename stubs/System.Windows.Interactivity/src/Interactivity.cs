// Stand-in for System.Windows.Interactivity (the Blend behaviours library, not part of net48 and not served): attached
// behaviours and event triggers with the members the drives UI (063, 067) uses. Behaviours attach to the element whose
// Interaction.Behaviors collection they are added to; an EventTrigger invokes its actions when the named event is raised.
using System;
using System.Collections.ObjectModel;
using System.Reflection;
using System.Windows;
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://schemas.microsoft.com/expression/2010/interactivity", "System.Windows.Interactivity")]

namespace System.Windows.Interactivity
{
    public interface IAttachedObject
    {
        DependencyObject AssociatedObject { get; }

        void Attach(DependencyObject dependencyObject);

        void Detach();
    }

    /// <summary>A behaviour attached to an element.</summary>
    public abstract class Behavior : DependencyObject, IAttachedObject
    {
        private readonly Type _associatedType;

        protected Behavior(Type associatedType)
        {
            _associatedType = associatedType;
        }

        DependencyObject IAttachedObject.AssociatedObject => AssociatedObjectBase;

        protected DependencyObject AssociatedObjectBase { get; private set; }

        public void Attach(DependencyObject dependencyObject)
        {
            if (dependencyObject != null && !_associatedType.IsInstanceOfType(dependencyObject))
            {
                throw new InvalidOperationException($"The behaviour attaches to {_associatedType.Name} only.");
            }

            AssociatedObjectBase = dependencyObject;
            OnAttached();
        }

        public void Detach()
        {
            OnDetaching();
            AssociatedObjectBase = null;
        }

        protected virtual void OnAttached()
        {
        }

        protected virtual void OnDetaching()
        {
        }
    }

    /// <summary>A behaviour attached to an element of type T.</summary>
    public abstract class Behavior<T> : Behavior where T : DependencyObject
    {
        protected Behavior()
            : base(typeof(T))
        {
        }

        protected T AssociatedObject => (T)AssociatedObjectBase;
    }

    /// <summary>The behaviours of one element; added ones attach to it, removed ones detach.</summary>
    public class AttachableCollection<T> : Collection<T> where T : IAttachedObject
    {
        internal DependencyObject Owner { get; set; }

        protected override void InsertItem(int index, T item)
        {
            base.InsertItem(index, item);
            if (Owner != null)
            {
                item.Attach(Owner);
            }
        }

        protected override void RemoveItem(int index)
        {
            this[index].Detach();
            base.RemoveItem(index);
        }
    }

    public sealed class BehaviorCollection : AttachableCollection<Behavior>
    {
    }

    public sealed class TriggerCollection : AttachableCollection<TriggerBase>
    {
    }

    /// <summary>An action a trigger invokes.</summary>
    public abstract class TriggerAction : DependencyObject, IAttachedObject
    {
        public DependencyObject AssociatedObject { get; private set; }

        public void Attach(DependencyObject dependencyObject) => AssociatedObject = dependencyObject;

        public void Detach() => AssociatedObject = null;

        internal void CallInvoke(object parameter) => Invoke(parameter);

        protected abstract void Invoke(object parameter);
    }

    /// <summary>A trigger with its actions.</summary>
    public abstract class TriggerBase : DependencyObject, IAttachedObject
    {
        public Collection<TriggerAction> Actions { get; } = new Collection<TriggerAction>();

        public DependencyObject AssociatedObject { get; private set; }

        public void Attach(DependencyObject dependencyObject)
        {
            AssociatedObject = dependencyObject;
            foreach (var action in Actions)
            {
                action.Attach(dependencyObject);
            }

            OnAttached();
        }

        public void Detach()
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

    /// <summary>Invokes its actions when the named event of the element is raised.</summary>
    [ContentProperty(nameof(Actions))]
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

        public string EventName { get; set; }

        protected override void OnAttached()
        {
            _event = AssociatedObject?.GetType().GetEvent(EventName ?? "Loaded");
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
        }

        protected virtual void OnEvent(EventArgs eventArgs)
        {
            InvokeActions(eventArgs);
        }

        private void OnEventRaised(object sender, EventArgs eventArgs)
        {
            OnEvent(eventArgs);
        }
    }

    /// <summary>The attached behaviours and triggers of elements.</summary>
    public static class Interaction
    {
        private static readonly DependencyProperty BehaviorsProperty = DependencyProperty.RegisterAttached(
            "ShadowBehaviors", typeof(BehaviorCollection), typeof(Interaction), new PropertyMetadata(null));

        private static readonly DependencyProperty TriggersProperty = DependencyProperty.RegisterAttached(
            "ShadowTriggers", typeof(TriggerCollection), typeof(Interaction), new PropertyMetadata(null));

        public static BehaviorCollection GetBehaviors(DependencyObject obj)
        {
            var behaviors = (BehaviorCollection)obj.GetValue(BehaviorsProperty);
            if (behaviors == null)
            {
                behaviors = new BehaviorCollection { Owner = obj };
                obj.SetValue(BehaviorsProperty, behaviors);
            }

            return behaviors;
        }

        public static TriggerCollection GetTriggers(DependencyObject obj)
        {
            var triggers = (TriggerCollection)obj.GetValue(TriggersProperty);
            if (triggers == null)
            {
                triggers = new TriggerCollection { Owner = obj };
                obj.SetValue(TriggersProperty, triggers);
            }

            return triggers;
        }
    }
}
