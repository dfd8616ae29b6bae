using System.Collections.Generic;
using System.Linq;
using Zallevia.Commissioning.Common;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.DataModel.Interfaces.Messenger;
using Zallevia.Commissioning.DataModel.UI.WPF.Interfaces.ParameterWrapperHandling;
using Zallevia.ProductDefinition.Interfaces.Addresses;

namespace Zallevia.Commissioning.DataModel.UI.WPF.ParameterWrapperHandling
{
    /// <summary>
    /// Verwaltung von registrierten ParameterWrappern.
    /// </summary>
    public class ParameterWrapperManager : DisposableBase, IParameterWrapperManager
    {
        // Registrierte ParameterWrapper, je Token und Schlüssel.
        private readonly Dictionary<object, Dictionary<string, List<INotifiedParameterWrapper>>>
            _registeredParameterWrapperDictionary =
                new Dictionary<object, Dictionary<string, List<INotifiedParameterWrapper>>>();

        #region INeedMessenger implementation
        /// <summary>
        /// Message service to send and receive messages.
        /// </summary>
        private IMessenger _messenger;

        /// <summary>
        /// Online-Status des ControlClients
        /// </summary>
        private bool _isOnline;

        /// <summary>
        /// Ruft den Messenger ab. oder legt diese fest.
        /// </summary>
        public IMessenger Messenger
        {
            // Setting a new messenger first drops the subscription on the old one, so a wrapper
            // never gets saved-state messages from two messengers; assigning null only
            // deregisters.
            get => _messenger;
            set
            {
                if (_messenger != null)
                {
                    // Deregistrieren der bestehenden im old-Messenger
                    DeregisterMessenger(_messenger);

                    // Deregister messages
                    _messenger.Deregister<DataMessageArgs<bool>>(
                        DataModelMessageTypeDefines.DataModelSavedChanged,
                        this.DataModelSavedChangedMethod);
                }

                // Base hooks run in mirror order: DeregisterMessenger before the saved-state
                // handler is removed, RegisterMessenger after it is added, so overrides see the
                // handler wired.
                _messenger = value;

                if (_messenger != null)
                {
                    // Register messages
                    _messenger.Register<DataMessageArgs<bool>>(
                        DataModelMessageTypeDefines.DataModelSavedChanged,
                        this.DataModelSavedChangedMethod);

                    // Registrieren der bestehenden im neuen Messenger
                    RegisterMessenger(_messenger);
                }
            }
        }

        /// <summary>
        /// Deregistriert einen Messenger.
        /// </summary>
        /// <param name="messenger">Der zu deregistrierende Messenger.</param>
        protected virtual void DeregisterMessenger(IMessenger messenger)
        {
        }

        /// <summary>
        /// Registriert einen Messenger.
        /// </summary>
        /// <param name="messenger">Der zu registrierende Messenger.</param>
        protected virtual void RegisterMessenger(IMessenger messenger)
        {
        }

        #endregion // INeedMessenger implementation

        #region INeedInitialization Members

        /// <summary>
        /// Ruft den Initialisierungsstatus ab.
        /// </summary>
        public bool IsInitialized { get; private set; }

        #endregion //INeedInitialization Members

        #region IParameterWrapperManager Members

        /// <summary>
        /// Gets a dictionary of all registered view model instances.
        /// </summary>
        public IReadOnlyDictionary<object, IReadOnlyDictionary<string, IReadOnlyList<INotifiedParameterWrapper>>>
            RegisteredParameterWrapperDictionary
        {
            // Returns a snapshot built under the lock; callers can enumerate it while other
            // threads register or deregister, but it does not reflect later changes.
            get
            {
                lock (_registeredParameterWrapperDictionary)
                {
                    // Inner lists are copied with ToList, so changing the returned lists never
                    // touches the registry; a null inner dictionary or list stays null.
                    return _registeredParameterWrapperDictionary.ToDictionary(x => x.Key,
                        y => (IReadOnlyDictionary<string, IReadOnlyList<INotifiedParameterWrapper>>)y.Value?.ToDictionary(x => x.Key, z => (IReadOnlyList<INotifiedParameterWrapper>)z.Value?.ToList()));
                }
            }
        }

