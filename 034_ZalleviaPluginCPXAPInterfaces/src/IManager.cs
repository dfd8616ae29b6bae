/*
 * Manager contract combining INeedMessenger and IDisposable with an Initialize step.
 */
using System;
using Zallevia.Commissioning.Common.Interfaces.Messenger;

namespace Zallevia.Plugin.CPX_AP.Interfaces
{
    public interface IManager : INeedMessenger, IDisposable
    {
        void Initialize();
    }
}
