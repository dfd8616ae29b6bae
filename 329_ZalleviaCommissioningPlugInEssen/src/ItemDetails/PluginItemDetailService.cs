/*
 * Abstract base for services that describe a current item. Subclasses supply the title, part
 * numbers, image container and document-access flag. Content entries come from a
 * ContentEntryWrapperManager built in the constructor. The base relays the manager's change event,
 * and a call to Initialize, as ItemChanged raised on a thread-pool task. Assigning Messenger
 * deregisters the old instance and registers the new one through overridable hooks. Disposal
 * clears the messenger first, so DeregisterMessenger runs, and then disposes and detaches the
 * manager.
 */
using Zallevia.Commissioning.Common;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.ContentEntries;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Interfaces;
using Zallevia.Documents.Contract.ToolService;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.ItemDetails
{
    public abstract class PluginItemDetailService : DisposableBase, IPluginItemDetailService
    {
        private IContentEntryWrapperManager _contentEntryWrapperManager;
        private IMessenger _messenger;

        protected PluginItemDetailService(Action<object> resolveNeeds, bool autoFocus)
        {
            // Assigning through the property setter also subscribes to the manager's change event.
            ContentEntryWrapperManager =
                new ContentEntryWrapperManager(resolveNeeds);

            // The same delegate is given to the manager's constructor and then invoked on the
            // manager itself. A null delegate skips this call.
            resolveNeeds?.Invoke(ContentEntryWrapperManager);

            ResolveNeeds = resolveNeeds;
            AutoFocus = autoFocus;
        }

        public bool AutoFocus { get; }

        public abstract string CurrentItemTitle { get; }
        public abstract IEnumerable<string> CurrentPartNumbers { get; }
        public abstract Guid CurrentImageContainer { get; }
        public abstract bool CurrentShowDocumentAcess { get; }

        /// <summary>
        /// The three content-entry views project the same wrapper list. Each yields null, not an
        /// empty sequence, when the manager or its list is null. The Select is lazy, so each
        /// enumeration reads the list as it is at that moment.
        /// </summary>
        public IEnumerable<ContentEntry> CurrentContentEntries => ContentEntryWrapperManager?
            .ContentEntryWrapperList?
            .Select(x => x.ContentEntryOld);

        public IEnumerable<ContentEntry2> CurrentContentEntries2 => ContentEntryWrapperManager?
            .ContentEntryWrapperList?
            .Select(x => x.ContentEntry);

        /// <summary>
        /// Same projection as CurrentContentEntries2, exposed through the interface type.
        /// </summary>
        public IEnumerable<IBaseContentEntry> CurrentContentEntries3 => ContentEntryWrapperManager?
            .ContentEntryWrapperList?
            .Select(x => x.ContentEntry);

        public IMessenger Messenger
        {
            get => _messenger;
            set
            {
                // Reference comparison, so assigning the current instance again does not run the
                // hooks a second time.
                if (_messenger == value)
                {
                    return;
                }

                // Deregistration runs before the field changes, so the hook receives the outgoing
                // messenger.
                if (_messenger != null)
                {
                    DeregisterMessenger(_messenger);
                }

                _messenger = value;

                if (_messenger != null)
                {
                    RegisterMessenger(_messenger);
                }
            }
        }

        public IContentEntryWrapperManager ContentEntryWrapperManager
        {
            get => _contentEntryWrapperManager;
            private set
            {
                // Unsubscribing from the previous manager stops a replaced or disposed manager
                // from raising ItemChanged here.
                if (_contentEntryWrapperManager != null)
                {
                    _contentEntryWrapperManager.ContentEntryWrappersChanged -=
                        ContentEntryWrapperManagerOnContentEntryWrappersChanged;
                }

                _contentEntryWrapperManager = value;

                if (_contentEntryWrapperManager != null)
                {
                    _contentEntryWrapperManager.ContentEntryWrappersChanged +=
                        ContentEntryWrapperManagerOnContentEntryWrappersChanged;
                }
            }
        }

        public bool IsInitialized { get; private set; }

        public Action<object> ResolveNeeds
        {
            get;
        }

        private void ContentEntryWrapperManagerOnContentEntryWrappersChanged(object sender, EventArgs e)
        {
            InvokeItemChanged();
        }

        /// <summary>
        /// Empty hooks for subclasses to override. Only the Messenger setter calls them.
        /// </summary>
        protected virtual void RegisterMessenger(IMessenger messenger)
        {
        }

        protected virtual void DeregisterMessenger(IMessenger messenger)
        {
        }

        protected void InvokeItemChanged()
        {
            // Handlers run on a thread-pool thread, possibly after this call returns. UI work in a
            // handler has to be marshalled by that handler. An exception from a handler surfaces
            // on the task, not at the caller.
            Task.Run(() => ItemChanged?.Invoke(this, EventArgs.Empty));
        }

        public abstract IEnumerable<ImageContainer> PreLoadImageContainer();

        public event EventHandler ItemChanged;

        /// <summary>
        /// Overrides should call the base method so that IsInitialized is set and ItemChanged
        /// fires.
        /// </summary>
        public virtual void Initialize()
        {
            IsInitialized = true;
            InvokeItemChanged();
        }

        protected override void DisposeManaged()
        {
            base.DisposeManaged();

            // Setting null through the property runs DeregisterMessenger on the current messenger.
            Messenger = null;

            // The manager is disposed first. The null assignment then runs the setter, which
            // unsubscribes from it.
            ContentEntryWrapperManager?.Dispose();
            ContentEntryWrapperManager = null;
        }
    }
}