        /// <summary>
        /// Initialisiert den Manager.
        /// </summary>
        public virtual void Initialize()
        {
            IsInitialized = true;
        }

        /// <summary>
        /// Registriert/Updated Parameterwrapper <paramref name="parameterWrappers"/> anhand eines <paramref name="token"/> und einem <paramref name="key"/>.
        /// </summary>
        /// <remarks>
        /// <para>
        /// Wird unter dem gleichen <paramref name="token"/> und <paramref name="key"/> erneut registriert,
        /// werden die <paramref name="parameterWrappers"/> den bereits registrierten hinzugefügt.
        /// Für eine Deregistrierung gibt es <see cref="DeregisterParameterWrappers"/>.
        /// </para>
        /// <para>
        /// Die registrierten <see cref="INotifiedParameterWrapper"/> werden über den aktuellen Online-Status
        /// und den Speicherzustand des Datenmodells informiert.
        /// </para>
        /// </remarks>
        /// <param name="token">Ein Objekt welches die Registration einem Service etc. zuordnet.
        /// Diese Registration wird nur dann aufgehoben,
        /// wenn auch eine <see cref="DeregisterParameterWrappers"/> mit dem gleichen Objekt durchgeführt wird,
        /// nicht wenn eine ArrayCollection or dgl. aufgelöst wird, so wie es die <paramref name="parameterWrappers"/> sind.
        /// </param>
        /// <param name="key">Ergänzend zum <paramref name="token"/>: ein Eindeutiger Name oder dgl.</param>
        /// <param name="parameterWrappers">Eine Collection an <see cref="INotifiedParameterWrapper"/>, die anhand des <paramref name="token"/>, <paramref name="key"/> referenziert werden können.</param>
        public virtual void RegisterParameterWrappers(
            object token,
            string key,
            IEnumerable<INotifiedParameterWrapper> parameterWrappers)
        {
            // The input is materialised once so a lazy sequence is enumerated only a single time;
            // null or empty input registers nothing and notifies no one.
            var newParameterWrapperList = parameterWrappers?.ToList();

            if (newParameterWrapperList == null || !newParameterWrapperList.Any())
            {
                return;
            }

            // Register the parameterWrappers
            lock (_registeredParameterWrapperDictionary)
            {
                // A token that is already known keeps its other keys; only the given key is added
                // or extended.
                if (_registeredParameterWrapperDictionary.ContainsKey(token))
                {
                    if (!_registeredParameterWrapperDictionary[token].ContainsKey(key))
                    {
                        _registeredParameterWrapperDictionary[token].Add(key, newParameterWrapperList.ToList());
                    }
                    else
                    {
                        // Registering again under the same token and key appends; wrappers passed
                        // twice end up in the list twice and are notified twice.
                        var existingientParameterWrapperList = _registeredParameterWrapperDictionary[token][key];

                        // Zusammenfügen, es können keine Parameterwrapper entfernt werden, deren Liste geliefert wird.
                        // Hierfür muss DeregisterParameterWrappers aufgerufen werden.
                        if (existingientParameterWrapperList != null)
                        {
                            existingientParameterWrapperList.AddRange(newParameterWrapperList);
                            // From here newParameterWrapperList holds the merged list, so the
                            // already registered wrappers are initialised again together with the
                            // new ones.
                            newParameterWrapperList = existingientParameterWrapperList;
                        }

                        // The registry stores its own copy, separate from the list that is passed
                        // to InitParameterWrappers below.
                        _registeredParameterWrapperDictionary[token][key] = newParameterWrapperList.ToList();
                    }
                }
                else
                {
                    _registeredParameterWrapperDictionary.Add(token,
                        new Dictionary<string, List<INotifiedParameterWrapper>>
                            {{key, newParameterWrapperList.ToList()}});
                }
            }

            // Initialisation runs outside the lock, because DataModelSavedState sends a messenger
            // request and the wrappers' callbacks could otherwise run while the lock is held.
            if (newParameterWrapperList.Any())
            {
                InitParameterWrappers(newParameterWrapperList);
            }
        }

