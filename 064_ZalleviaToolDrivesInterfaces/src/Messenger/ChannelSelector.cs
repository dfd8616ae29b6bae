/*
 * Holds a channel number and a boolean result; each assignment to Result stores the value and then
 * raises ResultReceived with it whenever a handler is attached, even if the value has not changed.
 */
using Zallevia.Tool.Drives.CommonLibBase.CustomEventArgs;
using System;

namespace Zallevia.Tool.Drives.Interfaces.Messenger
{
  public class ChannelSelector
  {
    private bool _result;

    public ushort Channel { get; set; }

    public bool Result
    {
      get => this._result;
      set
      {
        this._result = value;
        // Copying the handler into a local before the null check means an unsubscribe between the
        // check and the call cannot cause a null invocation.
        EventHandler<BoolEventArgs> resultReceived = this.ResultReceived;
        if (resultReceived == null)
          return;
        resultReceived((object) this, new BoolEventArgs(this._result));
      }
    }

    private event EventHandler<BoolEventArgs> ResultReceived;
  }
}
