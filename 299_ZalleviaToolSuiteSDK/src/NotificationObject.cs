/*
 * Base for observable objects whose notifications can be switched off and that clone without
 * carrying subscribers. Handler add and remove go through DelegateHelper on a single delegate
 * field.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;

#pragma warning disable 1591 // Missing XML comment

namespace Zallevia.ToolSuite.SDK
{
    public abstract class NotificationObject : BindableRoot, IEquivalence
    {
        public bool EventsAreSuspended { get; private set; }
        private PropertyChangedEventHandler _propertyChangedHandler;

        public override event PropertyChangedEventHandler PropertyChanged
        {
            add { DelegateHelper.Combine(ref _propertyChangedHandler, value); }
            remove { DelegateHelper.Remove(ref _propertyChangedHandler, value); }
        }

        protected override void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            // While suspended, notifications are dropped, not queued, and ResumeEvents does not
            // replay them.
            if (!EventsAreSuspended)
                _propertyChangedHandler?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public virtual void SuspendEvents()
        {
            EventsAreSuspended = true;
        }

        public virtual void ResumeEvents()
        {
            EventsAreSuspended = false;
        }


        protected object SyncRoot { get; } = new object();

        public virtual object Clone()
        {
            var that = (NotificationObject)MemberwiseClone();
            // MemberwiseClone copies the delegate reference, so without this the clone would
            // notify the original's subscribers.
            that._propertyChangedHandler = null; // do not clone events
            return that;
        }

        public virtual bool IsEquivalentTo(object other)
        {
            if (Equals(this, other))
                return true;
            // Two objects of exactly the same runtime type count as equivalent whatever their
            // field values; a base and a derived instance do not.
            if (other == null || other.GetType() != GetType())
                return false;
            // does not compare the fields
            return true;
        }
    }
}