        /// <summary>
        /// Registriert/Updated Parameterwrapper <paramref name="parameterWrappers"/> anhand eines <paramref name="token"/> und einem <paramref name="key"/>.
        /// </summary>
        /// <remarks>
        /// <see cref="RegisterParameterWrappers"/> auch für weitere Informationen.
        /// </remarks>
        /// <param name="token">Ein Objekt welches die Registration einem Service etc. zuordnet.
        /// Diese Registration wird nur dann aufgehoben,
        /// wenn auch eine <see cref="DeregisterParameterWrappers"/> mit dem gleichen Objekt durchgeführt wird,
        /// nicht wenn eine ArrayCollection or dgl. aufgelöst wird, so wie es die <paramref name="parameterWrappers"/> sind.
        /// </param>
        /// <param name="key">Ergänzend zum <paramref name="token"/>: ein Eindeutiger Name oder dgl.</param>
        /// <param name="parameterWrappers">Eine Collection an <see cref="INotifiedParameterWrapper"/>, die anhand des <paramref name="token"/>, <paramref name="key"/> referenziert werden können.</param>
        public void RegisterParameterWrappers(
            object token,
            string key, params INotifiedParameterWrapper[] parameterWrappers)
        {
            // Null entries are filtered here; if all entries are null the list is empty and the
            // main overload returns without registering.
            RegisterParameterWrappers(token, key, parameterWrappers.Where(x => x != null).ToList());
        }

        /// <summary>
        /// Deregistriert die Parameterwrapper.
        /// </summary>
        /// <param name="token">Ein Objekt, welches die Registration einem Service etc. zuordnet.</param>
        /// <param name="key">Ergänzend zum <paramref name="token"/>: Ein Eindeutiger Name oder dgl.</param>
        public virtual void DeregisterParameterWrappers(object token, string key)
        {
            // The removed list is kept so that cleanup can run after the lock is released.
            List<INotifiedParameterWrapper> existingParameterWrapperList = null;

            lock (_registeredParameterWrapperDictionary)
            {
                if (_registeredParameterWrapperDictionary.ContainsKey(token))
                {
                    var dictionay = _registeredParameterWrapperDictionary[token];

                    if (dictionay.ContainsKey(key))
                    {
                        existingParameterWrapperList = dictionay[key];
                        dictionay.Remove(key);

                        // Token aus dem registrierten Dictionary entfernen, falls kein Eintrag in es vorhanden ist.
                        if (!dictionay.Any())
                        {
                            // An empty token entry is removed so the token is not held in the
                            // registry any longer and later loops do not visit it.
                            _registeredParameterWrapperDictionary.Remove(token);
                        }
                    }
                }
            }

            // Unknown token or key is a no-op; cleanup runs only for a non-empty list.
            if (existingParameterWrapperList != null && existingParameterWrapperList.Any())
            {
                CleanupParameterWrappers(existingParameterWrapperList);
            }
        }

