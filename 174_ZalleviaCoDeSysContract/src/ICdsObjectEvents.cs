using Zallevia.Common.Contract;

namespace Zallevia.CoDeSys.Contract
{
    /// <summary>
    /// Project object events. The -ing events come before the change, and several can be cancelled
    /// through their args. The matching -ed events follow once the change is done.
    /// ObjectModificationRequested can refuse write access before ObjectModifying is raised.
    /// ObjectRemoved passes meta data because the object is already gone when it is raised.
    /// </summary>
    public interface ICdsObjectEvents
    {
        /// <summary>
        /// Gets the object adding event.
        /// </summary>
        IEventSource<ICdsObjectEvents, ICdsObjectAddingEventArgs> ObjectAdding { get; }

        /// <summary>
        /// Gets the object added event.
        /// </summary>
        IEventSource<ICdsObjectEvents, ICdsObjectEventArgs> ObjectAdded { get; }

        /// <summary>
        /// Gets the object removing event.
        /// </summary>
        IEventSource<ICdsObjectEvents, ICdsObjectCancelEventArgs> ObjectRemoving { get; }

        /// <summary>
        /// Gets the object removed event.
        /// </summary>
        IEventSource<ICdsObjectEvents, ICdsObjectRemovedEventArgs> ObjectRemoved { get; }

        /// <summary>
        /// Gets the object moving event.
        /// </summary>
        IEventSource<ICdsObjectEvents, ICdsObjectMovingEventArgs> ObjectMoving { get; }

        /// <summary>
        /// Gets the object moved event.
        /// </summary>
        IEventSource<ICdsObjectEvents, ICdsObjectMovedEventArgs> ObjectMoved { get; }

        /// <summary>
        /// Gets the object renaming event.
        /// </summary>
        IEventSource<ICdsObjectEvents, ICdsObjectRenamingEventArgs> ObjectRenaming { get; }

        /// <summary>
        /// Gets the object renamed event.
        /// </summary>
        IEventSource<ICdsObjectEvents, ICdsObjectRenamedEventArgs> ObjectRenamed { get; }

        /// <summary>
        /// Gets the object modification requested event.
        /// </summary>
        IEventSource<ICdsObjectEvents, ICdsObjectCancelEventArgs> ObjectModificationRequested { get; }

        /// <summary>
        /// Gets the object modifying event.
        /// </summary>
        IEventSource<ICdsObjectEvents, ICdsObjectEventArgs> ObjectModifying { get; }

        /// <summary>
        /// Gets the object modified event.
        /// </summary>
        IEventSource<ICdsObjectEvents, ICdsObjectModifiedEventArgs> ObjectModified { get; }

        /// <summary>
        /// Gets the object loaded event.
        /// </summary>
        IEventSource<ICdsObjectEvents, ICdsObjectEventArgs> ObjectLoaded { get; }
    }
}
