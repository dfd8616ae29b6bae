/*
 * Counts disable requests by token: each DisableToken passed to Disable(token) joins a shared
 * list, the first one switches the object off through the abstract Disable(), and Enable(token)
 * removes a token and calls the abstract Enable() once the list is empty. Each added token is also
 * appended to a history list whose newest entries the public property returns, and the history
 * event follows every added token. One lock guards both lists, and both abstract hooks run while
 * it is held.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Zallevia.Commissioning.Common.Interfaces;
using Zallevia.Commissioning.Common.Interfaces.Exceptions;

namespace Zallevia.Commissioning.Common
{
    public abstract class DisablableBase : DisposableBase, IDisablable
    {
        /// <summary>
        /// Tokens currently keeping the object disabled; IsDisabled reports whether any remain.
        /// </summary>
        private readonly List<DisableToken> _disableTokens = new List<DisableToken>();
        /// <summary>
        /// Every token passed to Disable, grown to at most twice HistoryMaxCount before the oldest
        /// HistoryMaxCount entries are dropped.
        /// </summary>
        private readonly List<DisableToken> _disableTokensCacheHistory = new List<DisableToken>();

        private readonly object _disableStateHoldersLockObject = new object();

        protected abstract void Disable();

        protected abstract void Enable();

        public event EventHandler DisableStateHoldersCacheHistoryChanged;

        protected virtual int HistoryMaxCount => 100;

        public bool IsDisabled
        {
            get
            {
                lock (_disableStateHoldersLockObject)
                {
                    return _disableTokens.Any();
                }
            }
        }

        public IReadOnlyCollection<DisableToken> DisableStateHoldersCacheHistory
        {
            get
            {
                lock (_disableStateHoldersLockObject)
                {
                    // Only the newest HistoryMaxCount entries are copied out: with 101 stored and
                    // a maximum of 100, GetRange(1, 100) skips the oldest one.
                    return new ReadOnlyCollection<DisableToken>(
                                                                _disableTokensCacheHistory.GetRange(
                                                                                                    Math.Max(
                                                                                                             0,
                                                                                                             _disableTokensCacheHistory.Count -
                                                                                                             HistoryMaxCount),
                                                                                                    Math.Min(_disableTokensCacheHistory.Count,
                                                                                                             HistoryMaxCount)));
                }
            }
        }

        /// <summary>
        /// Is throwing if a disableToken was reused.
        /// </summary>
        /// <param name="disableToken"></param>
        /// <exception cref="DisableTokenAlreadyUsedException"/>
        public void Disable(DisableToken disableToken)
        {
            if (disableToken == null)
            {
                return;
            }

            // Tokens are single-use: this check plus SetIsUsed below make a second Disable with
            // the same token throw.
            if (disableToken.IsUsed)
            {
                throw new DisableTokenAlreadyUsedException();
            }

            disableToken.SetIsUsed();

            lock (_disableStateHoldersLockObject)
            {
                _disableTokens.Add(disableToken);

                //Manage cache history, add item to history
                _disableTokensCacheHistory.Add(disableToken);
                // With the default 100, the 201st token removes the first 100 entries and leaves
                // 101, so trimming runs once per 100 additions instead of on every call.
                if (_disableTokensCacheHistory.Count > HistoryMaxCount * 2)
                {
                    _disableTokensCacheHistory.RemoveRange(0, HistoryMaxCount);
                }

                // True only if the just-added token is the sole entry, that is, the list was empty
                // before this call.
                var firstToken = _disableTokens.All(x => x == disableToken);

                disableToken.TriggerAddedToList(firstToken);

                if (firstToken)
                {
                    Disable();
                }
            }

            // Raised after the lock is released, so handlers can read the history property without
            // the lock still being held.
            OnDisableStateHoldersCacheHistoryChanged();
        }

        public void Enable(DisableToken disableToken)
        {
            if (disableToken == null)
            {
                return;
            }

            lock (_disableStateHoldersLockObject)
            {
                _disableTokens.Remove(disableToken);
                // Only the removal that empties the list re-enables the object; removing one of
                // several tokens just reports false to that token.
                var allTokensRemoved = !_disableTokens.Any();

                disableToken.TriggerRemovedFromList(allTokensRemoved);

                if (!allTokensRemoved)
                {
                    return;
                }

                Enable();
            }
        }

        private void OnDisableStateHoldersCacheHistoryChanged()
        {
            DisableStateHoldersCacheHistoryChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