        /// <summary>
        /// Informiert die Parameterwrapper des Parameters <paramref name="parameterAddress"/>, dass ein eingegebener Text nicht übernommen werden konnte und zurückgesetzt wurde.
        /// </summary>
        /// <param name="parameterAddress">Der betroffene Parameter.</param>
        /// <param name="infoText">Eine Information, die direkt in der angezeigten Anwendung dagestellt werden kann.</param>
        public void InformParameterBindableValueTextCouldNotBeAppliedAndGotResetMethod(
            IParameterAddress parameterAddress,
            string infoText)
        {
            lock (_registeredParameterWrapperDictionary)
            {
                // Every token and key is searched, because one parameter address can be shown by
                // several wrappers in different registrations; all matching wrappers are informed.
                foreach (var parameterWrapper in _registeredParameterWrapperDictionary)
                {
                    foreach (var registeredParameterEelementValue in parameterWrapper.Value)
                    {
                        var parameterWrappers = registeredParameterEelementValue.Value;

                        foreach (var notifiedParameterWrapper in parameterWrappers)
                        {
                            // Address matching uses Equals, so a null address matches only
                            // wrappers whose address is also null.
                            if (Equals(parameterAddress, notifiedParameterWrapper?.ParameterAddress))
                            {
                                notifiedParameterWrapper?.InformParameterValueTextCouldNotBeApplied(infoText);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Informiert über die Anwendung erfolgte Wert-Änderungen des Parameters <paramref name="parameterAddress"/>.
        /// </summary>
        /// <param name="parameterAddress">Parameter, welcher im Bezug auf den <paramref name="originalValue"/> verändert worden ist.</param>
        /// <param name="originalValue">Ursprünglicher Wert.</param>
        /// <param name="approximatedValue">Geänderter Wert.</param>
        public void InformParameterApproximatedMethod(
            IParameterAddress parameterAddress,
            object originalValue,
            object approximatedValue)
        {
            lock (_registeredParameterWrapperDictionary)
            {
                // Same full scan as the other inform methods; the callbacks run while the registry
                // lock is held.
                foreach (var parameterWrapper in _registeredParameterWrapperDictionary)
                {
                    foreach (var registeredParameterEelementValue in parameterWrapper.Value)
                    {
                        var parameterWrappers = registeredParameterEelementValue.Value;

                        foreach (var notifiedParameterWrapper in parameterWrappers)
                        {
                            if (Equals(parameterAddress, notifiedParameterWrapper?.ParameterAddress))
                            {
                                notifiedParameterWrapper?.InformParameterApproximated(originalValue,
                                    approximatedValue);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Informiert die Anwendeung, wenn der Wert des Parameters <paramref name="parameterAddress"/> nicht geschrieben werden konnte.
        /// </summary>
        /// <param name="parameterAddress">Parameter, für den der Wert nicht geschrieben werden konnte.</param>
        /// <param name="infoText">Eine Information, die direkt in der angezeigten Anwendung dagestellt werden kann.</param>
        public void InformSingleParameterCouldNotBeWrittenMethod(
            IParameterAddress parameterAddress,
            string infoText)
        {
            lock (_registeredParameterWrapperDictionary)
            {
                // Same full scan as the other inform methods; every wrapper whose address matches
                // is informed, under the registry lock.
                foreach (var parameterWrapper in _registeredParameterWrapperDictionary)
                {
                    foreach (var registeredParameterEelementValue in parameterWrapper.Value)
                    {
                        var parameterWrappers = registeredParameterEelementValue.Value;

                        foreach (var notifiedParameterWrapper in parameterWrappers)
                        {
                            if (Equals(parameterAddress, notifiedParameterWrapper?.ParameterAddress))
                            {
                                notifiedParameterWrapper?.InformParameterValueCouldNotBeWritten(infoText);
                            }
                        }
                    }
                }
            }
        }

        #endregion IParameterWrapperManager Members

        #region Parameterwrapperregistration

        /// <summary>
        /// Newly registered wrappers get the current online state and saved state at once, instead
        /// of waiting for the next change.
        /// </summary>
        private void InitParameterWrappers(IReadOnlyList<INotifiedParameterWrapper> parameterWrappers)
        {
            SetOnlineState(parameterWrappers, IsOnline);
            // The saved state is queried fresh from the messenger for each registration; without a
            // messenger it is taken as false.
            SetDataModelSavedState(parameterWrappers, DataModelSavedState);
        }

        /// <summary>
        /// Räumt die übergebenen <paramref name="parameterWrappers"/> auf, wenn diese nciht mehr verwendet werden.
        /// </summary>
        /// <param name="parameterWrappers">ParameterWrappers, die deregistriert werden.</param>
        private void CleanupParameterWrappers(IReadOnlyList<INotifiedParameterWrapper> parameterWrappers)
        {
        }
        
        /// <summary>
        /// Führt die anwendungsspezifischen Aufräumarbeiten durch.
        /// </summary>
        protected override void DisposeManaged()
        {
            base.DisposeManaged();

            // Clearing the messenger through the property removes the message subscription, so a
            // disposed manager gets no more saved-state messages.
            Messenger = null;
        }

        #endregion Parameterwrapperregistration

        #region IOnlineMode Members

        /// <inheritdoc />
        public bool IsOnline
        {
            get => _isOnline;
            // The value is pushed to all wrappers even if it has not changed, and the hook is
            // called after the wrappers have been updated.
            set
            {
                _isOnline = value;
                SetOnlineState(value);
                OnIsOnlineChanged(value);
            }
        }

        /// <summary>
        /// Methode wird aufgerufen, wenn sich der Online-Modus des Controls ändert.
        /// </summary>
        /// <param name="isOnline"><c>true</c>, wenn der Modus Online ist, andernfalls <c>false</c>.</param>
        protected virtual void OnIsOnlineChanged(bool isOnline)
        {
        }

        private void SetOnlineState(bool isOnline)
        {
            lock (_registeredParameterWrapperDictionary)
            {
                foreach (var registeredParameterWrapper in _registeredParameterWrapperDictionary)
                {
                    if (registeredParameterWrapper.Value != null)
                    {
                        foreach (var registeredOnlineApplicationKey in registeredParameterWrapper.Value)
                        {
                            SetOnlineState(registeredOnlineApplicationKey.Value, isOnline);
                        }
                    }
                }
            }
        }

        private static void SetOnlineState(IEnumerable<INotifiedParameterWrapper> list, bool isOnline)
        {
            if (list != null)
            {
                foreach (var sender in list)
                {
                    sender?.InformOnlineStateChanged(isOnline);
                }
            }
        }

        #endregion // IonlineMode Members

        #region DataModelSaved Members

        private void DataModelSavedChangedMethod(object arg1, DataMessageArgs<bool> arg2)
        {
            // A null message or missing data counts as not saved.
            SetDataModelSavedState(arg2?.Data == true);
        }

        private void SetDataModelSavedState(bool dataModelSaved)
        {
            lock (_registeredParameterWrapperDictionary)
            {
                foreach (var registeredParameterWrapper in _registeredParameterWrapperDictionary)
                {
                    if (registeredParameterWrapper.Value != null)
                    {
                        foreach (var registeredOnlineApplicationKey in registeredParameterWrapper.Value)
                        {
                            SetDataModelSavedState(registeredOnlineApplicationKey.Value, dataModelSaved);
                        }
                    }
                }
            }
        }

        private static void SetDataModelSavedState(IEnumerable<INotifiedParameterWrapper> list, bool dataModelSaved)
        {
            if (list != null)
            {
                foreach (var sender in list)
                {
                    sender?.InformDataModelSaved(dataModelSaved);
                }
            }
        }

        #endregion //DataModelSaved Members

        /// <summary>
        /// Ruft den aktuellen Parameterspeicherungszustand ab.
        /// </summary>
        private bool DataModelSavedState
        {
            get
            {
                // The result is only taken if the request handler calls back synchronously; with
                // no responder or no messenger it stays false.
                var tmp = false;

                // Anfrage an andere Module zum DataModelSaveStatus senden.
                Messenger?.SendRequest<bool>(DataModelMessageTypeDefines.DataModelSavedRequest,
                    this,
                    new RequestMessageArgs<bool>(
                        onlineState =>
                        {
                            tmp = onlineState;
                        },
                        LoggingLevel.Tracing, 
                        "Logic Connection IsChecked Request"));

                return tmp;
            }
        }

        #region INeedPerformanceSetting Members

        /// <summary>
        /// Unterdrückt die Notifications, bis sie mit <see cref="ResumeNotifications"/> wieder freigegeben werden.
        /// Die Basisimplementierung tut nichts.
        /// </summary>
        public virtual void SuspendNotifications()
        {
        }

        /// <summary>
        /// Gibt die Notifications wieder frei. Siehe auch <see cref="SuspendNotifications"/>.
        /// </summary>
        public virtual void ResumeNotifications()
        {
        }

        #endregion  // INeedPerformanceSetting Members
    }
}
