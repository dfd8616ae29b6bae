using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Zallevia.ToolSuite.SDK.Data
{
    /// <summary>
    /// Represents an object that can be worked with without knowing the exact type of the
    /// object at compile time.
    /// Promotes "property changed" notification and cloning (value transfer).
    /// This is the preferred base class for value and notification objects,
    /// since it lets us work easily with (sets of) mixed object collections like object properties.
    /// </summary>
    public abstract class NotificationObject : INotifyPropertyChanged, IEquivalence
    {
        /// <summary>
        /// A single flag, not a counter: nested suppress calls are undone by the first resume.
        /// </summary>
        private bool _propertyChangedSuppressed = false;

        /// <inheritdoc/>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises the PropertyChanged event.
        /// </summary>
        /// <param name="propertyName">
        /// Name of the changed property. Leaving this <c>null</c> will trigger a full refresh.
        /// </param>
        /// <remarks>
        /// The <see cref="CallerMemberNameAttribute"/> magic is more efficient than using
        /// <see cref="System.Diagnostics.StackTrace"/>.
        /// </remarks>
        protected virtual void RaisePropertyChanged([CallerMemberName] string propertyName = null)
        {
            // While suppressed, changes are dropped rather than queued, so nothing is raised for
            // them on resume; a caller that needs listeners updated can raise with a null name
            // afterwards.
            if (_propertyChangedSuppressed)
                return;
            // Copying the event through the null-conditional avoids a race with the last handler
            // unsubscribing between the check and the call.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Suppresses the notification of property changes.
        /// </summary>
        /// <remarks>
        /// Refer to the <see cref="RaisePropertyChanged"/> member for details.
        /// </remarks>
        public void SuppressPropertyChanged()
        {
            _propertyChangedSuppressed = true;
        }

        /// <summary>
        /// Resumes the notification of property changes.
        /// </summary>
        /// <remarks>
        /// Refer to the <see cref="RaisePropertyChanged"/> member for details.
        /// </remarks>
        public void ResumePropertyChanged()
        {
            _propertyChangedSuppressed = false;
        }

        /// <summary>
        /// Creates a shallow copy of the object.
        /// The copy has no <see cref="PropertyChanged"/> subscribers.
        /// </summary>
        /// <returns>
        /// Returns the copied object.
        /// </returns>
        public virtual object Clone()
        {
            var result = (NotificationObject)this.MemberwiseClone();
            // MemberwiseClone copies the event's delegate field too; clearing it keeps handlers of
            // the original from firing for changes made on the copy.
            result.PropertyChanged = null;
            return result;
        }

        /// <summary>
        /// Verifies if the object is equivalent to another object.
        /// </summary>
        /// <remarks>
        /// The base implementation treats any object of the same type as equivalent.
        /// </remarks>
        public virtual bool IsEquivalentTo(object other)
        {
            // Reference equality, or both null, counts first; otherwise any instance of exactly
            // the same runtime type is equivalent, so a subclass and its base type are never
            // equivalent.
            return object.Equals(this, other) || (other != null && other.GetType() == this.GetType());
        }
    }
}
